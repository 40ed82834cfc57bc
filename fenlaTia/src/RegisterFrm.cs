/*
 * Registers the program on this machine. On load it builds a 10-character machine code from
 * PCInfo.GetWKID, shows it read-only, and fills in company name, company code and serial from
 * codelicense.xml in the startup folder. OK accepts the serial only if it equals the DES
 * encryption of that machine code, then writes the fields back into fixed child positions under
 * the Codesk element. The anction value given at construction decides how the form is left: with
 * 2, exiting or closing kills every process named fenlaTia, and a successful registration opens
 * Form1.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace fenlaTia
{
	public partial class RegisterFrm : Form
	{
		private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;

		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtsn;

		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtpccode;

		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtprocode;

		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtcomcode;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel lc;

		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtcomname;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;

		private Label lblMessage;

		private ComponentFactory.Krypton.Toolkit.KryptonButton btn_ok;

		private ComponentFactory.Krypton.Toolkit.KryptonButton btn_exit;

		private License lic;

		private PCInfo pc;

		private DESDecrypt DESD;

		private DESDecrypt DES;

		/// <summary>
		/// Mode set by the caller; only the value 2 is handled specially, and any other value just
		/// closes the form.
		/// </summary>
		private int anction;

		public RegisterFrm(int anction)
		{
			License license = new License();
			this.lic = license;
			this.pc = new PCInfo();
			this.DESD = new DESDecrypt();
			this.DES = new DESDecrypt();
			this.anction = 1;
			this.anction = anction;
			this.InitializeComponent();
		}

		private void btn_exit_Click(object sender, EventArgs e)
		{
			// In mode 2 this kills every running process named fenlaTia, which can include this
			// one, instead of closing the form.
			if (this.anction == 2)
			{
				Process[] processes = Process.GetProcesses();
				Process[] array = processes;
				for (int i = 0; i < array.Length; i++)
				{
					Process process = array[i];
					if ("fenlaTia" == process.ProcessName)
					{
						process.Kill();
					}
				}
				return;
			}
			base.Close();
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			try
			{
				// Company name and code are checked first, and serial and product code after; each
				// failure shows its own message and nothing is saved.
				if (this.txtcomname.Text.Trim() == "" || this.txtcomcode.Text.Trim() == "")
				{
					MessageBox.Show("您输入的公司名称或代码为空！");
				}
				else
				{
					if (this.txtsn.Text.Trim() != "" && this.txtprocode.Text.Trim() != "")
					{
						string companyName = this.txtcomname.Text.Trim();
						string companyCode = this.txtcomcode.Text.Trim();
						string productCode = this.txtprocode.Text.Trim();
						string pcCode = this.txtpccode.Text.Trim();
						string serial = this.txtsn.Text.Trim();
						// The expected serial depends only on the machine code, so company name,
						// company code and product code play no part in the check.
						string expectedSerial = DESDecrypt.Encrypt(pcCode, "<DES_KEY>");
						if (serial == expectedSerial)
						{
							XmlDocument xmlDocument = new XmlDocument();
							string startupPath = Application.StartupPath;
							xmlDocument.Load(startupPath + "\\codelicense.xml");
							// Fixed child positions: 5 is the serial, 8 company name, 9 company
							// code, 10 product code and 11 machine code. With fewer children, Item
							// returns null and the failure ends in the empty catch below with no
							// message.
							XmlNodeList childNodes = xmlDocument.SelectSingleNode("Codesk").ChildNodes;
							XmlNode node = childNodes.Item(8);
							node.InnerText = companyName;
							node = childNodes.Item(9);
							node.InnerText = companyCode;
							node = childNodes.Item(10);
							node.InnerText = productCode;
							node = childNodes.Item(11);
							node.InnerText = pcCode;
							node = childNodes.Item(5);
							node.InnerText = serial;
							xmlDocument.Save(startupPath + "\\codelicense.xml");
							MessageBox.Show("添加成功！");
							// In mode 2 Form1 is shown after this form closes, so the application
							// continues into it.
							if (this.anction == 2)
							{
								base.Close();
								Form1 form = new Form1();
								form.Show();
								return;
							}
							base.Close();
							return;
						}
						else
						{
							MessageBox.Show("您输入的序列号授权错误！");
						}
					}
					else
					{
						MessageBox.Show("请填写序列号和产品代码！");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reads back company name, company code and serial from the same positions as the save and
		/// hands them to License.TO_CheckLicense; the machine code is not passed.
		/// </summary>
		private bool checkLicen()
		{
			string wkid = this.pc.GetWKID();
			wkid = wkid.Replace(':', 'Z');
			wkid.Substring(wkid.Length - 10, 10);
			string startupPath = Application.StartupPath;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(startupPath + "\\codelicense.xml");
			XmlNodeList childNodes = xmlDocument.SelectSingleNode("Codesk").ChildNodes;
			string companyName = childNodes.Item(8).InnerText.ToString().Trim();
			string companyCode = childNodes.Item(9).InnerText.ToString().Trim();
			string serial = childNodes.Item(5).InnerText.ToString().Trim();
			return this.lic.TO_CheckLicense(companyName, companyCode, serial);
		}

		private void RegisterFrm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// In mode 2 any close, including the title-bar button, runs the exit handler and so
			// kills the fenlaTia processes.
			if (this.anction == 2)
			{
				this.btn_exit_Click(null, null);
			}
		}

		private void RegisterFrm_Load(object sender, EventArgs e)
		{
			string wkid = this.pc.GetWKID();
			string pcCode = "";
			wkid = wkid.Replace(':', 'Z');
			// Colons become Z and only the last 10 characters are kept; GetWKID must return at
			// least 10 characters or Substring throws during Load.
			pcCode = wkid.Substring(wkid.Length - 10, 10);
			// Product code always starts as 01, because the saved value at position 10 is not read
			// back.
			this.txtprocode.Text = "01";
			this.txtpccode.Text = pcCode;
			XmlDocument xmlDocument = new XmlDocument();
			string startupPath = Application.StartupPath;
			xmlDocument.Load(startupPath + "\\codelicense.xml");
			XmlNodeList childNodes = xmlDocument.SelectSingleNode("Codesk").ChildNodes;
			XmlNode node = childNodes.Item(8);
			this.txtcomname.Text = node.InnerText.ToString().Trim();
			node = childNodes.Item(9);
			this.txtcomcode.Text = node.InnerText.ToString().Trim();
			node = childNodes.Item(5);
			this.txtsn.Text = node.InnerText.ToString().Trim();
		}
	}
}
