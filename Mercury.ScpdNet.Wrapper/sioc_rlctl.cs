/*
 * Twelve 16-bit fields take 24 bytes in order: nReader, then a Tmp group of command, colours,
 * times and repeat, then a matching Prm group that has no repeat count.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct sioc_rlctl
    {
        public short nReader;
        public short nTmpCommand;
        public short nTmpOnColor;
        public short nTmpOffColor;
        public short nTmpOnTime;
        public short nTmpOffTime;
        public short nTmpRepeat;
        public short nPrmCommand;
        public short nPrmOnColor;
        public short nPrmOffColor;
        public short nPrmOnTime;
        public short nPrmOffTime;
    }
}
