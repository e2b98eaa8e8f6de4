// Stand-in for the platform (host program): the project store. A project is a folder; its data
// is kept in the folder's project.xml, read with XmlSerializer and written back after each add.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using TGS.DataInterface.DataModel.Entity;
using TGS.GeoBaseData;
using TGS.ModuleInterface.PropertyManager;
using TGS.ModuleInterface.PropertyManager.ArcMode.ConfigResults;
using TGS.ModuleInterface.PropertyManager.Property;

namespace TGSProjectManage
{
    /// <summary>
    /// The content of project.xml. One instance is kept for each project folder, so a
    /// TGSProject and a PropertyInfo of the same folder see the same data.
    /// </summary>
    [XmlRoot("Project")]
    public class ProjectData
    {
        private const string FileName = "project.xml";

        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(ProjectData));

        private static readonly Dictionary<string, ProjectData> openProjects = new Dictionary<string, ProjectData>();

        private string projectPath;

        private bool hasAdds;

        public ProjectData()
        {
            Wells = new List<WellInfo>();
            WellPoints = new List<WellDataPoint>();
            WellRanges = new List<WellDataRange>();
            LineEntities = new List<LineEntity>();
            PointEntities = new List<PointEntity>();
            SurfaceEntities = new List<SurfaceEntity>();
            Properties = new List<DataProperty>();
        }

        [XmlArray("Wells")]
        [XmlArrayItem("Well")]
        public List<WellInfo> Wells { get; set; }

        /// <summary>
        /// Rows of the point tables: well tracks and marker tables.
        /// </summary>
        [XmlArray("WellPoints")]
        [XmlArrayItem("Point")]
        public List<WellDataPoint> WellPoints { get; set; }

        /// <summary>
        /// Rows of the interval tables: config-unit tables.
        /// </summary>
        [XmlArray("WellRanges")]
        [XmlArrayItem("Range")]
        public List<WellDataRange> WellRanges { get; set; }

        [XmlArray("LineEntities")]
        [XmlArrayItem("LineEntity")]
        public List<LineEntity> LineEntities { get; set; }

        [XmlArray("PointEntities")]
        [XmlArrayItem("PointEntity")]
        public List<PointEntity> PointEntities { get; set; }

        [XmlArray("SurfaceEntities")]
        [XmlArrayItem("SurfaceEntity")]
        public List<SurfaceEntity> SurfaceEntities { get; set; }

        /// <summary>
        /// The data nodes of the project; the element name gives the kind.
        /// </summary>
        [XmlArray("Properties")]
        [XmlArrayItem("MarkFolder", typeof(MarkFolderProperty))]
        [XmlArrayItem("MarkItem", typeof(MarkItemProperty))]
        [XmlArrayItem("PointData", typeof(PointDataProperty))]
        [XmlArrayItem("Polygon", typeof(PolygonProperty))]
        [XmlArrayItem("ConfigUnitFolder", typeof(ConfigUnitFolderProperty))]
        [XmlArrayItem("Surface", typeof(SurfaceProperty))]
        [XmlArrayItem("CfgModuleData", typeof(CfgModuleDataProperty))]
        public List<DataProperty> Properties { get; set; }

        /// <summary>
        /// The project folder, ending with a directory separator.
        /// </summary>
        internal string ProjectPath
        {
            get { return projectPath; }
        }

        /// <summary>
        /// The data of the project in that folder: read from its project.xml on first use (empty
        /// when the file does not exist yet), the same instance afterwards.
        /// </summary>
        internal static ProjectData Open(string projectPath)
        {
            string folder = Path.GetFullPath(projectPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            ProjectData data;
            if (openProjects.TryGetValue(folder, out data))
            {
                return data;
            }
            string filePath = Path.Combine(folder, FileName);
            if (File.Exists(filePath))
            {
                using (FileStream stream = File.OpenRead(filePath))
                {
                    data = (ProjectData)serializer.Deserialize(stream);
                }
            }
            else
            {
                data = new ProjectData();
            }
            data.projectPath = folder + Path.DirectorySeparatorChar;
            foreach (MarkFolderProperty markFolder in data.Properties.OfType<MarkFolderProperty>())
            {
                markFolder.Project = data;
            }
            AppDomain.CurrentDomain.ProcessExit += data.OnProcessExit;
            openProjects[folder] = data;
            return data;
        }

        /// <summary>
        /// Writes project.xml after an add.
        /// </summary>
        internal void SaveAfterAdd()
        {
            hasAdds = true;
            Save();
        }

        /// <summary>
        /// The module sets the fields of a new surface property after adding it, so a project
        /// that had adds is written once more when the process ends.
        /// </summary>
        private void OnProcessExit(object sender, EventArgs e)
        {
            if (hasAdds && Directory.Exists(projectPath))
            {
                Save();
            }
        }

        private void Save()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            using (XmlWriter writer = XmlWriter.Create(projectPath + FileName, settings))
            {
                serializer.Serialize(writer, this, namespaces);
            }
        }
    }

    /// <summary>
    /// A well: its code, its name and the table of its active track.
    /// </summary>
    public class WellInfo
    {
        [XmlAttribute]
        public string Code { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string TrackTable { get; set; }
    }

    /// <summary>
    /// A row of a well's point table (a track station or a marker). Md is the measured depth,
    /// Tvd the true vertical depth below the kelly bushing and Tvdss the elevation (negative
    /// below sea level).
    /// </summary>
    public class WellDataPoint : IPoint
    {
        [XmlAttribute]
        public string Well { get; set; }

        [XmlAttribute]
        public string Table { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public double Md { get; set; }

        [XmlAttribute]
        public double X { get; set; }

        [XmlAttribute]
        public double Y { get; set; }

        [XmlAttribute]
        public double Tvd { get; set; }

        [XmlAttribute]
        public double Tvdss { get; set; }

        public double getDepth()
        {
            return Md;
        }
    }

    /// <summary>
    /// A row of a well's interval table: measured depths of top and bottom and the sedimentary
    /// code of the interval.
    /// </summary>
    public class WellDataRange : IRange
    {
        [XmlAttribute]
        public string Well { get; set; }

        [XmlAttribute]
        public string Table { get; set; }

        [XmlAttribute]
        public double Top { get; set; }

        [XmlAttribute]
        public double Bottom { get; set; }

        [XmlAttribute]
        public string Code { get; set; }

        public double getTopDepth()
        {
            return Top;
        }

        public double getBottomDepth()
        {
            return Bottom;
        }

        /// <summary>
        /// "sedimentary_code" gives Code; any other field gives null.
        /// </summary>
        public object getValue(string fieldName)
        {
            if (fieldName == "sedimentary_code")
            {
                return Code;
            }
            return null;
        }
    }
}
