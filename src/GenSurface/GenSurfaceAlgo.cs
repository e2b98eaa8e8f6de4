/*
 * Builds gridded surfaces from well picks, configuration-unit points or scatter points, corrects
 * stored surfaces against new control points, and picks contour-line steps. The file-producing
 * GenSurface overloads and both adjust methods share one path through the bound project wrapper:
 * fetch points, drop those outside the grid range, stop with a message box when none remain,
 * convert to kriging points, interpolate or correct, then write the grid tagged with the source's
 * Guid. BindProjectWrapper must therefore be called before any of them. The list-based GenSurface
 * derives its grid from the data and returns a PlaneData3d without writing a file, while the
 * static contour helpers touch no instance state.
 */
using GenSurface.SurfaceIO;
using System;
using System.Collections.Generic;
using System.Drawing;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Service;
using TGS.ModuleInterface;
using TGS.DataInterface;
using TGS.DataInterface.DataModel.Entity;
using TGS.GeoBase;
using TGS.GeoBaseData;
using TGS.ModuleInterface.PropertyManager.Property;
using GenSurface.Parse;

namespace GenSurface
{
    public class GenSurfaceAlgo
    {
        #region -----Define-----
        /// <summary>
        /// Supplies point retrieval, range filtering, contour setup, surface paths and the project
        /// used for writing. It stays null until BindProjectWrapper runs, and every GenSurface or
        /// GenAdjust method dereferences it without a check.
        /// </summary>
        private ProjectWrapper.GenSurfProjectWrapper _projectWrapper = null;
        #endregion

        #region -----Interface-----
        public GenSurfaceAlgo() { }

        /// <summary>
        /// 初始化克里格算法参数
        /// </summary>
        /// <returns></returns>
        public GenSurfAlgoParam.KrigingAlgoPara InitKrigingAlgoPara()
        {
            // Returns a fresh default set: Gaussian variogram, plain Kriging type, C1 = 1, C0 =
            // 0.0001 and Range = 5000. m_range is only an empty GridParameter here, so callers
            // must fill it (for example through FitInterpolationParam) before interpolating.
            GenSurfAlgoParam.KrigingAlgoPara _krigingAlgoParam = new GenSurfAlgoParam.KrigingAlgoPara();
            _krigingAlgoParam.m_range = new GridParameter();//插值范围参数
            _krigingAlgoParam.m_krigingModelType = GenSurfAlgoParam.KrigingModelType.ModelGaussian;//高斯模型 
            _krigingAlgoParam.m_krigingType = GenSurfAlgoParam.KrigingType.Kriging;//克里格插值
            _krigingAlgoParam.m_krigingModelParameter = new GenSurfAlgoParam.KrigingModelParameter();//克里格变差参数
            _krigingAlgoParam.m_krigingModelParameter.C1 = 1;
            _krigingAlgoParam.m_krigingModelParameter.C0 = 0.0001;
            _krigingAlgoParam.m_krigingModelParameter.Range = 5000;//插值范围参数
            return _krigingAlgoParam;
        }

        public void BindProjectWrapper(ProjectWrapper.GenSurfProjectWrapper projectWrapper)
        {
            // Replaces any earlier wrapper without a null check, so binding null makes the later
            // generation calls throw on first use.
            _projectWrapper = projectWrapper;
        }

