/*
 * Starts the application only when no other instance holds a mutex named after the product. It
 * then runs an online self-update when a connection exists, and finally gates the main form on
 * licensing values read from codelicense.xml in the startup folder. A key that differs from a
 * fixed marker selects a hardware-token check through dog_API. Otherwise a trial check compares a
 * decrypted install date with today, or an encrypted registration value with a stored code, and
 * offers RegisterFrm when the check fails. Update failures only show a message box and do not stop
 * startup.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace fenlaTia
{
    class Program
    {
        /// <summary>
        /// Token handle filled in by dog_API.et_OpenToken.
        /// </summary>
        static IntPtr hHandle;

        // Held in a field so that the single-instance mutex lives as long as the program runs.
        static System.Threading.Mutex Mutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //软件自动版本更新
            Boolean createdNew;
            // Passing true requests initial ownership; createdNew is false when a mutex with this
            // name already exists, meaning another instance is running.
            Mutex = new System.Threading.Mutex(true, Application.ProductName, out createdNew);
            if (createdNew )
            {
                ConnectedState Cs = new ConnectedState();
                // The update is attempted only when WinINet reports a connection; otherwise
                // startup goes straight to the license check.
                if (Cs.IsConnected())    //判断是否可以连接到Internet  
                {
                    AutoUpdater autoUpdater = new AutoUpdater();
                    try
                    {
                        autoUpdater.Update(@"http://localhost:8082/dalvirioClient/update.xml");
                    }
                    catch (WebException ex)
                    {
                        MessageBox.Show(string.Format("更新文件无法打开：{0}", ex.Message), @"超时异常提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (XmlException ex)
                    {
                        MessageBox.Show(string.Format("更新文件无法打开：{0}", ex.Message), @"版本文件异常提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (NotSupportedException ex)
                    {
                        MessageBox.Show(string.Format("更新文件无法打开：{0}", ex.Message), @"网址异常提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (ArgumentException ex)
                    {
                        MessageBox.Show(string.Format("更新文件无法打开：{0}", ex.Message), @"地址异常提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex) // 其他异常抛出拿到错误消息  
                    {
                        MessageBox.Show(string.Format("更新文件无法打开：{0}", ex.Message), @"软件自我升级异常提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                //获取试用版安装日期

                XmlDocument Xmlinfo = new XmlDocument();
        
                string Spath = System.Windows.Forms.Application.StartupPath;
                // Load and the Codesk lookup sit outside any try block, so a missing file or root
                // node ends Main with an exception.
                Xmlinfo.Load(Spath + @"\codelicense.xml");
                XmlNodeList nodeList = Xmlinfo.SelectSingleNode("Codesk").ChildNodes;

                XmlNode xn = null;

                // Values are read by child position, not by name: index 7 is the key, 6 the
                // encrypted install date, 5 the registration value and 11 the code. Codesk needs
                // at least twelve children, or Item returns null and InnerText throws.
                xn = nodeList.Item(7);
                string key = xn.InnerText.ToString();

                xn = nodeList.Item(6);
                string installtime = xn.InnerText.ToString();

                xn = nodeList.Item(5);
                string runtimes = xn.InnerText.ToString();

                xn = nodeList.Item(11);
                string code = xn.InnerText.ToString();

                Byte[] UserPW = new Byte[8];

                // Any key other than this marker string selects the hardware-token path; the
                // marker itself selects the trial and registration path.
                if (key != "缺s陆填")
                {
                    int iFlags = 1;

                    // Exactly 8 characters are required because the key is ASCII-encoded into the
                    // 8-byte token password.
                    if (key.Length != 8)
                    {
                        MessageBox.Show("请输入16位的设备编号！");
                        return;
                    }
                    UserPW = System.Text.Encoding.ASCII.GetBytes(key);

                    uint Status = dog_API.et_OpenToken(ref hHandle, UserPW, iFlags);

                    // A nonzero status means the token could not be opened, and the program exits
                    // without showing the main form.
                    if (Status != 0)
                    {
                        MessageBox.Show("无可用授权的加密狗，请配置狗后程序再运行！");
                        return;
                    }

                    
                    Application.Run(new Form1());

                }
                else
                {
                    // Trial case: an install date is recorded but no registration value has been
                    // written yet.
                    if (installtime != "" && runtimes == "")
                    {
                        DateTime dt = DateTime.Parse(DESDecrypt.Decrypt(installtime, "Author"));
                        // Today's date at midnight minus the decrypted install date; for example,
                        // installed on the 1st and run on the 9th gives 8 days, which exceeds 7
                        // and ends the trial. A recorded date later than today gives negative days
                        // and ends it as well.
                        TimeSpan ts = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")) - dt;

                        int days = int.Parse(ts.Days.ToString());

                        if (days > 7 || days<0)
                        {
                            if (DialogResult.OK == MessageBox.Show("需要授权,输入设备编号授权！", "授权提示", MessageBoxButtons.OKCancel))
                            {
                                // After the registration form closes, execution still falls
                                // through to Form1 below.
                                Application.Run(new RegisterFrm(2));
                            }
                            else
                            {
                                // Cancel kills every running process named fenlaTia, which ends
                                // this program too when it runs under that name.
                                Process[] myprocesses = System.Diagnostics.Process.GetProcesses();
                                foreach (System.Diagnostics.Process myprocess in myprocesses)
                                {
                                    if ("fenlaTia" == myprocess.ProcessName)
                                    {
                                        myprocess.Kill();
                                    }
                                }
                            }
                        }
                        Application.Run(new Form1());
                        return; 
                    }

                    // Registered case: the stored registration value must equal the code encrypted
                    // with the same key used for the install date; a mismatch prompts for
                    // registration just like an expired trial.
                    if (runtimes != "" && (DESDecrypt.Encrypt(code, "Author") != runtimes))
                    {
                        if (DialogResult.OK == MessageBox.Show("授权码已过期,请输入设备编号授权码！", "授权提示", MessageBoxButtons.OKCancel))
                        {
                            Application.Run(new RegisterFrm(2));
                        }
                        else
                        {
                            Process[] myprocesses = System.Diagnostics.Process.GetProcesses();
                            foreach (System.Diagnostics.Process myprocess in myprocesses)
                            {
                                if ("fenlaTia" == myprocess.ProcessName)
                                {
                                    myprocess.Kill();
                                }
                            }
                        }
                        
                    }
                    // Also reached when neither an install date nor a registration value is
                    // recorded.
                    Application.Run(new Form1());
                    return;
                }
            }
            else
            {
                // A second instance only shows this notice and exits, leaving the running instance
                // untouched.
                MessageBox.Show("软件已经打开!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

        }
    }
}
