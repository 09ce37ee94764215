/*
 * xUnit tests that drive a real MainWindow on the test thread, pumping messages with
 * Application.DoEvents, while SliceDevice objects answer on the dts0 adapter. Parallelization is
 * off so that one test's window, devices and the static error event do not overlap with another's.
 * Each test gets a fresh window and temporary log file, and replies are awaited by polling.
 */
using DTS.Utilities.Logging;
using FW_Test_Utility;
using SLICE_NetworkConfigurationUtility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The window as Program.Main builds it, inside the "slice" network namespace (stubs/slice-net.sh),
    /// with SLICE device stand-ins started in this process.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly string _logFile = Path.GetTempFileName();
        private readonly MainWindow _window;

        public MainWindowTests()
        {
            // Assertions read this temporary log file; with a null handler, a failed write is
            // ignored.
            _window = new MainWindow(new List<TextLogger> { new TextLogger(_logFile, null, 1000000) });
            _window.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _window.Dispose();
        }

        private ToolStripComboBox Adapters => (ToolStripComboBox)_window.MainMenuStrip.Items[0];

        private Control Panel => _window.Controls.OfType<Panel>().Single();

        private DataGridView Grid => (DataGridView)Panel.Controls.Find("dgv_Devices", true)[0];

        private DataGridViewRow Row(string serial) => Grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(row => ((SLICEDevice)row.DataBoundItem).Serial == serial);

        private void Click(string button) => ((Button)Panel.Controls.Find(button, true)[0]).PerformClick();

        /// <summary>
        /// Each device joins through the address the window lists for dts0, so it hears the
        /// control's DISCOVER and SET messages.
        /// </summary>
        private SliceDevice StartDevice(string serial, string ip) => new SliceDevice(_window.AdapterIPs["dts0"], serial, ip, "255.255.0.0", "0.0.0.0");

        /// <summary>
        /// DoEvents between checks lets the posted BeginInvoke callbacks fill the grid; after ten
        /// seconds the final Assert fails the test.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        [Fact]
        public void StartShowsTheWindowAndLogsStartAndExit()
        {
            Assert.Equal("SLICE_NetworkConfigurationUtility 1.0.0.0", _window.Text);
            Assert.Equal(new[] { "(Windows Selected Route)", "dts0" }, Adapters.Items.Cast<string>());
            Assert.Equal("dts0", Adapters.SelectedItem);
            Assert.IsType<SLICEMulticast>(Panel.Controls.Cast<Control>().Single());
            // The test expects the window to build its control without advanced options, which
            // leaves only the IP column editable.
            Assert.Equal(new[] { "IPAddress" }, Grid.Columns.Cast<DataGridViewColumn>().Where(column => !column.ReadOnly).Select(column => column.DataPropertyName));
            Assert.Contains("Program started", File.ReadAllText(_logFile));
            _window.Close();
            Assert.Contains("Program exiting", File.ReadAllText(_logFile));
        }

        [Fact]
        public void ApplyGivesTheDeviceItsNewAddressAndRefusesAnEmptyOne()
        {
            SliceDevice first = StartDevice("T1001", "169.254.11.1");
            StartDevice("T1002", "169.254.11.2");
            Click("btn_Discover");
            WaitFor(() => Row("T1001") != null && Row("T1002") != null);

            Grid.CurrentCell = Row("T1001").Cells[1];
            Grid.CurrentCell.Value = "169.254.11.9";
            // The edited object already shows the new IP, so the wait also requires a new row
            // object from the device's DEVICE reply.
            object edited = Row("T1001").DataBoundItem;
            Click("btn_Apply");
            WaitFor(() => first.IP == "169.254.11.9" && Row("T1001").DataBoundItem != edited);
            Assert.Equal("169.254.11.9", Row("T1001").Cells[1].Value);
            Assert.Contains("Sent: SET T1001 169.254.11.9", File.ReadAllText(_logFile));

            Grid.CurrentCell = Row("T1001").Cells[1];
            Grid.CurrentCell.Value = "";
            // An empty IP fails TryParse, so Apply sets the row error and sends nothing; the pause
            // gives any wrongly sent SET time to arrive.
            Click("btn_Apply");
            Assert.Contains("IP address", Row("T1001").ErrorText);
            Thread.Sleep(500);
            Assert.Equal("169.254.11.9", first.IP);
        }

        [Fact]
        public void ChoosingTheSystemRouteClearsTheListAndFindsTheDevicesAgain()
        {
            StartDevice("T2001", "169.254.12.1");
            Click("btn_Discover");
            WaitFor(() => Row("T2001") != null);
            Adapters.SelectedItem = "(Windows Selected Route)";
            Assert.Empty(Grid.Rows);
            WaitFor(() => Row("T2001") != null);
        }

        [Fact]
        public void AnUnreadableDeviceMessageIsAServiceErrorAndReceivingGoesOn()
        {
            // Clears the static event's private backing field, so only the handler added next is
            // invoked.
            typeof(ServiceBase).GetField("GlobalServiceCallbackError", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            object sender = null;
            ServiceBase.GlobalServiceCallbackError += (service, msg, caught) => sender = service;
            // The other service's own event has no handler, so only the window's service throws
            // parsing the bad IP field and reports itself as sender.
            using (SLICEMulticastService other = new SLICEMulticastService(4095, _window.AdapterIPs["dts0"]))
                other.Send("DEVICE T3001 not-an-address 255.255.0.0 0.0.0.0");
            WaitFor(() => sender != null);
            Assert.IsType<SLICEMulticastService>(sender);

            // A discovery that still succeeds shows the receive chain restarted after the error.
            StartDevice("T3002", "169.254.13.2");
            Click("btn_Discover");
            WaitFor(() => Row("T3002") != null);
        }
    }
}
