namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Device spec of an SCP, command 1107: its table sizes and time settings.
    /// </summary>
    public class CC_SCP_SCP
    {
        public short number;
        public int lastModified;
        public int ser_num_low;
        public int ser_num_high;
        public short rev_major;
        public short rev_minor;
        public short nMsp1Port;
        public int nTransactions;
        public short nSio;
        public short nMp;
        public short nCp;
        public short nAcr;
        public short nAlvl;
        public short nTrgr;
        public short nProc;
        public int gmt_offset;
        public short nDstID;
        public short nTz;
        public short nHol;
        public short nMpg;
    }
}
