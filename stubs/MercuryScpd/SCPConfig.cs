// Stand-in for Mercury's driver, a Windows DLL that talks to the controllers over the network, and
// for the controllers themselves: neither is here. Each SCP that command 13 brings online is one
// simulated controller that answers at once through scpGetReply; nothing goes over the network.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Mercury.ScpdNet.Wrapper
{
    /// <summary>
    /// Sends configuration commands and hands back the replies; every instance shares one
    /// process-wide state, as the one loaded driver would.
    /// </summary>
    public class SCPConfig
    {
        // The simulated controller's own identity.
        private const int SerialNumber = 1502001;
        private const short DeviceId = 2;       // ProductIds.EP
        private const short DeviceVersion = 8;  // ProductVersions.EP1502
        private const short RevisionMajor = 1;
        private const short RevisionMinor = 29;
        private const short OemCode = 2;

        private const short ConnectOutChannel = 4;

        private class Scp
        {
            public short Channel;
            public string MacAddress;
            public bool Online;
            public bool NeedsConfig = true;
            public short RevisionMajor = SCPConfig.RevisionMajor;
            public short RevisionMinor = SCPConfig.RevisionMinor;
        }

        private static readonly object sync = new object();
        private static readonly Dictionary<short, short> channelTypes = new Dictionary<short, short>();
        private static readonly Dictionary<short, Scp> scps = new Dictionary<short, Scp>();
        private static readonly Queue<SCPReply> replies = new Queue<SCPReply>();

        public bool scpCfgCmndEx(short command, object cfg)
        {
            lock (sync)
            {
                switch (command)
                {
                    case 11:
                        channelTypes.Clear();
                        scps.Clear();
                        replies.Clear();
                        return true;
                    case 12:
                        CC_CHANNEL channel = (CC_CHANNEL)cfg;
                        channelTypes[channel.nChannelId] = channel.cType;
                        return true;
                    case 14:
                        short closed = ((CC_CHANNEL)cfg).nChannelId;
                        foreach (short scpNumber in scps.Where(s => s.Value.Channel == closed).Select(s => s.Key).ToList())
                        {
                            Forget(scpNumber);
                        }
                        return channelTypes.Remove(closed);
                    case 13:
                        return AddScp((CC_NEWSCP)cfg);
                    case 15:
                        return Forget(((CC_NEWSCP)cfg).nSCPId);
                }

                short number = ScpNumber(cfg);
                Scp scp;
                if (!scps.TryGetValue(number, out scp) || !scp.Online)
                {
                    return false;
                }
                switch (command)
                {
                    case 1107:
                        scp.NeedsConfig = false;
                        break;
                    case 109:
                        if (((CC_SIO)cfg).model < 0)
                        {
                            // reason 4: invalid data
                            replies.Enqueue(new SCPReply { type = enSCPReplyType.enSCPReplyNAK, scp_number = number, nak_reason = 4, nak_command = System.BitConverter.GetBytes(command) });
                            return true;
                        }
                        break;
                    case 301:
                        Status(number, false);
                        Status(number, true);
                        IDReport(number, scp, 0);
                        break;
                    case 401:
                        IDReport(number, scp, 0);
                        break;
                    case 206:
                        string file = ((CC_FIRMWARE)cfg).cFileName;
                        string[] revision = File.Exists(file) ? (File.ReadLines(file).FirstOrDefault() ?? "").Split('.') : new string[0];
                        short major, minor;
                        if (revision.Length != 2 || !short.TryParse(revision[0], out major) || !short.TryParse(revision[1], out minor))
                        {
                            return false;
                        }
                        IDReport(number, scp, 2);
                        scp.RevisionMajor = major;
                        scp.RevisionMinor = minor;
                        IDReport(number, scp, 0);
                        break;
                }
                replies.Enqueue(new SCPReply { type = enSCPReplyType.enSCPReplyACK, scp_number = number });
                return true;
            }
        }

        /// <summary>
        /// The next pending reply, or null when there is none.
        /// </summary>
        public SCPReply scpGetReply()
        {
            lock (sync)
            {
                return replies.Count > 0 ? replies.Dequeue() : null;
            }
        }

        private static bool AddScp(CC_NEWSCP newScp)
        {
            short channelType;
            if (!channelTypes.TryGetValue(newScp.nChannelId, out channelType))
            {
                return false;
            }
            // A controller that connects in is always reached; one connected out to needs an address.
            Scp scp = new Scp
            {
                Channel = newScp.nChannelId,
                MacAddress = new string(newScp.cMacAddr),
                Online = channelType != ConnectOutChannel || !string.IsNullOrEmpty(newScp.cCommString)
            };
            scps[newScp.nSCPId] = scp;
            Status(newScp.nSCPId, scp.Online);
            if (scp.Online)
            {
                IDReport(newScp.nSCPId, scp, 0);
            }
            return true;
        }

        private static bool Forget(short number)
        {
            if (!scps.Remove(number))
            {
                return false;
            }
            Status(number, false);
            return true;
        }

        private static short ScpNumber(object cfg)
        {
            CC_SCP_SCP spec = cfg as CC_SCP_SCP;
            if (spec != null)
            {
                return spec.number;
            }
            CC_SIO_NETWORK network = cfg as CC_SIO_NETWORK;
            if (network != null)
            {
                return network.nScpId;
            }
            return (short)cfg.GetType().GetField("scp_number").GetValue(cfg);
        }

        private static void Status(short number, bool online)
        {
            replies.Enqueue(new SCPReply { type = enSCPReplyType.enSCPReplyCommStatus, scp_number = number, online = online });
        }

        private static void IDReport(short number, Scp scp, short firmwareAction)
        {
            replies.Enqueue(new SCPReply
            {
                type = enSCPReplyType.enSCPReplyIDReport,
                scp_number = number,
                mac_addr = scp.MacAddress,
                serial_number = SerialNumber,
                oem_code = OemCode,
                device_id = DeviceId,
                device_ver = DeviceVersion,
                sft_rev_major = scp.RevisionMajor,
                sft_rev_minor = scp.RevisionMinor,
                needs_config = scp.NeedsConfig,
                firmware_action = firmwareAction
            });
        }
    }
}
