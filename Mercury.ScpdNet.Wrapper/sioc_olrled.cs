/*
 * Seven 16-bit fields take 14 bytes in declared order; reordering or retyping any field changes
 * the unmanaged layout that interop relies on.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct sioc_olrled
    {
        public short nAction;
        public short on_color;
        public short off_color;
        public short on_time;
        public short off_time;
        public short repeat_count;
        public short beep_count;
    }
}
