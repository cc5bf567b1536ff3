/*
 * Event arguments carrying a device identification report: MAC address, version and serial text,
 * OEM code, whether configuration is needed, device and SCP ids, firmware action and software
 * revision. The base class assigns a new event Id and stores the source Guid before this
 * constructor copies its own arguments.
 */
using System;

namespace Lanmerel.Keep.Integration.Contracts.Events
{
    public class IDReportEventArgs : IEventArgs
    {

        public string MACAddress { get; set; }

        public string Version { get; set; }

        public string SerialNumber { get; set; }

        public short OEMCode { get; set; }

        public bool NeedsConfiguration { get; set; }

        public int DeviceId { get; set; }

        public int SCPId { get; set; }

        public int FirmwareAction { get; set; }

        public short SoftwareRevisionMajor { get; set; }

        public short SoftwareRevisionMinor { get; set; }

        /// <summary>
        /// Arguments are stored as given with no checks; null strings stay null.
        /// </summary>
        public IDReportEventArgs(System.Guid source, string macAddress, string version, string serialNumber, short oemCode, bool needsConfig,
            int deviceId, int scpId, int firmwareAction, short softwareMaj, short softwareMin) : base(source)
        {
            MACAddress = macAddress;
            Version = version;
            SerialNumber = serialNumber;
            // OEMCode is a short, while IController keeps OEM codes as strings, so comparing the
            // two needs a conversion.
            OEMCode = oemCode;
            NeedsConfiguration = needsConfig;
            DeviceId = deviceId;
            SCPId = scpId;
            FirmwareAction = firmwareAction;
            SoftwareRevisionMajor = softwareMaj;
            SoftwareRevisionMinor = softwareMin;
        }
    }
}
