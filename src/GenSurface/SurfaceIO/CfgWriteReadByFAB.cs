/*
 * Writes a text file of BEGIN/END blocks from whichever of the top, side and bottom surfaces a
 * model has. It holds a FORMAT header with counts, fixed PROPERTIES and SETS blocks, a FRACTURE
 * block with one entry per triangle, and empty TESSFRACTURE and ROCKBLOCK blocks. Before writing,
 * each surface is filtered in place: points with NaN Z are collected and every triangle that uses
 * one is dropped from its TopoIndex. AddPlane then adds the kept triangles to a running total,
 * which must be complete before Write runs because the FORMAT header states it ahead of the
 * triangles.
 */
using ProjectWrapper;
using System;
using System.Collections.Generic;
using System.IO;
using TGS;
using TGS.Algorithm.Algebra;
using TGS.ConfigModel;
using TGS.GeoBase;

namespace GenSurface.SurfaceIO
{
    public class CfgWriteReadByFAB
    {       
        #region var
        protected static string s_strBegin = "BEGIN";
        protected static string s_strEnd = "END";
        /// <summary>
        /// Every topology entry is a triangle: TopoIndex is read in groups of this many point
        /// indices, and node counts are the triangle count times this.
        /// </summary>
        protected static int s_iPointCountPerTopo = 3;
        /// <summary>
        /// Indents every entry inside a block and separates the fields within a line.
        /// </summary>
        protected static string s_strSplit = "    ";// 4个空格
        #endregion

        #region 写cfg数据
        /// <summary>
        /// Builds the plane list in the fixed order top, side, bottom, skipping surfaces the model
        /// lacks, then writes everything in one pass; it returns true whenever it finishes, and
        /// file errors arrive as exceptions from the writer rather than as false.
        /// </summary>
        public static bool WriterFile(CommonCfgModelData modelData, string filePath, ConfigModelType type)
        {
            // An existing file at the path is replaced.
            StreamWriter sw = new StreamWriter(filePath, false, System.Text.Encoding.Default);

            List<PlaneData3d> listPlane = new List<PlaneData3d>();
            // Running triangle total across the kept surfaces; it feeds the counts in the FORMAT
            // block, which is written before any triangle.
            int iTopoSum = 0;
            PlaneData3d plane;
            // 获取各surface
            if (modelData.HasSurfTop())
            {
                plane = modelData.SurfTop;
                PlaneProcess(ref plane);        // 删除无效点
                // Added only after filtering, so the total counts the triangles that WriteFracture
                // will actually emit.
                AddPlane(ref listPlane, ref iTopoSum, plane);
            }
            if (modelData.HasSurfSide())
            {
                plane = modelData.SurfSide;
                PlaneProcess(ref plane);        // 删除无效点
                AddPlane(ref listPlane, ref iTopoSum, plane);
            }
            if (modelData.HasSurfBot())
            {
                plane = modelData.SurfBot;
                PlaneProcess(ref plane);        // 删除无效点
                AddPlane(ref listPlane, ref iTopoSum, plane);
            }

            Write(sw, listPlane, iTopoSum);
            // Close flushes the buffered text; the file is incomplete until this runs.
            sw.Close();

            return true;
        }

        /// <summary>
        /// Block order is fixed: FORMAT, PROPERTIES, SETS, FRACTURE, then the empty TESSFRACTURE
        /// and ROCKBLOCK blocks.
        /// </summary>
        protected static void Write(StreamWriter sw, List<PlaneData3d> listPlane, int iTopoCount)
        {
            WriteFormat(sw, iTopoCount);

            WriteProperties(sw);

            WriteSets(sw);

            WriteFracture(sw, listPlane);

            WriteBlankBlock(sw, "TESSFRACTURE");

            WriteBlankBlock(sw, "ROCKBLOCK");
        }

