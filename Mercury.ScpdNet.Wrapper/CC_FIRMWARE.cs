namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Downloads a firmware file to an SCP, command 206.
    /// </summary>
    public class CC_FIRMWARE
    {
        public short scp_number;
        public string cFileName;
    }
}
