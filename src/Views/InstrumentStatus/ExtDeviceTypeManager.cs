using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Mx80HARTGatewayGUI.Views.InstrumentStatus
{
    /// <summary>
    /// Lookup table of field device types, loaded from a text file whose lines have the form
    /// code|type|manufacturer.
    /// </summary>
    public class ExtDeviceTypeManager
    {
        //Device code as Key, device manufacturer and type as value
        private Dictionary<String, String[]> DeviceTypes = new Dictionary<String, String[]>();

        /// <summary>
        /// A null, empty or missing path leaves the table empty rather than throwing.
        /// </summary>
        public ExtDeviceTypeManager(String filePath)
        {
            UpdateDeviceInfo(filePath);
        }

        /// <summary>
        /// Update device information inside dictionary
        /// </summary>
        /// <param name="filePath">The device information file path</param>
        public void UpdateDeviceInfo(String filePath)
        {
            if (!(String.IsNullOrEmpty(filePath)) && File.Exists(filePath))
            {
                String[] InfoLine = File.ReadAllLines(filePath);
                String[] Info;
                foreach (String str in InfoLine)
                {
                    // The split is limited to three parts, so any further '|' stays inside the
                    // manufacturer text. A line with fewer than three parts is skipped.
                    Info = str.Split(new char[]{'|'}, 3);
                    if ((Info != null) && (Info.Length == 3))
                    {
                        // Assigning by index means a duplicate code keeps the last line read, and
                        // calling again merges into the existing entries.
                        DeviceTypes[Info[0]] = new String[] { Info[1], Info[2] };
                    }
                }
            }
        }

        /// <summary>
        /// Get the device information through manufacturer code
        /// </summary>
        /// <param name="deviceCode">The manufacturer Code</param>
        /// <param name="manufacturer">The Manufacturer from information file</param>
        /// <param name="deviceType">Specific device type</param>
        /// <returns>If manufacturerId is not found return false</returns>
        public Boolean GetDeviceInfo(String deviceCode, out String manufacturer, out String deviceType)
        {
            bool ret = false;
            deviceType = null;
            manufacturer = null;

            // A null deviceCode makes ContainsKey throw ArgumentNullException.
            if (DeviceTypes.ContainsKey(deviceCode))
            {
                String[] deviceInfo = DeviceTypes[deviceCode];
                if ((deviceInfo != null) && (deviceInfo.Length == 2))
                {
                    deviceType = deviceInfo[0];
                    manufacturer = deviceInfo[1];
                }
                // True only means the code was found. The out values stay null if the stored entry
                // is malformed.
                ret = true;
            }
            return ret;
        }

    }
}