        protected static void WriteFormat(StreamWriter sw, int iTopoCount)
        {
            string strFormat = "FORMAT";
            sw.WriteLine(string.Format("{0} {1}", s_strBegin, strFormat));

            sw.WriteLine(string.Format("{0}Format = Ascii", s_strSplit));
            sw.WriteLine(string.Format("{0}Length_Unit = M", s_strSplit));
            sw.WriteLine(string.Format("{0}XAxis = East", s_strSplit));
            sw.WriteLine(string.Format("{0}Scale = 1000", s_strSplit));
            // Example: 2 kept triangles on top and 3 on the bottom give No_Fractures = 5 and
            // No_Nodes = 15, since each triangle writes its own three vertices and none are
            // shared.
            sw.WriteLine(string.Format("{0}No_Fractures = {1}", s_strSplit, iTopoCount));
            sw.WriteLine(string.Format("{0}No_TessFractures = 0", s_strSplit));
            sw.WriteLine(string.Format("{0}No_Nodes = {1}", s_strSplit, iTopoCount * s_iPointCountPerTopo));
            sw.WriteLine(string.Format("{0}No_RockBlocks = 0", s_strSplit));
            sw.WriteLine(string.Format("{0}No_NodesRockBlock = 0", s_strSplit));
            sw.WriteLine(string.Format("{0}No_Properties = 0", s_strSplit));

            sw.WriteLine(string.Format("{0} {1}", s_strEnd, strFormat));
            sw.WriteLine();
        }

        protected static void WriteProperties(StreamWriter sw)
        {
            string strBlockName = "PROPERTIES";
            sw.WriteLine(string.Format("{0} {1}", s_strBegin, strBlockName));
            // int PropNumber（编号） = "PropData" Name (unit： Type }-> PropDigits

            string strType = "(Real*4)";
            // Produces a line of the form Prop1 = (Real*4)"Permeability", with the four-space
            // separator around the name and equals sign.
            sw.WriteLine(string.Format("{0}Prop1{1}={2}{3}\"Permeability\"", s_strSplit, s_strSplit, s_strSplit, strType));
            sw.WriteLine(string.Format("{0}Prop2{1}={2}{3}\"Compressibility\"", s_strSplit, s_strSplit, s_strSplit, strType));
            sw.WriteLine(string.Format("{0}Prop3{1}={2}{3}\"Aperture\"", s_strSplit, s_strSplit, s_strSplit, strType));

            sw.WriteLine(string.Format("{0} {1}", s_strEnd, strBlockName));
            sw.WriteLine();
        }

        protected static void WriteSets(StreamWriter sw)
        {
            string strBlockName = "SETS";
            sw.WriteLine(string.Format("{0} {1}", s_strBegin, strBlockName));
            // int SetNumber（编号） = "SetData" Name

            sw.WriteLine(string.Format("{0}Set1{1}={2}\"Discrete fractures\"", s_strSplit, s_strSplit, s_strSplit));

            sw.WriteLine(string.Format("{0} {1}", s_strEnd, strBlockName));
            sw.WriteLine();
        }

        /// <summary>
        /// Indexes all three lists with the same point index, so the lists must be aligned and at
        /// least that long; an index past any of them makes the indexer throw.
        /// </summary>
        protected static double[] GetCoor(Google.Protobuf.Collections.RepeatedField<double> listX, Google.Protobuf.Collections.RepeatedField<double> listY, Google.Protobuf.Collections.RepeatedField<double> listZ, int iPointIndex)
        {
            return new double[] { listX[iPointIndex], listY[iPointIndex], listZ[iPointIndex] };
        }

