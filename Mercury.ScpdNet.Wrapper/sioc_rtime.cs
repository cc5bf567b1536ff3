/*
 * One 16-bit field, so the struct is 2 bytes for interop.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct sioc_rtime
    {
        public short reply_delay;
    }
}
