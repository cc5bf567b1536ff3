/*
 * Describes an interface board type: its name, how many readers, inputs and outputs it has,
 * whether it is internal or networked, and its addresses.
 */
namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public class InterfaceTypeModel
    {
        public string Name { get; set; }

        public int ReaderNum { get; set; }

        public int InputNum { get; set; }

        public int OutputNum { get; set; }

        public bool IsInternal { get; set; }

        public bool IsNetwork { get; set; }

        public string MACAddress { get; set; }

        public string IPAddress { get; set; }

        public int? AddressingMode { get; set; }
    }
}