        protected static void WriteFracture(StreamWriter sw, List<PlaneData3d> listPlane)
        {
            string strFracture = "FRACTURE";
            sw.WriteLine(string.Format("{0} {1}", s_strBegin, strFracture));

            // Fracture numbers start at 1 and continue across planes, so the second plane's first
            // triangle follows the first plane's last; permeability and compressibility are
            // written as the constants 1 and 0.
            int iFractureIndex = 1;
            int iPermeability = 1;
            int iCompressibility = 0;
            foreach (PlaneData3d plane in listPlane)
            {
                Google.Protobuf.Collections.RepeatedField<double> listX = plane.XList;
                Google.Protobuf.Collections.RepeatedField<double> listY = plane.YList;
                Google.Protobuf.Collections.RepeatedField<double> listZ = plane.ZList;
                Google.Protobuf.Collections.RepeatedField<int> listTopoIndex = plane.TopoIndex;

                // Each step consumes one triangle of three TopoIndex entries, bounded by
                // TopoIndexCount as rewritten by FilterInvalidTopo.
                for (int iPointStart = 0; iPointStart < plane.TopoIndexCount; iPointStart += s_iPointCountPerTopo)
                {
                    // Triangle header line: fracture number, vertex count and permeability, e.g. "
                    // 1    3    1".
                    sw.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}", s_strSplit, iFractureIndex, s_strSplit, s_iPointCountPerTopo, s_strSplit, iPermeability));

                    double[][] pCoor = new double[s_iPointCountPerTopo][];
                    for (int iPointOffset = 0; iPointOffset < s_iPointCountPerTopo; ++iPointOffset)
                    {
                        int iPointIndex = listTopoIndex[iPointStart + iPointOffset];
                        // 获取每个点的坐标值
                        pCoor[iPointOffset] = GetCoor(listX, listY, listZ, iPointIndex);

                        // InvariantCulture keeps the decimal point a period whatever the machine
                        // locale; each vertex line starts with its 1-based position in the
                        // triangle.
                        sw.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{5}{6}{7}", s_strSplit, iPointOffset + 1, s_strSplit, pCoor[iPointOffset][0], s_strSplit, pCoor[iPointOffset][1], s_strSplit, pCoor[iPointOffset][2]));
                    }

                    // GetCoor always yields three components, so CalcUnitNormal does not return
                    // null here; a triangle with collinear vertices gives a zero cross product,
                    // which Normalize leaves as zeros.
                    double[] unitNormal = CalcUnitNormal(pCoor[0], pCoor[1], pCoor[2]);
                    // The normal line is led by the compressibility value 0 rather than an index.
                    sw.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{5}{6}{7}", s_strSplit, iCompressibility, s_strSplit, unitNormal[0], s_strSplit, unitNormal[1], s_strSplit, unitNormal[2]));
                    ++iFractureIndex;
                }
            }
            sw.WriteLine(string.Format("{0} {1}", s_strEnd, strFracture));
            sw.WriteLine();
        }

        /// <summary>
        /// Writes only the BEGIN and END lines and a blank line, for the blocks whose counts the
        /// FORMAT block declares as 0.
        /// </summary>
        protected static void WriteBlankBlock(StreamWriter sw, string strBlockName)
        {
            sw.WriteLine(string.Format("{0} {1}", s_strBegin, strBlockName));
            sw.WriteLine(string.Format("{0} {1}", s_strEnd, strBlockName));
            sw.WriteLine();
        }
        #endregion


        #region 写之前的预处理
        // 是否有效点值
        protected static bool IsValidCoor(double x, double y, double z)
        {
            // Only Z decides validity: X and Y are ignored, and an infinite Z counts as valid,
            // unlike LayerDataOper.IsInvalid_ZValue.
            return !double.IsNaN(z);
        }

        // 提取无效的点索引
        protected static void ExtractInvalidPointIndex(ref HashSet<int> setInvalidPointIndex, PlaneData3d plane)
        {
            // Positions are taken from XList's length, so YList and ZList must be at least as
            // long; the collected positions are the same point indices that TopoIndex refers to.
            Google.Protobuf.Collections.RepeatedField<double> listX = plane.XList;
            Google.Protobuf.Collections.RepeatedField<double> listY = plane.YList;
            Google.Protobuf.Collections.RepeatedField<double> listZ = plane.ZList;

            for (int i = 0, ei = listX.Count; i < ei; i++)
            {
                if (!IsValidCoor(listX[i], listY[i], listZ[i]))
                {
                    setInvalidPointIndex.Add(i);
                }
            }
        }

