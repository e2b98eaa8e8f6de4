// Stand-in for the geostatistics library GeostatisticalServices (not available here): variogram
// models, the neighbourhood search and ordinary, simple and universal kriging.

using System;
using System.Collections.Generic;
using System.Linq;
using GeostatisticalServices.Geometry;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;

namespace GeostatisticalServices.Interpolation
{
    /// <summary>
    /// A variogram model: C0 is the nugget, C1 the sill added on top of it, Range the practical
    /// range.
    /// </summary>
    public interface IKrigingModel
    {
        double C0 { get; set; }

        double C1 { get; set; }

        double Range { get; set; }

        /// <summary>
        /// gamma(distance); 0 at distance 0.
        /// </summary>
        double Variogram(double distance);
    }

    /// <summary>
    /// The part the three models share: gamma(0) = 0, else the nugget plus the sill times the
    /// model's shape at distance / Range.
    /// </summary>
    public abstract class VariogramModel : IKrigingModel
    {
        public double C0 { get; set; }

        public double C1 { get; set; }

        public double Range { get; set; }

        public double Variogram(double distance)
        {
            if (distance == 0)
            {
                return 0;
            }
            return C0 + C1 * Shape(distance / Range);
        }

        /// <summary>
        /// Rises from 0 towards 1 as the scaled distance grows.
        /// </summary>
        protected abstract double Shape(double ratio);
    }

    public class ModelGaussian : VariogramModel
    {
        protected override double Shape(double ratio)
        {
            return 1 - Math.Exp(-3 * ratio * ratio);
        }
    }

    public class ModelExponential : VariogramModel
    {
        protected override double Shape(double ratio)
        {
            return 1 - Math.Exp(-3 * ratio);
        }
    }

    public class ModelSpherical : VariogramModel
    {
        protected override double Shape(double ratio)
        {
            if (ratio >= 1)
            {
                return 1;
            }
            return 1.5 * ratio - 0.5 * ratio * ratio * ratio;
        }
    }

    /// <summary>
    /// Chooses the data points used for one estimate: those inside a window around it, at most
    /// the given number of the nearest. By default every point is used.
    /// </summary>
    public class Search
    {
        private double angle;
        private double major = double.PositiveInfinity;
        private double minor = double.PositiveInfinity;
        private int minimumCount = 1;
        private int maximumCount = int.MaxValue;

        /// <summary>
        /// The search window: angle of the major axis in degrees, counterclockwise from the x
        /// axis, and the half-widths along and across it. A point is kept when it lies within both
        /// half-widths, so a window as wide as the grid keeps every point of the grid, as the
        /// module's callers expect.
        /// </summary>
        public void SetAniso(double angle, double major, double minor)
        {
            this.angle = angle;
            this.major = major;
            this.minor = minor;
        }

        /// <summary>
        /// Fewer than minimumCount points in the window give no estimate (a minimum above the
        /// number of points held means all of them); more than maximumCount keep the nearest.
        /// </summary>
        public void SetParameters(int minimumCount, int maximumCount)
        {
            this.minimumCount = minimumCount;
            this.maximumCount = maximumCount;
        }

        /// <summary>
        /// Indices of the chosen points in ascending order, or null when there are too few.
        /// </summary>
        internal int[] FindNeighbours(List<Kpoint> points, double x, double y)
        {
            double radians = angle * Math.PI / 180;
            double cos = Math.Cos(radians);
            double sin = Math.Sin(radians);
            var inside = new List<KeyValuePair<double, int>>();
            for (int i = 0; i < points.Count; i++)
            {
                double dx = points[i].X - x;
                double dy = points[i].Y - y;
                double along = (dx * cos + dy * sin) / major;
                double across = (-dx * sin + dy * cos) / minor;
                double scaledDistance = along * along + across * across;
                if (Math.Abs(along) <= 1 && Math.Abs(across) <= 1)
                {
                    inside.Add(new KeyValuePair<double, int>(scaledDistance, i));
                }
            }
            if (inside.Count == 0 || inside.Count < Math.Min(minimumCount, points.Count))
            {
                return null;
            }
            return inside.OrderBy(pair => pair.Key)
                .Take(maximumCount)
                .Select(pair => pair.Value)
                .OrderBy(index => index)
                .ToArray();
        }
    }

    public interface IKriging
    {
        void SetKrigingModel(IKrigingModel model);

        Search GetSearch();

        /// <summary>
        /// Returns {estimate, variance} at (x, y); both NaN when the search finds too few points.
        /// </summary>
        double[] Interpolate(double x, double y, double z, bool computeVariance);
    }

    /// <summary>
    /// Ordinary kriging: the weights sum to 1, held by a Lagrange multiplier. The point value is
    /// W. The decomposed matrix is kept while the neighbourhood stays the same, so a search that
    /// keeps every point solves the matrix once.
    /// </summary>
    public class Kriging : IKriging
    {
        protected readonly List<Kpoint> points;
        protected IKrigingModel model;
        private readonly Search search = new Search();
        private int[] cachedNeighbours;
        private LU<double> cachedDecomposition;

        public Kriging(List<Kpoint> points)
        {
            this.points = points;
        }

        public void SetKrigingModel(IKrigingModel model)
        {
            this.model = model;
            cachedNeighbours = null;
            cachedDecomposition = null;
        }

        public Search GetSearch()
        {
            return search;
        }

