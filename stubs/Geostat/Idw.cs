// Stand-in for the geostatistics library GeostatisticalServices (not available here): inverse
// distance weighting and the correction of a trend grid to well values.

using System;
using System.Collections.Generic;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Service;

namespace GeostatisticalServices.Interpolation
{
    /// <summary>
    /// Inverse distance weighting of the points' W values with weights (1/d)^Weigth.
    /// </summary>
    public class IDW
    {
        private readonly List<Kpoint> points;
        private readonly Search search = new Search();

        public IDW(List<Kpoint> points)
        {
            this.points = points;
        }

        public int Weigth { get; set; } = 2;

        public Search GetSearch()
        {
            return search;
        }

        /// <summary>
        /// The weighted mean of the chosen points, that point's value at a data point, NaN when
        /// the search finds too few points.
        /// </summary>
        internal double Interpolate(double x, double y)
        {
            int[] neighbours = search.FindNeighbours(points, x, y);
            if (neighbours == null)
            {
                return double.NaN;
            }
            double weightedSum = 0;
            double weightSum = 0;
            foreach (int index in neighbours)
            {
                double dx = points[index].X - x;
                double dy = points[index].Y - y;
                double distance = Math.Sqrt(dx * dx + dy * dy);
                if (distance == 0)
                {
                    return points[index].W;
                }
                double weight = Math.Pow(1 / distance, Weigth);
                weightedSum += weight * points[index].W;
                weightSum += weight;
            }
            return weightedSum / weightSum;
        }
    }

    /// <summary>
    /// Compares wells with a trend grid and spreads the differences over a grid.
    /// </summary>
    public class WellAdjustmentProcessor
    {
        private readonly SurfaceGrid trendGrid;
        private readonly GridParameter trendRange;
        private readonly List<Kpoint> residuals = new List<Kpoint>();

        /// <summary>
        /// A well's residual is its W minus the trend interpolated bilinearly at it. Wells where
        /// the trend has no value are left out.
        /// </summary>
        public WellAdjustmentProcessor(SurfaceGrid trendGrid, List<Kpoint> wells)
        {
            this.trendGrid = trendGrid;
            trendRange = trendGrid.GridParamter;
            foreach (Kpoint well in wells)
            {
                double residual = well.W - TrendAt(well.X, well.Y);
                if (!double.IsNaN(residual) && !double.IsInfinity(residual))
                {
                    residuals.Add(new Kpoint(well.X, well.Y, well.Z, residual));
                }
            }
        }

        /// <summary>
        /// The wells with their residual in W.
        /// </summary>
        public List<Kpoint> GetWellsResidualHeight()
        {
            return new List<Kpoint>(residuals);
        }

        /// <summary>
        /// The trend plus the inverse-distance-weighted residual at each node of the grid.
        /// </summary>
        public SurfaceGrid MakeGridByGlobal(IDW idw, GridParameter grid)
        {
            Kpoint[,] nodes = SampleTrend(grid);
            for (int column = 0; column < nodes.GetLength(0); column++)
            {
                for (int row = 0; row < nodes.GetLength(1); row++)
                {
                    nodes[column, row].W += idw.Interpolate(nodes[column, row].X, nodes[column, row].Y);
                    nodes[column, row].Z = nodes[column, row].W;
                }
            }
            return new SurfaceGrid(nodes);
        }

