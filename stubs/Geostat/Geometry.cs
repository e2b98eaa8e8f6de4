// Stand-in for the geostatistics library GeostatisticalServices (not available here): the
// point, the grid and the range types that the module passes around.

using System;

namespace GeostatisticalServices.Geometry
{
    /// <summary>
    /// A point with a position (X, Y), a third coordinate Z and a value W. The module keeps the
    /// surface value in W.
    /// </summary>
    public struct Kpoint
    {
        public double X;
        public double Y;
        public double Z;
        public double W;

        public Kpoint(double x, double y, double z, double w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }
    }

    /// <summary>
    /// A regular grid of nodes indexed [column, row]: X grows with the column, Y with the row.
    /// </summary>
    public class SurfaceGrid
    {
        private readonly Kpoint[,] nodes;

        public SurfaceGrid(Kpoint[,] nodes)
        {
            this.nodes = nodes;
        }

        public int ColumnCount
        {
            get { return nodes.GetLength(0); }
        }

        public int RowCount
        {
            get { return nodes.GetLength(1); }
        }

        public Kpoint this[int column, int row]
        {
            get { return nodes[column, row]; }
        }

        /// <summary>
        /// The extent and steps read from the corner nodes. Each read gives a new object, so a
        /// caller that changes it does not change this grid.
        /// </summary>
        public GeostatisticalServices.Service.GridParameter GridParamter
        {
            get
            {
                var parameter = new GeostatisticalServices.Service.GridParameter();
                Kpoint first = nodes[0, 0];
                Kpoint last = nodes[ColumnCount - 1, RowCount - 1];
                parameter.XMin = first.X;
                parameter.YMin = first.Y;
                parameter.XMax = last.X;
                parameter.YMax = last.Y;
                parameter.IncX = ColumnCount > 1 ? (last.X - first.X) / (ColumnCount - 1) : 0;
                parameter.IncY = RowCount > 1 ? (last.Y - first.Y) / (RowCount - 1) : 0;
                return parameter;
            }
        }
    }
}

namespace GeostatisticalServices.Service
{
    /// <summary>
    /// A grid extent with its steps. ColumnCount and RowCount count nodes: 1200..5700 by 50 gives
    /// 91 columns.
    /// </summary>
    public class GridParameter
    {
        public double XMin { get; set; }

        public double XMax { get; set; }

        public double YMin { get; set; }

        public double YMax { get; set; }

        public double IncX { get; set; }

        public double IncY { get; set; }

        public double Width
        {
            get { return XMax - XMin; }
        }

        public double Height
        {
            get { return YMax - YMin; }
        }

        public int ColumnCount
        {
            get { return IncX > 0 ? (int)Math.Round(Width / IncX) + 1 : 0; }
        }

        public int RowCount
        {
            get { return IncY > 0 ? (int)Math.Round(Height / IncY) + 1 : 0; }
        }
    }
}

// GenSurfaceSettingForm.Handlers.cs names WorkspaceRange without importing any GeostatisticalServices
// namespace; TGS.GeoBaseData is the namespace that every file using it imports.
namespace TGS.GeoBaseData
{
    /// <summary>
    /// A rectangle in the plane.
    /// </summary>
    public class WorkspaceRange
    {
        public double Minx { get; set; }

        public double Maxx { get; set; }

        public double Miny { get; set; }

        public double Maxy { get; set; }
    }
}
