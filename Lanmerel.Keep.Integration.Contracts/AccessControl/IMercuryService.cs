using System;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    /// <summary>
    /// Adds OEM code reprogramming to the general controller service.
    /// </summary>
    public interface IMercuryService : IService
    {
        /// <summary>
        /// Set the OEM Code on a device
        /// </summary>
        /// <param name="id">Id of the controller to reprogram</param>
        /// <param name="authCode">01 for EP2500 and OPP 2500, and 02 for EP1502, EP1501, and OPP 2501</param>
        /// <param name="sioNumber">The sio number for the new oem code. Use 0 for test mode.</param>
        bool SetOEMCode(Guid id, string authCode, string sioNumber);
    }
}
