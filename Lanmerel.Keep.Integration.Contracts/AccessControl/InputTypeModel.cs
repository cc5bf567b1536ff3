/*
 * Pairs an input type name with its integer address.
 */
using System;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public class InputTypeModel
    {
        public string Type { get; set; }

        public int Address { get; set; }
    }
}
