// Stand-in for the platform (host program): the kinds of property (data node) that the module
// reads: marker folders and items, point sets, config-unit folders, surfaces and well tracks.

using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using TGSProjectManage;

namespace TGS.ModuleInterface.PropertyManager.Property
{
    /// <summary>
    /// A marker table; its rows are the point rows of TableName.
    /// </summary>
    public class MarkFolderProperty : DataProperty
    {
        internal ProjectData Project;

        [XmlAttribute]
        public string TableName { get; set; }

        /// <summary>
        /// The codes of the wells that have rows in the table.
        /// </summary>
        [XmlIgnore]
        public List<string> WellCodeList
        {
            get { return Project.WellPoints.Where(row => row.Table == TableName).Select(row => row.Well).Distinct().ToList(); }
        }
    }

    /// <summary>
    /// A marker layer: the markers named ShowName in the table of its marker folder.
    /// </summary>
    public class MarkItemProperty : DataProperty
    {
        [XmlAttribute]
        public string MarkFolderGuid { get; set; }
    }

    /// <summary>
    /// A point set; its points are the PointEntity rows whose Version is its guid.
    /// </summary>
    public class PointDataProperty : DataProperty
    {
    }

    /// <summary>
    /// A config-unit table; its rows are the interval rows of TableName.
    /// </summary>
    public class ConfigUnitFolderProperty : DataProperty
    {
        [XmlAttribute]
        public string TableName { get; set; }
    }

    public enum SurfaceLineType
    {
        Solid,
    }

    /// <summary>
    /// A grid surface; its file is the SurfaceEntity with its guid. INum and JNum are the node
    /// counts in X and Y, IDirInterval and JDirInterval the steps.
    /// </summary>
    public class SurfaceProperty : DataProperty
    {
        [XmlAttribute]
        public string MarkItemGuid { get; set; }

        [XmlAttribute]
        public double XMin { get; set; }

        [XmlAttribute]
        public double XMax { get; set; }

        [XmlAttribute]
        public double YMin { get; set; }

        [XmlAttribute]
        public double YMax { get; set; }

        [XmlAttribute]
        public int INum { get; set; }

        [XmlAttribute]
        public int JNum { get; set; }

        [XmlAttribute]
        public double IDirInterval { get; set; }

        [XmlAttribute]
        public double JDirInterval { get; set; }

        [XmlAttribute]
        public double MinValue { get; set; }

        [XmlAttribute]
        public double MaxValue { get; set; }

        [XmlAttribute]
        public string TemplateName { get; set; }

        [XmlAttribute]
        public string ColorTagName { get; set; }
    }

    /// <summary>
    /// A well's track: the point rows of TableName.
    /// </summary>
    public class TrackProperty
    {
        public string TableName { get; set; }
    }
}
