namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// A communication channel for commands 12 (open) and 14 (close); cType 7 listens, 4 connects out.
    /// </summary>
    public class CC_CHANNEL
    {
        public short nChannelId;
        public short cType;
        public short cPort;
    }
}
