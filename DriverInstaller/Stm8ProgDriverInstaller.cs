/*
 * Lets a host check whether the USB device matching a VID and PID needs a driver, and install one
 * from an INF file. autoFindInf reads the INF next to the executable and fills infFilePath, vid
 * and pid. shouldInstallDriver matches enumerated devices against those IDs, and installDriver
 * passes infFilePath to the InfWizard installer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using InfWizard;

namespace DriverInstaller
{
    public partial class Stm8ProgDriverInstaller : UserControl
    {
        /// <summary>
        /// Both IDs stay 0 until a setter accepts a value.
        /// </summary>
        private int Vid;
        private int Pid;

        public  Stm8ProgDriverInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 产品VID
        /// </summary>
        public int vid
        {
            get
            {
                return Vid;
            }
            set
            {
                try
                {
                    // Only 1 to 65535 is stored; other values are ignored silently and the
                    // previous ID is kept.
                    if (value > 0 && value<65536)
                    {
                        Vid = value;
                    }
                }
                catch
                {
                    MessageBox.Show("VID数据不正确.");
                }
            }
        }

        /// <summary>
        /// 产品PID
        /// </summary>
        public int pid
        {
            get
            {
                return Pid;
            }
            set
            {
                try
                {
                    if (value > 0 && value < 65536)
                    {
                        Pid = value;
                    }
                }
                catch
                {
                    MessageBox.Show("VID数据不正确.");
                }
            }
        }


        /// <summary>
        /// 是否需要安装驱动
        /// </summary>
        /// <returns>True 安装, false 不需要安装.</returns>
        public bool shouldInstallDriver() 
        {
            // The device list is taken as a reference before EnumerateDevices runs, and the loop
            // then reads that same reference.
            WizardClassHelpers.DeviceEnumeratorInfo ei = new InfWizard.WizardClassHelpers.DeviceEnumeratorInfo(WizardClassHelpers.DEIFlags.AllDevices | WizardClassHelpers.DEIFlags.AllClasses | WizardClassHelpers.DEIFlags.DeviceInfo, this.Handle);
            List<WizardClassHelpers.DeviceItem> backupDevList = ei.DeviceList;
            WizardClassHelpers.DeviceSelectionHelper.EnumerateDevices(ei);

            foreach (WizardClassHelpers.DeviceItem di in backupDevList)
            {
                 di.ResetDirty();
                // IDs compare as four-digit lowercase hex, so vid 1155 becomes "0483" and matches
                // a VendorID containing that text in any case.
                if (di.VendorID.ToLower().Contains(vid.ToString("x4")))
                { 
                    if (di.ProductID.ToLower().Contains(pid.ToString("x4"))) 
                    {
                        // Installation is needed when the device has no driver or its service is
                        // not libusb0; the first such match returns.
                        if ((di.mDriverless == true) || (!di.mServiceName.ToLower().Contains("libusb0")))
                        {
                            return true;
                        }
                        else if (di.mServiceName.ToLower().Contains("libusb0"))
                        {
                            // accepted driver versions
                            // libusb0.sys V1.2.5.0
                            // libusb0.sys V1.2.2.0
                            if ((LibUsbDotNet.UsbDevice.KernelVersion.ToString() != "1.2.5.0") &&
                                (LibUsbDotNet.UsbDevice.KernelVersion.ToString() != "1.2.2.0"))
                            {
                                // A libusb0 device needs reinstalling only when the kernel version
                                // is neither accepted version.
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 自动查找 INF文件
        /// </summary>
        /// <returns> True 找到, False 文件不存在，找不到.</returns>
        public bool autoFindInf() 
        {
            
            try
            {
                // The path is set before reading, so it stays non-empty even when the read or
                // parse below fails.
                infFilePath=Application.StartupPath + "\\" + infName;
                string contents= File.ReadAllText(infFilePath).ToUpper();
                // The upper-cased text lets lowercase IDs in the file match; only the first VID_
                // and PID_ matches are used.
                System.Text.RegularExpressions.Regex Regex = new System.Text.RegularExpressions.Regex("VID_[A-Z0-9_][A-Z0-9_][A-Z0-9_][A-Z0-9_]");
                // "VID_0483" gives 0x0483 = 1155; a missing match or a non-hex character such as
                // '_' throws, and the method returns false.
                vid = Convert.ToUInt16(Regex.Matches(contents)[0].Value.Replace("VID_", ""),16);
                Regex = new System.Text.RegularExpressions.Regex("PID_[A-Z0-9_][A-Z0-9_][A-Z0-9_][A-Z0-9_]");
                pid = Convert.ToUInt16(Regex.Matches(contents)[0].Value.Replace("PID_", ""), 16);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 是安装驱动。
        /// </summary>
        /// <param name="deviceId">USB设备路径. 比如：USB\VID_066F&PID_1008&MI_00\6&1E7F0E2C&0&0000 </param>
        /// <returns></returns>
        public bool installDriver(string deviceId)
        {
            // An empty path means autoFindInf was never called and no path was assigned.
            if (infFilePath=="")
            {
                return false;
            }
            return driverInstaller.driverInstall(deviceId, infFilePath);
        }

    }
}
