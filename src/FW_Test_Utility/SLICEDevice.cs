/*
 * One grid row per SLICE device: four address strings, with DisplayName giving the column headers.
 * Serial is set only by the constructor because rows are matched on it, while the three addresses
 * stay editable.
 */
using System.ComponentModel;

namespace FW_Test_Utility
{
    /// <summary>
    /// A row of the device list: a SLICE device's network settings.
    /// </summary>
    public class SLICEDevice
    {
        public SLICEDevice(string serial, string ipAddress, string subnetMask, string gateway)
        {
            Serial = serial;
            IPAddress = ipAddress;
            SubnetMask = subnetMask;
            Gateway = gateway;
        }

        [DisplayName("Serial Number")]
        public string Serial { get; private set; }

        [DisplayName("IP Address")]
        public string IPAddress { get; set; }

        [DisplayName("Subnet Mask")]
        public string SubnetMask { get; set; }

        [DisplayName("Gateway")]
        public string Gateway { get; set; }
    }
}
