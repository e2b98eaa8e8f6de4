// Stand-in for the geostatistics library GeostatisticalServices (not available here): contour
// levels and contour lines traced on a grid with marching squares.

using System.Collections.Generic;
using GeostatisticalServices.Geometry;

namespace GeostatisticalServices.Contour
{
    /// <summary>
    /// Contour levels from StarValue to EndValue every Step.
    /// </summary>
    public class ContourParamters
    {
        public ContourParamters(double start, double end, double step)
        {
            StarValue = start;
            EndValue = end;
            Step = step;
        }

        public double StarValue { get; set; }

        public double EndValue { get; set; }

        public double Step { get; set; }
    }

    /// <summary>
    /// One contour line: its level and its points (X, Y, with the level in W). A closed line
    /// ends on its first point.
    /// </summary>
    public class Line
    {
        public Line(double value, List<Kpoint> points)
        {
            Value = value;
            Points = points;
        }

        public double Value { get; }

        public List<Kpoint> Points { get; }
    }

    /// <summary>
    /// The contour lines of a grid's W values at every level of the parameters. Cells with a
    /// corner that has no value are skipped.
    /// </summary>
    public class ContourLine
    {
        private readonly List<Line> lines = new List<Line>();
        private readonly SurfaceGrid grid;

        public ContourLine(SurfaceGrid grid, ContourParamters parameters)
        {
            this.grid = grid;
            double start = parameters.StarValue;
            double end = parameters.EndValue;
            double step = parameters.Step;
            if (double.IsNaN(start) || double.IsInfinity(start) || double.IsInfinity(end)
                || double.IsNaN(step) || double.IsInfinity(step) || step <= 0)
            {
                return;
            }
            for (int k = 0; start + k * step <= end + step * 1e-9; k++)
            {
                TraceLevel(start + k * step);
            }
        }

        public int LineCount
        {
            get { return lines.Count; }
        }

        public Line this[int index]
        {
            get { return lines[index]; }
        }

        /// <summary>
        /// Marching squares: each cell gives zero, one or two segments between crossing points on
        /// its edges; segments sharing an edge are then joined into lines.
        /// </summary>
        private void TraceLevel(double level)
        {
            int columnCount = grid.ColumnCount;
            int rowCount = grid.RowCount;
            var crossings = new Dictionary<int, Kpoint>();
            var segments = new List<int[]>();
            for (int column = 0; column < columnCount - 1; column++)
            {
                for (int row = 0; row < rowCount - 1; row++)
                {
                    // Corners and edges go round the cell: corner k to corner k+1 is edge k.
                    int[,] corners = { { column, row }, { column + 1, row }, { column + 1, row + 1 }, { column, row + 1 } };
                    int[] edges =
                    {
                        HorizontalEdge(column, row),
                        VerticalEdge(column + 1, row),
                        HorizontalEdge(column, row + 1),
                        VerticalEdge(column, row)
                    };
                    bool[] above = new bool[4];
                    double sum = 0;
                    bool valid = true;
                    for (int k = 0; k < 4; k++)
                    {
                        double value = grid[corners[k, 0], corners[k, 1]].W;
                        if (double.IsNaN(value) || double.IsInfinity(value))
                        {
                            valid = false;
                            break;
                        }
                        above[k] = value >= level;
                        sum += value;
                    }
                    if (!valid)
                    {
                        continue;
                    }
                    var crossed = new List<int>();
                    for (int k = 0; k < 4; k++)
                    {
                        if (above[k] != above[(k + 1) % 4])
                        {
                            crossed.Add(k);
                            if (!crossings.ContainsKey(edges[k]))
                            {
                                crossings[edges[k]] = Crossing(corners[k, 0], corners[k, 1],
                                    corners[(k + 1) % 4, 0], corners[(k + 1) % 4, 1], level);
                            }
                        }
                    }
                    if (crossed.Count == 2)
                    {
                        segments.Add(new[] { edges[crossed[0]], edges[crossed[1]] });
                    }
                    else if (crossed.Count == 4)
                    {
                        // Saddle: the cell centre decides which opposite corners are joined.
                        bool centreAbove = sum / 4 >= level;
                        if (centreAbove == above[0])
                        {
                            segments.Add(new[] { edges[0], edges[1] });
                            segments.Add(new[] { edges[2], edges[3] });
                        }
                        else
                        {
                            segments.Add(new[] { edges[3], edges[0] });
                            segments.Add(new[] { edges[1], edges[2] });
                        }
                    }
                }
            }
            JoinSegments(level, crossings, segments);
        }

        private void JoinSegments(double level, Dictionary<int, Kpoint> crossings, List<int[]> segments)
        {
            var segmentsAtEdge = new Dictionary<int, List<int>>();
            for (int i = 0; i < segments.Count; i++)
            {
                foreach (int edge in segments[i])
                {
                    if (!segmentsAtEdge.ContainsKey(edge))
                    {
                        segmentsAtEdge[edge] = new List<int>();
                    }
                    segmentsAtEdge[edge].Add(i);
                }
            }
            bool[] used = new bool[segments.Count];
            for (int i = 0; i < segments.Count; i++)
            {
                if (used[i])
                {
                    continue;
                }
                used[i] = true;
                var chain = new List<int> { segments[i][0], segments[i][1] };
                Extend(chain, segments, segmentsAtEdge, used);
                chain.Reverse();
                Extend(chain, segments, segmentsAtEdge, used);
                var points = new List<Kpoint>(chain.Count);
                foreach (int edge in chain)
                {
                    points.Add(crossings[edge]);
                }
                bool hasLength = points.Exists(point => point.X != points[0].X || point.Y != points[0].Y);
                // A level equal to a lone peak or pit node gives a line of one repeated point.
                if (hasLength)
                {
                    lines.Add(new Line(level, points));
                }
            }
        }

        /// <summary>
        /// Follows unused segments from the last edge of the chain until none is left.
        /// </summary>
        private static void Extend(List<int> chain, List<int[]> segments, Dictionary<int, List<int>> segmentsAtEdge, bool[] used)
        {
            bool extended = true;
            while (extended)
            {
                extended = false;
                int edge = chain[chain.Count - 1];
                foreach (int next in segmentsAtEdge[edge])
                {
                    if (used[next])
                    {
                        continue;
                    }
                    used[next] = true;
                    chain.Add(segments[next][0] == edge ? segments[next][1] : segments[next][0]);
                    extended = true;
                    break;
                }
            }
        }

        private Kpoint Crossing(int column1, int row1, int column2, int row2, double level)
        {
            Kpoint first = grid[column1, row1];
            Kpoint second = grid[column2, row2];
            double t = (level - first.W) / (second.W - first.W);
            return new Kpoint(first.X + t * (second.X - first.X), first.Y + t * (second.Y - first.Y), 0, level);
        }

        private int HorizontalEdge(int column, int row)
        {
            return (row * grid.ColumnCount + column) * 2;
        }

        private int VerticalEdge(int column, int row)
        {
            return (row * grid.ColumnCount + column) * 2 + 1;
        }
    }
}
