// Stand-in: native modelling algorithms of the platform (not available here).
// Vector algebra used when writing surface normals.

namespace TGS.Algorithm.Algebra
{
    public static class Vector3Operator
    {
        /// <summary>
        /// Cross product of two 3D vectors.
        /// </summary>
        public static double[] Cross3D(double[] first, double[] second)
        {
            return new double[]
            {
                first[1] * second[2] - first[2] * second[1],
                first[2] * second[0] - first[0] * second[2],
                first[0] * second[1] - first[1] * second[0],
            };
        }
    }
}
