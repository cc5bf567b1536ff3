namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Converts an SCP's OEM code with an authorization code, command 316; both codes pass as given.
    /// </summary>
    public class CC_OEMCODE
    {
        public short scp_number;
        public string auth_code;
        public string sio_number;
    }
}
