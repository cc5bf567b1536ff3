/*
 * Drives a WPF window that connects to one Mercury controller, validates the address input, and
 * issues OEM conversion and firmware download commands. Bound properties raise change
 * notifications, and ConnectType also notifies each flag derived from it, so bindings refresh
 * together. ConnectAction validates input, builds a Service, attaches an IDReport handler, starts
 * the service and then registers a MercuryController. That handler is what moves the state to
 * connected and reports firmware progress. ConvertAction and UpdateAction use the Service and
 * MercuryController created by ConnectAction, so a connect must run before them. DisconnectAction
 * clears the code and firmware path and stops the service on a background task.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Lanmerel.Keep.Integration.Mercury;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Lanmerel.Keep.Integration.Contracts.AccessControl;
using Lanmerel.Keep.Integration.Contracts.DataHelpers;
using System.Windows;
using Microsoft.Win32;
using Lanmerel.Keep.Integration.Mercury.Commands;

namespace Lanmerel.Keep.Integration
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// The four states of the link to the controller; ConnectType holds the current one, and
        /// the boolean properties below read from it.
        /// </summary>
        public enum ConnectTypes
        {
            IsDisconnected, IsConnecting, IsConnected, IsDisconnecting
        }

        /// <summary>
        /// The text "0" selects server mode (see ApplicationIsServer); any other value makes the
        /// application a client, which then also needs an IP address.
        /// </summary>
        private string controllerConnection = "0";
        public string ControllerConnection
        {
            get { return controllerConnection; }
            set
            {
                // Equal values return early, so repeated sets raise no notifications.
                if (controllerConnection == value) return;
                controllerConnection = value;
                this.RaisePropertyChanged("ControllerConnection");
                this.RaisePropertyChanged("ApplicationIsServer");
            }
        }

        /// <summary>
        /// Derived from ControllerConnection, whose setter raises this property's change
        /// notification.
        /// </summary>
        public bool ApplicationIsServer
        {
            get { return ControllerConnection == "0"; }
        }

        private string authorizationCode;
        public string AuthorizationCode
        {
            get { return authorizationCode; }
            set
            {
                if (authorizationCode == value) return;
                authorizationCode = value;
                this.RaisePropertyChanged("AuthorizationCode");
            }
        }

        private string macAddress;
        public string MacAddress
        {
            get { return macAddress; }
            set
            {
                if (macAddress == value) return;
                macAddress = value;
                this.RaisePropertyChanged("MacAddress");
                this.RaisePropertyChanged("ConnectedControllerText");
            }
        }

        private string ipAddress;
        public string IpAddress
        {
            get { return ipAddress; }
            set
            {
                if (ipAddress == value) return;
                ipAddress = value;
                this.RaisePropertyChanged("IpAddress");
            }
        }

        /// <summary>
        /// Passed to both the Service and the MercuryController in ConnectAction.
        /// </summary>
        private short port = 3001;
        public short Port
        {
            get { return port; }
            set
            {
                if (port == value) return;
                port = value;
                this.RaisePropertyChanged("Port");
            }
        }

        /// <summary>
        /// Its setter raises notifications for every derived flag, because those getters have no
        /// setters of their own.
        /// </summary>
        private ConnectTypes connectType;
        public ConnectTypes ConnectType
        {
            get { return connectType; }
            set
            {
                if (connectType == value) return;
                connectType = value;
                this.RaisePropertyChanged("ConnectType");
                this.RaisePropertyChanged("IsDisconnected");
                this.RaisePropertyChanged("IsDisconnectedOrIsConnecting");
                this.RaisePropertyChanged("IsConnecting");
                this.RaisePropertyChanged("IsConnected");
                this.RaisePropertyChanged("IsConnectingOrIsConnected");
                this.RaisePropertyChanged("IsDisconnecting");
                this.RaisePropertyChanged("IsDisconnectingOrIsDisconnected");
            }
        }

        public bool IsDisconnected
        {
            get { return ConnectType == ConnectTypes.IsDisconnected; }
        }

        public bool IsDisconnectedOrIsConnecting
        {
            // Despite the name, this is also true while disconnecting, so it is false only in the
            // connected state.
            get { return ConnectType == ConnectTypes.IsDisconnected || ConnectType == ConnectTypes.IsConnecting || ConnectType == ConnectTypes.IsDisconnecting; }
        }

        public bool IsConnecting
        {
            get { return ConnectType == ConnectTypes.IsConnecting; }
        }

        public bool IsConnected
        {
            get { return ConnectType == ConnectTypes.IsConnected; }
        }

        public bool IsConnectingOrIsConnected
        {
            get { return ConnectType == ConnectTypes.IsConnecting || ConnectType == ConnectTypes.IsConnected; }
        }

        public bool IsDisconnecting
        {
            get { return ConnectType == ConnectTypes.IsDisconnecting; }
        }

        public bool IsDisconnectingOrIsDisconnected
        {
            get { return ConnectType == ConnectTypes.IsDisconnecting || ConnectType == ConnectTypes.IsDisconnected; }
        }

        /// <summary>
        /// Each command wraps one of the action methods below and is always enabled, since no
        /// can-execute check is given.
        /// </summary>
        public MainViewModel()
        {
            ConnectCommand = new RelayCommand(ConnectAction);
            DisconnectCommand = new RelayCommand(DisconnectAction);
            ConvertCommand = new RelayCommand(ConvertAction);
            BrowseCommand = new RelayCommand(BrowseAction);
            UpdateCommand = new RelayCommand(UpdateAction);
        }

        #region Private Properties

        private Service Service { get; set; }
        private MercuryController MercuryController { get; set; }
        private string DeviceVersion { get; set; }
        /// <summary>
        /// Set by UpdateAction; while it is false, the IDReport handler ignores firmware progress.
        /// Nothing in this class sets it back to false.
        /// </summary>
        private bool CommandSent { get; set; }
        #endregion

        private string firmwarePath;
        public string FirmwarePath
        {
            get { return firmwarePath; }
            set
            {
                if (firmwarePath == value) return;
                firmwarePath = value;
                this.RaisePropertyChanged("FirmwarePath");
            }
        }

        private string console = string.Empty;
        public string Console
        {
            get { return console; }
            set
            {
                if (console == value) return;
                console = value;
                this.RaisePropertyChanged("Console");
            }
        }

        private string version;
        public string Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                this.RaisePropertyChanged("Version");
            }
        }

        private bool firmwareDownloading;
        public bool FirmwareDownloading
        {
            get { return firmwareDownloading; }
            set
            {
                if (firmwareDownloading == value) return;
                firmwareDownloading = value;
                this.RaisePropertyChanged("FirmwareDownloading");
            }
        }

        /// <summary>
        /// Shows a message box for the first failed check and returns false; a client must pass the
        /// IP checks as well as the MAC checks.
        /// </summary>
        private bool Validate()
        {
            if (String.IsNullOrEmpty(MacAddress))
            {
                MessageBox.Show("Missing a MAC Address. Example: 00:0F:E5:04:02:00");
                return false;
            }

            // Requires six pairs of uppercase hex digits joined by colons: "00:0F:E5:04:02:00"
            // passes, but "00:0f:e5:04:02:00" and "00-0F-E5-04-02-00" fail.
            if (!(new Regex(@"^([0-9A-F]{2}[:]){5}([0-9A-F]{2})$")).Match(MacAddress).Success)
            {
                MessageBox.Show("Missing a valid MAC Address. Example: 00:0F:E5:04:02:00");
                return false;
            }

            if (!ApplicationIsServer)
            {
                if (String.IsNullOrEmpty(IpAddress))
                {
                    MessageBox.Show("Missing an IP Address. Example: 192.168.100.1");
                    return false;
                }

                if (!(new Regex(@"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$")).Match(IpAddress).Success)
                {
                    MessageBox.Show("Missing a valid IP address. Example: 192.168.100.1");
                    return false;
                }
            }

            return true;
        }

        #region Commands
        public RelayCommand ConnectCommand { get; set; }
        public void ConnectAction()
        {
            if (Validate())
            {
                // The state becomes connected only when a matching IDReport arrives, not when this
                // method returns.
                ConnectType = ConnectTypes.IsConnecting;

                CancellationTokenSource ctx = new CancellationTokenSource();
                CancellationToken cancellationToken = ctx.Token;

                Service = new Service(ApplicationIsServer, 512, 512, cancellationToken, Port);

                // The handler is attached before the service starts, so no report is missed; it
                // runs on whatever thread raises IDReport.
                Service.IDReport += (s, e) =>
                {
                    // MercuryController is read when the handler runs, and ConnectAction assigns
                    // it only after Service.Start, after this handler is attached.
                    if (e.MACAddress == MercuryController.MacAddress)
                    {
                        // A report that arrives after Disconnect has begun must not flip the state
                        // back to connected, so the handler stops here.
                        if (ConnectType == ConnectTypes.IsDisconnecting || ConnectType == ConnectTypes.IsDisconnected)
                            return;

                        // Only the first report after connecting writes this line, and it replaces
                        // the console text instead of appending to it.
                        if (ConnectType != ConnectTypes.IsConnected)
                        {
                            Console = String.Format("Controller Connected: {0}, Serial Number: {1}\n", MacAddress, e.SerialNumber);
                        }

                        ConnectType = ConnectTypes.IsConnected;

                        // A server sends the device spec on every matching report; a client sends
                        // it only when the report says configuration is needed.
                        if(ApplicationIsServer || e.NeedsConfiguration)
                            SendCommand.SendDeviceSpec1107(e.SCPId, MercuryController, false);

                        // An existing FirmwarePath, for example one chosen with Browse, is kept.
                        // DisconnectAction clears it, so the next connect builds it again from the
                        // reported version.
                        if (e.Version != null && FirmwarePath == null)
                        {
                            Version = e.Version;
                            FirmwarePath = String.Format("{0}MercuryFirmware\\{1}.crc", AppDomain.CurrentDomain.BaseDirectory, e.Version);
                        }

                        // Firmware status is shown only after UpdateAction has sent a download.
                        // FirmwareAction 0 ends the download and 2 marks it as running; other
                        // values change nothing.
                        if(CommandSent)
                        {
                            if (e.FirmwareAction == 0)
                            {
                                // The minor revision is divided by 10.0: major 1 with minor 25
                                // prints "Firmware is now: 1.2.5".
                                Console += String.Format("Firmware is now: {0}.{1}\n", e.SoftwareRevisionMajor, e.SoftwareRevisionMinor / 10.0);
                                FirmwareDownloading = false;
                            }
                            else if(e.FirmwareAction == 2)
                            {
                                Console += "Downloading firmware...\n";
                                FirmwareDownloading = true;
                            }
                        }
                    }
                };

                Service.Start(cancellationToken);

                MercuryController = new MercuryController(MacAddress, (int)ProductIds.EP, IpAddress, Port, null);
                Service.AddOrUpdateController(MercuryController);
            }
        }

        public RelayCommand DisconnectCommand { get; set; }
        /// <summary>
        /// The state switches to disconnecting at once, which makes the IDReport handler ignore
        /// late reports while the service stops.
        /// </summary>
        public void DisconnectAction()
        {
            ConnectType = ConnectTypes.IsDisconnecting;

            AuthorizationCode = null;
            FirmwarePath = null;

            // Service.Stop runs off the calling thread, and the disconnected state is set only
            // after Stop returns.
            Task.Factory.StartNew(() =>
            {
                Service.Stop();
                ConnectType = ConnectTypes.IsDisconnected;
            });
        }

        public RelayCommand ConvertCommand { get; set; }
        /// <summary>
        /// The code must be non-blank and parse as a long ("123" passes, "12a" fails) before it is
        /// sent for the connected controller.
        /// </summary>
        public void ConvertAction()
        {
            if (String.IsNullOrWhiteSpace(AuthorizationCode))
            {
                MessageBox.Show("Missing an Authorization Code.");
                return;
            }

            if (!long.TryParse(AuthorizationCode, out _))
            {
                MessageBox.Show("Missing a valid Authorization Code.");
                return;
            }

            // A false result from SetOEMCode is reported in the console, not in a message box.
            if (!Service.SetOEMCode(MercuryController.Id, AuthorizationCode, null))
            {
                Console += "Unable to convert OEM\n";
                return;
            }

            Console += "OEM converted successfully\n";
        }

        public RelayCommand BrowseCommand { get; set; }
        public void BrowseAction()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".crc";
            // The dialog starts in the folder of the current firmware file.
            dlg.InitialDirectory = Path.GetDirectoryName(FirmwarePath);
            // The filter shows every .crc firmware file, not only the one named after the
            // reported version.
            dlg.Filter = "Firmware File (.crc)|*.crc";

            // ShowDialog returns a nullable bool, so only an explicit true (OK) replaces the path.
            if(dlg.ShowDialog() == true)
            {
                FirmwarePath = dlg.FileName;
            }
        }

        public RelayCommand UpdateCommand { get; set; }
        /// <summary>
        /// Sends the file at FirmwarePath to the connected controller; progress then arrives
        /// through the IDReport handler.
        /// </summary>
        public void UpdateAction()
        {
            try
            {
                if (!Service.DownloadFirmware(MercuryController.Id, FirmwarePath))
                {
                    Console += "Unable to update firmware\n";
                }
                // This runs whether DownloadFirmware returned true or false, so firmware reports
                // are shown in both cases; only a thrown exception skips it.
                CommandSent = true;
            }
            catch (Exception e)
            {
                // Any exception from the download call is shown to the user and not thrown again.
                MessageBox.Show(e.Message);
            }
        }
        #endregion Commands
    }
}
