using System;
using System.Collections.Generic;
using Mercury.ScpdNet.Wrapper;
using Lanmerel.Keep.Integration.Contracts.AccessControl;
using Lanmerel.Keep.Integration.Contracts.DataHelpers;

namespace Lanmerel.Keep.Integration.Mercury.Commands
{
    ///<summary>
    ///Sending commands to intended Controllers
    ///One method for each command, sent at once or queued in CommandsList
    ///</summary>
    public static class SendCommand
    {
        public static bool SendDeviceSpec1107(int scpId, MercuryController controller, bool addToList)
        {
            //instantiating Mercury's class
            CC_SCP_SCP devSpec = new CC_SCP_SCP();
            //assigning the current SCP number
            devSpec.number = (short)scpId;
            //default last modified: 0
            devSpec.lastModified = 0;
            //default low 0
            devSpec.ser_num_low = 0;
            //default high 0
            devSpec.ser_num_high = 0;
            //default major revision 0
            devSpec.rev_major = 0;
            //default minor revision 0
            devSpec.rev_minor = 0;
            //default number of MSP1 ports 3
            devSpec.nMsp1Port = 3;
            //default number of transactions 10000
            devSpec.nTransactions = 10000;
            //default number of serial inputs/outputs 32
            devSpec.nSio = 32;
            //default number of mode privileges 512
            devSpec.nMp = 512;
            //default number of card privileges 512
            devSpec.nCp = 512;
            //default number of access control rights
            //17 for product EP1501SIO, 64 for all others
            if (controller.ProductId == (int)ProductIds.EP1501SIO)
            {
                devSpec.nAcr = 17;
            }
            else
            {
                devSpec.nAcr = 64;
            }
            //default number of alarm levels  100
            devSpec.nAlvl = 100;
            //default number of triggers 8196
            devSpec.nTrgr = 8196;
            //default number of procedures  8196
            devSpec.nProc = 8196;
            //assigning gmt offset from the controller
            devSpec.gmt_offset = controller.TimeZoneOffset;
            //default id 100
            devSpec.nDstID = 100;
            //default number of intervals 255
            devSpec.nTz = 255;
            //default number of holidays 255
            devSpec.nHol = 255;
            //default number of pagers 128
            devSpec.nMpg = 128;
            if (addToList)
            {
                //queueing the command to be sent later
                CommandsList.Add(() => config.scpCfgCmndEx(1107, devSpec));
                return true;
            }
            //sending the entire payload
            return config.scpCfgCmndEx(1107, devSpec);
        }

        public static bool RebootController301(int scpId, bool addToList)
        {
            //creating a CC_RESET object to send the RESET command
            CC_RESET scpReset = new CC_RESET();
            //assigning the controller under test
            scpReset.scp_number = (short)scpId;
            if (addToList)
            {
                CommandsList.Add(() => config.scpCfgCmndEx(301, scpReset));
                return true;
            }
            return config.scpCfgCmndEx(301, scpReset);
        }

        public static bool ConfigureMSP108(int scpid, MercuryInterface interf, bool addToList)
        {
            //creating object for MSP1 configuration
            CC_MSP1 comPort = new CC_MSP1();
            //configuring where to send the message to
            comPort.scp_number = (short)scpid;
            //assigning the driver number
            comPort.msp1_number = (short)interf.DownstreamComPortDriverNumber.Value;
            //assigning the communication port number, port 4 for network interfaces
            comPort.port_number = (short)(interf.InterfaceType.IsNetwork ? 4 : interf.DownstreamComPortPhysicalNumber).Value;
            //assigning the baud rate to be set
            comPort.baud_rate = interf.TargetBaudRate;
            //default reply time out is 0
            comPort.reply_time = 0;
            //default value 
            comPort.lastModified = 0;
            //default protocol 0
            comPort.nProtocol = 0;
            if (addToList)
            {
                CommandsList.Add(() => config.scpCfgCmndEx(108, comPort));
                return true;
            }
            return config.scpCfgCmndEx(108, comPort);
        }

        public static bool SetTime302(int scpid, bool addToList)
        {
            //need to create a CC_Time instance to submit the setTime command
            CC_TIME setTime = new CC_TIME();
            //assigning the controller id for whom the set time command is being sent
            setTime.scp_number = (short)scpid;
            if (addToList)
            {
                CommandsList.Add(() => config.scpCfgCmndEx(302, setTime));
                return true;
            }
            //submitting the command
            return config.scpCfgCmndEx(302, setTime);
        }

