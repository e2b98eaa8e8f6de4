/*
 * Collects well, marker, stratigraphic-unit, point-cloud and polygon data from a TGS project and
 * turns it into inputs for surface gridding and contouring. Well positions come either from marker
 * points directly or from linear interpolation along each well's active trajectory at the depth of
 * a named marker or stratigraphic-unit boundary. Those positions feed range methods that take
 * their bounding box and widen any axis narrower than one grid interval. Filter methods then trim
 * the positions to a grid rectangle or a polygon, and the last step turns them into contour points
 * and contour level parameters. All instance methods share the wrapped _project and read through
 * it.
 */
using System.Collections.Generic;
using System.Drawing;
using GeostatisticalServices.Contour;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Service;
using GenSurfAlgoParam;
using TGS.DataInterface.DataModel;
using TGS.DataInterface.DataModel.Entity;
using TGS.GeoBaseData;
using TGS.ModuleInterface.PropertyManager;
using TGS.ModuleInterface.PropertyManager.Property;
using TGSProjectManage;
using System.Linq;

namespace ProjectWrapper
{
    /// <summary>
    /// Holds one TGS project and exposes query, interpolation, range and filtering helpers over it;
    /// the static members work without an instance.
    /// </summary>
    public class GenSurfProjectWrapper
    {
        /// <summary>
        /// 误差
        /// </summary>
        private const double EPSILON = 1;

        /// <summary>
        /// TGS项目
        /// </summary>
        private TGSProject _project;

        /// <summary>
        /// 通过TGS项目实例化
        /// </summary>
        /// <param name="project"></param>
        public GenSurfProjectWrapper(TGSProject project)
        {
            // A null project is stored as is; only GetPolygonData and GetPointCloudData check for
            // it, and the other instance methods call into it directly.
            _project = project;
        }

        /// <summary>
        /// 获取TGS项目
        /// </summary>
        /// <returns></returns>
        public TGSProject Project()
        {
            return _project;
        }

        #region  数据读取

        /// <summary>
        /// 通过类型和guid获取属性
        /// </summary>
        /// <param name="type"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public DataProperty GetProperty(PropertyType type, string guid)
        {
            // Fetches the project's property set, keyed by the project path, and looks the entry
            // up by type and GUID; callers cast the result to the concrete property class they
            // expect.
            return GetPropertyInfo().GetProperty(type, guid);
        }

        /// <summary>
        /// 获取属性集合
        /// </summary>
        /// <returns></returns>
        public PropertyInfo GetPropertyInfo()
        {
            // The property set is obtained from the shared PropertyHelper instance using the
            // project's path string as the key.
            return PropertyHelper.Instance.GetPropertyInfo(_project.getProjectPath());
        }


        /// <summary>
        /// 获取属性集合
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public static PropertyInfo GetPropertyInfo(TGSProject project)
        {
            // Static form of the lookup for callers that hold a TGSProject but no wrapper.
            return PropertyHelper.Instance.GetPropertyInfo(project.getProjectPath());
        }

        /// <summary>
        /// 通过项目路径，属性类型和GUID读取属性
        /// </summary>
        /// <param name="project"></param>
        /// <param name="type"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static DataProperty GetProperty(TGSProject project, PropertyType type, string guid)
        {
            // Same lookup as the instance GetProperty, but against the given project.
            return GetPropertyInfo(project).GetProperty(type, guid);
        }

        /// <summary>
        /// 获取多边形区域数据
        /// </summary>
        /// <param name="strObjGuid">对象GUID</param>
        /// <returns></returns>
        public List<LineEntity> GetPolygonData(string strObjGuid)
        {
            // A missing project or empty GUID yields null rather than an empty list.
            if (_project == null || string.IsNullOrEmpty(strObjGuid))
            {
                return null;
            }

            var pointList = new List<LineEntity>();
            // The GUID must name a polygon property; any other property type makes the as-cast
            // yield null, and null is returned.
            var polygonProp = GetPropertyInfo().GetProperty(PropertyType.Polygon, strObjGuid) as PolygonProperty;
            if (polygonProp == null)
            {
                return null;
            }

            // The boolean result of getEntityList is not checked here, so the list assigned
            // through the out parameter is returned whatever that result was; the empty list
            // created above is replaced by that assignment.
            _project.getEntityList(polygonProp.GetQueryCondition(), out pointList);

            return pointList;
        }

        /// <summary>
        /// 获取ObjectStore的版本数据
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public List<PointEntity> GetPointCloudData(string guid)
        {
            if (_project == null || string.IsNullOrEmpty(guid))
            {
                return null;
            }

            var pointList = new List<PointEntity>();
            // Builds the filter version = '<guid>' with each single quote doubled so the GUID
            // stays inside the literal; a GUID ab'c becomes 'ab''c'.
            string str = string.Format("version = '{0}'", guid.Replace("'", "''"));
            // A failed query returns null, the same value as a null project or empty GUID; a
            // successful query with no matches returns an empty list.
            if (!_project.getEntityList(str, out pointList))
            {
                return null;
            }
            return pointList;
        }

