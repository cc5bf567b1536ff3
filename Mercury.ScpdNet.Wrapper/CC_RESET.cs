namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Reboots an SCP, command 301.
    /// </summary>
    public class CC_RESET
    {
        public short scp_number;
    }
}
