namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// System sizes for command 11: how many channels and SCPs the driver makes room for.
    /// </summary>
    public class CC_SYS
    {
        public short nPorts;
        public short nScps;
    }
}
