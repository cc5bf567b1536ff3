/*
 * Three 16-bit fields in declared order; with only shorts the struct takes 6 bytes, since Pack=4
 * adds no padding.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct sOutCmnd
    {
        public short nOutput;
        public short nOutCommand;
        public short nPulseTime;
    }
}
