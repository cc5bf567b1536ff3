namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Configures an SIO panel on an SCP, command 109; model names the panel type.
    /// </summary>
    public class CC_SIO
    {
        public int lastModified;
        public short scp_number;
        public short sio_number;
        public short nInputs;
        public short nOutputs;
        public short nReaders;
        public short model;
        public short revision;
        public int ser_num_low;
        public int ser_num_high;
        public short enable;
        public short port;
        public short channel_out;
        public short channel_in;
        public short address;
        public short e_max;
        public short flags;
    }
}
