/*
 * Restores a SQL Server database from a .bak file that the user picks. btn_openpath_Click fills
 * the read-only path box from a file dialog. btn_ok_Click reads server, database, user name and
 * password from the first four child nodes of a node in an XML file under the startup folder. It
 * then connects through SQLDMO, kills each process attached to that database and restores the
 * database with replacement. The connection is closed in a finally block whether the restore
 * succeeds or throws.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;
using Support.Runtime;

namespace fenlaTia
{
    public partial class Data_RestoreFrm : System.Windows.Forms.Form
    {
        public Data_RestoreFrm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        private void btn_openpath_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The dialog opens in the Bak folder under the application's startup path, and the
            // filter lists only .bak files.
            ofd.InitialDirectory = Application.StartupPath + "\\Bak";
            ofd.Filter = "MS SQL Server 数据库文件(*.bak)|*.bak";
            if (DialogResult.OK == ofd.ShowDialog())
            {
                // Only a confirmed choice overwrites the path, so cancelling keeps the earlier
                // selection; txtpath is read-only, so this handler is how it gets filled.
                this.txtpath.Text = ofd.FileName;
            }
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // An empty path shows a message and returns before the XML file or the server is
            // touched.
            if (this.txtpath.Text == string.Empty)
            {
                MessageBox.Show(ModuleLoader.ReadEncryptedString(4324));
                this.txtpath.Focus();
                return;
            }

            XmlDocument dom = new XmlDocument();
            dom.Load(Application.StartupPath + ModuleLoader.ReadEncryptedString(4346));

            // The four values are read by position, so the XML children must be in the order
            // server, database, user name, password.
            XmlNodeList nodelist = dom.SelectSingleNode(ModuleLoader.ReadEncryptedString(4366)).ChildNodes;
            XmlNode node = nodelist.Item(0);
            string server = node.InnerText;
            node = nodelist.Item(1);
            string database = node.InnerText;
            node = nodelist.Item(2);
            string username = node.InnerText;
            node = nodelist.Item(3);
            string password = node.InnerText;

            string filePath = this.txtpath.Text;

            SQLDMO.SQLServer srv = new SQLDMO.SQLServerClass();
            try
            {
                srv.Connect(server, username, password);//连接到SQLServer
                SQLDMO.QueryResults qrproc = srv.EnumProcesses(-1);

                // Column indexes are found by header name, 1-based, and stay -1 if a header is
                // absent; the loop stops as soon as both are found.
                int colPID = -1;
                int colDBN = -1;
                for (int i = 1; i <= qrproc.Columns; i++)
                {
                    string col = qrproc.get_ColumnName(i);

                    if (col.ToUpper().Trim() == ModuleLoader.ReadEncryptedString(4406))
                    {
                        colPID = i;
                    }
                    else if (col.ToUpper().Trim() == ModuleLoader.ReadEncryptedString(4418))
                    {
                        colDBN = i;
                    }

                    if (colPID != -1 && colDBN != -1)
                    {
                        break;
                    }
                }

                for (int r = 1; r <= qrproc.Rows; r++)
                {
                    int PID = qrproc.GetColumnLong(r, colPID);
                    string dbName = qrproc.GetColumnString(r, colDBN);
                    // Every process on the target database is killed so the restore can get
                    // exclusive use of it; the comparison ignores case, so "Sales" matches
                    // "SALES".
                    if (dbName.ToUpper() == database.ToUpper())
                    {
                        srv.KillProcess(PID);
                    }
                }

                SQLDMO.Restore rest = new SQLDMO.RestoreClass();
                rest.Action = SQLDMO.SQLDMO_RESTORE_TYPE.SQLDMORestore_Database;
                rest.Files = filePath;//要恢复的文件路径和名称
                rest.Database = database;//要恢复的数据库名
                // ReplaceDatabase makes the restore overwrite an existing database of the same
                // name.
                rest.ReplaceDatabase = true;
                rest.SQLRestore(srv);//还原到指定的SQLServer 
                MessageBox.Show(ModuleLoader.ReadEncryptedString(4434));
                this.Close();
            }
            catch (Exception ex)
            {
                // A failure in connecting, killing or restoring shows the exception text and
                // leaves the form open for another try.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success or an exception alike.
                srv.DisConnect();
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