        /// <summary>
        /// 根据研究范围计算插值参数
        /// </summary>
        /// <param name="range">研究范围</param>
        /// <param name="dIncXValue">x方向增量</param>
        /// <param name="dIncYValue">y方向增量</param>
        /// <param name="surfaceParam">插值参数</param>
        /// <returns></returns>
        public bool FitInterpolationParam(WorkspaceRange range, double dIncXValue, double dIncYValue
            , ref GenSurfAlgoParam.SurfaceLayerParam surfaceParam)
        {
            // surfaceParam.m_range itself is not checked and must already exist; the list-based
            // GenSurface creates it before calling.
            if (null == range || null == surfaceParam)
            {
                return false;
            }
            // Rejects empty or inverted extents and non-positive increments, which would otherwise
            // give infinite or negative grid sizes below.
            if (range.Miny >= range.Maxy || range.Minx >= range.Maxx || dIncXValue <= 0 || dIncYValue <= 0)
            {
                return false;
            }

            // Snaps the extent outward onto multiples of the increments, so nodes sit on round
            // coordinates and the data stays inside. Example: Minx 123, Maxx 987, IncX 50 give
            // XMin floor(2.46)*50 = 100 and XMax ceil(19.74)*50 = 1000.
            surfaceParam.m_range.XMin = Math.Floor(range.Minx / dIncXValue) * dIncXValue;
            surfaceParam.m_range.XMax = Math.Ceiling(range.Maxx / dIncXValue) * dIncXValue;
            surfaceParam.m_range.YMin = Math.Floor(range.Miny / dIncYValue) * dIncYValue;
            surfaceParam.m_range.YMax = Math.Ceiling(range.Maxy / dIncYValue) * dIncYValue;
            surfaceParam.m_range.IncX = dIncXValue;
            surfaceParam.m_range.IncY = dIncYValue;
            surfaceParam.dHeight = surfaceParam.m_range.YMax - surfaceParam.m_range.YMin;
            surfaceParam.dWidth = surfaceParam.m_range.XMax - surfaceParam.m_range.XMin;
            // Counts intervals between the snapped edges: with the example width 900 and IncX 50,
            // uXGridNum is ceil(18) = 18.
            surfaceParam.uXGridNum = Convert.ToUInt32(Math.Ceiling(surfaceParam.dWidth / dIncXValue));
            surfaceParam.uYGridNum = Convert.ToUInt32(Math.Ceiling(surfaceParam.dHeight / dIncYValue));
            return true;
        }

        /// <summary>
        /// 查询构造面已存模型的数据范围
        /// </summary>
        /// <param name="prop">构造面属性</param>
        /// <returns></returns>
        public GeostatisticalServices.Service.GridParameter ScanSurfGridRange(TGS.ModuleInterface.PropertyManager.Property.SurfaceProperty prop)
        {
            // Returns null for a missing property or a failed copy; otherwise a new GridParameter
            // carrying the stored surface's extent and node intervals.
            if (null == prop)
            {
                return null;
            }
            GeostatisticalServices.Service.GridParameter disRange = new GridParameter();
            if (false == GetSurfaceFactRange(prop, ref disRange))
            {
                return null;
            }
            return disRange;
        }

        public bool GetSurfaceFactRange(SurfaceProperty property, ref GeostatisticalServices.Service.GridParameter range)
        {
            if (null == property || null == range)
            {
                return false;
            }
            // Copies the extent as stored, without snapping, mapping IDirInterval to IncX and
            // JDirInterval to IncY; any other field of range keeps its previous value.
            range.XMin = property.XMin;
            range.XMax = property.XMax;
            range.YMin = property.YMin;
            range.YMax = property.YMax;
            range.IncX = property.IDirInterval;
            range.IncY = property.JDirInterval;

            return true;
        }

        #region 生成（生成节点坐标不调整）
        /// <summary>
        /// 生成构造模型（种类划分）
        /// </summary>
        /// <param name="krigingParameter">克里格插值参数</param>
        /// <param name="markItem">层位属性</param>
        /// <param name="surfaceFileName">存储文件</param>
        /// <returns></returns>
        public bool GenSurface(GenSurfAlgoParam.KrigingAlgoPara krigingParameter, MarkItemProperty markItem, string surfaceFileName)
        {
            // Reports a missing input in a message box and returns false. The three file-producing
            // overloads follow the same steps and differ only in where the points come from and
            // which Guid tags the output.
            if (null == markItem)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("未选择分层数据，不能创建模型", "提示");
                return false;
            }

            //1、取得当前分层数据
            List<GenSurfAlgoParam.WellLocationBasic> wellLocations = _projectWrapper.GetWellPointsFromCurrentLayer(markItem);
            //2、筛选当前范围内分层数据
            _projectWrapper.ScreeningWellsInGridRange(ref wellLocations, krigingParameter.m_range);
            // The filter uses krigingParameter.m_range, so the caller must have set the grid range
            // first; the count is read only after the call because the list is passed by ref.
            if (wellLocations.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("当前范围内没有有效的插值井点数据!", "提示");
                return false;
            }

