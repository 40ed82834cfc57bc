/*
 * Main window with two buttons, each opening a form as a modal dialog owned by this window: one
 * for data restore, one for registration.
 */
using System.Drawing;
using System.Windows.Forms;

namespace fenlaTia
{
    /// <summary>
    /// 主界面：打开数据恢复和系统注册
    /// </summary>
    public class Form1 : Form
    {
        public Form1()
        {
            Button btnRestore = new Button();
            // The button names let code find and click these controls by name.
            btnRestore.Name = "btnRestore";
            btnRestore.Text = "数据恢复";
            btnRestore.SetBounds(20, 20, 100, 30);
            btnRestore.Click += delegate { new Data_RestoreFrm().ShowDialog(this); };

            Button btnRegister = new Button();
            btnRegister.Name = "btnRegister";
            btnRegister.Text = "系统注册";
            btnRegister.SetBounds(130, 20, 100, 30);
            btnRegister.Click += delegate { new RegisterFrm(1).ShowDialog(this); };

            this.ClientSize = new Size(250, 70);
            this.Controls.Add(btnRestore);
            this.Controls.Add(btnRegister);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName;
        }
    }
}
