/*
 * Tests the updater end to end against a small HTTP server on the loopback address that serves an
 * XML file list and two files from a dictionary the tests can change. Each run of the update
 * happens in a separate process in a fresh copy of the build output, with the confirmation dialog
 * answered OK or Cancel. The tests then check the dialog text, the downloaded files and the saved
 * local list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class AutoUpdaterTests : IDisposable
    {
        readonly HttpListener server = new HttpListener();
        readonly Dictionary<string, string> served = new Dictionary<string, string>();
        readonly string url;
        readonly string folder = Windows.NewStartFolder();

        public AutoUpdaterTests()
        {
            // Binding port 0 lets the system pick a free port; it is released so the HTTP listener
            // can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/dalvirioClient/update.xml";
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // A background thread, so it does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
            served["/dalvirioClient/update.xml"] = "<UpdateFileList>"
                + "<LocalFile Path=\"a.txt\" LastModified=\"2026-12-01 10:00\" Size=\"5\" />"
                + "<LocalFile Path=\"b.txt\" LastModified=\"2026-12-02 11:00\" Size=\"3\" />"
                + "</UpdateFileList>";
            served["/dalvirioClient/a.txt"] = "alpha";
            served["/dalvirioClient/b.txt"] = "bet";
        }

        void Serve()
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = server.GetContext();
                }
                catch (Exception)
                {
                    return; // the listener was closed
                }
                string body;
                // Any path not in the dictionary gets a 404 with an empty body, which makes
                // WebClient throw.
                if (!served.TryGetValue(context.Request.Url.AbsolutePath, out body))
                {
                    context.Response.StatusCode = 404;
                    body = "";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            server.Close();
            Directory.Delete(folder, true);
        }

        string Local(string name)
        {
            return Path.Combine(folder, name);
        }

        [Fact]
        public void ConfirmedFilesAreDownloadedAndRecordedSoTheNextCheckAsksNothing()
        {
            // First run: neither file matches the shipped list, so both are offered in list order
            // and downloaded.
            var seen = Windows.RunApart(folder, DialogResult.OK, "update", url);

            Assert.Equal("DownloadConfirm:  [更新文件名=a.txt, 大小（字节）=5, 修改日期=2026-12-01 10:00] [更新文件名=b.txt, 大小（字节）=3, 修改日期=2026-12-02 11:00]", seen.Single());
            Assert.Equal("alpha", File.ReadAllText(Local("a.txt")));
            Assert.Equal("bet", File.ReadAllText(Local("b.txt")));
            var recorded = fenlaTia.Config.LoadConfig(Local("UpdateList.xml")).UpdateFileList;
            Assert.Equal(new[] { "a.txt 2026-12-01 10:00 5", "b.txt 2026-12-02 11:00 3" }, recorded.Select(f => f.Path + " " + f.LastModified + " " + f.Size));

            // Second run: the dates now match the recorded list, so no dialog appears at all.
            Assert.Empty(Windows.RunApart(folder, DialogResult.OK, "update", url));

            // Changing only b.txt's date makes b.txt the only file offered, and its new content
            // replaces the old.
            served["/dalvirioClient/update.xml"] = served["/dalvirioClient/update.xml"].Replace("2026-12-02 11:00", "2026-12-03 09:00");
            served["/dalvirioClient/b.txt"] = "beta";
            Assert.Contains("b.txt", Windows.RunApart(folder, DialogResult.OK, "update", url).Single());
            Assert.Equal("beta", File.ReadAllText(Local("b.txt")));
        }

        [Fact]
        public void CancelChangesNothing()
        {
            // The start folder ships with an UpdateList.xml; its text is kept so the test can
            // check that Cancel leaves it unchanged.
            string list = File.ReadAllText(Local("UpdateList.xml"));

            Assert.StartsWith("DownloadConfirm", Windows.RunApart(folder, DialogResult.Cancel, "update", url).Single());

            Assert.False(File.Exists(Local("a.txt")));
            Assert.Equal(list, File.ReadAllText(Local("UpdateList.xml")));
        }

        [Fact]
        public void ABadListThrowsTheXmlExceptionThatTheStartReports()
        {
            // An unclosed root element makes XmlDocument.Load throw before any dialog; the
            // exception escapes Update, and RunApart reports it as threw.
            served["/dalvirioClient/update.xml"] = "<UpdateFileList>";

            Assert.StartsWith("threw XmlException", Windows.RunApart(folder, DialogResult.OK, "update", url).Single());
        }
    }
}
