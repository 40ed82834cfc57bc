/*
 * One entry of the update file list, read and written by XML serialization. That serialization
 * needs the public parameterless constructor and the settable properties, and stores each property
 * as an attribute of the element.
 */
namespace fenlaTia
{
    #region Using Directives

    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// 本地更新列表中的一个文件（服务器列表 update.xml 中的文件也是这个格式）
    /// </summary>
    public class LocalFile
    {
        #region Fields

        string path;
        string lastModified;
        long size;

        #endregion

        #region Constructors

        public LocalFile()
        {
        }

        /// <summary>
        /// Keeps the server's date text as it is, because the updater compares it with the server
        /// list as a string.
        /// </summary>
        public LocalFile(string path, string lastModified, long size)
        {
            this.path = path;
            this.lastModified = lastModified;
            this.size = size;
        }

        #endregion

        #region Properties

        [XmlAttribute]
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        [XmlAttribute]
        public string LastModified
        {
            get { return lastModified; }
            set { lastModified = value; }
        }

        [XmlAttribute]
        public long Size
        {
            get { return size; }
            set { size = value; }
        }

        #endregion
    }
}
