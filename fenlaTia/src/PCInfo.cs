/*
 * Reads hardware identifiers through WMI via System.Management. Each method queries a class or
 * search string obtained from ModuleLoader.ReadEncryptedString by index, then returns one property
 * of the results as a string. The methods share no state and can be called in any order.
 * GetCPUNumber and GetHardDiskID return an empty string on any exception, while GetBIOSNumber and
 * GetWKID have no try block, so their exceptions reach the caller.
 */
using System;
using System.Management;
using System.ServiceProcess;
using Support.Runtime;

namespace fenlaTia
{
    class PCInfo
    {
        /// <summary>
        /// 获取CPU编号。
        /// </summary>
        public string GetCPUNumber()
        {

            try
            {
                string CPUId = "";
                ManagementClass mc = new ManagementClass(ModuleLoader.ReadEncryptedString(3612));
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Each pass overwrites CPUId, so with several instances the last one's value
                    // is returned; with none, the empty string.
                    CPUId = mo.Properties[ModuleLoader.ReadEncryptedString(3646)].Value.ToString();

                }
                return CPUId;
            }
            catch
            {

                return "";
            }
        }




        /// <summary>
        /// 获取BIOS编号。
        /// </summary>
        public string GetBIOSNumber()
        {
            string str = string.Empty;
            ManagementObjectSearcher moc = new ManagementObjectSearcher(ModuleLoader.ReadEncryptedString(3672));
            foreach (ManagementObject mo in moc.Get())
            {
                str = mo[ModuleLoader.ReadEncryptedString(3734)].ToString();
                // Only the first result is read; when the search yields nothing, string.Empty is
                // returned.
                break;
            }
            return str;
        }

        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        public string GetHardDiskID()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(ModuleLoader.ReadEncryptedString(3762));

                String HardDiskID = null;
                foreach (ManagementObject mo in searcher.Get())
                {
                    HardDiskID = mo[ModuleLoader.ReadEncryptedString(3832)].ToString().Trim();
                    // The loop stops at the first value that is non-empty after trimming; if every
                    // value is empty the last one is returned, and with no results the method
                    // returns null.
                    if (HardDiskID != "")
                        break;
                }
                return HardDiskID;
            }
            catch
            {

                return "";
            }
        }

        #region 获取无盘ID

        /// <summary> 
        /// 获取无盘ID 
        /// </summary> 
        public string GetWKID()
        {
            string On = "";
            ManagementClass MyComputer = new ManagementClass(ModuleLoader.ReadEncryptedString(3860));

            ManagementObjectCollection MyManagementObjectColections = MyComputer.GetInstances();

            foreach (ManagementObject MyCurrentManagement in MyManagementObjectColections)
            {
                // Only instances whose boolean property is true set On, and a later match
                // overwrites an earlier one; the result is empty when none match.
                if ((Boolean)MyCurrentManagement[ModuleLoader.ReadEncryptedString(3930)])
                {
                    On = MyCurrentManagement[ModuleLoader.ReadEncryptedString(3952)].ToString();
                }

                // Each object is disposed after it is read, whether or not it matched.
                MyCurrentManagement.Dispose();
            }
            return On;
        }
        #endregion

    }
}
