/*
 * Brings program files up to date from a server. It compares the server's XML list at the URL with
 * the local list saved beside the program, asks the user to confirm the files that differ or are
 * missing, downloads them into the program folder and saves their new entries.
 */
namespace fenlaTia
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using System.Xml;

    #endregion

    /// <summary>
    /// 软件自动升级：服务器文件列表与本地列表比较，确认后下载修改日期不同或本地没有的文件
    /// </summary>
    public class AutoUpdater
    {
        #region Fields

        /// <summary>
        /// 本地更新列表（序列化的 Config），在程序目录下
        /// </summary>
        const string FileListName = "UpdateList.xml";

        #endregion

        #region Methods

        public void Update(string url)
        {
            string startupPath = Application.StartupPath;
            string listFile = Path.Combine(startupPath, FileListName);
            Config config = Config.LoadConfig(listFile);
            // A disabled list skips the check entirely, before the server is contacted.
            if (!config.Enabled)
            {
                return;
            }

            var serverList = new XmlDocument();
            serverList.Load(url);
            var downloadFileList = new List <DownloadFileInfo>();
            foreach (XmlElement node in serverList.SelectNodes("//LocalFile"))
            {
                string name = node.GetAttribute("Path");
                string lastModified = node.GetAttribute("LastModified");
                LocalFile local = config.UpdateFileList.Find(f => f.Path == name);
                // Dates are compared as plain strings, so any textual difference, not only a newer
                // date, triggers a download.
                if (local == null || local.LastModified != lastModified)
                {
                    // Names resolve against the list's URL: a list at …/c/update.xml with the name
                    // a.txt gives …/c/a.txt, which is saved as a.txt under the program folder.
                    downloadFileList.Add(new DownloadFileInfo(new Uri(new Uri(url), name).AbsoluteUri, Path.Combine(startupPath, name),
                        name, long.Parse(node.GetAttribute("Size")), lastModified));
                }
            }
            if (downloadFileList.Count == 0)
            {
                return;
            }

            using (var confirm = new DownloadConfirm(downloadFileList))
            {
                if (confirm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            using (var client = new WebClient())
            {
                foreach (DownloadFileInfo file in downloadFileList)
                {
                    client.DownloadFile(file.DownloadUrl, file.FullPath);
                    // Each downloaded file replaces any earlier entry for its path, so the list
                    // keeps one entry per file.
                    config.UpdateFileList.RemoveAll(f => f.Path == file.FileName);
                    config.UpdateFileList.Add(new LocalFile(file.FileName, file.LastModified, file.Size));
                }
            }
            config.SaveConfig(listFile);
        }

        #endregion
    }
}
