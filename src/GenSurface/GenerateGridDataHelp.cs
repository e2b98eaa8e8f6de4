/*
 * Builds a kriged surface grid from well values and flattens grids into PlaneData3d lists.
 * CreateGridData takes the grid extent and steps from an existing surface via convertToGridData,
 * fixes simple kriging with a Gaussian model, and gathers the wells and a contour range. It then
 * calls CreateGridDatas, which interpolates each node, blanks nodes that fail the region test and
 * records the kept minimum and maximum. The grid is then written to a file and converted with the
 * Kpoint overload of convertToPlaneData3d, whose z range is then replaced. Both
 * convertToPlaneData3d overloads write nodes row by row with the column index changing fastest,
 * the order convertToGridData reads back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Service;
using GeostatisticalServices.Contour;
using GeostatisticalServices.Interpolation;
using TGS.DataInterface.DataModel.Entity;
using TGS.GeoBase;
using GenSurfAlgoParam;
using GenSurface.Parse;

namespace GenSurface
{
    public class GenerateGridDataHelp
    {

        /// <summary>
        /// Kriging type and model type are switched on their three values each; any other value
        /// leaves kriging or model null, and the first use of it throws.
        /// </summary>
        public static bool CreateGridDatas(ref Kpoint[,] data, ref GenSurfAlgoParam.KrigingAlgoPara isoLinePara, List<Kpoint> wellData)
        {

            #region 根据计算参数计算网格数据需要的参数
            // 创建克里金方法
            IKriging kriging = null;
            switch (isoLinePara.m_krigingType)
            {
                case KrigingType.Kriging:
                    kriging = new Kriging(wellData);
                    break;
                case KrigingType.SimpleKriging:
                    kriging = new SimpleKriging(wellData);
                    break;
                case KrigingType.UniversalKriging:
                    kriging = new UniversalKriging(wellData);
                    break;
                default:
                    break;
            }


            // 创建模型
            IKrigingModel model = null;
            switch (isoLinePara.m_krigingModelType)
            {
                case KrigingModelType.ModelGaussian:
                    model = new ModelGaussian();
                    break;
                case KrigingModelType.ModelExponential:
                    model = new ModelExponential();
                    break;
                case KrigingModelType.ModelSpherical:
                    model = new ModelSpherical();
                    break;
                default:
                    break;
            }

            // 设置模型参数
            model.C0 = isoLinePara.m_krigingModelParameter.C0;
            model.C1 = isoLinePara.m_krigingModelParameter.C1;
            model.Range = isoLinePara.m_krigingModelParameter.Range;
            kriging.SetKrigingModel(model);

            // 设置网格数据
            GridParameter gridPar = isoLinePara.m_range;
            // The larger of the grid's Width and Height is passed as both axis lengths, e.g. 8000
            // against 5000 gives 8000, so the search shape is the same along X and Y; the well
            // count is passed for both search parameters.
            double incP = gridPar.Width > gridPar.Height ? gridPar.Width : gridPar.Height;
            kriging.GetSearch().SetAniso(0, incP, incP);
            kriging.GetSearch().SetParameters(wellData.Count, wellData.Count);

            //设置模型区
            List<PointF[]> regions = new List<PointF[]>();
            // CreateGridData never sets the area list, so there the region list stays empty and
            // the point-in-polygon test alone decides which nodes are kept.
            if (isoLinePara.m_adjustAreaList != null)
            {
                foreach (var item in isoLinePara.m_adjustAreaList)
                {
                    PointF[] temp = ProjectWrapper.GenSurfProjectWrapper.ConvertDataToPointList(item.Value);
                    regions.Add(temp);
                }
            }
            #endregion

            double valueMin = Double.MaxValue;
            double valueMax = Double.MinValue;
            // The array is indexed [column, row] and replaces whatever array the caller passed;
            // node X is XMin plus IncX times the column, e.g. XMin 1000 and IncX 50 at column 3
            // gives 1150, and Y follows the same rule by row.
            data = new Kpoint[gridPar.ColumnCount, gridPar.RowCount];
            for (int col = 0; col < gridPar.ColumnCount; col++)
            {
                for (int row = 0; row < gridPar.RowCount; row++)
                {
                    // 计算有效范围内的点插值结果
                    data[col, row].X = gridPar.XMin + gridPar.IncX * col;
                    data[col, row].Y = gridPar.YMin + gridPar.IncY * row;
                    // Only the first value of the interpolation result is kept, and Z mirrors it.
                    data[col, row].W = kriging.Interpolate(data[col, row].X, data[col, row].Y, 0d, true)[0];
                    data[col, row].Z = data[col, row].W;
                    // A node the kriging leaves invalid keeps that value and takes no part in the
                    // region test or the min and max.
                    if (LayerDataOper.IsInvalid_ZValue(data[col, row].W))
                    {
                        continue;
                    }

                    //设置模型范围外的值为Nullvalue
                    if (!ProjectWrapper.GenSurfProjectWrapper.BIsPointInPolygonArea(new PointF((float)data[col, row].X, (float)data[col, row].Y), regions))
                    {
                        // Nodes the region test rejects become NaN in both W and Z and are left
                        // out of the min and max.
                        data[col, row].W = Double.NaN;
                        data[col, row].Z = Double.NaN;
                    }
                    else
                    {
                        valueMin = valueMin > data[col, row].W ? data[col, row].W : valueMin;
                        valueMax = valueMax < data[col, row].W ? data[col, row].W : valueMax;
                    }
                }
            }

            // These overwrite the start and end the caller set, while Step stays as given; if no
            // node was kept they remain Double.MaxValue and Double.MinValue.
            isoLinePara.m_contourParameter.StarValue = valueMin;
            isoLinePara.m_contourParameter.EndValue = valueMax;
            return true;
        }

        public static bool CreateGridData(String path, PlaneData3d surfaceData, List<double[]> points, ref PlaneData3d newSurfData)
        {
            // 根据参数参数
            KrigingAlgoPara isoLinePara = new KrigingAlgoPara();
            Kpoint[,] surfPoints = null;
            // newSurfData.Range must already be set because it supplies the grid extent, while the
            // steps come from surfaceData's range and cell counts.
            GenerateModelAdjustHelp.convertToGridData(surfaceData,newSurfData.Range, ref surfPoints, ref isoLinePara);
            // 克里金内插地层数据
            isoLinePara.m_krigingType = KrigingType.SimpleKriging;
            isoLinePara.m_krigingModelType = KrigingModelType.ModelGaussian;
            isoLinePara.m_krigingModelParameter = new KrigingModelParameter();
            isoLinePara.m_krigingModelParameter.C1 = 1;
            isoLinePara.m_krigingModelParameter.C0 = 0.0001;
            isoLinePara.m_krigingModelParameter.Range = 5000;
            List<Kpoint> wellData = new List<Kpoint>();
            double minValue = Double.MaxValue;
            double maxValue = Double.MinValue;
            // Each entry is read as x, y and value at indexes 0 to 2, so a shorter entry throws;
            // with no entries the min and max stay at Double.MaxValue and Double.MinValue.
            foreach (var point in points)
            {
                wellData.Add(new Kpoint(point[0], point[1], 0, point[2]));
                if(point[2] < minValue)minValue = point[2];
                if(point[2] >maxValue) maxValue = point[2];
            }
            //绘制参数计算
            double startValue = minValue;
            double endValue = maxValue;
            double perValue = 0;
            // If the fitting call fails, the step is a twentieth of the span that call left, e.g.
            // 100 to 300 gives 10.
            if (!GenSurfaceAlgo.GetFitContourLineParam(ref startValue, ref endValue, ref perValue))
            {
                perValue = (endValue - startValue) / 20d;
            }
            isoLinePara.m_contourParameter.StarValue = startValue;
            isoLinePara.m_contourParameter.EndValue = endValue;
            isoLinePara.m_contourParameter.Step = perValue;

            //生成等值线参数
            if (!CreateGridDatas(ref surfPoints, ref isoLinePara, wellData))
            {
                return false;
            }
            //写入数据
            SurfaceIO.LayerDataWriteRead.writeGridData(surfPoints, isoLinePara, path);
            convertToPlaneData3d(surfPoints, ref newSurfData);
            // This replaces the range convertToPlaneData3d just built: x and y come from a clone
            // of the source surface range, and z comes from the kept minimum and maximum.
            newSurfData.Range = surfaceData.Range.Clone();
            newSurfData.Range.Minz = isoLinePara.m_contourParameter.StarValue;
            newSurfData.Range.Maxz = isoLinePara.m_contourParameter.EndValue;
            return true;
        }
        /// <summary>
        /// Node counts become cell counts, e.g. 11 columns and 6 rows of nodes give ColCount 10 and
        /// RowCount 5. NaN and other invalid W values are still written to ZList but left out of
        /// the z range, and the x and y limits come from the grid parameters.
        /// </summary>
        public static void convertToPlaneData3d(SurfaceGrid surfaceGrid, ref PlaneData3d surfdata)
        {
            surfdata.ClearXList();
            surfdata.ClearYList();
            surfdata.ClearZList();
            surfdata.ClearTopoIndex();
            surfdata.RowCount = (uint)(surfaceGrid.RowCount - 1);
            surfdata.ColCount = (uint)(surfaceGrid.ColumnCount - 1);
            surfdata.Range = new TGS.GeoBase.PlaneRange();
            double zMin = double.MaxValue;
            double zMax = double.MinValue;
            for (int i = 0; i < surfaceGrid.RowCount; i++)
            {
                for (int j = 0; j < surfaceGrid.ColumnCount; j++)
                {
                    surfdata.XList.Add(surfaceGrid[j, i].X);
                    surfdata.YList.Add(surfaceGrid[j, i].Y);
                    surfdata.ZList.Add(surfaceGrid[j, i].W);
                    //得到非空的最大值，最小值
                    if (!LayerDataOper.IsInvalid_ZValue(surfaceGrid[j, i].W))
                    {
                        zMin = zMin > surfaceGrid[j, i].W ? surfaceGrid[j, i].W : zMin;
                        zMax = zMax < surfaceGrid[j, i].W ? surfaceGrid[j, i].W : zMax;
                    }
                }
            }

            surfdata.Range.Minx = surfaceGrid.GridParamter.XMin;
            surfdata.Range.Maxx = surfaceGrid.GridParamter.XMax;
            surfdata.Range.Miny = surfaceGrid.GridParamter.YMin;
            surfdata.Range.Maxy = surfaceGrid.GridParamter.YMax;
            surfdata.Range.Minz = zMin;
            surfdata.Range.Maxz = zMax;
        }
        /// <summary>
        /// Flattens like the SurfaceGrid overload, but the array's first dimension is taken as
        /// columns, the x and y limits stay at their new-range values, and TopoIndexCount is
        /// filled.
        /// </summary>
        public static void convertToPlaneData3d(Kpoint[,] surfaceGrid, ref PlaneData3d surfdata)
        {
            surfdata.ClearXList();
            surfdata.ClearYList();
            surfdata.ClearZList();
            surfdata.ClearTopoIndex();
            int cols = surfaceGrid.GetLength(0);
            int rows = surfaceGrid.GetLength(1);
            surfdata.ColCount = (uint)(cols - 1);
            surfdata.RowCount = (uint)(rows - 1);
            surfdata.Range = new TGS.GeoBase.PlaneRange();
            double zMin = double.MaxValue;
            double zMax = double.MinValue;
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    surfdata.XList.Add(surfaceGrid[j, i].X);
                    surfdata.YList.Add(surfaceGrid[j, i].Y);
                    surfdata.ZList.Add(surfaceGrid[j, i].W);
                    //得到非空的最大值，最小值
                    if (!LayerDataOper.IsInvalid_ZValue(surfaceGrid[j, i].W))
                    {
                        zMin = zMin > surfaceGrid[j, i].W ? surfaceGrid[j, i].W : zMin;
                        zMax = zMax < surfaceGrid[j, i].W ? surfaceGrid[j, i].W : zMax;
                    }
                }
            }
            // Six entries per cell, e.g. 10 by 5 cells gives 300.
            surfdata.TopoIndexCount = surfdata.ColCount * surfdata.RowCount * 6;
            // If every node is invalid, Minz stays Double.MaxValue and Maxz stays Double.MinValue.
            surfdata.Range.Minz = zMin;
            surfdata.Range.Maxz = zMax;
        }

    }
}
