/*
 * Reads the OS version strings from Environment and asks WMI for a disk volume serial number and a
 * processor ID. Both WMI methods swallow every exception and return an empty string when they find
 * nothing.
 */
using System;
using SYLAREL.Core;
using Microsoft.Win32;
using System.Management;

namespace SYLAREL.Core 
{
    /// <summary>
    /// システム情報を取得する機能を提供します
    /// </summary>
    public sealed class SystemInfo
    {
        /// <summary>
        /// OSバージョン情報の取得
        /// </summary>
        public string OSVersion { get { return System.Environment.OSVersion.VersionString; } }

        /// <summary>
        /// OSサービスパック情報の取得
        /// </summary>
        public string OSServicePack { get { return System.Environment.OSVersion.ServicePack; } }

        /// <summary>
        /// ハードディスクシリアル番号
        /// </summary>
        public string GetDiskVolumeSerialNumber()
        {
            // Tries drive letters C through Y in order (i runs from 0 to 22) and returns the
            // serial of the first letter whose lookup succeeds.
            for (int i = 0; i < 23; i++)
            {
                try
                {
                    char deviceChar = 'C';
                    deviceChar = (char)(deviceChar + i);

                    string managementString = "win32_logicaldisk.deviceid=\"" + deviceChar + ":\"";
                    ManagementObject disk = new ManagementObject(managementString);
                    // A missing drive, or a null VolumeSerialNumber (which makes ToString throw),
                    // lands in the empty catch, and the loop moves on to the next letter.
                    disk.Get();
                    return disk.GetPropertyValue("VolumeSerialNumber").ToString();
                }
                catch
                {
                }
            }

            // Reached only when all 23 letters failed.
            return "";
        }

        /// <summary>
        /// CPUシリアル番号
        /// </summary>
        public string GetCpuSerialNumber()
        {
            string result = string.Empty;

            try
            {
                ManagementClass managementClass = new ManagementClass("win32_Processor");
                ManagementObjectCollection objectCollection = managementClass.GetInstances();

                // Only the first processor instance is read, because break ends the loop. Any
                // exception, including a null Processorid value, leaves result empty.
                foreach (ManagementObject mo in objectCollection)
                {
                    result = mo.Properties["Processorid"].Value.ToString();
                    break;
                }
            }
            catch
            {
            }

            return result;
        }
    }
}