        /// <summary>
        /// 获取离散显示槽
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public string GetSurfacePath(string guid)
        {
            // Null when no surface matches.
            var se = GetSurfaceData(guid);
            if (se == null)
            {
                return null;
            }
            // The entity's FilePath is appended to the project path with a forward slash, so it is
            // used as a path relative to the project folder.
            return _project.getProjectPath() + "/" + se.FilePath;
        }

        /// <summary>
        /// 获取离散显示槽
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public SurfaceEntity GetSurfaceData(string guid)
        {
            // A null GUID is passed to string.Format, which writes it as an empty string, giving
            // the filter guid=''.
            string str = string.Format("guid='{0}'", guid == null ? null : guid.Replace("'", "''"));
            var resultList = new List<SurfaceEntity>();
            if (!_project.getEntityList(str, out resultList))
            {
                return null;
            }
            // A query that succeeds with no rows also gives null, so callers cannot tell a failed
            // query from a missing surface.
            if (resultList.Count == 0)
            {
                return null;
            }

            // Only the first matching surface is returned; any further rows are ignored.
            return resultList[0];
        }

        #endregion

        #region 计算范围及数据

        /// <summary>
        /// 计算工区范围
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        public WorkspaceRange ScanLayerRange(MarkItemProperty prop, double xInterval, double yInterval)
        {
            // Marker positions for the chosen marker are bounded, and then any axis narrower than
            // one interval is widened; null comes back when no marker position is found.
            List<WellLocationBasic> wellList = GetWellPointsFromCurrentLayer(prop);
            WorkspaceRange range = GetCurrentLayerRange(wellList);
            ReviseWellPointRange(ref range, xInterval, yInterval);
            return range;
        }

        /// <summary>
        /// 计算点数据范围
        /// </summary>
        /// <param name="prop"></param>
        /// <param name="xInterval"></param>
        /// <param name="yInterval"></param>
        /// <returns></returns>
        public WorkspaceRange ScanPointsRange(PointDataProperty prop, double xInterval, double yInterval)
        {
            // GetPointsFromPointProp returns null when the point cloud cannot be read, and that
            // null passes through GetCurrentLayerRange to the caller.
            List<WellLocationBasic> wellList = GetPointsFromPointProp(prop);
            WorkspaceRange range = GetCurrentLayerRange(wellList);
            ReviseWellPointRange(ref range, xInterval, yInterval);
            return range;
        }

        /// <summary>
        /// 查找地层边界，计算工区范围
        /// </summary>
        /// <param name="prop"></param>
        /// <param name="sedimentaryCode"></param>
        /// <returns></returns>
        public WorkspaceRange ScanConfigUnitRange(ConfigUnitFolderProperty prop, string sedimentaryCode, double xInterval, double yInterval, int depthPos = 0)
        {
            // This range is never null: when no well qualifies it keeps its sentinel extremes, and
            // in ReviseWellPointRange double.MinValue minus double.MaxValue overflows to negative
            // infinity, whose absolute value is not below any interval, so the range is left
            // unchanged.
            WorkspaceRange range = GetWorkSpaceRangeFromConfigUnitProp(prop, sedimentaryCode, depthPos);
            ReviseWellPointRange(ref range, xInterval, yInterval);
            return range;
        }

        /// <summary>
        /// 修改范围
        /// </summary>
        /// <param name="range"></param>
        /// <param name="xInterval"></param>
        /// <param name="yInterval"></param>
        private void ReviseWellPointRange(ref WorkspaceRange range, double xInterval, double yInterval)
        {
            // GetCurrentLayerRange gives null for an empty well list; that null is returned as is.
            if (range == null)
            {
                return;
            }
            // A span narrower than one interval is replaced by the single grid cell that contains
            // Minx, aligned to a multiple of the interval. With Minx = Maxx = 1234 and xInterval =
            // 100, Floor(12.34) = 12 gives 1200 to 1300; with Minx = Maxx = -50, Floor(-0.5) = -1
            // gives -100 to 0.
            if (System.Math.Abs(range.Maxx - range.Minx) < xInterval)
            {
                // The interval must be non-zero, or the division gives infinity or NaN.
                range.Minx = System.Math.Floor(range.Minx / xInterval) * xInterval;
                range.Maxx = range.Minx + xInterval;
            }
            // Same widening for Y: Miny = Maxy = 875 with yInterval 50 becomes 850 to 900.
            if (System.Math.Abs(range.Maxy - range.Miny) < yInterval)
            {
                range.Miny = System.Math.Floor(range.Miny / yInterval) * yInterval;
                range.Maxy = range.Miny + yInterval;
            }
        }


