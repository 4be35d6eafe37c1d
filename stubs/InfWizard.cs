// Stand-in for InfWizard, which enumerates Windows' device nodes and installs a driver from an INF
// file. These machines have no device manager, so the USB device nodes are a plain text file named
// by the environment variable USB_DEVICES (unset, or no such file: no devices). One node a line:
// its device id, then after a space its service name; a line with no service name is a node
// without a driver.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace InfWizard
{
    public static class WizardClassHelpers
    {
        [Flags]
        public enum DEIFlags
        {
            AllDevices = 1,
            AllClasses = 2,
            DeviceInfo = 4
        }

        public class DeviceEnumeratorInfo
        {
            public List<DeviceItem> DeviceList = new List<DeviceItem>();

            public DeviceEnumeratorInfo(DEIFlags flags, IntPtr owner)
            {
            }
        }

        public class DeviceItem
        {
            internal string deviceId;
            public string VendorID;
            public string ProductID;
            public bool mDriverless;
            public string mServiceName;

            internal DeviceItem(string line)
            {
                string[] parts = line.Split(new char[] { ' ' }, 2);
                deviceId = parts[0];
                VendorID = idPart(deviceId, "VID_");
                ProductID = idPart(deviceId, "PID_");
                mServiceName = parts.Length > 1 ? parts[1].Trim() : "";
                mDriverless = mServiceName == "";
            }

            /// <summary>
            /// The four characters after key in the device id, "" where it has none.
            /// </summary>
            private static string idPart(string id, string key)
            {
                int at = id.ToUpper().IndexOf(key);
                return (at < 0 || at + key.Length + 4 > id.Length) ? "" : id.Substring(at + key.Length, 4);
            }

            /// <summary>
            /// Nothing in this stand-in marks an item as changed, so there is nothing to reset.
            /// </summary>
            public void ResetDirty()
            {
            }
        }

        public static class DeviceSelectionHelper
        {
            internal static string devicesFile
            {
                get { return Environment.GetEnvironmentVariable("USB_DEVICES") ?? ""; }
            }

            internal static List<string> readNodes()
            {
                return File.Exists(devicesFile) ? File.ReadAllLines(devicesFile).Where(line => line.Trim() != "").ToList() : new List<string>();
            }

            /// <summary>
            /// Fills the info's own DeviceList in place with the machine's device nodes.
            /// </summary>
            public static void EnumerateDevices(DeviceEnumeratorInfo info)
            {
                info.DeviceList.Clear();
                info.DeviceList.AddRange(readNodes().Select(line => new DeviceItem(line)));
            }
        }
    }

    public class DriverInstaller
    {
        /// <summary>
        /// Gives the device node the service that the INF file's AddService line names.
        /// </summary>
        /// <returns>false when the INF can't be read, names no service, or no node has that device id.</returns>
        public bool driverInstall(string deviceId, string infPath)
        {
            string[] inf;
            try
            {
                inf = File.ReadAllLines(infPath);
            }
            catch
            {
                return false;
            }
            Match service = inf.Select(line => Regex.Match(line, @"^\s*AddService\s*=\s*([^,\s]+)", RegexOptions.IgnoreCase)).FirstOrDefault(m => m.Success);
            List<string> nodes = WizardClassHelpers.DeviceSelectionHelper.readNodes();
            int node = nodes.FindIndex(line => string.Equals(new WizardClassHelpers.DeviceItem(line).deviceId, deviceId, StringComparison.OrdinalIgnoreCase));
            if (service == null || node < 0)
            {
                return false;
            }
            nodes[node] = new WizardClassHelpers.DeviceItem(nodes[node]).deviceId + " " + service.Groups[1].Value;
            File.WriteAllLines(WizardClassHelpers.DeviceSelectionHelper.devicesFile, nodes);
            return true;
        }
    }
}
