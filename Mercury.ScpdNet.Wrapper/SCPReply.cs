namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// One reply from the driver; which fields are set depends on type.
    /// </summary>
    public class SCPReply
    {
        public enSCPReplyType type;
        public short scp_number;
        public bool online;
        public short nak_reason;
        public short nak_data;
        public byte[] nak_command;
        public string mac_addr;
        public int serial_number;
        public short oem_code;
        public short device_id;
        public short device_ver;
        public short sft_rev_major;
        public short sft_rev_minor;
        public bool needs_config;
        public short firmware_action;
    }
}