        /// <summary>
        /// 获取指定标记面上的所有井坐标
        /// </summary>
        /// <param name="prop">标记属性</param>
        /// <returns></returns>
        public List<WellLocationBasic> GetWellPointsFromCurrentLayer(MarkItemProperty prop)
        {
            // The marker table name comes from the mark folder that owns this marker item, found
            // through MarkFolderGuid.
            MarkFolderProperty markFolderProperty = GetProperty(PropertyType.MarkFolder, prop.MarkFolderGuid) as MarkFolderProperty;
            Dictionary<string, string> wellCodeNameMap = _project.getAllWellCodeAndName();
            List<WellLocationBasic> resultList = new List<WellLocationBasic>();

            // Every well in the project is visited, and every marker point in that well's marker
            // table is read for it.
            foreach (KeyValuePair<string, string> keyValuePair in wellCodeNameMap)
            {
                List<IPoint> wellMarkerDataList = _project.getWellDataPoint(keyValuePair.Key, markFolderProperty.TableName).getAllPoint();
                foreach (IPoint wellMarkerData in wellMarkerDataList)
                {
                    // MarkData exposes the point's Name, X, Y and Tvdss; only points whose Name
                    // equals ShowName under ordinal, case-sensitive == are used.
                    MarkData mk = new MarkData(wellMarkerData);
                    if (mk.Name == prop.ShowName)
                    {
                        // Markers whose X and Y both lie within EPSILON (1 unit) of zero are treated
                        // as having no position and are skipped, so points at or near the origin
                        // are never returned.
                        if (System.Math.Abs(mk.X) < EPSILON && System.Math.Abs(mk.Y) < EPSILON)
                        {
                            continue;
                        }
                        // A marker lying within EPSILON in both X and Y of an already kept
                        // position is not added again, so the position seen first is kept; for
                        // example (100.0, 200.0) and (100.4, 200.9) count as one position.
                        bool isContain = false;
                        foreach (WellLocationBasic currentWell in resultList)
                        {
                            if (System.Math.Abs(mk.X - currentWell.x) < EPSILON && System.Math.Abs(mk.Y - currentWell.y) < EPSILON)
                            {
                                isContain = true;
                            }
                        }

                        if (!isContain)
                        {
                            WellLocationBasic well = new WellLocationBasic();
                            well.wellName = keyValuePair.Value;
                            well.wellCode = keyValuePair.Key;
                            well.x = mk.X;
                            well.y = mk.Y;
                            // The marker's TVDSS becomes the value w that GenerateContourPoints
                            // and GenerateContourParameters later read.
                            well.w = mk.Tvdss;
                            resultList.Add(well);
                        }
                    }
                }
            }
            // The list is sorted in place by culture-aware string.Compare, and a new list ordered
            // by well name through OrderBy's default comparer is returned.
            resultList.Sort((x, y) => string.Compare(x.wellName, y.wellName));
            return resultList.OrderBy(x => x.wellName).ToList();
        }

