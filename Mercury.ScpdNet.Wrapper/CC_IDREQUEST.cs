namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Asks an SCP for an ID report, command 401.
    /// </summary>
    public class CC_IDREQUEST
    {
        public short scp_number;
    }
}