            //3、生成构造平面插值数据
            List<Kpoint> krigingPoints = _projectWrapper.GenerateContourPoints(wellLocations);
            // Contour settings are built from the filtered points rather than from the grid, and
            // are handed to writeGridDatas together with the rest of krigingParameter.
            krigingParameter.m_contourParameter = _projectWrapper.GenerateContourParameters(wellLocations, 10);
            Kpoint[,] gridDatas = null;
            // gridDatas starts null and is filled by CreateGridDatas; a false return stops before
            // anything is written, and no message is shown in that case.
            if (!GenerateGridDataHelp.CreateGridDatas(ref gridDatas, ref krigingParameter, krigingPoints))
            {
                return false;
            }
            //4、保存文件数据
            LayerDataWriteRead.writeGridDatas(_projectWrapper.Project(), ref gridDatas, ref krigingParameter, surfaceFileName, markItem.Guid);
            return true;
        }

        /// <summary>
        /// 生成构造模型（采用构型数据）
        /// </summary>
        /// <param name="krigingParameter">克里格插值参数</param>
        /// <param name="cfgUnitFolderProp">生成模型的依据</param>
        /// <param name="surfaceFileName">存储文件</param>
        /// <param name="sedCode">种类编码</param>
        /// <param name="depthPos">深度位置</param>
        /// <returns></returns>
        public bool GenSurface(GenSurfAlgoParam.KrigingAlgoPara krigingParameter, ConfigUnitFolderProperty cfgUnitFolderProp, string surfaceFileName, string sedCode, int depthPos = 0)
        {
            // Points come from GetPointsFromConfigUnitProp, with sedCode and depthPos passed
            // through unchanged; depthPos defaults to 0.
            if (null == cfgUnitFolderProp)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("未选择构型数据，不能创建模型", "提示");
                return false;
            }

            //1、取得当前构型数据
            List<GenSurfAlgoParam.WellLocationBasic> wellLocations =
                _projectWrapper.GetPointsFromConfigUnitProp(cfgUnitFolderProp, sedCode, depthPos);
            //2、筛选当前范围内构型数据
            _projectWrapper.ScreeningWellsInGridRange(ref wellLocations, krigingParameter.m_range);
            if (wellLocations.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("当前范围内没有有效的插值井点数据!", "提示");
                return false;
            }
            //3、生成构造平面插值数据
            List<Kpoint> krigingPoints = _projectWrapper.GenerateContourPoints(wellLocations);
            krigingParameter.m_contourParameter = _projectWrapper.GenerateContourParameters(wellLocations, 10);
            Kpoint[,] gridDatas = null;
            if (!GenerateGridDataHelp.CreateGridDatas(ref gridDatas, ref krigingParameter, krigingPoints))
            {
                return false;
            }

            //4、保存文件数据
            LayerDataWriteRead.writeGridDatas(_projectWrapper.Project(), ref gridDatas, ref krigingParameter, surfaceFileName, cfgUnitFolderProp.Guid);

