// Stand-in: native modelling algorithms of the platform (not available here).
// Correction of a braided bar's top surface and of a meandering channel's bottom surface.

using TGS.ConfigModel;
using TGS.GeoBase;

namespace TGS
{
    public class CfgSurfaceBotCorrection
    {
        /// <summary>
        /// In: DiaraCorrectionParam. Out: the same with Pts = the corrected model's outline
        /// vertices, z from its own top surface at the nearest valid node.
        /// </summary>
        public bool getDiaraCorrectParam(InteropEventArgs args)
        {
            DiaraCorrectionParam param;
            if (args == null || !args.TryParseInput(DiaraCorrectionParam.Parser, out param))
            {
                return false;
            }
            CommonCfgModelData model = param.CorrectCfgModel;
            if (!SurfaceGeometry.HasOutline(model) || !SurfaceGeometry.HasNodes(model.SurfTop))
            {
                return false;
            }
            PointClouds points = SurfaceGeometry.OutlinePoints(model, model.SurfTop);
            if (points == null)
            {
                return false;
            }
            param.Pts = points;
            args.SetResult(param);
            return true;
        }

        /// <summary>
        /// In: DiaraCorrectionData. Out: the model (CommonCfgModelData) with
        /// SurfTop = RefCorrectSurfTop.
        /// </summary>
        public bool correctDiaraSurf(InteropEventArgs args)
        {
            DiaraCorrectionData data;
            if (args == null || !args.TryParseInput(DiaraCorrectionData.Parser, out data))
            {
                return false;
            }
            if (data.CorrectCfgModel == null || !SurfaceGeometry.IsGrid(data.RefCorrectSurfTop))
            {
                return false;
            }
            PlaneData3d surfTop = data.RefCorrectSurfTop;
            SurfaceGeometry.FillTopoIndex(surfTop);
            data.CorrectCfgModel.SurfTop = surfTop;
            args.SetResult(data.CorrectCfgModel);
            return true;
        }

        /// <summary>
        /// In: SurfBotCorrectionParam. Out: PointClouds of the last-stage channel's top-surface
        /// nodes with a valid z that lie inside the corrected channel's outline.
        /// </summary>
        public bool getCorrectPoints(InteropEventArgs args)
        {
            SurfBotCorrectionParam param;
            if (args == null || !args.TryParseInput(SurfBotCorrectionParam.Parser, out param))
            {
                return false;
            }
            if (!SurfaceGeometry.HasOutline(param.CustomComplexModel)
                || param.LastRiverModel == null
                || !SurfaceGeometry.HasNodes(param.LastRiverModel.SurfTop))
            {
                return false;
            }
            double[] polygonX;
            double[] polygonY;
            SurfaceGeometry.SplitPairs(param.CustomComplexModel.Lineinfo.Pts, out polygonX, out polygonY);
            PlaneData3d surface = param.LastRiverModel.SurfTop;
            PointClouds points = new PointClouds();
            for (int i = 0; i < surface.XList.Count; i++)
            {
                double x = surface.XList[i];
                double y = surface.YList[i];
                double z = surface.ZList[i];
                if (SurfaceGeometry.IsValidZ(z) && SurfaceGeometry.IsInsidePolygon(polygonX, polygonY, x, y))
                {
                    points.X.Add(x);
                    points.Y.Add(y);
                    points.Z.Add(z);
                }
            }
            args.SetResult(points);
            return true;
        }

        /// <summary>
        /// In: SurfBotCorrectionData. Out: the channel (CommonCfgModelData) with
        /// SurfBot = NewSurfBot.
        /// </summary>
        public bool correctSurfBot(InteropEventArgs args)
        {
            SurfBotCorrectionData data;
            if (args == null || !args.TryParseInput(SurfBotCorrectionData.Parser, out data))
            {
                return false;
            }
            if (data.CustomComplexModel == null || !SurfaceGeometry.IsGrid(data.NewSurfBot))
            {
                return false;
            }
            PlaneData3d surfBot = data.NewSurfBot;
            SurfaceGeometry.FillTopoIndex(surfBot);
            data.CustomComplexModel.SurfBot = surfBot;
            args.SetResult(data.CustomComplexModel);
            return true;
        }
    }
}
