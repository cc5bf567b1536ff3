/*
 * Models an interface board with its panel address, SIO number, board type and baud rate, plus
 * nullable settings for its downstream COM port. It links down to its readers, outputs and inputs
 * and back up to its owning MercuryController, so the objects can form a reference cycle.
 */
using System;
using Lanmerel.Keep.Integration.Contracts.DataHelpers;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    /// <summary>
    /// An interface board under a controller; each new board gets its own Id, which a reader's
    /// InterfaceId refers to.
    /// </summary>
    public class MercuryInterface : IInterface
    {
        /// <summary>
        /// The private setter means the Id given at construction cannot be changed from outside.
        /// </summary>
        public Guid Id { get; private set; } = Guid.NewGuid();

        public int PanelAddress { get; set; }

        public int SIONumber { get; set; }

        public InterfaceTypeModel InterfaceType { get; set; }

        public int TargetBaudRate { get; set; }

        public string InternalId { get; set; }

        public int UniqueId { get; set; }

        public bool IsDeleted { get; set; }

        public bool? DoorBehaviourOption { get; set; }

        public int? DownstreamComPortPhysicalNumber { get; set; }

        public int? DownstreamComPortDriverNumber { get; set; }

        public String DownstreamComPortBoardNumber { get; set; }

        /// <summary>
        /// Nullable, so null leaves the downstream port's kind unset.
        /// </summary>
        public bool? DownstreamComPortIsInternal { get; set; }

        public bool? DownstreamComPortIsNetwork { get; set; }

        public MercuryReader[] Readers { get; set; }

        public MercuryOutput[] Outputs { get; set; }

        public MercuryInput[] Inputs { get; set; }

        public MercuryController Controller { get; set; }
    }
}
