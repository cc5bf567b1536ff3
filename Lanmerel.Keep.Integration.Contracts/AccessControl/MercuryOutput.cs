/*
 * Holds one output point: its address, optional timing values for access grants and minimum times,
 * status and online text, schedules, and links to its interface board and optional reader.
 */
using System;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public class MercuryOutput : IOutput
    {
        public Guid Id { get; set; }

        public string Description { get; set; }

        public int Address { get; set; }

        public int UniqueAddress { get; set; }

        public int? GrantAccessTime { get; set; }

        public int? ExtendedGrantAccessTime { get; set; }

        public int? MinimumOpenTime { get; set; }

        public int? DirectRelayMinimumTime { get; set; }

        public int? AUXMinimumTime { get; set; }

        public MercuryInterface Interface { get; set; }

        public string Status { get; set; }

        public string Online { get; set; }

        public ScheduleModel[] Schedules { get; set; }

        public MercuryReader Reader { get; set; }

        public OutputTypeModel OutputType { get; set; }

        /// <summary>
        /// ReaderId and ReaderAddress are nullable, so an output need not belong to a reader;
        /// Reader holds the object itself.
        /// </summary>
        public Guid? ReaderId { get; set; }

        public int? ReaderAddress { get; set; }
    }
}