            return true;
        }

        /// <summary>
        /// 生产构造面（散点插值）
        /// </summary>
        /// <param name="krigingParameter">创建构造时的条件参数</param>
        /// <param name="pointsProp">散点数据</param>
        /// <param name="surfaceFileName">存储构造数据文件</param>
        /// <returns></returns>
        public bool GenSurface(GenSurfAlgoParam.KrigingAlgoPara krigingParameter, PointDataProperty pointsProp, string surfaceFileName)
        {
            // Scatter-point variant; the output file is tagged with pointsProp.Guid.
            if (null == pointsProp)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("未选择输入数据，不能创建模型", "提示");
                return false;
            }

            //1、取得当前散点数据
            List<GenSurfAlgoParam.WellLocationBasic> wellLocations =
                _projectWrapper.GetPointsFromPointProp(pointsProp);
            //2、筛选当前范围内构型数据
            _projectWrapper.ScreeningWellsInGridRange(ref wellLocations, krigingParameter.m_range);
            if (wellLocations.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("当前范围内没有有效的插值井点数据!", "提示");
                return false;
            }

            //3、生成构造平面插值数据
            List<Kpoint> krigingPoints = _projectWrapper.GenerateContourPoints(wellLocations);
            krigingParameter.m_contourParameter = _projectWrapper.GenerateContourParameters(wellLocations, 10);
            Kpoint[,] gridDatas = null;
            if (!GenerateGridDataHelp.CreateGridDatas(ref gridDatas, ref krigingParameter, krigingPoints))
            {
                return false;
            }

            //4、保存文件数据
            LayerDataWriteRead.writeGridDatas(_projectWrapper.Project(), ref gridDatas, ref krigingParameter, surfaceFileName, pointsProp.Guid);

            return true;
        }

        /// <summary>
        /// 生成平面数据
        /// </summary>
        /// <param name="wellLocations">井位置数组</param>
        /// <param name="surfdata">输出的构造</param>
        /// <param name="krigingModelType">模型类型（地震为高斯(默认)，其他在层位界面的分层表格中给出）</param>
        /// <param name="xInc">x方向增量（默认：10）</param>
        /// <param name="yInc">y方向增量（默认：10）</param>
        /// <returns></returns>
        public bool GenSurface(List<GenSurfAlgoParam.WellLocationBasic> wellLocations, ref PlaneData3d surfdata
            , GenSurfAlgoParam.KrigingModelType krigingModelType = GenSurfAlgoParam.KrigingModelType.ModelGaussian, double xInc = 10, double yInc = 10)
        {
            // Starts from the InitKrigingAlgoPara defaults and overrides only the variogram model,
            // so C0, C1 and Range keep their default values whatever the spread of the data.
            GenSurfAlgoParam.KrigingAlgoPara krigingParameter = InitKrigingAlgoPara();
            krigingParameter.m_krigingModelType = krigingModelType;
            Kpoint[,] gridDatas = null;
            //1、取得当前工区范围
            WorkspaceRange wr = _projectWrapper.GetCurrentLayerRange(wellLocations);
            //2、由数据分布得到研究范围
            GenSurfAlgoParam.SurfaceLayerParam surfaceParam = new GenSurfAlgoParam.SurfaceLayerParam();
            // FitInterpolationParam writes into m_range, so it must exist before the call; a
            // failed fit, such as an extent whose Minx equals Maxx, returns false without any
            // message.
            surfaceParam.m_range = new GridParameter();
            if (!FitInterpolationParam(wr, xInc, yInc, ref surfaceParam))
            {
                return false;
            }
            // The snapped grid replaces the empty default range; the private GenSurface below
            // filters against it and shows its own message when no point remains.
            krigingParameter.m_range = surfaceParam.m_range;
            //3、生成构造平面点数据
            if (!this.GenSurface(ref gridDatas, krigingParameter, wellLocations))
            {
                return false;
            }
            //4、保存构造平面数据
            GenerateGridDataHelp.convertToPlaneData3d(gridDatas, ref surfdata);
            // convertToPlaneData3d receives only the nodes, so the grid extent is stamped onto
            // surfdata.Range afterwards; this is the snapped extent, at least as wide as the raw
            // data range.
            surfdata.Range.Minx = krigingParameter.m_range.XMin;
            surfdata.Range.Maxx = krigingParameter.m_range.XMax;
            surfdata.Range.Miny = krigingParameter.m_range.YMin;
            surfdata.Range.Maxy = krigingParameter.m_range.YMax;
            return true;
        }
        #endregion

        #region 校正
        /// <summary>
        /// 校正构造模型（种类划分）（插值点坐标不发生变化）
        /// </summary>
        /// <param name="adjustParameter">克里格校正参数</param>
        /// <param name="markItem">层位属性</param>
        /// <param name="refSurfProp">参考构造面</param>
        /// <param name="surfaceFileName">存储文件</param>
        /// <returns></returns>
        public bool GenAdjustSurface(GenSurfAlgoParam.KrigingAdjustModelPara adjustParameter, MarkItemProperty markItem, SurfaceProperty refSurfProp, string surfaceFileName)
        {
            // Corrects an existing surface rather than building a new one: grid geometry and
            // contour settings come from the reference surface's file, and the well picks drive
            // the correction. Either null input leads to the same message.
            if (null == markItem || null == refSurfProp)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("未选择分层数据，不能校正模型", "提示");
                return false;
            }

            //1、读取当前构造面数据
            string strSurfPath = _projectWrapper.GetSurfacePath(refSurfProp.Guid);
            if (strSurfPath == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("没有获取道层面数据！", "提示");
                return false;
            }
            Kpoint[,] gridDatas = null;
            GenSurfAlgoParam.KrigingAlgoPara regenParameter = new GenSurfAlgoParam.KrigingAlgoPara();
            // A failed read is detected only through gridDatas remaining null; regenParameter is
            // created beforehand so it can be filled in place.
            LayerDataWriteRead.readGridDatas(strSurfPath, ref gridDatas, ref regenParameter);
            if (gridDatas == null)
            {
                return false;
            }
            // Whatever the caller put in m_gridPara and m_contourPara is overwritten, so the
            // correction always runs on the stored grid and contour settings.
            adjustParameter.m_gridPara = regenParameter.m_range;
            adjustParameter.m_contourPara = regenParameter.m_contourParameter;

            //2、取得当前分层数据
            List<GenSurfAlgoParam.WellLocationBasic> wellLocations = _projectWrapper.GetWellPointsFromCurrentLayer(markItem);
            //3、筛选当前范围内分层数据
            _projectWrapper.ScreeningWellsInGridRange(ref wellLocations, regenParameter.m_range);
            // Wells are screened against the stored surface's extent, so picks outside the
            // original model never influence the correction.
            if (wellLocations.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("当前范围内没有有效的井点数据！", "提示");
                return false;
            }

            //4、生成构造平面插值数据
            List<Kpoint> krigingPoints = _projectWrapper.GenerateContourPoints(wellLocations);
            SurfaceGrid surfGrid = null;
            // gridDatas goes in holding the stored surface, and surfGrid comes back as the
            // corrected grid, which is then copied into that same array.
            if (!GenerateModelAdjustHelp.CreateModelAdjuatDatas(ref gridDatas, ref adjustParameter, krigingPoints, ref surfGrid))
            {
                return false;
            }
            // This step also resets the contour start and end values to the range of the kept
            // nodes before they are written.
            ConvertSurfaceGridToKpointList(ref gridDatas, surfGrid, ref adjustParameter);
            //5、保存文件数据
            LayerDataWriteRead.writeGridAdjustDatas(_projectWrapper.Project(), gridDatas, adjustParameter, surfaceFileName, markItem.Guid);
            return true;
        }
        /// <summary>
        /// 校正构造模型（散点数据）（插值点坐标不发生变化）
        /// </summary>
        /// <param name="adjustParameter">克里格校正参数</param>
        /// <param name="pointProp">散点数据</param>
        /// <param name="refSurfProp">参考构造面</param>
        /// <param name="surfaceFileName">存储文件</param>
        /// <returns></returns>
        public bool GenAdjustPointSurface(GenSurfAlgoParam.KrigingAdjustModelPara adjustParameter, PointDataProperty pointProp, SurfaceProperty refSurfProp, string surfaceFileName)
        {
            // Same correction flow as GenAdjustSurface, with control points taken from a
            // scatter-point set and the output tagged with pointProp.Guid.
            if (null == pointProp || null == refSurfProp)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("未输入散点数据，不能校正模型", "提示");
                return false;
            }

            //1、读取当前构造面数据
            string strSurfPath = _projectWrapper.GetSurfacePath(refSurfProp.Guid);
            if (strSurfPath == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("没有获取道层面数据！", "提示");
                return false;
            }
            Kpoint[,] gridDatas = null;
            GenSurfAlgoParam.KrigingAlgoPara regenParameter = new GenSurfAlgoParam.KrigingAlgoPara();
            LayerDataWriteRead.readGridDatas(strSurfPath, ref gridDatas, ref regenParameter);
            if (gridDatas == null)
            {
                return false;
            }
            adjustParameter.m_gridPara = regenParameter.m_range;
            adjustParameter.m_contourPara = regenParameter.m_contourParameter;

            //2、取得当前分层数据
            List<GenSurfAlgoParam.WellLocationBasic> wellLocations = _projectWrapper.GetPointsFromPointProp(pointProp);
            //3、筛选当前范围内分层数据
            _projectWrapper.ScreeningWellsInGridRange(ref wellLocations, regenParameter.m_range);
            if (wellLocations.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("当前范围内没有有效的井点数据！", "提示");
                return false;
            }

            //4、生成构造平面插值数据
            List<Kpoint> krigingPoints = _projectWrapper.GenerateContourPoints(wellLocations);
            SurfaceGrid surfGrid = null;
            if (!GenerateModelAdjustHelp.CreateModelAdjuatDatas(ref gridDatas, ref adjustParameter, krigingPoints, ref surfGrid))
            {
                return false;
            }
            ConvertSurfaceGridToKpointList(ref gridDatas, surfGrid, ref adjustParameter);
            //5、保存文件数据
            LayerDataWriteRead.writeGridAdjustDatas(_projectWrapper.Project(), gridDatas, adjustParameter, surfaceFileName, pointProp.Guid);
            return true;
        }
        /// <summary>
        /// Copies the corrected grid into gridDatas, indexed [column, row]. Nodes that are invalid
        /// or outside every correction polygon become NaN, and the contour range is recomputed from
        /// the nodes that remain, if any. An existing gridDatas is reused as is, so its dimensions
        /// must match surfaceGrid.
        /// </summary>
        private bool ConvertSurfaceGridToKpointList(ref Kpoint[,] gridDatas, SurfaceGrid surfaceGrid, ref GenSurfAlgoParam.KrigingAdjustModelPara adjustParameter
            )
        {
            // Without a corrected grid nothing is copied and gridDatas keeps the stored values.
            if (null == surfaceGrid)
            {
                return false;
            }
            //获取多边形区域
            List<PointF[]> pointArrayList = new List<PointF[]>();
            // Each entry of m_adjustAreaList becomes one polygon; with a null list the polygon
            // list stays empty and the inside test is made against no areas.
            if (adjustParameter.m_adjustAreaList != null)
            {
                foreach (KeyValuePair<string, List<LineEntity>> one in adjustParameter.m_adjustAreaList)
                {
                    PointF[] pointArray = ProjectWrapper.GenSurfProjectWrapper.ConvertDataToPointList(one.Value);
                    pointArrayList.Add(pointArray);
                }
            }
            if (null == gridDatas)
            {
                gridDatas = new Kpoint[surfaceGrid.ColumnCount, surfaceGrid.RowCount];
            }
            //根据多边形范围过滤范围
            PointF pointCheck = new PointF(0, 0);
            // Both values start at the opposite extremes so the first kept node sets both of them;
            // if no node is kept, dMin stays above dMax.
            double dMin = double.MaxValue;
            double dMax = double.MinValue;
            for (int i = 0; i < surfaceGrid.ColumnCount; i++)
            {
                for (int j = 0; j < surfaceGrid.RowCount; j++)
                {
                    // The polygon test uses a float copy of the node position, while the stored X
                    // and Y keep full double precision.
                    pointCheck.X = (float)surfaceGrid[i, j].X;
                    pointCheck.Y = (float)surfaceGrid[i, j].Y;
                    gridDatas[i, j].X = surfaceGrid[i, j].X;
                    gridDatas[i, j].Y = surfaceGrid[i, j].Y;
                    gridDatas[i, j].W = surfaceGrid[i, j].W;
                    gridDatas[i, j].Z = surfaceGrid[i, j].Z;

                    // Nodes already flagged invalid are blanked before the polygon test, so they
                    // never count toward the value range, even inside an area.
                    if (LayerDataOper.IsInvalid_ZValue(surfaceGrid[i, j].W))
                    {
                        //无效点
                        gridDatas[i, j].W = double.NaN;//mapY
                        gridDatas[i, j].Z = Double.NaN;//mapX
                        continue;
                    }

                    // A node outside all polygons keeps its X and Y but loses W and Z, so the grid
                    // shape is preserved and only the corrected areas carry values.
                    if (false == ProjectWrapper.GenSurfProjectWrapper.BIsPointInPolygonArea(pointCheck, pointArrayList))
                    {
                        //超出范围
                        gridDatas[i, j].W = double.NaN;//mapY
                        gridDatas[i, j].Z = double.NaN;//mapX
                        continue;
                    }
                    //获取最小、最大值
                    dMin = dMin > surfaceGrid[i, j].W ? surfaceGrid[i, j].W : dMin;
                    dMax = dMax < surfaceGrid[i, j].W ? surfaceGrid[i, j].W : dMax;
                }
            }
            // With no node left the stored surface's contour range is kept.
            if (dMin <= dMax)
            {
                adjustParameter.m_contourPara.StarValue = dMin;
                adjustParameter.m_contourPara.EndValue = dMax;
            }

            return true;
        }
        #endregion

        #endregion

        #region -----Help Function-----
        /// <summary>
        /// 生成构造平面插值点数据
        /// </summary>
        /// <param name="krigingParameter">克里格插值参数</param>
        /// <param name="wellLocations">插值散点数据</param>
        /// <returns></returns>
        private bool GenSurface(ref Kpoint[,] gridDatas, GenSurfAlgoParam.KrigingAlgoPara krigingParameter, List<GenSurfAlgoParam.WellLocationBasic> wellLocations)
        {
            //1、筛选当前范围内分层数据
            _projectWrapper.ScreeningWellsInGridRange(ref wellLocations, krigingParameter.m_range);
            // Repeats the filter, contour and interpolate steps of the public overloads but leaves
            // writing to the caller, returning the nodes through gridDatas.
            if (wellLocations.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("当前范围内没有有效的插值井点数据!", "提示");
                return false;
            }

            //2、生成构造平面插值数据
            List<Kpoint> krigingPoints = _projectWrapper.GenerateContourPoints(wellLocations);
            krigingParameter.m_contourParameter = _projectWrapper.GenerateContourParameters(wellLocations, 10);
            if (!GenerateGridDataHelp.CreateGridDatas(ref gridDatas, ref krigingParameter, krigingPoints))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 根据传入的最大值和最小值与间距的倍数给出最佳的值
        /// </summary>
        /// <param name="dGridMin">格网最小值</param>
        /// <param name="dGridMax">格网最大值</param>
        /// <param name="dLineStep">设置等值线间距</param>
        /// <returns></returns>
        public static bool GetFitContourLineStep(double dGridMin, double dGridMax, ref double dLineStep)
        {
            // The step is zeroed first, so every false return leaves 0, which
            // GetFitContourLineParam also tests for.
            dLineStep = 0;
            if (dGridMax <= dGridMin)
            {
                return false;
            }
            //最大值和最小值按照20等分得到初步的等值线间距值
            double dData = (dGridMax - dGridMin) / 20;
            int cDataTime = 0;
            while (dData > 0)
            {
                if (dData < 1)
                {
                    dData *= 10;
                    cDataTime--;
                    continue;
                }
                break;
            }
            while (true)
            {
                if (dData >= 10)
                {
                    dData = dData / 10;
                    cDataTime++;
                    continue;
                }
                break;
            }
            // Candidate leading digits: a scaled value of 5 or more takes 5; otherwise the nearer
            // of the two bracketing candidates wins, and ties go to the larger one.
            float[] pArr = { 1, 2, 2.5f, 3, 5 };
            int iIndex = 2;
            double dLittleScale = pArr[0];
            double dBigScale = pArr[1];
            // Example: a range of 130 gives 6.5, which is at least 5, so the step is 5 × 10^0 = 5;
            // values up to 9.99 also snap down to 5.
            if (dData >= pArr[pArr.Length - 1])
            {
                dLineStep = pArr[pArr.Length - 1] * Math.Pow(10, cDataTime);
                return true;
            }
            // The brackets [1,2), [2,2.5), [2.5,3) and [3,5) cover every finite value from 1 up to
            // 5, so the loop returns inside them. Example: a range of 46 gives 2.3 in [2,2.5); 0.3
            // ≥ 0.2, so 2.5 is chosen. For 4.5, 1.5 ≥ 0.5 picks 5, and with cDataTime -2 the step
            // becomes 0.05.
            while (iIndex <= pArr.Length)
            {
                if (dLittleScale <= dData && dBigScale > dData)
                {
                    dLineStep = (dData - dLittleScale >= dBigScale - dData) ? dBigScale : dLittleScale;
                    dLineStep = dLineStep * Math.Pow(10, cDataTime);
                    return true;
                }
                if (iIndex < pArr.Length)
                {
                    dLittleScale = dBigScale;
                    dBigScale = pArr[iIndex];
                    iIndex++;
                }
            }
            return false;
        }

        /// <summary>
        /// 更新最大最小值
        /// </summary>
        /// <param name="dGridMin"></param>
        /// <param name="dGridMax"></param>
        /// <param name="dLineStep"></param>
        /// <returns></returns>
        public static bool GetFitContourLineParam(ref double dGridMin, ref double dGridMax, ref double dLineStep)
        {
            // Shrinks the range inward to whole multiples of the step, so the first and last
            // contour lines fall inside the data. Example: 1003 to 1046 gives 2.15, step 2, then
            // ceil(501.5)·2 = 1004 and floor(523)·2 = 1046. The bounds change only on success.
            if (dGridMin >= dGridMax)
            {
                return false;
            }
            if (false == GetFitContourLineStep(dGridMin, dGridMax, ref dLineStep) || 0 == dLineStep)
            {
                return false;
            }
            double dValue = Math.Ceiling(dGridMin / dLineStep);
            dGridMin = dValue * dLineStep;
            dValue = Math.Floor(dGridMax / dLineStep);
            dGridMax = dValue * dLineStep;
            return true;
        }

        #endregion
    }
}
