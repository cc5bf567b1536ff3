/*
 * Four 16-bit fields are laid out in order with no padding, 8 bytes in all, so the struct is
 * blittable for interop.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct icvt_table
    {
        public short priority;
        public short status_code;
        public short res_code_1;
        public short res_code_2;
    }
}
