/*
 * Holds one Mercury controller and the interface boards, readers, inputs and outputs under it. The
 * constructor sets its identity: a new Guid, the MAC address, the product id and the address used
 * for connecting. The reported OEM code, reported IP address and serial number are not set there
 * and stay null until assigned.
 */
using System;
using Lanmerel.Keep.Integration.Contracts.DataHelpers;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public class MercuryController : IController
    {
        public Guid Id { get; private set; }

        public string MacAddress { get; private set; }

        public string ExpectedOemCode { get; private set; }

        public string ReportedOemCode { get; set; }

        public string ReportedIpAddress { get; set; }

        public string IpAddressForConnection { get; private set; }

        public int ProductId { get; set; }

        public string SerialNumber { get; set; }

        public int Port { get; set; }

        public MercuryInterface[] Interfaces { get; set; }

        public MercuryReader[] Readers { get; set; }

        public MercuryInput[] Inputs { get; set; }

        public MercuryOutput[] Outputs { get; set; }

        public int TimeZoneOffset { get; set; }

        public MercuryController(string macAddress, int productId, string ipAddress = null, int port = -1, string expectedOEMCode = null)
        {
            Id = Guid.NewGuid();

            MacAddress = macAddress;

            ProductId = productId;

            // A port of -1 means none was given, so Port keeps its default of 0.
            if (port != -1)
            {
                Port = port;
            }

            // Without an expected code the property stays null.
            if (expectedOEMCode != null)
            {
                ExpectedOemCode = expectedOEMCode;
            }

            // Stored as given, even when null.
            IpAddressForConnection = ipAddress;
        }
    }
}
