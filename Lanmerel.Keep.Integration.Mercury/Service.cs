/*
 * Bridges a list of controllers to the Mercury driver and turns the driver's replies into events.
 * Start gives the driver its system sizes, opens channel 1 in listening or connecting-out mode,
 * and starts a background loop that drains scpGetReply and raises IDReport, NAK,
 * CommunicationStatus or Acknowledgement, so handlers run on a thread-pool thread. Each controller
 * Id gets an SCP number, which AddOrUpdateController passes to the driver with command 13.
 * Commands addressed by Id look that number up, and replies are mapped from number back to Id. The
 * two dictionaries are shared by callers and the loop under one lock, and controller settings can
 * be saved to and reloaded from a comma-separated Controllers.txt beside the application.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Mercury.ScpdNet.Wrapper;
using Lanmerel.Keep.Integration.Contracts.AccessControl;
using Lanmerel.Keep.Integration.Contracts.DataHelpers;
using Lanmerel.Keep.Integration.Contracts.Events;

namespace Lanmerel.Keep.Integration.Mercury
{
    ///<summary>
    ///Connects to Mercury controllers on channel 1 through the driver
    ///and raises each reply the driver hands back as an event
    ///</summary>
    public class Service : IMercuryService
    {
        /// <summary>
        /// Every channel command and every SCP added by this class use this one channel id.
        /// </summary>
        private const short ChannelId = 1;

        public event EventHandler<IDReportEventArgs> IDReport;
        public event EventHandler<NAKEventArgs> NAK;
        public event EventHandler<CommunicationStatusEventArgs> CommunicationStatus;
        public event EventHandler<AcknowledgementEventArgs> Acknowledgement;

        private readonly bool isServer;
        private readonly int nChannels;
        private readonly int nScps;
        /// <summary>
        /// Ends the reply loop together with the token passed to Start; either one cancelling stops
        /// it.
        /// </summary>
        private readonly CancellationToken token;
        private readonly int port;

        private readonly SCPConfig config = new SCPConfig();
        /// <summary>
        /// Both maps are keyed by controller Id and kept in step; scpNumbers is also the lock for
        /// both maps and for nextScpNumber, because the reply loop reads them while callers change
        /// them.
        /// </summary>
        private readonly Dictionary<Guid, IController> controllers = new Dictionary<Guid, IController>();
        private readonly Dictionary<Guid, short> scpNumbers = new Dictionary<Guid, short>();
        /// <summary>
        /// Numbers are handed out from 1 upward and never reused: add A (1), add B (2), remove A,
        /// add C gives 3.
        /// </summary>
        private short nextScpNumber = 1;
        private CancellationTokenSource stopSource;
        private Task listening;

        public Service(bool isServer, int nChannels, int nScps, CancellationToken token, int port)
        {
            this.isServer = isServer;
            this.nChannels = nChannels;
            this.nScps = nScps;
            this.token = token;
            this.port = port;
        }

        public void Start(CancellationToken token)
        {
            // The driver gets its channel and SCP counts before the channel is opened on it.
            config.scpCfgCmndEx(11, new CC_SYS { nPorts = (short)nChannels, nScps = (short)nScps });
            //7 listens for controllers, 4 connects out to them
            config.scpCfgCmndEx(12, new CC_CHANNEL { nChannelId = ChannelId, cType = (short)(isServer ? 7 : 4), cPort = (short)port });
            // Stop cancels this linked source directly, while cancelling either source token also
            // ends the loop; Start must run before Stop, since stopSource and listening are only
            // set here.
            stopSource = CancellationTokenSource.CreateLinkedTokenSource(this.token, token);
            CancellationToken stop = stopSource.Token;
            listening = Task.Run(() =>
            {
                while (!stop.IsCancellationRequested)
                {
                    SCPReply reply;
                    while ((reply = config.scpGetReply()) != null)
                    {
                        Raise(reply);
                    }
                    // Waits up to 100 ms between drains but wakes at once on cancellation, so Stop
                    // is not held up for a full period.
                    stop.WaitHandle.WaitOne(100);
                }
            });
        }

        public void Stop()
        {
            stopSource.Cancel();
            // Once the loop has exited, no further events are raised, and only then is channel 1
            // closed with command 14.
            listening.Wait();
            config.scpCfgCmndEx(14, new CC_CHANNEL { nChannelId = ChannelId });
        }

        public void AddOrUpdateController(IController controller)
        {
            short scpNumber;
            lock (scpNumbers)
            {
                // An Id seen before keeps its number, so an update re-sends command 13 for the
                // same SCP.
                if (!scpNumbers.TryGetValue(controller.Id, out scpNumber))
                {
                    scpNumber = nextScpNumber++;
                }
                controllers[controller.Id] = controller;
                scpNumbers[controller.Id] = scpNumber;
            }
            // Sent outside the lock. MacAddress must not be null, since ToCharArray is called on
            // it; a null IpAddressForConnection is passed on as the comm string.
            config.scpCfgCmndEx(13, new CC_NEWSCP { nSCPId = scpNumber, nChannelId = ChannelId, cCommString = controller.IpAddressForConnection, cMacAddr = controller.MacAddress.ToCharArray() });
        }

        public void RemoveController(Guid id)
        {
            short scpNumber;
            lock (scpNumbers)
            {
                // An unknown Id sends nothing to the driver.
                if (!scpNumbers.TryGetValue(id, out scpNumber))
                {
                    return;
                }
                controllers.Remove(id);
                scpNumbers.Remove(id);
            }
            config.scpCfgCmndEx(15, new CC_NEWSCP { nSCPId = scpNumber, nChannelId = ChannelId });
        }

        public bool SetOEMCode(Guid id, string authCode, string sioNumber)
        {
            short scpNumber;
            // Because of &&, an unknown Id returns false without calling the driver; otherwise the
            // driver's own result is returned.
            return TryGetScpNumber(id, out scpNumber) && config.scpCfgCmndEx(316, new CC_OEMCODE { scp_number = scpNumber, auth_code = authCode, sio_number = sioNumber });
        }

        public bool DownloadFirmware(Guid id, string path)
        {
            short scpNumber;
            // Same pattern as SetOEMCode: false for an unknown Id, else the driver's result.
            return TryGetScpNumber(id, out scpNumber) && config.scpCfgCmndEx(206, new CC_FIRMWARE { scp_number = scpNumber, cFileName = path });
        }

        public void Serialize()
        {
            // Overwrites the file with one line per controller. The controller Id is not among the
            // fields written.
            File.WriteAllLines(ControllersFile, ControllerLines());
        }

        public void Deserialize()
        {
            if (!File.Exists(ControllersFile))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(ControllersFile))
            {
                //MacAddress,ProductId,IpAddressForConnection,Port,ExpectedOemCode
                string[] fields = line.Split(',');
                // The field order must match ControllerLines. Empty address and OEM fields become
                // null again, since string.Join writes null as empty. A line with fewer than five
                // fields, or a non-numeric ProductId or Port, throws and stops the load partway.
                AddOrUpdateController(new MercuryController(fields[0], int.Parse(fields[1]), fields[2] == "" ? null : fields[2], int.Parse(fields[3]), fields[4] == "" ? null : fields[4]));
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stores the same comma-separated lines that Serialize writes.
            info.AddValue("Controllers", ControllerLines());
        }

        private bool TryGetScpNumber(Guid id, out short scpNumber)
        {
            lock (scpNumbers)
            {
                return scpNumbers.TryGetValue(id, out scpNumber);
            }
        }

        private static string ControllersFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Controllers.txt"); }
        }

        private string[] ControllerLines()
        {
            lock (scpNumbers)
            {
                // Read under the lock so the snapshot stays consistent with concurrent adds and
                // removes.
                return controllers.Values.Select(c => string.Join(",", c.MacAddress, c.ProductId, c.IpAddressForConnection, c.Port, c.ExpectedOemCode)).ToArray();
            }
        }

        private void Raise(SCPReply reply)
        {
            Guid source;
            lock (scpNumbers)
            {
                // Reverse lookup from SCP number to Id. With no match, FirstOrDefault yields a
                // default pair, so replies for a removed or unknown SCP carry Guid.Empty as their
                // source.
                source = scpNumbers.FirstOrDefault(s => s.Value == reply.scp_number).Key;
            }
            // Reply types other than these four are dropped without an event.
            switch (reply.type)
            {
                case enSCPReplyType.enSCPReplyIDReport:
                    // Casting to ProductVersions prints the member name, or only the number when
                    // no member has that value.
                    IDReport?.Invoke(this, new IDReportEventArgs(source, reply.mac_addr, ((ProductVersions)reply.device_ver).ToString(), reply.serial_number.ToString(),
                        reply.oem_code, reply.needs_config, reply.device_id, reply.scp_number, reply.firmware_action, reply.sft_rev_major, reply.sft_rev_minor));
                    break;
                case enSCPReplyType.enSCPReplyNAK:
                    NAK?.Invoke(this, new NAKEventArgs(source, reply.nak_reason, reply.nak_data, reply.nak_command));
                    break;
                case enSCPReplyType.enSCPReplyCommStatus:
                    CommunicationStatus?.Invoke(this, new CommunicationStatusEventArgs(reply.online, source));
                    break;
                case enSCPReplyType.enSCPReplyACK:
                    Acknowledgement?.Invoke(this, new AcknowledgementEventArgs(source));
                    break;
            }
        }
    }
}
