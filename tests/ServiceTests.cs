/*
 * xUnit tests that run Service against the in-process SCPConfig and check the events it raises.
 * Each test starts a Service and collects the events of all four handlers into one blocking queue.
 * It reads them back with Next, which skips events of other types and gives up after five quiet
 * seconds, or with Quiet, which expects nothing for half a second. Several tests also call
 * SendCommand directly, using the SCP number from an ID report. xUnit creates a fresh instance per
 * test and calls Dispose afterwards, so every test must leave service set.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Lanmerel.Keep.Integration.Contracts.AccessControl;
using Lanmerel.Keep.Integration.Contracts.DataHelpers;
using Lanmerel.Keep.Integration.Contracts.Events;
using Lanmerel.Keep.Integration.Mercury;
using Lanmerel.Keep.Integration.Mercury.Commands;
using Xunit;

// The driver stand-in keeps one state for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lanmerel.Keep.Integration.Tests
{
    public class ServiceTests : IDisposable
    {
        private const string Mac = "00:0F:E5:04:02:00";
        /// <summary>
        /// Filled from the reply loop's thread and drained by the test thread, hence a thread-safe
        /// collection.
        /// </summary>
        private readonly BlockingCollection<IEventArgs> events = new BlockingCollection<IEventArgs>();
        private Service service;

        // Joined as MainViewModel joins them: handlers attached, then Start.
        private void StartService(bool isServer)
        {
            // 512 channels and SCPs are passed as the driver's system sizes, and 3001 is the
            // channel port.
            service = new Service(isServer, 512, 512, CancellationToken.None, 3001);
            service.IDReport += (s, e) => events.Add(e);
            service.NAK += (s, e) => events.Add(e);
            service.CommunicationStatus += (s, e) => events.Add(e);
            service.Acknowledgement += (s, e) => events.Add(e);
            service.Start(CancellationToken.None);
        }

        /// <summary>
        /// Always uses server mode and returns the first ID report, skipping the online status that
        /// comes before it.
        /// </summary>
        private IDReportEventArgs Connect(MercuryController controller)
        {
            StartService(true);
            service.AddOrUpdateController(controller);
            return Next<IDReportEventArgs>();
        }

        // The next event of type T, passing over the others.
        private T Next<T>() where T : IEventArgs
        {
            IEventArgs e;
            // Each TryTake waits up to five seconds, so the timeout restarts after every skipped
            // event of another type.
            while (events.TryTake(out e, TimeSpan.FromSeconds(5)))
            {
                if (e is T)
                {
                    return (T)e;
                }
            }
            throw new TimeoutException("no " + typeof(T).Name);
        }

        private bool Quiet()
        {
            IEventArgs e;
            // Passes only if no event arrives within 500 ms; an event that does arrive is
            // consumed.
            return !events.TryTake(out e, 500);
        }

        public void Dispose()
        {
            // Some tests call Stop themselves, so this can be a second Stop: cancelling again and
            // waiting on a finished task both return at once.
            service.Stop();
        }

        [Fact]
        public void ServerModeConnectsAndTakesTheDeviceSpec()
        {
            MercuryController controller = new MercuryController(Mac, (int)ProductIds.EP, null, 3001, null);
            StartService(true);
            service.AddOrUpdateController(controller);

            // Order matters: Next skips other types, so the status must be read before the report
            // that follows it.
            Assert.True(Next<CommunicationStatusEventArgs>().IsOnline);
            IDReportEventArgs report = Next<IDReportEventArgs>();
            Assert.Equal(Mac, report.MACAddress);
            Assert.Equal(controller.Id, report.SourceId);
            Assert.Equal("EP1502", report.Version);
            Assert.True(report.NeedsConfiguration);

            // The final false sends the command at once; with true it waits in
            // SendCommand.CommandsList instead (see QueuedCommandsWaitForTheCommandsList). The
            // follow-up 401 report must show that the device spec cleared NeedsConfiguration.
            Assert.True(SendCommand.SendDeviceSpec1107(report.SCPId, controller, false));
            Assert.True(SendCommand.RequestIDReport401(report.SCPId, false));
            Assert.False(Next<IDReportEventArgs>().NeedsConfiguration);
        }

        [Fact]
        public void ClientModeReachesOnlyAControllerWithAnIpAddress()
        {
            StartService(false);
            service.AddOrUpdateController(new MercuryController(Mac, (int)ProductIds.EP));
            // In connect-out mode a controller without an address only reports offline, and Quiet
            // confirms that no ID report follows.
            Assert.False(Next<CommunicationStatusEventArgs>().IsOnline);
            Assert.True(Quiet());

            service.AddOrUpdateController(new MercuryController(Mac, (int)ProductIds.EP, "127.0.0.1", 3001));
            Assert.Equal(Mac, Next<IDReportEventArgs>().MACAddress);
        }

        [Fact]
        public void StopDisconnectsTheController()
        {
            IDReportEventArgs report = Connect(new MercuryController(Mac, (int)ProductIds.EP));
            service.Stop();
            // Stop closes the channel, which drops the controller, so a later command to its SCP
            // number fails.
            Assert.False(SendCommand.RequestIDReport401(report.SCPId, false));
        }

        [Fact]
        public void OemCodeIsConvertedOnlyForAKnownController()
        {
            MercuryController controller = new MercuryController(Mac, (int)ProductIds.EP);
            Connect(controller);
            Assert.True(service.SetOEMCode(controller.Id, "1234567890", null));
            // An Id the service never registered gives false before anything reaches the driver.
            Assert.False(service.SetOEMCode(Guid.NewGuid(), "1234567890", null));

            service.RemoveController(controller.Id);
            // Removing a controller first shows up as an offline status, after which its Id no
            // longer resolves.
            Assert.False(Next<CommunicationStatusEventArgs>().IsOnline);
            Assert.False(service.SetOEMCode(controller.Id, "1234567890", null));
        }

        [Fact]
        public void FirmwareDownloadReportsProgressAndTheNewRevision()
        {
            MercuryController controller = new MercuryController(Mac, (int)ProductIds.EP);
            Connect(controller);
            // A firmware file that does not exist gives false.
            Assert.False(service.DownloadFirmware(controller.Id, Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".crc")));

            string file = Path.GetTempFileName();
            // The first line, 1.30, becomes the new revision. Two reports follow: one with
            // FirmwareAction 2, then one with 0 and revision 1.30.
            File.WriteAllText(file, "1.30\nfirmware image\n");
            Assert.True(service.DownloadFirmware(controller.Id, file));
            Assert.Equal(2, Next<IDReportEventArgs>().FirmwareAction);
            IDReportEventArgs done = Next<IDReportEventArgs>();
            Assert.Equal(0, done.FirmwareAction);
            Assert.Equal(1, done.SoftwareRevisionMajor);
            Assert.Equal(30, done.SoftwareRevisionMinor);
            File.Delete(file);
        }

        [Fact]
        public void InterfacesAreConfigured()
        {
            IDReportEventArgs report = Connect(new MercuryController(Mac, (int)ProductIds.EP));
            MercuryInterface network = new MercuryInterface
            {
                InterfaceType = new InterfaceTypeModel { Name = "MR-99", IsNetwork = true, IPAddress = "127.0.0.1", MACAddress = Mac, AddressingMode = 0 },
                DownstreamComPortDriverNumber = 1
            };
            // Each new MercuryInterface gets its own Id.
            Assert.NotEqual(network.Id, new MercuryInterface().Id);
            Assert.True(SendCommand.ConfigureMSP108(report.SCPId, network, false));
            Assert.True(SendCommand.SIONetworkConfig128(report.SCPId, network, false));
            // One acknowledgement per command, both mapped back to the controller's Id through the
            // SCP number.
            Assert.Equal(report.SourceId, Next<AcknowledgementEventArgs>().SourceId);
            Assert.Equal(report.SourceId, Next<AcknowledgementEventArgs>().SourceId);

            Assert.False(SendCommand.SIONetworkConfig128(report.SCPId, new MercuryInterface { InterfaceType = new InterfaceTypeModel() }, false));

            // The call itself succeeds; the controller's rejection arrives later as a NAK event.
            Assert.True(SendCommand.SIOPanelConfig109(report.SCPId, network, 1, false));
            Assert.Equal("invalid data", Next<NAKEventArgs>().Reason);
        }

        [Fact]
        public void RebootReconnectsTheController()
        {
            IDReportEventArgs report = Connect(new MercuryController(Mac, (int)ProductIds.EP));
            Assert.True(SendCommand.RebootController301(report.SCPId, false));
            // A reboot shows as offline, then online, then a new ID report for the same SCP
            // number.
            Assert.False(Next<CommunicationStatusEventArgs>().IsOnline);
            Assert.True(Next<CommunicationStatusEventArgs>().IsOnline);
            Assert.Equal(report.SCPId, Next<IDReportEventArgs>().SCPId);
        }

        [Fact]
        public void QueuedCommandsWaitForTheCommandsList()
        {
            IDReportEventArgs report = Connect(new MercuryController(Mac, (int)ProductIds.EP));
            // With true the command is only queued, and Quiet proves nothing reached the driver.
            Assert.True(SendCommand.RequestIDReport401(report.SCPId, true));
            Assert.True(Quiet());

            SendCommand.CommandsList.ForEach(command => command());
            // CommandsList is static, so it is emptied here to keep later tests from running this
            // command again.
            SendCommand.CommandsList.Clear();
            Assert.Equal(Mac, Next<IDReportEventArgs>().MACAddress);
        }

        [Fact]
        public void UpdatingAControllerKeepsItsScpNumber()
        {
            MercuryController controller = new MercuryController(Mac, (int)ProductIds.EP);
            IDReportEventArgs first = Connect(controller);
            service.AddOrUpdateController(controller);
            // Re-adding the same controller gets another ID report under the SCP number it already
            // had.
            Assert.Equal(first.SCPId, Next<IDReportEventArgs>().SCPId);
        }

        [Fact]
        public void SavedControllersReportAgainAfterARestart()
        {
            Connect(new MercuryController(Mac, (int)ProductIds.EP, null, 3001, "02"));
            // Writes Controllers.txt before Stop; the second service then reloads it from the same
            // file.
            service.Serialize();
            service.Stop();

            StartService(true);
            service.Deserialize();
            IDReportEventArgs report = Next<IDReportEventArgs>();
            Assert.Equal(Mac, report.MACAddress);
            // A non-empty source shows that the reloaded controller's SCP number maps back to a
            // registered Id; Raise gives Guid.Empty otherwise.
            Assert.NotEqual(Guid.Empty, report.SourceId);
        }
    }
}
