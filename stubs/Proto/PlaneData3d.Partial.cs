// Stand-in: protobuf contracts of the platform's modelling library (not available here).
// Helpers the platform's generated PlaneData3d has beside its fields.

namespace TGS.GeoBase
{
    public sealed partial class PlaneData3d
    {
        public void ClearXList()
        {
            XList.Clear();
        }

        public void ClearYList()
        {
            YList.Clear();
        }

        public void ClearZList()
        {
            ZList.Clear();
        }

        public void ClearTopoIndex()
        {
            TopoIndex.Clear();
        }
    }
}
