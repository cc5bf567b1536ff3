namespace Mercury.ScpdNet.Wrapper
{
    public enum enSioReplies
    {
        enSrAck = 0x65,
        enSrDiag = 0x6a,
        enSrIdReport = 0x69,
        enSrInputSr = 0x6c,
        enSrLocalSr = 0x6b,
        /// <summary>
        /// 110 is 0x6e, between enSrRTamperSr and enSrRDataBin.
        /// </summary>
        enSrMR50Sr = 110,
        enSrNak = 0x66,
        enSrNakCommand = 0x68,
        enSrNakLength = 0x67,
        enSrOutputSr = 0x73,
        enSrRDataBcd = 0x70,
        enSrRDataBin = 0x6f,
        enSrRDataKey = 0x71,
        enSrRTamperSr = 0x6d,
        enSrXIdReport = 0x72
    }
}
