// Stand-in: native modelling algorithms of the platform (not available here).
// Preparation of a config model for grid export: its surfaces resampled on the export grid.

using System;
using System.Linq;
using TGS.ConfigModel;
using TGS.GeoBase;

namespace TGS
{
    public class CfgModelExportWrapper
    {
        /// <summary>
        /// In: CfgModelExportParam. Out: the model (CommonCfgModelData) with its top and bottom
        /// surfaces resampled on the Cps3Param grid.
        /// </summary>
        public bool genExportData(InteropEventArgs args)
        {
            CfgModelExportParam param;
            if (args == null || !args.TryParseInput(CfgModelExportParam.Parser, out param))
            {
                return false;
            }
            CommonCfgModelData model = param.CfgModel;
            CfgCps3ExportParam grid = param.Cps3Param;
            if (model == null || grid == null
                || !(grid.XInterval > 0) || !(grid.YInterval > 0)
                || !(grid.Maxx >= grid.Minx) || !(grid.Maxy >= grid.Miny))
            {
                return false;
            }
            bool hasTop = model.HasSurfTop();
            bool hasBot = model.HasSurfBot();
            if ((!hasTop && !hasBot)
                || (hasTop && !SurfaceGeometry.HasNodes(model.SurfTop))
                || (hasBot && !SurfaceGeometry.HasNodes(model.SurfBot)))
            {
                return false;
            }
            double[] boundX = null;
            double[] boundY = null;
            PointClouds bound = param.BoundPts;
            if (bound != null && bound.X.Count >= 3 && bound.X.Count == bound.Y.Count)
            {
                boundX = bound.X.ToArray();
                boundY = bound.Y.ToArray();
            }
            if (hasTop)
            {
                model.SurfTop = Resample(model.SurfTop, grid, boundX, boundY);
            }
            if (hasBot)
            {
                model.SurfBot = Resample(model.SurfBot, grid, boundX, boundY);
            }
            args.SetResult(model);
            return true;
        }

        /// <summary>
        /// Nodes from (Minx, Miny) by XInterval and YInterval, row by row with x fastest, enough
        /// columns and rows to reach Maxx and Maxy; each takes the z of the nearest source node,
        /// NaN outside the source's node extent or outside the boundary when there is one.
        /// </summary>
        private static PlaneData3d Resample(PlaneData3d source, CfgCps3ExportParam grid, double[] boundX, double[] boundY)
        {
            int colCount = CellCount(grid.Maxx - grid.Minx, grid.XInterval);
            int rowCount = CellCount(grid.Maxy - grid.Miny, grid.YInterval);
            double sourceMinx = source.XList.Min();
            double sourceMaxx = source.XList.Max();
            double sourceMiny = source.YList.Min();
            double sourceMaxy = source.YList.Max();

            PlaneData3d result = new PlaneData3d();
            result.ColCount = (uint)colCount;
            result.RowCount = (uint)rowCount;
            double minz = double.MaxValue;
            double maxz = double.MinValue;
            for (int row = 0; row <= rowCount; row++)
            {
                double y = grid.Miny + row * grid.YInterval;
                for (int col = 0; col <= colCount; col++)
                {
                    double x = grid.Minx + col * grid.XInterval;
                    double z = double.NaN;
                    bool inSource = x >= sourceMinx && x <= sourceMaxx && y >= sourceMiny && y <= sourceMaxy;
                    bool inBound = boundX == null || SurfaceGeometry.IsInsidePolygon(boundX, boundY, x, y);
                    if (inSource && inBound)
                    {
                        z = source.ZList[SurfaceGeometry.NearestNode(source, x, y, false)];
                    }
                    result.XList.Add(x);
                    result.YList.Add(y);
                    result.ZList.Add(z);
                    if (SurfaceGeometry.IsValidZ(z))
                    {
                        minz = Math.Min(minz, z);
                        maxz = Math.Max(maxz, z);
                    }
                }
            }
            SurfaceGeometry.FillTopoIndex(result);

            result.Range = new PlaneRange();
            result.Range.Minx = grid.Minx;
            result.Range.Maxx = grid.Minx + colCount * grid.XInterval;
            result.Range.Miny = grid.Miny;
            result.Range.Maxy = grid.Miny + rowCount * grid.YInterval;
            if (minz <= maxz)
            {
                result.Range.Minz = minz;
                result.Range.Maxz = maxz;
            }
            return result;
        }

        /// <summary>
        /// Cells needed to cover the length, rounded up as the export dialog counts them:
        /// 95 by 10 gives 10.
        /// </summary>
        private static int CellCount(double length, double interval)
        {
            return (int)Math.Ceiling(length / interval - 1e-9);
        }
    }
}
