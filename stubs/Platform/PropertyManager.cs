// Stand-in for the platform (host program): the property manager, which holds the data nodes
// (properties) of a project. The properties are kept in the project's project.xml.

using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using TGS.ModuleInterface.PropertyManager.ArcMode.ConfigResults;
using TGS.ModuleInterface.PropertyManager.Property;
using TGSProjectManage;

namespace TGS.ModuleInterface.PropertyManager
{
    /// <summary>
    /// The kind of a property. Each kind has one value; the other names are spellings of the
    /// same value.
    /// </summary>
    public enum PropertyType
    {
        MarkFolder,
        MarkItemProperty,
        PointDataProperty,
        Polygon,
        ConfigUnitFolderProp,
        Surface,
        CfgModuleData,

        MARKFOLDER_PROP = MarkFolder,
        MARKITEM_PROP = MarkItemProperty,
        PolygonProperty = Polygon,
        POLYGON = Polygon,
        CONFIGUNITFOLDER_PROP = ConfigUnitFolderProp,
    }

    /// <summary>
    /// A data node of the project, found by its guid; ShowName is the node's text.
    /// </summary>
    public abstract class DataProperty
    {
        [XmlAttribute]
        public string Guid { get; set; }

        [XmlAttribute]
        public string ShowName { get; set; }
    }

    /// <summary>
    /// A polygon; its vertices are the LineEntity rows whose Version is its guid.
    /// </summary>
    public class PolygonProperty : DataProperty
    {
        public string GetQueryCondition()
        {
            return string.Format("version = '{0}'", Guid.Replace("'", "''"));
        }
    }

    public class PropertyHelper
    {
        private static readonly PropertyHelper instance = new PropertyHelper();

        public static PropertyHelper Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The properties of the project in that folder.
        /// </summary>
        public PropertyInfo GetPropertyInfo(string projectPath)
        {
            return new PropertyInfo(ProjectData.Open(projectPath));
        }
    }

    /// <summary>
    /// The properties of one project.
    /// </summary>
    public class PropertyInfo
    {
        private readonly ProjectData data;

        internal PropertyInfo(ProjectData data)
        {
            this.data = data;
        }

        /// <summary>
        /// The property of that kind with that guid, or null.
        /// </summary>
        public DataProperty GetProperty(PropertyType type, string guid)
        {
            return GetPropertyList(type).FirstOrDefault(property => property.Guid == guid);
        }

        /// <summary>
        /// The properties of that kind, in the order of the project (the host lists them as
        /// nodes).
        /// </summary>
        public List<DataProperty> GetPropertyList(PropertyType type)
        {
            System.Type propertyClass = GetPropertyClass(type);
            return data.Properties.Where(property => property.GetType() == propertyClass).ToList();
        }

        /// <summary>
        /// Adds a surface property and writes the project. The display settings (color, remark,
        /// line type) are not kept.
        /// </summary>
        public SurfaceProperty AddSurfaceProperty(string guid, string showName, int color, string remark, SurfaceLineType lineType)
        {
            SurfaceProperty property = new SurfaceProperty();
            property.Guid = guid;
            property.ShowName = showName;
            data.Properties.Add(property);
            data.SaveAfterAdd();
            return property;
        }

        /// <summary>
        /// The active track of the well: false when the well is unknown or has no track table.
        /// </summary>
        public bool GetActivationTrack(string wellCode, ref TrackProperty track)
        {
            WellInfo well = data.Wells.FirstOrDefault(item => item.Code == wellCode);
            if (well == null || string.IsNullOrEmpty(well.TrackTable))
            {
                return false;
            }
            track = new TrackProperty();
            track.TableName = well.TrackTable;
            return true;
        }

        private static System.Type GetPropertyClass(PropertyType type)
        {
            switch (type)
            {
                case PropertyType.MarkFolder:
                    return typeof(MarkFolderProperty);
                case PropertyType.MarkItemProperty:
                    return typeof(MarkItemProperty);
                case PropertyType.PointDataProperty:
                    return typeof(PointDataProperty);
                case PropertyType.Polygon:
                    return typeof(PolygonProperty);
                case PropertyType.ConfigUnitFolderProp:
                    return typeof(ConfigUnitFolderProperty);
                case PropertyType.Surface:
                    return typeof(SurfaceProperty);
                case PropertyType.CfgModuleData:
                    return typeof(CfgModuleDataProperty);
                default:
                    return null;
            }
        }
    }
}
