/*
 * Holds the handler's connection string, group name, archive path and retention days. It writes or
 * reads them as one XML file through the inherited serialiser, and Load finds that file's path in
 * appSettings and delegates to FileDeserialize.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;

using BririMex.FrameWork;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /// <summary>
    /// The handler's settings, kept in the .btg file the Administrator saves and the orchestrations load.
    /// </summary>
    [XmlRoot("BTGErrorHandlerConfiguration", Namespace = "", IsNullable = false)]
    [Serializable]
    public class BTGErrorHandlerConfiguration : BaseSerilaizbleObject<BTGErrorHandlerConfiguration>
    {
        /// <summary>
        /// The strings start empty rather than null so that XmlSerializer writes each one as an
        /// element; a null string would be left out of the file.
        /// </summary>
        private string databaseConnectionString = string.Empty;
        private string hostName = string.Empty;
        private string archivePath = string.Empty;
        /// <summary>
        /// Used whenever the file has no RetentiondPriod element.
        /// </summary>
        private int retentiondPriod = BTGErrorHandlerConstants.DefaultRetentionPeriod;

        public string DatabaseConnectionString
        {
            get { return databaseConnectionString; }
            set { databaseConnectionString = value; }
        }

        /// <summary>
        /// Name of the BizTalk group.
        /// </summary>
        public string HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }

        public string ArchivePath
        {
            get { return archivePath; }
            set { archivePath = value; }
        }

        /// <summary>
        /// Days an error is kept.
        /// </summary>
        public int RetentiondPriod
        {
            get { return retentiondPriod; }
            set { retentiondPriod = value; }
        }

        public static void FileSerialize(string path, BTGErrorHandlerConfiguration cnfg)
        {
            // cnfg must not be null; any existing file at path is overwritten.
            File.WriteAllText(path, cnfg.Serialize(cnfg));
        }

        public static BTGErrorHandlerConfiguration FileDeserialize(string path)
        {
            // The file's own BTGErrorHandlerConfiguration root matches T's root, so it is read as
            // is; properties missing from the file keep the field defaults above.
            return new BTGErrorHandlerConfiguration().Deserialize(File.ReadAllText(path));
        }

        /// <summary>
        /// Loads the file that appSettings[BTGErrorHandlerConstants.ConfigPath] names.
        /// </summary>
        public static BTGErrorHandlerConfiguration Load()
        {
            // A missing appSettings key gives a null path, and File.ReadAllText then throws.
            return FileDeserialize(ConfigurationManager.AppSettings[BTGErrorHandlerConstants.ConfigPath]);
        }
    }
}
