/*
 * Holds one input point: its address and behaviour, optional door timing and debounce values, and
 * links to its interface board and, when there is one, its reader.
 */
using System;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public class MercuryInput : IInput
    {
        public Guid Id {get; set;}

        public string DisplayText { get; set; }

        public int Address { get; set; }

        public int UniqueAddress { get; set; }

        public int Behaviour { get; set; }

        public int? DoorHeldTime { get; set; }

        public int? DoorRexOpenTime { get; set; }

        public int? REXUnlockDoor { get; set; }

        public MercuryInterface Interface { get; set; }

        public string Online { get; set; }

        public InputTypeModel InputType { get; set; }

        public MercuryReader Reader { get; set; }

        /// <summary>
        /// ReaderId and ReaderAddress are nullable, so an input need not belong to a reader.
        /// </summary>
        public Guid? ReaderId { get; set; }

        public int? ReaderAddress { get; set; }

        public int? Debounce { get; set; }
    }
}
