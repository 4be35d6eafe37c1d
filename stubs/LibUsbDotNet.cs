// Stand-in for LibUsbDotNet, which no registry here serves: only UsbDevice.KernelVersion, the
// version of the running libusb0.sys kernel driver. There is no such driver on these machines, so
// the version is read from the environment variable LIBUSB0_VERSION (0.0.0.0 when it is unset).
using System;

namespace LibUsbDotNet
{
    public static class UsbDevice
    {
        public static Version KernelVersion
        {
            get { return new Version(Environment.GetEnvironmentVariable("LIBUSB0_VERSION") ?? "0.0.0.0"); }
        }
    }
}