        // 过滤无效的面片
        protected static void FilterInvalidTopo(ref PlaneData3d plane, HashSet<int> setInvalidPointIndex)
        {
            List<int> listValidPointIndex = new List<int>();
            Google.Protobuf.Collections.RepeatedField<int> listTopoIndex = plane.TopoIndex;
            // A triangle is kept only when all three of its indices are valid; the break at the
            // first invalid one leaves fewer than three collected, so the whole triangle is
            // dropped. Example: TopoIndex [0,1,2, 2,3,4] with point 3 invalid keeps [0,1,2] and
            // TopoIndexCount becomes 3.
            for (int iPointStart = 0; iPointStart < plane.TopoIndexCount; iPointStart += s_iPointCountPerTopo)
            {
                List<int> listValidPointIndexTopo = new List<int>();
                for (int iPointOffset = 0; iPointOffset < s_iPointCountPerTopo; ++iPointOffset)
                {
                    int iPointIndex = listTopoIndex[iPointStart + iPointOffset];
                    if (setInvalidPointIndex.Contains(iPointIndex))
                    {
                        break;
                    }
                    listValidPointIndexTopo.Add(iPointIndex);
                }

                if (listValidPointIndexTopo.Count >= s_iPointCountPerTopo)
                {
                    listValidPointIndex.AddRange(listValidPointIndexTopo);
                }
            }

            // The point lists are not touched, so kept indices still address the same coordinates;
            // only TopoIndex is replaced in place and its count reset to match, which the loops in
            // AddPlane and WriteFracture rely on.
            listTopoIndex.Clear();
            listTopoIndex.AddRange(listValidPointIndex);
            plane.TopoIndexCount = (uint)listValidPointIndex.Count;
        }

        // 处理点集
        protected static void PlaneProcess(ref PlaneData3d plane)
        {
            // 提取无效的三角面片
            HashSet<int> setInvalidPointIndex = new HashSet<int>();
            ExtractInvalidPointIndex(ref setInvalidPointIndex, plane);

            // 过滤无效的三角面片
            FilterInvalidTopo(ref plane, setInvalidPointIndex);
        }

        protected static void AddPlane(ref List<PlaneData3d> listPlane, ref int iTopoSum, PlaneData3d plane)
        {
            listPlane.Add(plane);
            // Integer division by 3: nine index entries add three triangles.
            iTopoSum += ((int)plane.TopoIndexCount / s_iPointCountPerTopo);
        }

        #endregion

        #region 计算法向量
        /// <summary>
        /// 计算向量的模
        /// </summary>
        public static double CalcNorm(double[] pCoor)
        {
            // Returns NaN for vectors with fewer than two components; otherwise the Euclidean
            // length, e.g. [3, 4] gives 5.
            if (pCoor.Length < 2)
            {
                return double.NaN;
            }

            double dVal = 0;
            foreach (double d in pCoor)
            {
                dVal += d * d;
            }

            return Math.Sqrt(dVal);
        }
        /// <summary>
        ///  向量归一化
        /// </summary>
        /// <returns>返回归一化前的向量模值</returns>
        public static double Normalize(double[] v)
        {
            // Divides v in place, so the caller's array changes; a zero vector is left unchanged
            // and 0 is returned, which lets callers detect it by the return value.
            int dim = v.Length;
            if (dim < 2)
            {
                return double.NaN;
            }

            double norm = CalcNorm(v);

            if (0 != norm)
            {
                for (int i = 0; i < dim; i++)
                {
                    v[i] /= norm;
                }
            }

            return norm;
        }

        /// <summary>
        /// Sets ab = b − a componentwise; with mismatched lengths or fewer than two components it
        /// returns without writing, so ab keeps its previous contents.
        /// </summary>
        public static void Subtract(double[] ab, double[] b, double[] a)
        {
            int dim = ab.Length;
            if (dim != a.Length || dim != b.Length)
                return;
            if (dim < 2)
                return;
            for (int i = 0; i < dim; i++)
                ab[i] = b[i] - a[i];
        }

        /// <summary>
        /// 计算三角形的单位法向量。
        /// 注意本计算基于左手坐标系。
        /// </summary>
        /// <param name="aCoor"></param>
        /// <param name="bCoor"></param>
        /// <param name="cCoor"></param>
        public static double[] CalcUnitNormal(double[] aCoor, double[] bCoor, double[] cCoor)
        {
            if (aCoor.Length < 3 ||
                bCoor.Length < 3 ||
                cCoor.Length < 3)
            {
                return null;
            }

            // Edges run from a to b and from a to c, so swapping b and c flips the normal's
            // direction; the normalized result of Vector3Operator.Cross3D is returned, and null
            // only when an input has fewer than three components.
            double[] v1 = new double[3];
            Subtract(v1, bCoor, aCoor);
            double[] v2 = new double[3];
            Subtract(v2, cCoor, aCoor);
            double[] cross = Vector3Operator.Cross3D(v1, v2);
            Normalize(cross);
            return cross;
        }
        #endregion
    }
}
