namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Adds an SCP on a channel with command 13, or drops it with 15; cCommString is the address to connect to.
    /// </summary>
    public class CC_NEWSCP
    {
        public short nSCPId;
        public short nChannelId;
        public string cCommString;
        public char[] cMacAddr;
    }
}
