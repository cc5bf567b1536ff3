namespace Mercury.ScpdNet.Wrapper
{
    public enum enSioCommands
    {
        enScCFmt = 0x6b,
        enScDC = 0x72,
        enScICfg = 0x68,
        enScICvt = 0x67,
        enScISrq = 0x70,
        enScLoadKey = 0x7a,
        enScLSrq = 0x6f,
        enScOCfg = 0x69,
        enScOCtl = 0x73,
        enScOctlArr = 0x77,
        enScOlCfg = 0x6c,
        enScOlRLed = 0x6d,
        enScOSrq = 0x7b,
        enScRBCtl = 0x75,
        enScRCfg = 0x6a,
        enScRdTxt = 0x76,
        enScRLCtl = 0x74,
        enScRTime = 0x66,
        enScRTSrq = 0x71,
        enScSchOvr = 0x79,
        enScSioHexLoad = 0x6e,
        enScWRU = 0x65,
        /// <summary>
        /// This one is written in decimal: 120 is 0x78, which fills the gap between 0x77 and 0x79.
        /// </summary>
        enScxWRU = 120
    }
}
