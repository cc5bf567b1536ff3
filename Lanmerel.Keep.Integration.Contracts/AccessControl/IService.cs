using System;
using System.Threading;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    /// <summary>
    /// Extends ISerializable, so implementations need GetObjectData alongside their own Serialize
    /// and Deserialize methods.
    /// </summary>
    public interface IService : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Start listening for messages and events
        /// </summary>
        /// <param name="token">Cancellation token to stop listening</param>
        void Start(CancellationToken token);

        /// <summary>
        /// Stops listening for events and messages.
        /// </summary>
        void Stop();
        /// <summary>
        /// AddOrUpdateController implies a controller with an existing Id is replaced rather than
        /// added twice.
        /// </summary>
        void AddOrUpdateController(IController controller);
        /// <summary>
        /// Controllers are removed by Guid, the same Id that IModelBase exposes.
        /// </summary>
        void RemoveController(Guid id);
        /// <summary>
        /// Save active connections. Do this on shutdown
        /// </summary>
        void Serialize();

        /// <summary>
        /// Create connections on start up
        /// </summary>
        void Deserialize();
    }
}
