// Stand-in for the platform (host program): the entity rows of the project store (polygon
// vertices, scatter points and surface files).

using System.Xml.Serialization;

namespace TGS.DataInterface.DataModel.Entity
{
    /// <summary>
    /// A vertex of a line; Version is the guid of the polygon it belongs to.
    /// </summary>
    public class LineEntity
    {
        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public double X { get; set; }

        [XmlAttribute]
        public double Y { get; set; }

        [XmlAttribute]
        public double Z { get; set; }
    }

    /// <summary>
    /// A scatter point; Version is the guid of the point set it belongs to.
    /// </summary>
    public class PointEntity
    {
        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public double X { get; set; }

        [XmlAttribute]
        public double Y { get; set; }

        [XmlAttribute]
        public double Z { get; set; }
    }

    /// <summary>
    /// A surface's grid file, FilePath relative to the project folder.
    /// </summary>
    public class SurfaceEntity
    {
        [XmlAttribute]
        public string Guid { get; set; }

        [XmlAttribute]
        public string FilePath { get; set; }
    }
}
