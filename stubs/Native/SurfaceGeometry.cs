// Stand-in: native modelling algorithms of the platform (not available here).
// The small geometry the stand-in algorithms share: outlines, nearest nodes, grid topology.

using System;
using System.Collections.Generic;
using TGS.ConfigModel;
using TGS.GeoBase;

namespace TGS
{
    internal static class SurfaceGeometry
    {
        public static bool IsValidZ(double z)
        {
            return !double.IsNaN(z) && !double.IsInfinity(z);
        }

        /// <summary>
        /// A model has an outline when its line info holds at least three x,y pairs.
        /// </summary>
        public static bool HasOutline(CommonCfgModelData model)
        {
            return model != null && model.Lineinfo != null && model.Lineinfo.Pts.Count >= 6;
        }

        /// <summary>
        /// Splits flat x,y pairs into vertex lists; an odd last value is ignored.
        /// </summary>
        public static void SplitPairs(IList<double> pairs, out double[] polygonX, out double[] polygonY)
        {
            int vertexCount = pairs.Count / 2;
            polygonX = new double[vertexCount];
            polygonY = new double[vertexCount];
            for (int i = 0; i < vertexCount; i++)
            {
                polygonX[i] = pairs[2 * i];
                polygonY[i] = pairs[2 * i + 1];
            }
        }

        /// <summary>
        /// Even-odd ray test: a horizontal ray from the point crosses the edges an odd number of
        /// times when the point is inside.
        /// </summary>
        public static bool IsInsidePolygon(IList<double> polygonX, IList<double> polygonY, double x, double y)
        {
            bool inside = false;
            int count = Math.Min(polygonX.Count, polygonY.Count);
            for (int i = 0, j = count - 1; i < count; j = i++)
            {
                if ((polygonY[i] > y) != (polygonY[j] > y))
                {
                    double crossX = polygonX[j] + (y - polygonY[j]) * (polygonX[i] - polygonX[j]) / (polygonY[i] - polygonY[j]);
                    if (x < crossX)
                    {
                        inside = !inside;
                    }
                }
            }
            return inside;
        }

        /// <summary>
        /// A surface has nodes when its three coordinate lists are equally long and not empty.
        /// </summary>
        public static bool HasNodes(PlaneData3d surface)
        {
            return surface != null
                && surface.XList.Count > 0
                && surface.XList.Count == surface.YList.Count
                && surface.XList.Count == surface.ZList.Count;
        }

        /// <summary>
        /// A grid surface has exactly (RowCount + 1) * (ColCount + 1) nodes.
        /// </summary>
        public static bool IsGrid(PlaneData3d surface)
        {
            return HasNodes(surface)
                && surface.XList.Count == (long)(surface.RowCount + 1) * (surface.ColCount + 1);
        }

        /// <summary>
        /// Index of the node nearest to (x, y), only among nodes with a valid z when asked;
        /// -1 when there is none.
        /// </summary>
        public static int NearestNode(PlaneData3d surface, double x, double y, bool validZOnly)
        {
            int nearest = -1;
            double nearestDistance = double.MaxValue;
            for (int i = 0; i < surface.XList.Count; i++)
            {
                if (validZOnly && !IsValidZ(surface.ZList[i]))
                {
                    continue;
                }
                double dx = surface.XList[i] - x;
                double dy = surface.YList[i] - y;
                double distance = dx * dx + dy * dy;
                if (distance < nearestDistance)
                {
                    nearestDistance = distance;
                    nearest = i;
                }
            }
            return nearest;
        }

        /// <summary>
        /// The outline's vertices, each with z from the surface's nearest valid node; null when
        /// the surface has no valid node.
        /// </summary>
        public static PointClouds OutlinePoints(CommonCfgModelData model, PlaneData3d surface)
        {
            double[] polygonX;
            double[] polygonY;
            SplitPairs(model.Lineinfo.Pts, out polygonX, out polygonY);
            PointClouds points = new PointClouds();
            for (int i = 0; i < polygonX.Length; i++)
            {
                int node = NearestNode(surface, polygonX[i], polygonY[i], true);
                if (node < 0)
                {
                    return null;
                }
                points.X.Add(polygonX[i]);
                points.Y.Add(polygonY[i]);
                points.Z.Add(surface.ZList[node]);
            }
            return points;
        }

        /// <summary>
        /// Rewrites TopoIndex as two triangles a grid cell, and TopoIndexCount to match.
        /// </summary>
        public static void FillTopoIndex(PlaneData3d surface)
        {
            surface.TopoIndex.Clear();
            int nodesPerRow = (int)surface.ColCount + 1;
            for (int row = 0; row < surface.RowCount; row++)
            {
                for (int col = 0; col < surface.ColCount; col++)
                {
                    int lowerLeft = row * nodesPerRow + col;
                    int lowerRight = lowerLeft + 1;
                    int upperLeft = lowerLeft + nodesPerRow;
                    int upperRight = upperLeft + 1;
                    surface.TopoIndex.Add(lowerLeft);
                    surface.TopoIndex.Add(lowerRight);
                    surface.TopoIndex.Add(upperRight);
                    surface.TopoIndex.Add(lowerLeft);
                    surface.TopoIndex.Add(upperRight);
                    surface.TopoIndex.Add(upperLeft);
                }
            }
            surface.TopoIndexCount = (uint)surface.TopoIndex.Count;
        }
    }
}
