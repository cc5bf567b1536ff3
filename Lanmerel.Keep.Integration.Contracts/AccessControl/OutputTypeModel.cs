/*
 * Names an output type at an address on the interface board with the given Id.
 */
using System;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public class OutputTypeModel
    {
        public int Address { get; set; }

        public string Type { get; set; }

        public Guid InterfaceId { get; set; }
    }
}