        /// <summary>
        /// The trend at each node of the grid; the four nodes of a cell holding a well are moved
        /// by its residual (by the mean residual where several wells touch a node).
        /// </summary>
        public SurfaceGrid MakeGridByLocal(GridParameter grid)
        {
            Kpoint[,] nodes = SampleTrend(grid);
            int columnCount = nodes.GetLength(0);
            int rowCount = nodes.GetLength(1);
            double[,] residualSum = new double[columnCount, rowCount];
            int[,] residualCount = new int[columnCount, rowCount];
            foreach (Kpoint well in residuals)
            {
                double columnPosition = (well.X - grid.XMin) / grid.IncX;
                double rowPosition = (well.Y - grid.YMin) / grid.IncY;
                bool insideGrid = columnPosition >= -1e-9 && columnPosition <= columnCount - 1 + 1e-9
                    && rowPosition >= -1e-9 && rowPosition <= rowCount - 1 + 1e-9;
                if (!insideGrid)
                {
                    continue;
                }
                int column = Math.Max(0, Math.Min((int)Math.Floor(columnPosition), columnCount - 2));
                int row = Math.Max(0, Math.Min((int)Math.Floor(rowPosition), rowCount - 2));
                for (int i = column; i <= Math.Min(column + 1, columnCount - 1); i++)
                {
                    for (int j = row; j <= Math.Min(row + 1, rowCount - 1); j++)
                    {
                        residualSum[i, j] += well.W;
                        residualCount[i, j]++;
                    }
                }
            }
            for (int column = 0; column < columnCount; column++)
            {
                for (int row = 0; row < rowCount; row++)
                {
                    if (residualCount[column, row] > 0)
                    {
                        nodes[column, row].W += residualSum[column, row] / residualCount[column, row];
                        nodes[column, row].Z = nodes[column, row].W;
                    }
                }
            }
            return new SurfaceGrid(nodes);
        }

        private Kpoint[,] SampleTrend(GridParameter grid)
        {
            Kpoint[,] nodes = new Kpoint[grid.ColumnCount, grid.RowCount];
            for (int column = 0; column < grid.ColumnCount; column++)
            {
                for (int row = 0; row < grid.RowCount; row++)
                {
                    double x = grid.XMin + grid.IncX * column;
                    double y = grid.YMin + grid.IncY * row;
                    double trend = TrendAt(x, y);
                    nodes[column, row] = new Kpoint(x, y, trend, trend);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Bilinear interpolation of the trend grid. A position outside the grid takes the value
        /// at the nearest edge; corners without a value are left out and the others reweighted.
        /// </summary>
        private double TrendAt(double x, double y)
        {
            int columnCount = trendGrid.ColumnCount;
            int rowCount = trendGrid.RowCount;
            double columnPosition = GridPosition(x, trendRange.XMin, trendRange.IncX, columnCount);
            double rowPosition = GridPosition(y, trendRange.YMin, trendRange.IncY, rowCount);
            int column = Math.Min((int)Math.Floor(columnPosition), Math.Max(columnCount - 2, 0));
            int row = Math.Min((int)Math.Floor(rowPosition), Math.Max(rowCount - 2, 0));
            double s = columnPosition - column;
            double t = rowPosition - row;
            double weightedSum = 0;
            double weightSum = 0;
            for (int i = 0; i <= 1; i++)
            {
                for (int j = 0; j <= 1; j++)
                {
                    double weight = (i == 0 ? 1 - s : s) * (j == 0 ? 1 - t : t);
                    if (weight == 0)
                    {
                        continue;
                    }
                    double value = trendGrid[column + i, row + j].W;
                    if (double.IsNaN(value) || double.IsInfinity(value))
                    {
                        continue;
                    }
                    weightedSum += weight * value;
                    weightSum += weight;
                }
            }
            return weightSum > 0 ? weightedSum / weightSum : double.NaN;
        }

        /// <summary>
        /// The fractional node index of a coordinate, kept inside the grid and snapped to a node
        /// when within rounding of it.
        /// </summary>
        private static double GridPosition(double coordinate, double minimum, double increment, int count)
        {
            if (count < 2 || increment == 0)
            {
                return 0;
            }
            double position = (coordinate - minimum) / increment;
            position = Math.Max(0, Math.Min(position, count - 1));
            double nearest = Math.Round(position);
            return Math.Abs(position - nearest) < 1e-9 ? nearest : position;
        }
    }
}
