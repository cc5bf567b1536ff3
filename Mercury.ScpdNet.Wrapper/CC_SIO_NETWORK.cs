namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Network settings of an SIO panel, command 128.
    /// </summary>
    public class CC_SIO_NETWORK
    {
        public short nScpId;
        public short sio_number;
        public char[] cIpAddr;
        public char[] cMacAddr;
        public short nMode;
    }
}
