/*
 * Drives the driver installer against device nodes and a kernel version taken from the
 * environment. The nodes come from a temp file named by USB_DEVICES, and the version comes from
 * LIBUSB0_VERSION. The tests cover finding the INF and reading its VID and PID, the range that vid
 * and pid keep, when an install is called for, and installing itself, which rewrites the node file
 * with the INF's service.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DriverInstaller;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The device nodes are a file of the test's own that USB_DEVICES names; the INF lies where
    /// autoFindInf looks for it, in Application.StartupPath, and is deleted after each test.
    /// </summary>
    public class DriverInstallerTests : IDisposable
    {
        private const string deviceId = @"USB\VID_0483&PID_5740\6&1E7F0E2C&0&0000";
        /// <summary>
        /// GetTempFileName creates the file empty, so each test starts with no device nodes.
        /// </summary>
        private readonly string devices = Path.GetTempFileName();
        private readonly Stm8ProgDriverInstaller installer = new Stm8ProgDriverInstaller();
        private readonly List<string> infs = new List<string>();

        public DriverInstallerTests()
        {
            Environment.SetEnvironmentVariable("USB_DEVICES", devices);
            // No file has this name, so autoFindInf fails until writeInf names an INF that exists.
            installer.infName = "test-missing.inf";
        }

        public void Dispose()
        {
            installer.Dispose();
            File.Delete(devices);
            infs.ForEach(File.Delete);
            // Setting a variable to null removes it, so code that runs later sees no devices and
            // kernel version 0.0.0.0.
            Environment.SetEnvironmentVariable("USB_DEVICES", null);
            Environment.SetEnvironmentVariable("LIBUSB0_VERSION", null);
        }

        private void writeInf(string name, string hardwareId)
        {
            installer.infName = name;
            infs.Add(Path.Combine(Application.StartupPath, name));
            // The hardware id line carries the VID and PID that autoFindInf must parse. The
            // AddService line names libusb0, and installing writes that service after the device
            // id in the node file.
            File.WriteAllText(infs[infs.Count - 1],
                "[Devices]\r\n\"Programmer\" = LIBUSB_WIN32_DEV, " + hardwareId + "\r\n" +
                "[LIBUSB_WIN32_DEV.NT.Services]\r\nAddService = libusb0, 0x00000002, libusb0_add_service\r\n");
        }

        private bool shouldInstall(string node, string kernelVersion)
        {
            File.WriteAllText(devices, node);
            // A null version clears the variable, so the kernel version reads as 0.0.0.0.
            Environment.SetEnvironmentVariable("LIBUSB0_VERSION", kernelVersion);
            return installer.shouldInstallDriver();
        }

        [Fact]
        public void InstallDriverNeedsAnInfThenGivesTheDeviceLibusb0()
        {
            File.WriteAllText(devices, deviceId);
            Environment.SetEnvironmentVariable("LIBUSB0_VERSION", "1.2.5.0");
            // No INF has been found yet, so installing fails.
            Assert.False(installer.installDriver(deviceId));
            writeInf("test-libusb0.inf", @"USB\VID_0483&PID_5740");
            Assert.True(installer.autoFindInf());
            Assert.True(installer.shouldInstallDriver());
            Assert.True(installer.installDriver(deviceId));
            Assert.False(installer.shouldInstallDriver());
        }

        [Fact]
        public void AutoFindInfReadsVidAndPidFromTheInf()
        {
            // test-missing.inf does not exist.
            Assert.False(installer.autoFindInf());
            writeInf("test-badvid.inf", @"USB\VID_04G3&PID_5740");
            // G is not a hex digit, so the VID can't be read and this INF is refused.
            Assert.False(installer.autoFindInf());
            writeInf("test-libusb0.inf", @"USB\VID_0483&PID_5740");
            Assert.True(installer.autoFindInf());
            Assert.Equal(0x0483, installer.vid);
            Assert.Equal(0x5740, installer.pid);
            Assert.Equal(Application.StartupPath + "\\test-libusb0.inf", installer.infFilePath);
        }

        private static void checkKeepsOneTo65535(Action<int> set, Func<int> get)
        {
            set(1);
            set(0);
            // After setting 0 the value is still 1, and after setting 65536 it is still 65535, so
            // only values from 1 to 65535 are held.
            Assert.Equal(1, get());
            set(65535);
            set(65536);
            Assert.Equal(65535, get());
        }

        [Fact]
        public void VidAndPidKeepOnlyOneTo65535()
        {
            checkKeepsOneTo65535(value => installer.vid = value, () => installer.vid);
            checkKeepsOneTo65535(value => installer.pid = value, () => installer.pid);
        }

        [Fact]
        public void ShouldInstallDriverUnlessTheDeviceHasAnAcceptedLibusb0()
        {
            installer.vid = 0x0483;
            installer.pid = 0x5740;
            // This node's PID is 5741, not the 5740 that was set, so it is not the device and
            // nothing is to be installed.
            Assert.False(shouldInstall(@"USB\VID_0483&PID_5741\1", null));
            Assert.True(shouldInstall(deviceId, null));
            // Both a node without a driver and a node with another service call for the install.
            Assert.True(shouldInstall(deviceId + " usbser", null));
            Assert.False(shouldInstall(deviceId + " libusb0", "1.2.5.0"));
            Assert.False(shouldInstall(deviceId + " libusb0", "1.2.2.0"));
            Assert.True(shouldInstall(deviceId + " libusb0", "1.2.6.0"));
        }
    }
}