        public static bool SIONetworkConfig128(int scpid, MercuryInterface interf, bool addToList)
        {
            if (interf.InterfaceType.IsNetwork == false)
            {
                //if the call is for a non-network interface just return back saying there was no need to execute
                return false;
            }
            else
            {
                //starting configuration
                CC_SIO_NETWORK networkSio = new CC_SIO_NETWORK();
                //assigning the scp id
                networkSio.nScpId = (short)scpid;
                //assigning the sio id 
                networkSio.sio_number = (short)interf.SIONumber;
                //assigning the ip address
                networkSio.cIpAddr = interf.InterfaceType.IPAddress.ToCharArray();
                //assigning the mac address
                networkSio.cMacAddr = interf.InterfaceType.MACAddress.ToCharArray();
                //assigning ethernet MODE
                networkSio.nMode = (short)interf.InterfaceType.AddressingMode.Value;
                if (addToList)
                {
                    CommandsList.Add(() => config.scpCfgCmndEx(128, networkSio));
                    return true;
                }
                //submitting the command
                return config.scpCfgCmndEx(128, networkSio);
            }
        }

        public static bool SIOPanelConfig109(int scpid, MercuryInterface interf, int enable, bool addToList)
        {
            //starting configuration
            CC_SIO sioPanel = new CC_SIO();
            //default value
            sioPanel.lastModified = 0;
            //assigning the scp id
            sioPanel.scp_number = (short)scpid;
            //assigning the sio id 
            sioPanel.sio_number = (short)interf.SIONumber;
            //assigning the inputs
            sioPanel.nInputs = (short)interf.InterfaceType.InputNum;
            //assigning the outputs
            sioPanel.nOutputs = (short)interf.InterfaceType.OutputNum;
            //assigning the readers
            sioPanel.nReaders = (short)interf.InterfaceType.ReaderNum;
            //assigning the model
            switch (interf.InterfaceType.Name)
            {
                case "MR-50":
                    sioPanel.model = (short)ProductIds.MR50; break;
                case "MR16in":
                    sioPanel.model = (short)ProductIds.MR16In; break;
                case "MR16out":
                    sioPanel.model = (short)ProductIds.MR16Out; break;
                case "MRDT":
                    sioPanel.model = 83; break;
                case "MR-52":
                    sioPanel.model = (short)ProductIds.MR52; break;
                case "On-board EP1502":
                    sioPanel.model = (short)ProductIds.EP1502SIO; break;
                case "MR51e":
                    sioPanel.model = (short)ProductIds.MR51e; break;
                case "On-board EP1501":
                    sioPanel.model = (short)ProductIds.EP1501SIO; break;
                default:
                    sioPanel.model = -1; break;
            }
            //default revision 0
            sioPanel.revision = 0;
            //default low 0
            sioPanel.ser_num_low = 0;
            //default high -1
            sioPanel.ser_num_high = -1;
            //enable or not
            sioPanel.enable = (short)enable;
            //assigning the com port number, this will remain the same for network as well, whether the controller supports it or not
            //doesn't hurt to assign port#1 to product that doesn't support network, though it does for network supporting controllers
            sioPanel.port = (short)interf.DownstreamComPortDriverNumber.Value;
            //default channels 0
            sioPanel.channel_out = 0;
            sioPanel.channel_in = 0;
            //assigning the address 
            sioPanel.address = (short)interf.PanelAddress;
            //default for network connection
            sioPanel.e_max = 5;
            //default flags 0
            sioPanel.flags = 0;
            if (addToList)
            {
                CommandsList.Add(() => config.scpCfgCmndEx(109, sioPanel));
                return true;
            }
            //submitting the command
            return config.scpCfgCmndEx(109, sioPanel);
        }

        public static bool RequestIDReport401(int scpid, bool addToList)
        {
            //beginning configuration 
            CC_IDREQUEST idReport = new CC_IDREQUEST();
            //assigning the scp id
            idReport.scp_number = (short)scpid;
            if (addToList)
            {
                CommandsList.Add(() => config.scpCfgCmndEx(401, idReport));
                return true;
            }
            //submitting the command
            return config.scpCfgCmndEx(401, idReport);
        }

        public static List<Action> CommandsList = new List<Action>();

        private static SCPConfig config = new SCPConfig();
    }
}
