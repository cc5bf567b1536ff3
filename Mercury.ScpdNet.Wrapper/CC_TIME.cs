namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Sets an SCP's clock, command 302.
    /// </summary>
    public class CC_TIME
    {
        public short scp_number;
    }
}
