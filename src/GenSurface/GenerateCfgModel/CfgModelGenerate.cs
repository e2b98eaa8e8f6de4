/*
 * Generates child models of m_parentCfgData. For each model it fits a reference surface to native
 * boundary points plus interpolated wells that lie inside the model outline, then has native code
 * build the final model. UpdateCustomDiara loads the wells once and runs GenCustomDiara for each
 * model, while GenDiataSurfPlane resolves layers and folders from property guids and only builds
 * the reference surface. Both go through GenRefPlane, which writes RefSurface and Code into the
 * model it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TGS.ConfigModel;
using TGS.ModuleInterface.PropertyManager.Property;
using TGSProjectManage;
using ProjectWrapper;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using System.Drawing;
using GenSurfAlgoParam;
using TGS.Utility;
using DevExpress.XtraEditors;
using TGS.GeoBase;
using TGS.ModuleInterface.UI.FrameEnvironment;
namespace GenSurface.GenerateCfgModel
{
    public class CfgModelGenerate
    {
        private GenSurfProjectWrapper m_projectWrapper = null;
        private CommonCfgModelData m_parentCfgData = null;
        private TGS.CfgDiaraGenerateWrapper m_cfgGenerateWrapper = null;
        /// <summary>
        /// When true, a model whose outline holds no wells stops with a message. When false, that
        /// model is built from boundary points alone.
        /// </summary>
        private bool m_bTips = false;
        public CfgModelGenerate(CommonCfgModelData braiderCfgData, TGSProject project, bool bTips)
        {
            m_projectWrapper = new GenSurfProjectWrapper(project);
            m_cfgGenerateWrapper = new TGS.CfgDiaraGenerateWrapper();
            m_parentCfgData = braiderCfgData;
            m_bTips = bTips;
        }

        public List<CommonCfgModelData> UpdateCustomDiara(List<CommonCfgModelData> cfgDataList, TGS.ModuleInterface.PropertyManager.Property.ConfigUnitFolderProperty cfgFolderProp, TGS.ModuleInterface.PropertyManager.Property.MarkFolderProperty markProp,string topLayer,string botLayer, string code)
        {
            TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.StartProgress("提示", "正在升级...");
            // Wells are loaded once and shared, and each model later keeps only those inside its
            // own outline.
            List<WellLocationBasic> LocsOriginal = m_projectWrapper.LoadWellPoint(cfgFolderProp, markProp, topLayer, botLayer , code , true);
            List<CommonCfgModelData> resultList = new List<CommonCfgModelData>();
            if (LocsOriginal.Count <= 0)
            {
                XtraMessageBox.Show("没有满足条件的井点，不能升级模型！", "提示");
                TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.EndProgress("");
                // When no wells are found this returns null, not an empty list.
                return null;
            }
            TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.ReportProgressInfo(10, "", "");
            int dataCount = cfgDataList.Count;
            // Integer division: with 3 models each step is 33. An empty list generates nothing and
            // returns an empty list.
            int progress = 100 / Math.Max(dataCount, 1); 
            for (int i = 0; i < dataCount; i++)
            {
                // A failed model adds a null entry, so the result keeps one slot for each input,
                // in order.
                CommonCfgModelData resultData = GenCustomDiara(cfgDataList[i], LocsOriginal, code);
                resultList.Add(resultData);
                // Reports the steps done so far, so the last model reports n*step.
                TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.ReportProgressInfo(progress * (i + 1), "", "");
            }
            TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.EndProgress("");
            return resultList;
        }

        /// <summary>
        /// This resolves the top and bottom mark items by guid, the mark folder from the top item
        /// and the unit folder from the model's CodeGuid, and returns null if any of them is
        /// missing. The items' ShowName values serve as the layer names.
        /// </summary>
        public TGS.GeoBase.PlaneData3d GenDiataSurfPlane(GenDiaraParam param, string topGuid, string botGuid)
        {
            CommonCfgModelData cfgData = param.CfgModel;
            TGS.ModuleInterface.PropertyManager.Property.MarkItemProperty topProp = m_projectWrapper.GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.MARKITEM_PROP, topGuid) as TGS.ModuleInterface.PropertyManager.Property.MarkItemProperty;
            TGS.ModuleInterface.PropertyManager.Property.MarkItemProperty botProp = m_projectWrapper.GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.MARKITEM_PROP, botGuid) as TGS.ModuleInterface.PropertyManager.Property.MarkItemProperty;
            if (topProp == null || botProp == null)
            {
                return null;
            }
            TGS.ModuleInterface.PropertyManager.Property.MarkFolderProperty markProp = m_projectWrapper.GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.MARKFOLDER_PROP, topProp.MarkFolderGuid) as TGS.ModuleInterface.PropertyManager.Property.MarkFolderProperty;
            TGS.ModuleInterface.PropertyManager.Property.ConfigUnitFolderProperty cfgFolderProp = m_projectWrapper.GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.CONFIGUNITFOLDER_PROP, cfgData.CodeGuid) as TGS.ModuleInterface.PropertyManager.Property.ConfigUnitFolderProperty;
            if (markProp == null || cfgFolderProp == null)
            {
                return null;
            }
            List<WellLocationBasic> LocsOriginal = m_projectWrapper.LoadWellPoint(cfgFolderProp, markProp, topProp.ShowName, botProp.ShowName, param.CfgModel.Code, true);
            if (!GenRefPlane(cfgData, LocsOriginal, cfgData.Code))
            {
                return null;
            }
            // GenRefPlane stored the surface on param.CfgModel itself, so the caller's param sees
            // it as well.
            return cfgData.RefSurface;
        }
        protected CommonCfgModelData GenCustomDiara(CommonCfgModelData cfgData, List<WellLocationBasic> allLocs, string code)
        {
            CommonCfgModelData result = null;
            // GenRefPlane stores RefSurface and Code on cfgData before the model is serialized for
            // native generation.
            if (!GenRefPlane(cfgData, allLocs, code))
            {
                return result;
            }
            // The model and its parent travel as one GenDiaraData message.
            TGS.InteropEventArgs args = new TGS.InteropEventArgs(new GenDiaraData{ CfgModel = cfgData, ParentCfgModel = m_parentCfgData}.ToByteArray());
            if (!m_cfgGenerateWrapper.generateDiara(args))
            {
                XtraMessageBox.Show("生成心滩错误！", "错误");
                return result;
            }
            result = CommonCfgModelData.Parser.ParseFrom(args.ResultData.DataArray);
            // The packed copy holds the model as it is before Detail is set.
            result.Lineinfo.Detail = Any.Pack(result);
            return result;
        }

        /// <summary>
        /// The steps run in order: filter wells to the outline, get boundary points from native
        /// code, stop if there are no wells and m_bTips is set, interpolate the wells, then fit a
        /// surface to boundary points plus wells with the spherical model. It returns false on a
        /// native failure or on that stop, and cfgData changes only on success.
        /// </summary>
        protected bool GenRefPlane(CommonCfgModelData cfgData, List<WellLocationBasic> allLocs, string code)
        {
            GenSurfaceAlgo genTool = new GenSurfaceAlgo();
            genTool.BindProjectWrapper(m_projectWrapper);
            List<WellLocationBasic> LocsFiltered = filterLocations(allLocs, cfgData);
            GenDiaraParam param = new GenDiaraParam();
            param.CfgModel = cfgData;
            param.ParentCfgModel = m_parentCfgData;
            TGS.InteropEventArgs args = new TGS.InteropEventArgs(param.ToByteArray());
            if (!m_cfgGenerateWrapper.getDiaraGenerateParam(args))
            {
                XtraMessageBox.Show("参数获取错误！", "错误");
                return false;
            }
            // The reply replaces param, and its Pts hold the boundary points converted below.
            param = GenDiaraParam.Parser.ParseFrom(args.ResultData.DataArray);
            if (LocsFiltered.Count == 0 && m_bTips)
            {
                XtraMessageBox.Show("没有满足条件的井点，生成模型不会使用井点数据！", "提示");
                return false;
            }
            LogHelper.Instance.Error("Generate Surface filterLocs Begin");
            OutputPoint(LocsFiltered);
            LogHelper.Instance.Error("Generate Surface filterLocs End");
            List<WellLocationBasic> LocsAll = new List<WellLocationBasic>();
            int surfBoundsCount = param.Pts.X.Count;
            for (int i = 0; i < surfBoundsCount; i++)
            {
                WellLocationBasic loc = new WellLocationBasic();
                loc.x = param.Pts.X[i];
                loc.y = param.Pts.Y[i];
                loc.z = param.Pts.Z[i];
                loc.w = param.Pts.Z[i];
                LocsAll.Add(loc);
            }
            LogHelper.Instance.Error("Generate Surface Boundary Begin");
            OutputPoint(LocsAll);
            LogHelper.Instance.Error("Generate Surface Boundary End");
            // This replaces the contents of LocsFiltered with the interpolated set before the set
            // is appended.
            InterpWellPoints(LocsFiltered);
            LocsAll.AddRange(LocsFiltered);
            PlaneData3d newPlane = new PlaneData3d();
            LogHelper.Instance.Error("Generate Surface wellPoint Begin");
            OutputPoint(LocsAll);
            LogHelper.Instance.Error("Generate Surface wellPoint End");
            double incX = 10;
            double incY = 10;
            GetParentCfgModelInc(ref incX, ref incY);
            genTool.GenSurface(LocsAll, ref newPlane, KrigingModelType.ModelSpherical, 10, 10);
            cfgData.RefSurface = newPlane;
            cfgData.Code = code;
            return true;
        }
        /// <summary>
        /// This gives half the parent top surface cell size: an x range of 0..1000 over 50 columns
        /// gives 1000 / 100 = 10. It always returns true.
        /// </summary>
        private bool GetParentCfgModelInc(ref double xInc, ref double yInc)
        {
            PlaneRange range = m_parentCfgData.SurfTop.Range;
            xInc = (range.Maxx - range.Minx) / (m_parentCfgData.SurfTop.ColCount * 2);
            yInc = (range.Maxy - range.Miny) / (m_parentCfgData.SurfTop.RowCount * 2);
            return true;
        }
        /// <summary>
        /// A well is kept when its x,y, cast to float, passes IsInPolygon against this model's
        /// outline. One PointF value is overwritten for each well.
        /// </summary>
        private List<WellLocationBasic> filterLocations(List<WellLocationBasic> allLocs, CommonCfgModelData cfgData)
        {
            PointF[] Polygon = ConvertPolygon(cfgData);
            List<WellLocationBasic> result = new List<WellLocationBasic>();
            PointF pt = new PointF();
            foreach (WellLocationBasic loc in allLocs)
            {
                pt.X = (float)loc.x;
                pt.Y = (float)loc.y;
                if (GenSurfProjectWrapper.IsInPolygon(pt, Polygon))
                {
                    result.Add(loc);
                }
            }
            return result;
        }

        private void OutputPoint(List<WellLocationBasic> wellLocs)
        {
            int pointCount = wellLocs.Count;
            for (int i = 0; i < pointCount; i++)
            {
                LogHelper.Instance.ErrorFormat("{0} {1} {2}",wellLocs[i].x,wellLocs[i].y,wellLocs[i].z);
            }
        }
        /// <summary>
        /// 井点插值
        /// </summary>
        private void InterpWellPoints(List<WellLocationBasic> wellLocs)
        {
            // The wells' x,y,z go to native interpolation, and the caller's list is rebuilt in
            // place from the reply, with w copying z. If the call fails, the list is rebuilt from
            // the original points, so their w also becomes z.
            PointClouds points = new PointClouds();
            foreach (WellLocationBasic loc in wellLocs)
            {
                points.X.Add(loc.x);
                points.Y.Add(loc.y);
                points.Z.Add(loc.z);
            }
            TGS.InteropEventArgs args = new TGS.InteropEventArgs(points.ToByteArray());
            if (m_cfgGenerateWrapper.interpWellPoints(args))
            {
                points = PointClouds.Parser.ParseFrom(args.ResultData.DataArray);
            }
            wellLocs.Clear();
            int count = points.X.Count;
            for (int i = 0; i < count; i++)
            {
                WellLocationBasic loc = new WellLocationBasic();
                loc.x = points.X[i];
                loc.y = points.Y[i];
                loc.z = points.Z[i];
                loc.w = points.Z[i];
                wellLocs.Add(loc);
            }
        }
        /// <summary>
        /// This uses the same flat x,y layout as Lineinfo.Pts elsewhere, so ten values give five
        /// vertices.
        /// </summary>
        private PointF[] ConvertPolygon(CommonCfgModelData cfgData)
        {
            int ptCount = cfgData.Lineinfo.Pts.Count;
            PointF[] polygon = new PointF[ptCount / 2];
            int i = 0;
            int ptIndex = 0;
            while (i < ptCount)
            {
                PointF pt = new PointF();
                pt.X = (float)cfgData.Lineinfo.Pts[i];
                pt.Y = (float)cfgData.Lineinfo.Pts[i + 1];
                polygon[ptIndex] = pt;
                i += 2;
                ptIndex++;
            }
            return polygon;
        }
    }
}
