/*
 * Three 16-bit fields, 6 bytes, are kept in declared order for the unmanaged layout.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tz_int
    {
        public short i_days;
        public short i_start;
        public short i_end;
    }
}
