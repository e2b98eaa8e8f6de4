/*
 * Enumerates model file formats, each pinned to an explicit integer value.
 */
namespace GenSurface.SurfaceIO
{
    public enum CfgModelFileType
    {
        CPS3_Type   = 0,
        ZMap_Type   = 1,
        Default_Type = 2,
        FAB_Type = 3,
    }
}
