/*
 * Sends DISCOVER and SET text through SLICEMulticastService and keeps a BindingList of devices
 * built from DEVICE replies. Replies arrive on the service's thread, so all grid and text box
 * changes are posted with BeginInvoke. A reply replaces the row with the same serial instead of
 * adding a duplicate. Binding and the receive handler are wired on Load, so replies that arrive
 * before then are not seen.
 */
using DTS.Utilities.Logging;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace FW_Test_Utility
{
    /// <summary>
    /// Lists the SLICE devices that answer on a network adapter and applies their network settings.
    /// </summary>
    public partial class SLICEMulticast : UserControl
    {
        private readonly BindingList<SLICEDevice> _devices = new BindingList<SLICEDevice>();
        private readonly SLICEMulticastService _service;
        private readonly Action<IPAddress> _connect;
        private readonly Action<string> _log;
        private readonly bool _advancedOptionsAvailable;
        private readonly bool _discoverOnStart;

        public SLICEMulticast(Action<IPAddress> connect, int port, IPAddress adapterIP, Action<string> log, bool advancedOptionsAvailable, bool discoverOnStart)
        {
            InitializeComponent();
            _connect = connect;
            _log = log ?? APILogger.LogString;
            _advancedOptionsAvailable = advancedOptionsAvailable;
            _discoverOnStart = discoverOnStart;
            _service = new SLICEMulticastService(port, adapterIP);
        }

        public void HideEngineeringControls()
        {
            txt_Datagrams.Visible = false;
        }

        public void SetConnectButtonVisible(bool visible)
        {
            btn_Connect.Visible = visible;
        }

        public void SetAdapterIP(IPAddress adapterIP)
        {
            // Clearing first keeps devices reached only through the old adapter from lingering;
            // the list refills from DISCOVER replies on the new one.
            _devices.Clear();
            _service.SetAdapterIP(adapterIP);
            Discover();
        }

        private void SLICEMulticast_Load(object sender, EventArgs e)
        {
            dgv_Devices.DataSource = _devices;
            foreach (DataGridViewColumn column in dgv_Devices.Columns)
            {
                // Only the mask and gateway columns follow advancedOptionsAvailable; Serial is
                // already read-only through its private setter, so with the flag off only
                // IPAddress is editable.
                if (column.DataPropertyName == nameof(SLICEDevice.SubnetMask) || column.DataPropertyName == nameof(SLICEDevice.Gateway))
                    column.ReadOnly = !_advancedOptionsAvailable;
            }
            _service.MessageReceived += Service_MessageReceived;
            if (_discoverOnStart)
                Discover();
        }

        private void Discover()
        {
            Send("DISCOVER");
        }

        private void Send(string message)
        {
            ShowDatagram("Sent: " + message);
            _service.Send(message);
        }

        private void ShowDatagram(string text)
        {
            _log(text);
            // ShowDatagram runs on both the UI and the receive thread, so the append is posted;
            // BeginInvoke needs the control's handle to exist.
            BeginInvoke((MethodInvoker)(() => txt_Datagrams.AppendText(text + Environment.NewLine)));
        }

        /// <summary>
        /// Runs on the service's thread: a DEVICE message is read here, the list is updated on the UI thread.
        /// </summary>
        private void Service_MessageReceived(string message)
        {
            ShowDatagram("Received: " + message);
            string[] fields = message.Split(' ');
            if (fields[0] != "DEVICE")
                return;
            SLICEDevice device = new SLICEDevice(fields[1], IPAddress.Parse(fields[2]).ToString(), IPAddress.Parse(fields[3]).ToString(), IPAddress.Parse(fields[4]).ToString());
            BeginInvoke((MethodInvoker)(() =>
            {
                // A repeated reply, such as the answer to a SET, replaces the row's object rather
                // than adding a row, which also drops unapplied edits to that row.
                SLICEDevice known = _devices.FirstOrDefault(d => d.Serial == device.Serial);
                if (known == null)
                    _devices.Add(device);
                else
                    _devices[_devices.IndexOf(known)] = device;
            }));
        }

        private static string InvalidAddressText(string name, string value)
        {
            return IPAddress.TryParse(value, out _) ? null : $"Invalid {name}: '{value}'";
        }

        private void btn_Discover_Click(object sender, EventArgs e)
        {
            Discover();
        }

        private void btn_Apply_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv_Devices.CurrentRow;
            if (row == null)
                return;
            SLICEDevice device = (SLICEDevice)row.DataBoundItem;
            // The first invalid address sets the error text; only the final empty string clears
            // the error and lets the SET go out.
            row.ErrorText = InvalidAddressText("IP address", device.IPAddress)
                ?? InvalidAddressText("subnet mask", device.SubnetMask)
                ?? InvalidAddressText("gateway", device.Gateway)
                ?? "";
            if (row.ErrorText == "")
                Send(string.Join(" ", "SET", device.Serial, device.IPAddress, device.SubnetMask, device.Gateway));
        }

        private void btn_Connect_Click(object sender, EventArgs e)
        {
            if (dgv_Devices.CurrentRow != null)
                _connect?.Invoke(IPAddress.Parse(((SLICEDevice)dgv_Devices.CurrentRow.DataBoundItem).IPAddress));
        }
    }
}
