/*
 * Holds one file chosen for download, fixed at construction: where to fetch it, where to write it,
 * the name and date to record in the local list, and its size.
 */
namespace fenlaTia
{
    /// <summary>
    /// 需要下载的更新文件；DownloadConfirm 按属性的顺序显示各列，并隐藏前两列
    /// </summary>
    public class DownloadFileInfo
    {
        #region Fields

        string downloadUrl;
        string fullPath;
        string fileName;
        long size;
        string lastModified;

        #endregion

        #region Constructors

        /// <summary>
        /// fileName is the path exactly as the server list gives it, and the updater matches local
        /// list entries by it.
        /// </summary>
        public DownloadFileInfo(string downloadUrl, string fullPath, string fileName, long size, string lastModified)
        {
            this.downloadUrl = downloadUrl;
            this.fullPath = fullPath;
            this.fileName = fileName;
            this.size = size;
            this.lastModified = lastModified;
        }

        #endregion

        #region Properties

        public string DownloadUrl
        {
            get { return downloadUrl; }
        }

        public string FullPath
        {
            get { return fullPath; }
        }

        public string FileName
        {
            get { return fileName; }
        }

        public long Size
        {
            get { return size; }
        }

        public string LastModified
        {
            get { return lastModified; }
        }

        #endregion
    }
}
