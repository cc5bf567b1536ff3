/*
 * Base for the event arguments here: each instance gets a fresh EventId, while SourceId names the
 * object that raised it.
 */
using System;

namespace Lanmerel.Keep.Integration.Contracts.Events
{
    public class IEventArgs : System.EventArgs
    {
        public Guid EventId { get; private set; }

        public Guid SourceId { get; set; }

        public IEventArgs(Guid source)
        {
            EventId = Guid.NewGuid();

            SourceId = source;
        }
    }
}
