/*
 * Holds a reader's configuration as integers and flags, including its addresses, access methods
 * and host-check options, plus the inputs and outputs bound to it.
 */
using System;
using System.Collections.Generic;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public class MercuryReader : IReader
    {
        public Guid Id { get; set; }

        public int UniqueId { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// ReaderAddress is nullable while ReaderUniqueAddress is not, so a reader may lack a local
        /// address but always has an integer unique one, 0 by default.
        /// </summary>
        public int? ReaderAddress { get; set; }

        public int ReaderUniqueAddress { get; set; }

        public int PairedReaderUniqueAddress { get; set; }

        public int AccessMethod { get; set; }

        public int OfflineAccessMethod { get; set; }

        public bool Pin { get; set; }

        public int ReaderType { get; set; }

        public bool IsDeleted { get; set; }

        public bool Elevator { get; set; }

        public int ApbType { get; set; }

        public int Tmout { get; set; }

        public int ApbAction { get; set; }

        public int Lkup { get; set; }

        public int Priority { get; set; }

        public int? KeypadType { get; set; }

        /// <summary>
        /// InterfaceId holds the parent board's Id next to the Interface reference; nothing here
        /// keeps the two in step.
        /// </summary>
        public Guid InterfaceId { get; set; }

        public MercuryInterface Interface { get; set; }

        public DateTime ModifiedOn { get; set; }

        public bool Slave { get; set; }

        public int StrikeMode { get; set; }

        public bool EnableHostCheckBeforeGrant { get; set; }

        public bool EnableHostCBGDefaultGrant { get; set; }

        /// <summary>
        /// Inputs and Outputs are sequences, unlike the arrays used on the controller and board.
        /// </summary>
        public IEnumerable<MercuryInput> Inputs { get;set; }

        public IEnumerable<MercuryOutput> Outputs { get; set; }
    }
}
