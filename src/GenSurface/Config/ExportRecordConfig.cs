/*
 * Keeps two export folder paths in an XML file under the application's base directory. The static
 * Instance reads that file only on first access and then keeps the same object for the whole
 * process. Each save method changes one path on that shared object and rewrites the whole file, so
 * Instance must exist before either save runs.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using TGS.Utility.XmlSerialize;
namespace GenSurface.Config
{
    [XmlRoot("Root")]
    public class ExportRecordConfig
    {
        /// <summary>
        /// Both path holders exist from construction, so a config made without a file has non-null
        /// holders whose Path is still null.
        /// </summary>
        public ExportRecordConfig()
        { 
            exportRecordInfo = new ExportPathInfo();
            allExportPathInfo = new AllExportPathInfo();
        }

        private static ExportRecordConfig instance;
        const string FILE_PATH = "Config\\ExportRecordConfig.xml";

        [XmlElement("ExportPath")]
        public ExportPathInfo exportRecordInfo { get; set; }
        [XmlElement("AllExportPath")]
        public AllExportPathInfo allExportPathInfo { get; set; }

        public static ExportRecordConfig Instance
        {
            get
            {
                // The check has no locking, and after the first access the file is never read
                // again.
                if (instance == null)
                {
                    string configPath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, FILE_PATH);
                    if (File.Exists(configPath))
                    {
                        instance = XmlConfigSerializer.LoadConfigFile<ExportRecordConfig>(configPath);
                    }
                    // This covers both a missing file and a load that yields null.
                    if (instance == null)
                    {
                        instance = new ExportRecordConfig();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// This writes the static instance rather than this object, and the shown callers discard
        /// the returned success flag.
        /// </summary>
        private bool SaveDirectory()
        {
            string configPath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, FILE_PATH);
            return XmlConfigSerializer.SaveConfigFile(instance, configPath);
        }

        public void SaveExportPath(string projectPath)
        {
            // The path is stored on the shared instance whichever object this is called on.
            instance.exportRecordInfo.Path = projectPath;
            SaveDirectory();
        }
        public void SaveAllExportPath(string projectPath)
        {
            instance.allExportPathInfo.Path = projectPath;
            SaveDirectory();
        }
    }

    public class ExportPathInfo
    {
        public ExportPathInfo()
        { 
        
        }
        [XmlAttribute("Path")]
        public string Path { get; set; }
    }
    public class AllExportPathInfo
    {
        public AllExportPathInfo()
        { 
        
        }
        [XmlAttribute("Path")]
        public string Path { get; set; }
    }
}
