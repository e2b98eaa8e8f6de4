// Stand-in for the platform (host program): the type ids of the project tree's nodes.

namespace TGS.ModuleInterface
{
    public enum TGSModuleName
    {
        /// <summary>
        /// A marker layer (MarkItemProperty).
        /// </summary>
        TgsAreaSeisNode_Name = 101,

        /// <summary>
        /// A point set (PointDataProperty).
        /// </summary>
        PointsDataNode_Name = 102,

        /// <summary>
        /// A grid surface (SurfaceProperty).
        /// </summary>
        TgsSurfGridNode_Name = 103,

        /// <summary>
        /// A sedimentary code of a config-unit table: the node text is the code, the parent
        /// node is the table's (ConfigUnitFolderProperty).
        /// </summary>
        ConfigUnitFolder = 104,

        /// <summary>
        /// A polygon (PolygonProperty).
        /// </summary>
        PolygonAreaNode_Name = (int)SysDataAdmin.PG_DATATYPE.PG_POLYGON,
    }
}

namespace SysDataAdmin
{
    public enum PG_DATATYPE
    {
        PG_POLYGON = 105,
    }
}
