/*
 * Two shorts sit at offsets 0 and 2, then a 32-bit int at offset 4, which is already aligned,
 * giving 8 bytes.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct sioc_schover
    {
        public short rdr_num;
        public short override_type;
        public int nDuration;
    }
}
