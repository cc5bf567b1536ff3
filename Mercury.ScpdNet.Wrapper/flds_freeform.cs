/*
 * Two 16-bit fields in declared order make a 4-byte struct for interop.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct flds_freeform
    {
        public short nFieldType;
        public short nFieldSize;
    }
}
