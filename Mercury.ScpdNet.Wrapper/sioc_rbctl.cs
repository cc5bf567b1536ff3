/*
 * Two 16-bit fields, 4 bytes, are laid out in declared order.
 */
namespace Mercury.ScpdNet.Wrapper
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct sioc_rbctl
    {
        public short nReader;
        public short nBeeps;
    }
}
