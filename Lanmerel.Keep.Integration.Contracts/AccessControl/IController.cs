/*
 * Describes a controller known by MAC address; reported values such as the OEM code, IP address,
 * product, serial number and port are settable, while the expected OEM code and the connection
 * address are read-only.
 */
namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public interface IController : IModelBase
    {
        string MacAddress { get; }
        string ExpectedOemCode { get; }
        string ReportedOemCode { get; set; }
        string ReportedIpAddress { get; set; }
        string IpAddressForConnection { get; }
        int ProductId { get; set; }
        string SerialNumber { get; set; }
        int Port { get; set; }
    }
}
