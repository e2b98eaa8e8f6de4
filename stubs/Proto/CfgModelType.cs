// Stand-in: protobuf contracts of the platform's modelling library (not available here).
// The model-type enum of its ProtoDefinition namespace, written by hand because protoc's C#
// generator would rename values such as COS3_Grid (to Cos3Grid). The numbers share one space
// with ConfigModelType (SurfaceInterlayer = 0), as both are read from a model's CfgType.

namespace TGS.ConfigModel.ProtoDefinition
{
    public enum CfgModelType
    {
        COS3_Grid = 1,
        Zmap_Grid = 2,
        FAB_Grid = 3,
        LWX_Grid = 4,
        S = 5,
        GD_Grid = 6,
    }
}
