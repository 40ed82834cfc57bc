/*
 * Exercises the program's forms through Windows.Answer, or through Windows.RunApart where the code
 * needs the start folder. The tests cover the main window's buttons, the registration checks for
 * empty fields, and the restore form with a missing backup file or an unreachable server.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenlaTia;
using Xunit;

namespace Tests
{
    public class FormsTests
    {
        [Fact]
        public void TheMainWindowOpensDataRestoreAndRegistration()
        {
            var seen = Windows.Answer(() => Windows.Click(new Form1(), "btnRestore"), DialogResult.Cancel);
            Assert.Equal("Data_RestoreFrm: 数据恢复选项", seen.Single());

            // The registration window reads the PC code through WMI as it loads, which Mono does not implement.
            seen = Windows.Answer(() => Windows.Click(new Form1(), "btnRegister"), DialogResult.Cancel);
            // The last line is the exception's report, and its stack trace names the load handler
            // that threw.
            Assert.StartsWith("threw NotImplementedException", seen.Last());
            Assert.Contains("RegisterFrm.RegisterFrm_Load", seen.Last());
        }

        [Theory]
        [InlineData("公司", "", "SN", "01", "您输入的公司名称或代码为空！")]
        [InlineData("公司", "C01", "SN", "", "请填写序列号和产品代码！")]
        public void RegistrationAsksForTheMissingFields(string companyName, string companyCode, string serial, string productCode, string message)
        {
            // OK dismisses the one message box the check shows; EndsWith matches the message that
            // Describe appends after the caption.
            var seen = Windows.Answer(() =>
            {
                var register = new RegisterFrm(1);
                register.Controls.Find("txtcomname", true)[0].Text = companyName;
                register.Controls.Find("txtcomcode", true)[0].Text = companyCode;
                register.Controls.Find("txtsn", true)[0].Text = serial;
                register.Controls.Find("txtprocode", true)[0].Text = productCode;
                Windows.Click(register, "btn_ok");
            }, DialogResult.OK);

            Assert.EndsWith(message, seen.Single());
        }

        [Fact]
        public void DataRestoreWithoutABackupFileOnlyAsksForOne()
        {
            Data_RestoreFrm restore = null;
            var seen = Windows.Answer(() =>
            {
                restore = new Data_RestoreFrm();
                Windows.Click(restore, "btn_ok");
            }, DialogResult.OK);

            Assert.StartsWith("MessageBoxForm", seen.Single());
            // The form is still alive after the message, so a missing file leaves the user on the
            // form.
            Assert.False(restore.IsDisposed);
        }

        [Fact]
        public void AFailedRestoreIsReportedAndTheFormStaysOpen()
        {
            string folder = Windows.NewStartFolder();
            // The settings file's name and root element are hidden strings: the stand-in's placeholders.
            string settings = folder + "hidden_string_4346";
            // These settings point at a server that cannot be connected to; the expected text is
            // that of the SQLDMO Connect error.
            File.WriteAllText(settings, "<hidden_string_4366><s>127.0.0.1</s><d>db</d><u>sa</u><p>pw</p></hidden_string_4366>");
            try
            {
                var seen = Windows.RunApart(folder, DialogResult.OK, "restore", Path.Combine(folder, "db.bak"));

                // The restore scenario prints "open" during the action, before Answer's window
                // lines are written, so exactly two lines mean one message box and a form left
                // open.
                Assert.Equal("open", seen.First());
                Assert.Contains("cannot be reached", seen.Last());
                Assert.Equal(2, seen.Count);
            }
            finally
            {
                File.Delete(settings);
                Directory.Delete(folder, true);
            }
        }
    }
}
