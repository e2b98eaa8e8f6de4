// Stand-in: protobuf contracts of the platform's modelling library (not available here).
// Helpers the platform's generated CommonCfgModelData has beside its fields: whether a
// surface field is set.

namespace TGS.ConfigModel
{
    public sealed partial class CommonCfgModelData
    {
        public bool HasSurfTop()
        {
            return SurfTop != null;
        }

        public bool HasSurfSide()
        {
            return SurfSide != null;
        }

        public bool HasSurfBot()
        {
            return SurfBot != null;
        }
    }
}
