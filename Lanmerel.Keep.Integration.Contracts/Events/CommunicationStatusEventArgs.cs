/*
 * Event arguments telling whether a source is online, set at construction along with the source
 * Guid passed to the base.
 */
using System;

namespace Lanmerel.Keep.Integration.Contracts.Events
{
    public class CommunicationStatusEventArgs : IEventArgs
    {
        public bool IsOnline { get; set; }

        public CommunicationStatusEventArgs(bool isOnline, Guid source) : base(source)
        {
            IsOnline = isOnline;
        }
    }
}
