/*
 * Eight 16-bit fields, 16 bytes, are laid out in declared order for interop.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct sioc_octl
    {
        public short nOutput;
        /// <summary>
        /// The Tmp and Prm groups have parallel command, on-time and off-time fields, and only the
        /// Tmp group carries a repeat count.
        /// </summary>
        public short nTmpCommand;
        public short nTmpOnTime;
        public short nTmpOffTime;
        public short nTmpRepeat;
        public short nPrmCommand;
        public short nPrmOnTime;
        public short nPrmOffTime;
    }
}
