/*
 * Event arguments for an acknowledgement, carrying only the base event and source Ids.
 */
namespace Lanmerel.Keep.Integration.Contracts.Events
{
    public class AcknowledgementEventArgs : IEventArgs
    {
        
        public AcknowledgementEventArgs(System.Guid source) : base(source)
        {
        }
    }
}
