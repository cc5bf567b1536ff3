/*
 * Event arguments for a negative acknowledgement, turning a numeric reason code into readable text
 * and keeping the extra data and the rejected command bytes.
 */
using System;

namespace Lanmerel.Keep.Integration.Contracts.Events
{
    public class NAKEventArgs : IEventArgs
    {
        public string Reason { get; set; }

        public int Data { get; set; }

        public byte[] Command { get; set; }

        public NAKEventArgs(Guid source, int reason, int data, byte[] command) : base(source)
        {
            // Codes 0 through 6 map to fixed messages; any other code, such as 9, gives "NAK_d
            // reason:9".
            switch(reason) {
                case 0:
                    Reason = "invalid header";
                    break;
                case 1:
                    Reason = "invalid command type";
                    break;
                case 2:
                    Reason = "invalid command extension";
                    break;
                case 3:
                    Reason = "invalid spec block or record size";
                    break;
                case 4:
                    Reason = "invalid data";
                    break;
                case 5:
                    Reason = "command requires LOG-ON";
                    break;
                case 6:
                    Reason = "not accepted on STANDBY channel";
                    break;
                default:
                    Reason = string.Format("NAK_d reason:{0}", reason);
                    break;
            }

            Data = data;
            // The array reference is stored as given, so later changes by the caller show here.
            Command = command;
        }
    }
}
