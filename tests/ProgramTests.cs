/*
 * Runs the program's own startup in a separate process after rewriting the key, install time and
 * serial in the copied codelicense.xml, then checks which window or message ends the start. The
 * assembly attribute turns off parallel tests, so one test's Answer does not pick up another's
 * windows from Application.OpenForms.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ProgramTests : IDisposable
    {
        const string LocalKey = "缺s陆填";

        readonly string folder = Windows.NewStartFolder();

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        string StartFolderWithLicence(string key, string installTime, string serial)
        {
            string file = Path.Combine(folder, "codelicense.xml");
            // Expects the copied build output to hold codelicense.xml with Key, InstallTime and
            // Serial under its root; Element returns null otherwise, and the assignment throws.
            XDocument licence = XDocument.Load(file);
            licence.Root.Element("Key").Value = key;
            licence.Root.Element("InstallTime").Value = installTime;
            licence.Root.Element("Serial").Value = serial;
            licence.Save(file);
            return folder;
        }

        [Fact]
        public void WithTheLocalKeyAndNothingRecordedTheMainWindowOpens()
        {
            var seen = Windows.RunApart(StartFolderWithLicence(LocalKey, "", ""), DialogResult.OK, "start");

            Assert.StartsWith("Form1", seen.Last());
        }

        [Theory]
        [InlineData("start", "", "", "", "请输入16位的设备编号！")]
        [InlineData("start", "12345678", "", "", "无可用授权的加密狗，请配置狗后程序再运行！")]
        [InlineData("start", LocalKey, "8C5D3C5F0B1F8E2A", "", "threw")]
        [InlineData("start", LocalKey, "", "8C5D3C5F0B1F8E2A", "threw")]
        [InlineData("second", LocalKey, "", "", "软件已经打开!")]
        public void TheStartStopsBeforeTheMainWindow(string scenario, string key, string installTime, string serial, string last)
        {
            // The "second" case holds the program's named mutex first, so the start sees another
            // instance.
            var seen = Windows.RunApart(StartFolderWithLicence(key, installTime, serial), DialogResult.OK, scenario);

            Assert.Contains(last, seen.Last());
            Assert.DoesNotContain(seen, line => line.StartsWith("Form1"));
        }
    }
}
