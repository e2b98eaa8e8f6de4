// Stand-in: native modelling algorithms of the platform (not available here).
// Generation of a braided bar (diara) model inside its parent model.

using TGS.ConfigModel;
using TGS.GeoBase;

namespace TGS
{
    public class CfgDiaraGenerateWrapper
    {
        /// <summary>
        /// In: GenDiaraParam. Out: the same with Pts = the bar outline's vertices, z from the
        /// parent's top surface at the nearest valid node.
        /// </summary>
        public bool getDiaraGenerateParam(InteropEventArgs args)
        {
            GenDiaraParam param;
            if (args == null || !args.TryParseInput(GenDiaraParam.Parser, out param))
            {
                return false;
            }
            if (!SurfaceGeometry.HasOutline(param.CfgModel)
                || param.ParentCfgModel == null
                || !SurfaceGeometry.HasNodes(param.ParentCfgModel.SurfTop))
            {
                return false;
            }
            PointClouds points = SurfaceGeometry.OutlinePoints(param.CfgModel, param.ParentCfgModel.SurfTop);
            if (points == null)
            {
                return false;
            }
            param.Pts = points;
            args.SetResult(param);
            return true;
        }

        /// <summary>
        /// In: PointClouds. Out: the same points.
        /// </summary>
        public bool interpWellPoints(InteropEventArgs args)
        {
            PointClouds points;
            if (args == null || !args.TryParseInput(PointClouds.Parser, out points))
            {
                return false;
            }
            if (points.X.Count != points.Y.Count || points.X.Count != points.Z.Count)
            {
                return false;
            }
            args.SetResult(points);
            return true;
        }

        /// <summary>
        /// In: GenDiaraData. Out: the bar model (CommonCfgModelData) with SurfTop = its
        /// RefSurface, the nodes outside its outline NaN.
        /// </summary>
        public bool generateDiara(InteropEventArgs args)
        {
            GenDiaraData data;
            if (args == null || !args.TryParseInput(GenDiaraData.Parser, out data))
            {
                return false;
            }
            CommonCfgModelData model = data.CfgModel;
            if (!SurfaceGeometry.HasOutline(model) || !SurfaceGeometry.IsGrid(model.RefSurface))
            {
                return false;
            }
            double[] polygonX;
            double[] polygonY;
            SurfaceGeometry.SplitPairs(model.Lineinfo.Pts, out polygonX, out polygonY);
            PlaneData3d surfTop = model.RefSurface.Clone();
            for (int i = 0; i < surfTop.XList.Count; i++)
            {
                if (!SurfaceGeometry.IsInsidePolygon(polygonX, polygonY, surfTop.XList[i], surfTop.YList[i]))
                {
                    surfTop.ZList[i] = double.NaN;
                }
            }
            SurfaceGeometry.FillTopoIndex(surfTop);
            model.SurfTop = surfTop;
            args.SetResult(model);
            return true;
        }
    }
}
