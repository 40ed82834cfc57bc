/*
 * Holds the updater settings (an enabled flag, a server URL and a list of local files) and reads
 * or writes them as XML with XmlSerializer, which maps each public read/write property to an
 * element.
 */
namespace fenlaTia
{
    #region Using Directives

    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    #endregion

    public class Config
    {
        #region Fields

        bool enabled;
        string serverUrl;
        UpdateFileList updateFileList;
        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer also calls this constructor before it sets properties, so elements missing
        /// from the file keep these defaults: enabled, empty URL, empty list.
        /// </summary>
        public Config()
        {
            enabled = true;
            serverUrl = "";
            updateFileList = new UpdateFileList();
        }

        #endregion

        #region Properties

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public string ServerUrl
        {
            get { return serverUrl; }
            set { serverUrl = value; }
        }

        public UpdateFileList UpdateFileList
        {
            get { return updateFileList; }
            set { updateFileList = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A missing file or malformed XML throws here.
        /// </summary>
        public static Config LoadConfig(string file)
        {
            var xs = new XmlSerializer(typeof (Config));
            using (var sr = new StreamReader(file))
            {
                return xs.Deserialize(sr) as Config;
            }
        }

        /// <summary>
        /// StreamWriter creates the file or overwrites it.
        /// </summary>
        public void SaveConfig(string file)
        {
            var xs = new XmlSerializer(typeof (Config));
            using (var sw = new StreamWriter(file))
            {
                xs.Serialize(sw, this);
            }
        }

        #endregion
    }

    /// <summary>
    /// Lets the serializer write the entries as a list of LocalFile elements; XmlSerializer needs
    /// the parameterless constructor.
    /// </summary>
    public class UpdateFileList : List <LocalFile>
    {
        #region Constructors

        public UpdateFileList()
        {
        }

        #endregion
    }
}
