namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Configures one MSP1 port of an SCP, command 108.
    /// </summary>
    public class CC_MSP1
    {
        public short scp_number;
        public short msp1_number;
        public short port_number;
        public int baud_rate;
        public short reply_time;
        public int lastModified;
        public short nProtocol;
    }
}
