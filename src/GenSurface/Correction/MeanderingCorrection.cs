/*
 * Corrects the bottom surface of the model passed as cfgData using wells plus points derived from
 * each model in lastRiverDatas. The constructor turns the model outline into a polygon for well
 * loading. CorrectMeandring keeps only the wells inside the bottom surface range and collects
 * native points for each model in the list through AddLastRiverPoint. It then fits a copy of the
 * bottom surface to all points and passes it to native code for the final correction. Messages
 * cross as serialized protobuf in InteropEventArgs.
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
using DevExpress.XtraEditors;
using TGS.ModuleInterface.UI.FrameEnvironment;
using TGS.Utility;
namespace GenSurface.Correction
{
    public class MeanderingCorrection
    {
        private CommonCfgModelData m_cfgData = null;
        private List<CommonCfgModelData> m_lastRiverDatas = null;
        private GenSurfProjectWrapper m_projectWrapper = null;
        private TGS.CfgSurfaceBotCorrection m_cfgSurfCorrect = null;
        private PointF[] m_polygon = null;
        public MeanderingCorrection(CommonCfgModelData cfgData, List<CommonCfgModelData> lastRiverDatas, TGSProject project)
        {
            m_cfgData = cfgData;
            m_lastRiverDatas = lastRiverDatas;
            m_projectWrapper = new GenSurfProjectWrapper(project);
            m_cfgSurfCorrect = new TGS.CfgSurfaceBotCorrection();
            InitParam();
        }
        private void InitParam()
        {
            ConvertPolygon();
        }
        /// <summary>
        /// Lineinfo.Pts is read as flat x,y pairs, so four values give two points cast to float.
        /// </summary>
        private void ConvertPolygon()
        {
            int ptCount = m_cfgData.Lineinfo.Pts.Count;
            int pointCount = ptCount / 2;
            m_polygon = new PointF[pointCount];
            int i = 0 ;
            int ptIndex = 0;
            while( i < ptCount )
            {
                PointF pt = new PointF();
                pt.X = (float)m_cfgData.Lineinfo.Pts[i];
                pt.Y = (float)m_cfgData.Lineinfo.Pts[i + 1];
                m_polygon[ptIndex] = pt;
                i += 2;
                ptIndex++;
            }
        }
        /// <summary>
        /// No progress dialog is used here. A message is shown and null is returned when no wells
        /// remain, when the model list is empty, or when the native correction fails.
        /// </summary>
        public CommonCfgModelData CorrectMeandring(TGS.ModuleInterface.PropertyManager.Property.ConfigUnitFolderProperty cfgFolderProp, TGS.ModuleInterface.PropertyManager.Property.MarkFolderProperty markProp, string topLayer, string botLayer,string code)
        {
            List<WellLocationBasic> allLocs = m_projectWrapper.LoadWellPoint(cfgFolderProp, markProp, topLayer, botLayer, code, m_polygon, false);
            TGS.GeoBase.PlaneRange bRange = m_cfgData.SurfBot.Range;
            // Wells are filtered only when a bottom range is set; otherwise all loaded wells are
            // used.
            if (bRange != null)
            {
                allLocs = FilterByRange(allLocs, bRange.Minx, bRange.Maxx, bRange.Miny, bRange.Maxy);
            }
            if (allLocs.Count == 0)
            {
                XtraMessageBox.Show("未找到井点数据, 不进行校正！", "错误");
                return null ;
            }
            // Wells are checked before the model list, so an empty well set reports that problem
            // first.
            if (m_lastRiverDatas.Count <= 0)
            {
                XtraMessageBox.Show("当前单一河道下面没有末期河道，不需要校正！", "提示");
                return null ;
            }
            List<WellLocationBasic> allLayerLocs = new List<WellLocationBasic>();
            // Each model adds its points in turn, ahead of the wells, and a model whose native
            // call fails adds none.
            foreach (CommonCfgModelData data in m_lastRiverDatas)
            {
                AddLastRiverPoint(m_cfgData,data, ref allLayerLocs);
            }
            foreach (WellLocationBasic loc in allLocs)
            {
                allLayerLocs.Add(loc);
            }
            LogHelper.Instance.Error("Meandering Correction Well Point Begin");
            OutputPoint(allLayerLocs);
            LogHelper.Instance.Error("Meandering Correction Well Point End");
            List<double[]> wellPoints = new List<double[]>();
            foreach (WellLocationBasic loc in allLayerLocs)
            {
                wellPoints.Add(new double[] { loc.x, loc.y, loc.z });
            }
            // deltaPlane starts as a merged copy of SurfBot and receives the adjusted surface,
            // which is then sent as NewSurfBot.
            TGS.GeoBase.PlaneData3d deltaPlane = new TGS.GeoBase.PlaneData3d();
            deltaPlane.MergeFrom(m_cfgData.SurfBot);
            GenerateModelAdjustHelp.AdjustData(m_cfgData.SurfBot, wellPoints, ref deltaPlane);
            TGS.ConfigModel.SurfBotCorrectionData workData = new TGS.ConfigModel.SurfBotCorrectionData();
            workData.NewSurfBot = deltaPlane;
            workData.CustomComplexModel = m_cfgData;
            TGS.InteropEventArgs args = new TGS.InteropEventArgs(workData.ToByteArray());
            CommonCfgModelData result = null;
            if (!m_cfgSurfCorrect.correctSurfBot(args))
            {
                XtraMessageBox.Show("校正失败，层面校正过程出错！", "错误");
                return result;
            }
            // Merging the reply bytes into a fresh object gives the parsed corrected model.
            result = new CommonCfgModelData();
            result.MergeFrom(args.ResultData.DataArray);
            // The packed copy holds the model as it is before this assignment.
            result.Lineinfo.Detail = Any.Pack(result);
            return result;
        }
        /// <summary>
        /// Bounds are inclusive: with an x range of 0..100, a well at x = 100 is kept and one at x
        /// = 100.5 is dropped.
        /// </summary>
        private List<WellLocationBasic> FilterByRange(List<WellLocationBasic> adjustLocs, double xMin, double xMax, double yMin, double yMax)
        {
            List<WellLocationBasic> result = new List<WellLocationBasic>();
            foreach (WellLocationBasic loc in adjustLocs)
            {
                if ( loc.x < xMin || loc.x > xMax || loc.y < yMin || loc.y > yMax )
                {
                    continue;
                }
                result.Add(loc);
            }
            return result;
        }
        private void OutputPoint(List<WellLocationBasic> wellLocs)
        {
            int pointCount = wellLocs.Count;
            for (int i = 0; i < pointCount; i++)
            {
                LogHelper.Instance.ErrorFormat("{0} {1} {2}", wellLocs[i].x, wellLocs[i].y, wellLocs[i].z);
            }
        }
        /// <summary>
        /// parentCfgData is the model being corrected, paired here with one model from the list.
        /// Each returned point becomes a well whose w copies z, and the points are appended to
        /// result.
        /// </summary>
        private void AddLastRiverPoint(CommonCfgModelData parentCfgData, CommonCfgModelData cfgData, ref List<WellLocationBasic> result)
        {
            TGS.ConfigModel.SurfBotCorrectionParam param = new TGS.ConfigModel.SurfBotCorrectionParam();
            param.CustomComplexModel = parentCfgData;
            param.LastRiverModel = cfgData;
            TGS.InteropEventArgs args = new TGS.InteropEventArgs(param.ToByteArray());
            if (!m_cfgSurfCorrect.getCorrectPoints(args))
            {
                return;
            }
            PointClouds ptCloud = new PointClouds();
            ptCloud.MergeFrom(args.ResultData.DataArray);
            int count = ptCloud.X.Count;
            for (int i = 0; i < count; i++)
            {
                WellLocationBasic loc = new WellLocationBasic();
                loc.x = ptCloud.X[i];
                loc.y = ptCloud.Y[i];
                loc.z = ptCloud.Z[i];
                loc.w = ptCloud.Z[i];
                result.Add(loc);
            }
        }
    }
}
