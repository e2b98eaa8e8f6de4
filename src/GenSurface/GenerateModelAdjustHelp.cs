/*
 * Adjusts an existing surface grid so that it honours well values. AdjustData passes the surface
 * and well points to AdjustGridData, which takes default options, bounds the wells, rebuilds the
 * surface as a Kpoint grid with convertToGridData and hands it to CreateModelAdjuatDatas. That
 * method wraps the grid as a trend SurfaceGrid and, through WellAdjustmentProcessor, builds either
 * a local grid or an IDW grid over the wells' residual heights. The result is flattened back with
 * GenerateGridDataHelp.convertToPlaneData3d. InterploationGrid runs the same two paths from a
 * trend grid and new X and Y steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Service;
using GeostatisticalServices.Interpolation;
using GenSurfAlgoParam;
using GeostatisticalServices.Contour;
using TGS.DataInterface.DataModel.Entity;
using DevExpress.XtraEditors;
using TGS.GeoBase;

//陆地数模中模型创建数据
namespace GenSurface
{
    public class GenerateModelAdjustHelp
    {
        //通过网格模型和WorkSpace中的相应数据得到网格模型调节后所需数据
        public static bool CreateModelAdjuatDatas(ref Kpoint[,] referData, ref GenSurfAlgoParam.KrigingAdjustModelPara adjustPara, List<Kpoint> wellData,ref SurfaceGrid surfaceGrid)
        {
            //根据基面层得到变化值，用得到的变化值调节得到的变化线上各点及region中剩余点,得到最终的调节数据
            SurfaceGrid trendGrid = new SurfaceGrid(referData);

            WellAdjustmentProcessor processor = new WellAdjustmentProcessor(trendGrid, wellData);
            //局部调节的处理过程
            if (adjustPara.m_adjustArea == GenSurfAlgoParam.AdjustArea.Local)
            {
                // The Local path skips the IDW setup and shapes its result by the trend grid's own
                // parameters.
                surfaceGrid = processor.MakeGridByLocal(trendGrid.GridParamter);
                return true;
            }

            {
                //IDW方法
                IDW idwMode = new IDW(processor.GetWellsResidualHeight());
                idwMode.Weigth = (int)adjustPara.m_dataPointWeight;
                double incP = trendGrid.GridParamter.Width > trendGrid.GridParamter.Height ? trendGrid.GridParamter.Width : trendGrid.GridParamter.Height;
                idwMode.GetSearch().SetAniso(0, incP, incP);
                idwMode.GetSearch().SetParameters(wellData.Count, wellData.Count);

                //得到相应的数据
                if (adjustPara.m_adjustArea == GenSurfAlgoParam.AdjustArea.Global)
                {
                    surfaceGrid = processor.MakeGridByGlobal(idwMode, trendGrid.GridParamter);
                    return true;
                }
            }

            // Reached only when the area is neither Local nor Global, and surfaceGrid is left as
            // it was.
            return false;
        }

        public static bool InterploationGrid(SurfaceGrid trendGrid, List<Kpoint> wellData, ref SurfaceGrid surfaceGrid, double incX, double incY, GenSurfAlgoParam.KrigingAdjustModelPara adjustPara = null)
        {
            // With no options given, the defaults select the Global IDW path with
            // inverse-distance-squared weighting.
            if (adjustPara == null)
            {
                adjustPara = NewDefaultAdjustParam();
            }
            // Only the steps change; the extent stays the trend grid's, and the processor still
            // receives the trend grid itself.
            GridParameter cloneGrid = trendGrid.GridParamter;
            cloneGrid.IncX = incX;
            cloneGrid.IncY = incY;
            WellAdjustmentProcessor processor = new WellAdjustmentProcessor(trendGrid, wellData);
            //局部调节的处理过程
            if (adjustPara.m_adjustArea == GenSurfAlgoParam.AdjustArea.Local)
            {
                surfaceGrid = processor.MakeGridByLocal(cloneGrid);
                return true;
            }

            {
                //IDW方法
                IDW idwMode = new IDW(processor.GetWellsResidualHeight());
                idwMode.Weigth = (int)adjustPara.m_dataPointWeight;
                double incP = cloneGrid.Width > cloneGrid.Height ? cloneGrid.Width : cloneGrid.Height;
                idwMode.GetSearch().SetAniso(0, incP, incP);
                idwMode.GetSearch().SetParameters(wellData.Count, wellData.Count);

                //得到相应的数据
                if (adjustPara.m_adjustArea == GenSurfAlgoParam.AdjustArea.Global)
                {
                    surfaceGrid = processor.MakeGridByGlobal(idwMode, cloneGrid);
                    return true;
                }
            }

            return false;
        }

        //通过基管数据得到差值所需的参数及数据
        public static void convertToGridData(PlaneData3d surfdata, PlaneRange planeRange, ref Kpoint[,] gridData, ref GenSurfAlgoParam.KrigingAlgoPara krigingPara)
        {
            // The grid extent comes from planeRange, but the steps come from the surface's own
            // range over its cell counts, e.g. x from 0 to 1000 over 10 cells gives IncX 100; a
            // zero count gives an infinite or NaN step.
            krigingPara.m_range = new GridParameter();
            PlaneRange range = surfdata.Range;
            krigingPara.m_range.XMin = planeRange.Minx;
            krigingPara.m_range.XMax = planeRange.Maxx;
            krigingPara.m_range.YMin = planeRange.Miny;
            krigingPara.m_range.YMax = planeRange.Maxy;
            krigingPara.m_range.IncX = (range.Maxx - range.Minx) / surfdata.ColCount;
            krigingPara.m_range.IncY = (range.Maxy - range.Miny) / surfdata.RowCount;
            // The contour span covers both ranges, e.g. a surface from 100 to 250 and wells from
            // 80 to 200 give 80 to 250 before fitting, with a twentieth of that span as the
            // fallback step.
            double startValue = Math.Min(range.Minz, planeRange.Minz);
            double endValue = Math.Max(range.Maxz, planeRange.Maxz);
            double perValue = 0;
            if (!GenSurfaceAlgo.GetFitContourLineParam(ref startValue, ref endValue, ref perValue))
            {
                perValue = (endValue - startValue) / 20d;
            }

            krigingPara.m_contourParameter = new ContourParamters(startValue, endValue, perValue);

            // The array holds nodes, one more than the cell count each way, and the lists are read
            // row by row with the column changing fastest. For example, with ColCount 10 the node
            // at row 2, column 3 is entry 25, and lists shorter than (ColCount+1) times
            // (RowCount+1) throw.
            gridData = new Kpoint[(int)surfdata.ColCount + 1, (int)surfdata.RowCount + 1];
            int start = 0;
            for (int i = 0; i < surfdata.RowCount + 1; i++)
            {
                start = i * ((int)surfdata.ColCount + 1);
                for (int j = 0; j < surfdata.ColCount + 1; j++)
                {
                    gridData[j, i].X = surfdata.XList[start + j];
                    gridData[j, i].Y = surfdata.YList[start + j];
                    // Z is not set from the lists; the surface's z values go into W.
                    gridData[j, i].W = surfdata.ZList[start + j];
                }
            }
        }

        //调节层
        public static bool AdjustData(PlaneData3d surfaceData, List<double[]> points, ref PlaneData3d newSurfData)
        {
            // When the adjustment fails, newSurfData is left untouched.
            SurfaceGrid surfaceGrid = null;
            if(!AdjustGridData(surfaceData,points,ref surfaceGrid))
            {
                return false;
            }
            GenerateGridDataHelp.convertToPlaneData3d(surfaceGrid, ref newSurfData);
            return true;
        }
        //通过调节模型参数和相应的数据得到网格模型调节后所需数据
        private static bool AdjustGridData(PlaneData3d surfaceData, List<double[]> points, ref SurfaceGrid surfaceGrid)
        {
            //默认参数
            GenSurfAlgoParam.KrigingAdjustModelPara adjustPara = NewDefaultAdjustParam();
            // With no well points there is no range, and the adjustment stops with false before
            // any grid is built.
            PlaneRange wellRange = GetWellPointsRange(points);
            if (wellRange == null)
            {
                return false;
            }
            //根据参数参数
            Kpoint[,] modelGridPoints = null;
            GenSurfAlgoParam.KrigingAlgoPara isoLinePara = new GenSurfAlgoParam.KrigingAlgoPara();
            // The well bounding box, not the surface range, sets the grid extent, and the grid and
            // contour parameters are copied into the adjustment options.
            convertToGridData(surfaceData, wellRange, ref modelGridPoints, ref isoLinePara);
            adjustPara.m_gridPara = isoLinePara.m_range;
            adjustPara.m_contourPara = isoLinePara.m_contourParameter;
            
            List<Kpoint> wellData = new List<Kpoint>();
            foreach (var point in points)
            {
                // Each entry is read as x, y and value at indexes 0 to 2.
                wellData.Add(new Kpoint(point[0], point[1], 0, point[2]));
            }

            // 计算数据
            return CreateModelAdjuatDatas(ref modelGridPoints, ref adjustPara, wellData, ref surfaceGrid);
        }
        /// <summary>
        /// The grid and contour parameters and the area list are left unset here; AdjustGridData
        /// fills the first two.
        /// </summary>
        public static GenSurfAlgoParam.KrigingAdjustModelPara NewDefaultAdjustParam()
        {
            return new GenSurfAlgoParam.KrigingAdjustModelPara()
            {
                m_krigingType = KrigingType.Kriging,
                m_input = "thick",
                m_property = "Z",
                m_adjustArea = GenSurfAlgoParam.AdjustArea.Global,
                m_clacFunc = CalcFunc.Moving_Average,
                m_dataPointWeight = DataPointWeight.Inverse_Distance_Squared,
                b_isEffectRadius = false,
                m_effectRadius = 100,
            };
        }
        public static PlaneRange GetWellPointsRange(List<double[]> points)
        {
           
            // Null or empty input gives null, which AdjustGridData treats as failure.
            if (points == null || points.Count < 1)
            {
                return null;
            }
            // Each bound starts at the opposite extreme so that the first point sets all six; a
            // single point gives an equal minimum and maximum on every axis.
            PlaneRange wellRange = new PlaneRange();
            wellRange.Maxx = Double.MinValue;
            wellRange.Minx = Double.MaxValue;
            wellRange.Maxy = Double.MinValue;
            wellRange.Miny = Double.MaxValue;
            wellRange.Maxz = Double.MinValue;
            wellRange.Minz = Double.MaxValue;
            foreach (var point in points)
            {
                if (point[0] > wellRange.Maxx)
                {
                    wellRange.Maxx = point[0];
                }
                if (point[0] < wellRange.Minx)
                {
                    wellRange.Minx = point[0];
                }
                if (point[1] > wellRange.Maxy)
                {
                    wellRange.Maxy = point[1];
                }
                if (point[1] < wellRange.Miny)
                {
                    wellRange.Miny = point[1];
                }
                if (point[2] > wellRange.Maxz)
                {
                    wellRange.Maxz = point[2];
                }
                if (point[2] < wellRange.Minz)
                {
                    wellRange.Minz = point[2];
                }
            }
            return wellRange;
        }
    }
}