        /// <summary>
        /// The estimate is made in the plane; z is not used. At a data point it returns that
        /// point's value with variance 0.
        /// </summary>
        public double[] Interpolate(double x, double y, double z, bool computeVariance)
        {
            int[] neighbours = search.FindNeighbours(points, x, y);
            if (neighbours == null)
            {
                return new double[] { double.NaN, double.NaN };
            }
            foreach (int index in neighbours)
            {
                if (points[index].X == x && points[index].Y == y)
                {
                    return new double[] { points[index].W, 0 };
                }
            }
            if (cachedNeighbours == null || !cachedNeighbours.SequenceEqual(neighbours))
            {
                cachedDecomposition = BuildMatrix(neighbours).LU();
                cachedNeighbours = neighbours;
            }
            Vector<double> rightHandSide = BuildRightHandSide(neighbours, x, y);
            Vector<double> solution = cachedDecomposition.Solve(rightHandSide);
            double estimate = Estimate(neighbours, solution);
            double variance = computeVariance ? Variance(solution, rightHandSide) : double.NaN;
            return new double[] { estimate, variance };
        }

        protected double Distance(int index, double x, double y)
        {
            double dx = points[index].X - x;
            double dy = points[index].Y - y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// The structure between two points at the given distance: the variogram.
        /// </summary>
        protected virtual double Structure(double distance)
        {
            return model.Variogram(distance);
        }

        /// <summary>
        /// The drift functions at (x, y), one constraint on the weights each: here 1, so the
        /// weights sum to 1.
        /// </summary>
        protected virtual double[] Drift(double x, double y)
        {
            return new double[] { 1 };
        }

        /// <summary>
        /// [S F; F' 0], S the structure between the points and F their drift.
        /// </summary>
        private Matrix<double> BuildMatrix(int[] neighbours)
        {
            int count = neighbours.Length;
            double[][] drifts = neighbours.Select(index => Drift(points[index].X, points[index].Y)).ToArray();
            int size = count + drifts[0].Length;
            Matrix<double> matrix = Matrix<double>.Build.Dense(size, size);
            for (int i = 0; i < count; i++)
            {
                Kpoint point = points[neighbours[i]];
                for (int j = 0; j < count; j++)
                {
                    matrix[i, j] = Structure(Distance(neighbours[j], point.X, point.Y));
                }
                for (int k = 0; k < drifts[i].Length; k++)
                {
                    matrix[i, count + k] = drifts[i][k];
                    matrix[count + k, i] = drifts[i][k];
                }
            }
            return matrix;
        }

        /// <summary>
        /// [s; f], s the structure between the points and (x, y) and f its drift.
        /// </summary>
        private Vector<double> BuildRightHandSide(int[] neighbours, double x, double y)
        {
            int count = neighbours.Length;
            double[] drift = Drift(x, y);
            Vector<double> vector = Vector<double>.Build.Dense(count + drift.Length);
            for (int i = 0; i < count; i++)
            {
                vector[i] = Structure(Distance(neighbours[i], x, y));
            }
            for (int k = 0; k < drift.Length; k++)
            {
                vector[count + k] = drift[k];
            }
            return vector;
        }

        protected virtual double Estimate(int[] neighbours, Vector<double> solution)
        {
            double estimate = 0;
            for (int i = 0; i < neighbours.Length; i++)
            {
                estimate += solution[i] * points[neighbours[i]].W;
            }
            return estimate;
        }

        /// <summary>
        /// Weights times variogram values plus the multipliers times the constraints.
        /// </summary>
        protected virtual double Variance(Vector<double> solution, Vector<double> rightHandSide)
        {
            return solution.DotProduct(rightHandSide);
        }
    }

    /// <summary>
    /// Simple kriging around a known mean, the mean of the data, with the covariance
    /// C(h) = C0 + C1 - gamma(h).
    /// </summary>
    public class SimpleKriging : Kriging
    {
        private readonly double mean;

        public SimpleKriging(List<Kpoint> points)
            : base(points)
        {
            mean = points.Count > 0 ? points.Average(point => point.W) : double.NaN;
        }

        /// <summary>
        /// The covariance C(h) = C0 + C1 - gamma(h).
        /// </summary>
        protected override double Structure(double distance)
        {
            return model.C0 + model.C1 - model.Variogram(distance);
        }

        /// <summary>
        /// No drift: the weights are free.
        /// </summary>
        protected override double[] Drift(double x, double y)
        {
            return new double[0];
        }

        protected override double Estimate(int[] neighbours, Vector<double> solution)
        {
            double estimate = mean;
            for (int i = 0; i < neighbours.Length; i++)
            {
                estimate += solution[i] * (points[neighbours[i]].W - mean);
            }
            return estimate;
        }

        protected override double Variance(Vector<double> solution, Vector<double> rightHandSide)
        {
            return model.C0 + model.C1 - solution.DotProduct(rightHandSide);
        }
    }

    /// <summary>
    /// Universal kriging with a linear drift in x and y. The drift uses coordinates centred on
    /// the data and scaled by their extent, which keeps the matrix well conditioned.
    /// </summary>
    public class UniversalKriging : Kriging
    {
        private readonly double centreX;
        private readonly double centreY;
        private readonly double scale;

        public UniversalKriging(List<Kpoint> points)
            : base(points)
        {
            if (points.Count == 0)
            {
                scale = 1;
                return;
            }
            double minX = points.Min(point => point.X);
            double maxX = points.Max(point => point.X);
            double minY = points.Min(point => point.Y);
            double maxY = points.Max(point => point.Y);
            centreX = (minX + maxX) / 2;
            centreY = (minY + maxY) / 2;
            scale = Math.Max(Math.Max(maxX - minX, maxY - minY), 1e-12);
        }

        /// <summary>
        /// F = [1, x, y] in the centred, scaled coordinates.
        /// </summary>
        protected override double[] Drift(double x, double y)
        {
            return new double[] { 1, (x - centreX) / scale, (y - centreY) / scale };
        }
    }
}
