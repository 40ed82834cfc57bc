/*
 * Checks a license string against the local machine. The license is DES-decrypted with a key taken
 * from a machine identifier, split on '/', and its first two fields are compared with the expected
 * customer and product codes. TO_CheckLicenseExist reads those expected values and the encrypted
 * license from an XML file and passes them to TO_CheckLicense. Any exception on either path yields
 * false instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace fenlaTia
{
    //***********自动更新授权Code**************
    //**客户名字/产品类名称/产品码//加密*******
    //****************************************
    #region

    class License
    {

        PCInfo PcInfo;

        DESDecrypt DESD;
        public License()
        {
            PcInfo = new PCInfo();
            DESD = new DESDecrypt();
        }

        /// <summary>
        /// 用本机标识解密License，并与客户码和产品码比对
        /// </summary>
        /// <param name="CustomerCode"></param>
        /// <param name="ProductCode"></param>
        /// <param name="License"></param>
        /// <returns></returns>
        public bool TO_CheckLicense(string CustomerCode, string ProductCode, string License)
        {
            try
            {
                bool res = false;
                string pripdpwd = "";
                string pripdpwd12;
                // The last ten characters of the workstation identifier, with colons replaced by
                // 'Z', become the decryption argument; an identifier shorter than ten characters
                // makes Substring throw, which the catch turns into false.
                pripdpwd12 = PcInfo.GetWKID();
                pripdpwd12 = pripdpwd12.Replace(':', 'Z');
                pripdpwd = pripdpwd12.Substring(pripdpwd12.Length - 10, 10);

                string decrlicense = DESD.TO_DESDecrypt(License.Trim(), "zenlevio", pripdpwd);

                string a = decrlicense;
                // The decrypted text is expected to start with customer/product separated by '/';
                // with fewer than two fields the indexing throws and the method returns false.
                string[] PorerNemAndNumber = a.Split('/');
                // Both fields are trimmed before an exact, case-sensitive comparison; any mismatch
                // leaves res false.
                if (CustomerCode == PorerNemAndNumber[0].ToString().Trim() &&
                    ProductCode == PorerNemAndNumber[1].ToString().Trim())
                {

                    res = true;
                }
                else
                {

                    res = false;
                }
                return res;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the local computer name from Environment.MachineName.
        /// </summary>
        public string getCPName() 
        {
            string ss="";
            ss = System.Environment.MachineName ;
            return ss;
        }

        /// <summary>
        /// 通过查找更新文件中的几个主要参数节点组成一个判断字符串，
        /// 再联合License一起用方法：TO_CheckLicense进行解密判断。
        /// </summary>
        /// <param name="XmlLicensePath"></param>
        /// <returns></returns>
        public bool TO_CheckLicenseExist(string XmlLicensePath)
        {
            try
            {
                bool res = false;
                string path = XmlLicensePath;
                XmlDocument doc = new XmlDocument();
                // A missing or malformed file throws here and is reported as false by the catch.
                doc.Load(path);

                XmlNode catenode = doc.DocumentElement.SelectSingleNode("AutoUpdate");
                XmlNode catenode1 = doc.DocumentElement.SelectSingleNode("CName");
                XmlNode catenode2 = doc.DocumentElement.SelectSingleNode("ProductCode");
                XmlNode catenode3 = doc.DocumentElement.SelectSingleNode("License");
                // All four nodes must exist as direct children of the root element; if any is
                // absent, the check fails without any decryption.
                if (catenode1 == null || catenode == null || catenode2 == null || catenode3 == null)
                {
                    res = false;
                }
                else
                {
                    //主板+CPU字符串
                    string pripdpwd = PcInfo.GetCPUNumber() + PcInfo.GetBIOSNumber();
                    XmlNode licensenodeConfig = doc.DocumentElement.SelectSingleNode("ConfigVersion");
                    // Without a ConfigVersion node there is no license text to decrypt, so the
                    // result is false.
                    if (licensenodeConfig != null)
                    {
                        string licensecode = licensenodeConfig.InnerText.ToString().Trim();
                        // The CName text is passed as the customer code, the AutoUpdate text as
                        // the product code, and the ConfigVersion text as the encrypted license.
                        res = TO_CheckLicense(catenode1.InnerText.ToString().Trim(), catenode.InnerText.ToString().Trim(), licensecode);
                    }
                    else
                    {
                        res = false;
                    }

                }
                return res;
            }
            catch
            {
                return false;
            }
        }
    }
    #endregion

}
