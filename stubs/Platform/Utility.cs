// Stand-in for the platform (host program): its utilities, the log (a line on standard error)
// and the XML settings files.

using System;
using System.IO;
using System.Xml.Serialization;

namespace TGS.Utility
{
    public class LogHelper
    {
        private static readonly LogHelper instance = new LogHelper();

        public static LogHelper Instance
        {
            get { return instance; }
        }

        public void Error(string message)
        {
            Console.Error.WriteLine("ERROR " + message);
        }

        public void ErrorFormat(string format, params object[] args)
        {
            Error(string.Format(format, args));
        }
    }
}

namespace TGS.Utility.XmlSerialize
{
    public static class XmlConfigSerializer
    {
        /// <summary>
        /// The object read from the file with XmlSerializer, or null when that fails.
        /// </summary>
        public static T LoadConfigFile<T>(string filePath) where T : class
        {
            try
            {
                using (FileStream stream = File.OpenRead(filePath))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the object to the file with XmlSerializer, creating the folder; false when that
        /// fails.
        /// </summary>
        public static bool SaveConfigFile<T>(T config, string filePath)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
                using (FileStream stream = File.Create(filePath))
                {
                    new XmlSerializer(typeof(T)).Serialize(stream, config);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