        /// <summary>
        /// 获取地层顶深度
        /// </summary>
        /// <param name="rangeList"></param>
        /// <param name="sedimentaryCode"></param>
        /// <returns></returns>
        private bool GetTopDepth(List<IRange> rangeList, string sedimentaryCode, ref double depth)
        {
            // Returns the top of the first range in list order whose sedimentary_code matches
            // under a current-culture, case-insensitive comparison; callers sort by top depth
            // first, so this is the shallowest matching interval.
            for (int i = 0; i < rangeList.Count; i++)
            {
                if ((rangeList[i].getValue("sedimentary_code")).ToString().Equals(sedimentaryCode, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    depth = rangeList[i].getTopDepth();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取地层底部深度
        /// </summary>
        /// <param name="rangeList"></param>
        /// <param name="sedimentaryCode"></param>
        /// <returns></returns>
        private bool GetBotDepth(List<IRange> rangeList, string sedimentaryCode, ref double depth)
        {
            // Scans from the end of the list, so with ranges sorted by top depth this gives the
            // bottom of the deepest matching interval.
            for (int i = rangeList.Count - 1; i >= 0; i--)
            {
                if ((rangeList[i].getValue("sedimentary_code")).ToString().Equals(sedimentaryCode, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    depth = rangeList[i].getBottomDepth();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取坐标范围
        /// </summary>
        /// <param name="coordrange">坐标范围</param>
        /// <param name="thick">厚度</param>
        /// <param name="trackList">井轨迹数据</param>
        /// <param name="top">地层顶深</param>
        /// <param name="bot">地层底深</param>
        public bool GetCoordRange(ref WorkspaceRange coordrange, ref double thick, List<IPoint> trackList,
                double top, double bot)
        {
            // Resets the caller's range to sentinel extremes, then bounds the X and Y of every
            // track point whose depth lies in [top, bot]; thick receives the span between the
            // largest and smallest Tvd of those points.
            double depth = 0;
            coordrange.Minx = double.MaxValue;
            coordrange.Maxx = double.MinValue;
            coordrange.Miny = double.MaxValue;
            coordrange.Maxy = double.MinValue;

            double topdepth = double.MaxValue;
            double botdepth = double.MinValue;
            bool found = false;
            // Track points are taken to be ordered by increasing depth: shallower points are
            // skipped and the loop stops at the first deeper one. With top 1000, bot 1100 and
            // points at 990, 1000, 1050, 1100 and 1120, the three middle points are used and the
            // loop stops at 1120.
            foreach (IPoint ld in trackList)
            {
                depth = ld.getDepth();
                if (depth < top)
                {
                    continue;
                }
                else if (depth > bot)
                {
                    break;
                }
                found = true;

                WellTrackData lh = new WellTrackData(ld);
                if (lh.X < coordrange.Minx)
                {
                    coordrange.Minx = lh.X;
                }
                if (lh.X > coordrange.Maxx)
                {
                    coordrange.Maxx = lh.X;
                }
                if (lh.Y < coordrange.Miny)
                {
                    coordrange.Miny = lh.Y;
                }
                if (lh.Y > coordrange.Maxy)
                {
                    coordrange.Maxy = lh.Y;
                }
                if (lh.Tvd < topdepth)
                {
                    topdepth = lh.Tvd;
                }
                if (lh.Tvd > botdepth)
                {
                    botdepth = lh.Tvd;
                }

            }

            // When no point lies in the interval, found stays false and thick is double.MinValue
            // minus double.MaxValue, which overflows to negative infinity.
            thick = botdepth - topdepth;


            return found;
        }

        /// <summary>
        /// 获取井坐标范围
        /// </summary>
        /// <param name="coordrange"></param>
        /// <param name="trackList"></param>
        /// <param name="depth"></param>
        /// <returns></returns>
        public bool GetCoordRange(ref WorkspaceRange coordrange, List<IPoint> trackList, double depth)
        {
            // Finds the first pair of consecutive track points whose depths bracket the target
            // depth and interpolates X and Y linearly between them, collapsing the range to that
            // single point. With depths 1000 and 1100, X values 500 and 520 and target 1025, t =
            // 0.25 and X = 505. A depth outside the track leaves the range unchanged and returns
            // false.
            for (int i = 0; i < trackList.Count - 1; ++i)
            {
                if (trackList[i].getDepth() <= depth && depth <= trackList[i + 1].getDepth())
                {
                    WellTrackData lf = new WellTrackData(trackList[i]);
                    WellTrackData ls = new WellTrackData(trackList[i + 1]);
                    double t = (depth - trackList[i].getDepth())
                        / (trackList[i + 1].getDepth() - trackList[i].getDepth());
                    coordrange.Minx = lf.X + t * (ls.X - lf.X);
                    coordrange.Maxx = coordrange.Minx;
                    coordrange.Miny = lf.Y + t * (ls.Y - lf.Y);
                    coordrange.Maxy = coordrange.Miny;
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// On success xyz holds the X and Y at the top depth, and its third element holds the
        /// absolute TVDSS difference between top and bottom, the vertical thickness of the
        /// interval. Tops at -2000 and -2050 give 50. If the bottom lookup fails, xyz already holds
        /// the top location but false is returned.
        /// </summary>
        public bool GetWellLocation(ref double[] xyz, List<IPoint> trackList, double top, double bot)
        {
            if (!GetWellLocation(ref xyz, trackList, top))
            {
                return false;
            }
            double[] xyz2 = new double[3];
            if (!GetWellLocation(ref xyz2, trackList, bot))
            {
                return false;
            }
            xyz[2] = System.Math.Abs(xyz[2] - xyz2[2]);
            return true;
        }

        /// <summary>
        /// Same bracketing and linear interpolation as the single-depth GetCoordRange, but X, Y and
        /// Tvdss are written to xyz[0], xyz[1] and xyz[2], so xyz must hold at least three
        /// elements. On false, xyz is left untouched.
        /// </summary>
        public bool GetWellLocation(ref double[] xyz, List<IPoint> trackList, double depth)
        {
            for (int i = 0; i < trackList.Count - 1; ++i)
            {
                if (trackList[i].getDepth() <= depth && depth <= trackList[i + 1].getDepth())
                {
                    WellTrackData lf = new WellTrackData(trackList[i]);
                    WellTrackData ls = new WellTrackData(trackList[i + 1]);
                    double t = (depth - trackList[i].getDepth())
                        / (trackList[i + 1].getDepth() - trackList[i].getDepth());
                    xyz[0] = lf.X + t * (ls.X - lf.X);
                    xyz[1] = lf.Y + t * (ls.Y - lf.Y);
                    xyz[2] = lf.Tvdss + t * (ls.Tvdss - lf.Tvdss);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the union of per-well extents for one stratigraphic unit. depthPos 0 uses the
        /// interpolated point at the unit's top, 1 the point at its bottom, and any other value the
        /// bounding box of the track between top and bottom. Wells without the unit table, the unit
        /// code or an active track are skipped.
        /// </summary>
        public WorkspaceRange GetWorkSpaceRangeFromConfigUnitProp(ConfigUnitFolderProperty prop, string sedimentaryCode, int depthPos = 0)
        {
            TrackProperty landmark = null;
            WorkspaceRange range = new WorkspaceRange();
            range.Maxx = double.MinValue;
            range.Minx = double.MaxValue;
            range.Maxy = double.MinValue;
            range.Miny = double.MaxValue;

            Dictionary<string, string> wellCodeNameMap = _project.getAllWellCodeAndName();
            double top = 0;
            double bottom = 0;
            // One rect object is reused for every well; each GetCoordRange call overwrites it
            // before it is merged.
            WorkspaceRange rect = new WorkspaceRange();
            double thick = 0;
            foreach (KeyValuePair<string, string> keyValuePair in wellCodeNameMap)
            {
                IRangeList rangeList = _project.getWellDataRange(keyValuePair.Key, prop.TableName);
                if (rangeList != null)
                {
                    // Ranges are re-sorted by top depth so that GetTopDepth finds the shallowest
                    // occurrence of the code and GetBotDepth the deepest.
                    List<IRange> rangeMarks = (from d in rangeList.getAllRange(SortOrder.Ascend) orderby d.getTopDepth() select d).ToList();
                    if (GetTopDepth(rangeMarks, sedimentaryCode, ref top))
                    {
                        // GetActivationTrack supplies the well's active trajectory property, whose
                        // table holds the track points used for interpolation.
                        if (GetPropertyInfo().GetActivationTrack(keyValuePair.Key, ref landmark))
                        {
                            IPointList trackList = _project.getWellDataPoint(keyValuePair.Key, landmark.TableName);
                            if (depthPos == 0)
                            {
                                if (!GetCoordRange(ref rect, trackList.getAllPoint(), top))
                                {
                                    continue;
                                }
                            }
                            else if (depthPos == 1)
                            {
                                // The result needs no check: GetTopDepth has already found this
                                // code in the same list, so the backward scan is sure to match,
                                // and bottom becomes the base of the deepest such range.
                                GetBotDepth(rangeMarks, sedimentaryCode, ref bottom);
                                if (!GetCoordRange(ref rect, trackList.getAllPoint(), bottom))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                GetBotDepth(rangeMarks, sedimentaryCode, ref bottom);
                                if (!GetCoordRange(ref rect, ref thick, trackList.getAllPoint(), top, bottom))
                                {
                                    continue;
                                }
                            }

                            // Widens the running union to cover this well's rectangle.
                            if (rect.Minx < range.Minx)
                            {
                                range.Minx = rect.Minx;
                            }
                            if (rect.Maxx > range.Maxx)
                            {
                                range.Maxx = rect.Maxx;
                            }
                            if (rect.Miny < range.Miny)
                            {
                                range.Miny = rect.Miny;
                            }
                            if (rect.Maxy > range.Maxy)
                            {
                                range.Maxy = rect.Maxy;
                            }
                        }
                    }
                }
            }
            return range;
        }


        /// <summary>
        /// Produces one position per qualifying well for a stratigraphic unit, using the same well
        /// selection as GetWorkSpaceRangeFromConfigUnitProp. w is the interpolated TVDSS at the top
        /// for depthPos 0, at the bottom for 1, and otherwise the thickness between them. Wells
        /// that fail any step are left out, so the result can be empty but is never null.
        /// </summary>
        public List<WellLocationBasic> GetPointsFromConfigUnitProp(ConfigUnitFolderProperty prop, string sedimentaryCode, int depthPos = 0)
        {
            TrackProperty landmark = null;
            List<WellLocationBasic> wells = new List<WellLocationBasic>();

            Dictionary<string, string> wellCodeNameMap = _project.getAllWellCodeAndName();
            double top = 0;
            double bottom = 0;
            double[] xyz = new double[3];
            foreach (KeyValuePair<string, string> keyValuePair in wellCodeNameMap)
            {
                IRangeList rangeList = _project.getWellDataRange(keyValuePair.Key, prop.TableName);
                if (rangeList != null)
                {
                    List<IRange> rangeMarks = (from d in rangeList.getAllRange(SortOrder.Ascend) orderby d.getTopDepth() select d).ToList();
                    if (GetTopDepth(rangeMarks, sedimentaryCode, ref top))
                    {
                        if (GetPropertyInfo().GetActivationTrack(keyValuePair.Key, ref landmark))
                        {
                            IPointList trackList = _project.getWellDataPoint(keyValuePair.Key, landmark.TableName);
                            if (depthPos == 0)
                            {
                                if (!GetWellLocation(ref xyz, trackList.getAllPoint(), top))
                                {
                                    continue;
                                }
                            }
                            else if (depthPos == 1)
                            {
                                GetBotDepth(rangeMarks, sedimentaryCode, ref bottom);
                                if (!GetWellLocation(ref xyz, trackList.getAllPoint(), bottom))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                GetBotDepth(rangeMarks, sedimentaryCode, ref bottom);
                                if (!GetWellLocation(ref xyz, trackList.getAllPoint(), top, bottom))
                                {
                                    continue;
                                }

                            }
                            // xyz is shared across wells, so its three values are copied into a
                            // new WellLocationBasic before the next well overwrites them.
                            WellLocationBasic wl = new WellLocationBasic();
                            wl.wellName = keyValuePair.Value;
                            wl.wellCode = keyValuePair.Key;

                            wl.x = xyz[0];
                            wl.y = xyz[1];
                            wl.w = xyz[2];
                            wells.Add(wl);
                        }
                    }
                }
            }
            return wells;
        }

        /// <summary>
        /// Copies each point-cloud entity's X, Y and Z into a position with Z as the value w; names
        /// and codes are not set. Null from GetPointCloudData passes straight through.
        /// </summary>
        public List<WellLocationBasic> GetPointsFromPointProp(PointDataProperty pointsProp)
        {
            List<PointEntity> points = GetPointCloudData(pointsProp.Guid);
            if (points == null)
            {
                return null;
            }
            List<WellLocationBasic> wells = new List<WellLocationBasic>();
            foreach (var p in points)
            {
                var obj = new WellLocationBasic();
                obj.x = p.X;
                obj.y = p.Y;
                obj.w = p.Z;

                wells.Add(obj);
            }

            return wells;
        }

        public WorkspaceRange GetCurrentLayerRange(List<WellLocationBasic> wells)
        {
            // Returns null for an empty input; the scans then return that null.
            if (wells == null || wells.Count < 1)
            {
                return null;
            }
            WorkspaceRange result = new WorkspaceRange();
            result.Maxx = double.MinValue;
            result.Minx = double.MaxValue;
            result.Maxy = double.MinValue;
            result.Miny = double.MaxValue;

            // Takes the extremes of x and y; wells at (10, 5) and (3, 8) give Minx 3, Maxx 10,
            // Miny 5, Maxy 8.
            foreach (WellLocationBasic loca in wells)
            {
                if (loca.x > result.Maxx)
                {
                    result.Maxx = loca.x;
                }
                if (loca.x < result.Minx)
                {
                    result.Minx = loca.x;
                }
                if (loca.y > result.Maxy)
                {
                    result.Maxy = loca.y;
                }
                if (loca.y < result.Miny)
                {
                    result.Miny = loca.y;
                }
            }

            return result;
        }

        #endregion

        #region  点数据过滤

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="wells"></param>
        /// <param name="range"></param>
        public void ScreeningWellsInGridRange(ref List<WellLocationBasic> wells, GridParameter range)
        {
            // Walks backwards so RemoveAt does not shift indices that are still to be visited. The
            // bounds are inclusive, so a well exactly on XMin or YMax is kept.
            for (int i = wells.Count - 1; i >= 0; i--)
            {
                if (wells[i].x < range.XMin || wells[i].x > range.XMax ||
                      wells[i].y < range.YMin || wells[i].y > range.YMax)
                {
                    wells.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 构建k点
        /// </summary>
        /// <param name="wells"></param>
        /// <returns></returns>
        public List<Kpoint> GenerateContourPoints(List<WellLocationBasic> wells)
        {
            // Each position becomes a Kpoint built from x, y, a third argument fixed at 0, and w.
            if (wells == null || wells.Count < 1)
            {
                return null;
            }

            List<Kpoint> points = new List<Kpoint>();
            foreach (WellLocationBasic well in wells)
            {
                points.Add(new Kpoint(well.x, well.y, 0, well.w));
            }
            return points;
        }

        /// <summary>
        /// 生成构造图等值线绘制参数
        /// </summary>
        /// <param name="wells"></param>
        /// <returns></returns>
        public ContourParamters GenerateContourParameters(List<WellLocationBasic> wells, double step)
        {
            if (wells == null || wells.Count < 1)
            {
                return null;
            }
            // Finds the smallest and largest w; the third argument is (max - min) / step, a count
            // of intervals rather than a step. Values from -2100 to -2000 with step 10 give 10,
            // and equal values give 0.
            double min = double.MaxValue;
            double max = double.MinValue;
            foreach (WellLocationBasic well in wells)
            {
                if (well.w < min)
                {
                    min = well.w;
                }
                if (well.w > max)
                {
                    max = well.w;
                }
            }
            return new ContourParamters(min, max, (max - min) / step);
        }

        #endregion

        #region 多边形区域

        /// <summary>
        /// 把数据转化为绘制需要格式
        /// </summary>
        /// <param name="pointList"></param>
        /// <returns></returns>
        public static PointF[] ConvertDataToPointList(List<LineEntity> pointList)
        {
            // Null input gives null. PointF is a struct, so assigning arrPoints[i].X writes
            // directly into the array element; coordinates are narrowed from double to float.
            PointF[] arrPoints = null;
            if (pointList == null)
            {
                return arrPoints;
            }
            int i = 0;
            arrPoints = new PointF[pointList.Count];
            foreach (LineEntity snVertexPoint in pointList)
            {
                arrPoints[i].X = (float)snVertexPoint.X;
                arrPoints[i].Y = (float)snVertexPoint.Y;
                i++;
            }

            return arrPoints;
        }

        /// <summary>
        /// 检查一个点是否多边形区域里
        /// </summary>
        /// <param name="checkPoint"></param>
        /// <param name="polygonDataList"></param>
        /// <returns></returns>
        public static bool BIsPointInPolygonArea(PointF checkPoint, List<PointF[]> polygonDataList)
        {
            // An empty or null polygon list puts no restriction on the point. Otherwise the point
            // must lie inside every polygon, their intersection, and any miss returns false.
            if (polygonDataList == null || polygonDataList.Count == 0)
            {
                return true;
            }
            foreach (PointF[] pgData in polygonDataList)
            {

                if (!IsInPolygon(checkPoint, pgData))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 点在多边形区域
        /// </summary>
        /// <param name="checkPoint"></param>
        /// <param name="polygonPoint"></param>
        /// <returns></returns>
        public static bool IsInPolygon(PointF checkPoint, PointF[] polygonPoint)
        {
            // Even-odd ray test: a horizontal ray from the point toward +X is cast, and inside is
            // toggled for each polygon edge it crosses.
            bool inside = false;
            int pointCount = polygonPoint.Length;
            PointF p1, p2;
            // j starts at the last vertex, so the closing edge from last to first is included and
            // the array need not repeat its first point. An empty array runs no iterations and
            // returns false.
            for (int i = 0, j = pointCount - 1; i < pointCount; j = i, i++)
            {
                p1 = polygonPoint[i];
                p2 = polygonPoint[j];

                // This branch handles edges with p1.Y <= y < p2.Y. The half-open test keeps a
                // vertex shared by two edges from being counted twice.
                if (checkPoint.Y < p2.Y)
                {
                    if (!(checkPoint.Y < p1.Y))
                    {
                        // Cross-multiplied form of "the edge meets the ray's height to the right
                        // of the point"; since p2.Y - p1.Y is positive here, no sign flip is
                        // needed. For the square (0,0) to (10,10) and the point (5,5), only the
                        // edge at x = 10 passes, so the result is true.
                        if ((checkPoint.Y - p1.Y) * (p2.X - p1.X) > (checkPoint.X - p1.X) * (p2.Y - p1.Y))
                        {
                            inside = !inside;
                        }
                    }
                }
                else if (checkPoint.Y < p1.Y)
                {
                    // This branch handles edges with p2.Y <= y < p1.Y. The denominator p2.Y - p1.Y
                    // is negative, so the inequality is reversed.
                    if ((checkPoint.Y - p1.Y) * (p2.X - p1.X) < (checkPoint.X - p1.X) * (p2.Y - p1.Y))
                    {
                        inside = !inside;
                    }
                }

            }
            return inside;
        }

        /// <summary>
        /// For each listed well, the stratigraphic unit named by code must lie between the topLayer
        /// and botLayer markers. The unit's top and bottom are then interpolated on the active
        /// track, and the top or bottom location is returned according to bTop. A well that fails
        /// any step is skipped.
        /// </summary>
        public List<WellLocationBasic> LoadWellPoint(ConfigUnitFolderProperty cfgunitprop, MarkFolderProperty markprop,
            string topLayer, string botLayer, string code, bool bTop = true)
        {
            List<WellLocationBasic> wells = new List<WellLocationBasic>();
            List<string> wellCodeList = markprop.WellCodeList;
            // Distinct keeps the first occurrence of each code, so no well is processed twice.
            wellCodeList = wellCodeList.Distinct().ToList();


            double top = 0;
            double bot = 0;
            double testtop = 0;
            double testbot = 0;
            double[] xyz = new double[3];
            double[] xyz2 = new double[3];
            TrackProperty landmark = null;
            foreach (string wellCode in wellCodeList)
            {

                // Marker points come back sorted by depth, or null when the table is missing or
                // empty.
                List<IPoint> wellMarkerDatas = GetPointList(wellCode, markprop.TableName);
                if (wellMarkerDatas == null)
                {
                    continue;
                }
                // The marker-point overloads give the Md of the shallowest topLayer marker and of
                // the deepest botLayer marker.
                if (!GetTopDepth(wellMarkerDatas, topLayer, ref testtop))
                {
                    continue;
                }
                if (!GetBotDepth(wellMarkerDatas, botLayer, ref testbot))
                {
                    continue;
                }
                IRangeList wellConfigUnitDatas = _project.getWellDataRange(wellCode, cfgunitprop.TableName);
                if (wellConfigUnitDatas == null)
                {
                    continue;
                }

                // Ranges are sorted by top depth so GetCorrectWellPoint tests the shallowest
                // matching unit first.
                List<IRange> configUnitDatas = (from d in wellConfigUnitDatas.getAllRange(SortOrder.Ascend) orderby d.getTopDepth() select d).ToList();
                if (!GetCorrectWellPoint(configUnitDatas, code, testtop, testbot, ref top, ref bot))
                {
                    continue;
                }

                if (!GetPropertyInfo().GetActivationTrack(wellCode, ref landmark))
                {
                    continue;
                }

                IPointList trackList = _project.getWellDataPoint(wellCode, landmark.TableName);
                // Both ends must interpolate, because either may be returned depending on bTop.
                if (!GetWellLocation(ref xyz, trackList.getAllPoint(), top))
                {
                    continue;
                }
                if (!GetWellLocation(ref xyz2, trackList.getAllPoint(), bot))
                {
                    continue;
                }
                WellLocationBasic result = new WellLocationBasic();
                // z and w both receive the interpolated TVDSS of the chosen boundary.
                if (bTop)
                {
                    result.x = xyz[0];
                    result.y = xyz[1];
                    result.z = xyz[2];
                    result.w = xyz[2];
                }
                else
                {
                    result.x = xyz2[0];
                    result.y = xyz2[1];
                    result.z = xyz2[2];
                    result.w = xyz2[2];
                }
                wells.Add(result);
            }
            return wells;
        }

        public List<WellLocationBasic> LoadWellPoint(
            ConfigUnitFolderProperty cfgunitprop, MarkFolderProperty markprop,
            string topLayer, string botLayer, string code, PointF[] polygon, bool bTop = true)
        {
            // Runs the plain LoadWellPoint, then keeps only the wells inside the single polygon.
            List<WellLocationBasic> wells = LoadWellPoint(cfgunitprop, markprop, topLayer, botLayer, code, bTop);
            List<WellLocationBasic> wellInside = new List<WellLocationBasic>();
            // Only wells inside the polygon are kept. The coordinates are narrowed to float for the
            // test, which can lose precision at large map coordinates.
            foreach (WellLocationBasic well in wells)
            {
                PointF checkPoint = new PointF();
                checkPoint.X = (float)well.x;
                checkPoint.Y = (float)well.y;

                if (IsInPolygon(checkPoint, polygon))
                {
                    wellInside.Add(well);
                }
            }
            return wellInside;
        }

        public List<IPoint> GetPointList(string wellCode, string tableName)
        {
            // Returns null for a missing table or an empty point list; otherwise a new list sorted
            // by getDepth ascending, which the marker GetTopDepth and GetBotDepth rely on to find
            // the shallowest and deepest occurrence.
            IPointList tops = _project.getWellDataPoint(wellCode, tableName);
            if (tops == null)
            {
                return null;
            }
            List<IPoint> topinfos = tops.getAllPoint();
            if (topinfos == null || topinfos.Count == 0)
            {
                return null;
            }
            return (from d in topinfos orderby d.getDepth() select d).ToList();
        }

        /// <summary>
        /// Matches the marker name exactly with ordinal ==, and takes the depth from the marker's
        /// Md.
        /// </summary>
        public bool GetTopDepth(List<IPoint> pointDataList, string markName, ref double depth)
        {
            foreach (IPoint topinfo in pointDataList)
            {
                MarkData mdtop = new MarkData(topinfo);
                if (markName == mdtop.Name)
                {
                    depth = mdtop.Md;

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scans backwards so the last, deepest occurrence of the marker is used.
        /// </summary>
        public bool GetBotDepth(List<IPoint> pointDataList, string markName, ref double depth)
        {
            for (int i = pointDataList.Count - 1; i >= 0; i--)
            {
                MarkData mdbot = new MarkData(pointDataList[i]);
                if (markName == mdbot.Name)
                {
                    depth = mdbot.Md;
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Returns the first range whose sedimentary_code matches code case-insensitively and whose
        /// top and bottom lie within the marker interval, widened by esp at each end.
        /// </summary>
        public bool GetCorrectWellPoint(List<IRange> rangeList, string code,
              double markTop, double markBot,
              ref double topdepth, ref double botDepth, double esp = 1)
        {
            for (int i = 0; i < rangeList.Count; i++)
            {
                if ((rangeList[i].getValue("sedimentary_code")).ToString().Equals(code, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    topdepth = rangeList[i].getTopDepth();
                    botDepth = rangeList[i].getBottomDepth();
                    // With markTop 2000, markBot 2100 and esp 1, a range from 2005 to 2090 passes,
                    // while one from 1998.5 to 2050 fails because 1998.5 is not above 1999.
                    // Rejected matches still overwrite topdepth and botDepth.
                    if (topdepth > markTop - esp && botDepth < markBot + esp)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Lists every project well with its name and code only; coordinates and value are not set
        /// here.
        /// </summary>
        public List<WellLocationBasic> GetProjectAllWellLocation()
        {
            List<WellLocationBasic> allWellLocation = new List<WellLocationBasic>();

            Dictionary<string, string> wellCodeNameMap = _project.getAllWellCodeAndName();
            foreach (KeyValuePair<string, string> keyValuePair in wellCodeNameMap)
            {
                WellLocationBasic well = new WellLocationBasic();
                well.wellName = keyValuePair.Value;
                well.wellCode = keyValuePair.Key;
                allWellLocation.Add(well);
            }
            return allWellLocation;
        }

        public void FilterWellPointByPolygon(ref List<WellLocationBasic> wellPoints, PointF[] polygon)
        {
            // Removes, in place and from the end, each well whose float-narrowed position fails
            // IsInPolygon. An empty polygon array removes every well, since IsInPolygon returns
            // false for it.
            int wellCount = wellPoints.Count;
            PointF checkPoint = new PointF();
            for (int i = wellCount - 1; i >= 0; i--)
            {
                // checkPoint is a struct reused for each well; IsInPolygon receives a copy, so the
                // reuse has no effect on earlier results.
                checkPoint.X = (float)wellPoints[i].x;
                checkPoint.Y = (float)wellPoints[i].y;
                if (!IsInPolygon(checkPoint, polygon))
                {
                    wellPoints.RemoveAt(i);
                }
            }
        }

        #endregion

    }
}
