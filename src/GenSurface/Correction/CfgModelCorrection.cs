/*
 * Corrects the top surface of the model passed as cfgData against well data and hands the result
 * to native correction code. The constructor turns the model outline into a polygon for well
 * loading. CorrectDiara asks the native side for extra points through GenDiaraCorrectParam, which
 * also fills m_correctParam, and merges those points with the wells. It then fits the top surface
 * to all these points and sends the result back for the final correction. Data crosses to the
 * native code as serialized protobuf messages in InteropEventArgs, and each reply is parsed from
 * ResultData.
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
    public class CfgModelCorrection
    {
        private CommonCfgModelData m_cfgData = null;
        private CommonCfgModelData m_parentCfgData = null;
        /// <summary>
        /// This is built once in the constructor from m_cfgData.Lineinfo.Pts and passed to every
        /// well load.
        /// </summary>
        private PointF[] m_polygon = null;
        private GenSurfProjectWrapper m_projectWrapper = null;
        private TGS.CfgSurfaceBotCorrection m_cfgSurfCorrect = null;
        /// <summary>
        /// GenDiaraCorrectParam fills this, and CorrectDiara reads its CorrectCfgModel.SurfTop only
        /// after that call.
        /// </summary>
        private DiaraCorrectionParam m_correctParam = null;
        public CfgModelCorrection(CommonCfgModelData parentCfgData, CommonCfgModelData cfgData, TGSProject project)
        {
            m_parentCfgData = parentCfgData;
            m_cfgData = cfgData;
            m_projectWrapper = new GenSurfProjectWrapper(project);
            m_cfgSurfCorrect = new TGS.CfgSurfaceBotCorrection();
            m_correctParam = null;
            InitParam();
        }

        private void InitParam()
        {
            ConvertPolygon();
        }
        /// <summary>
        /// Lineinfo.Pts is a flat x,y list, so six values 1,2,3,4,5,6 give the points (1,2), (3,4)
        /// and (5,6). Each value is cast to float.
        /// </summary>
        private void ConvertPolygon()
        {
            int ptCount = m_cfgData.Lineinfo.Pts.Count;
            int pointCount = ptCount / 2;
            m_polygon = new PointF[pointCount];
            int i = 0;
            int ptIndex = 0;
            while (i < ptCount)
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
        /// Progress is reported at 10, 40, 70 and 100. Every failure path shows a message and ends
        /// the progress dialog before returning null.
        /// </summary>
        public CommonCfgModelData CorrectDiara(TGS.ModuleInterface.PropertyManager.Property.ConfigUnitFolderProperty cfgFolderProp, TGS.ModuleInterface.PropertyManager.Property.MarkFolderProperty markProp, string topLayer, string botLayer,string code)
        {
            TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.StartProgress("提示", "正在进行心滩校正...");
            List<WellLocationBasic> allLocs = m_projectWrapper.LoadWellPoint(cfgFolderProp, markProp, topLayer, botLayer , code , m_polygon, true);
            // With no wells nothing is corrected.
            if (allLocs.Count == 0)
            {
                XtraMessageBox.Show("校正失败，未找到井点数据！", "错误");
                TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.EndProgress("");
                return null ;
            }
            TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.ReportProgressInfo(10, "", "");
            List<WellLocationBasic> allLayerLocs = new List<WellLocationBasic>();
            // Points from the native side go into the list first, and the wells are appended after
            // them.
            GenDiaraCorrectParam(ref allLayerLocs);
            TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.ReportProgressInfo(40, "", "");
            foreach (WellLocationBasic loc in allLocs)
            {
                allLayerLocs.Add(loc);
            }
            TGS.GeoBase.PlaneData3d adjustResult = m_correctParam.CorrectCfgModel.SurfTop;
            TGS.GeoBase.PlaneData3d oldPlaneData = m_correctParam.CorrectCfgModel.SurfTop;
            List<double[]> wellPoints = new List<double[]>();
            foreach (WellLocationBasic loc in allLayerLocs)
            {
                wellPoints.Add(new double[] { loc.x, loc.y, loc.z });
            }
            // AdjustData works from the x,y,z of every collected point. The surface range is then
            // reset to the bounds of those same points.
            GenerateModelAdjustHelp.AdjustData(oldPlaneData, wellPoints, ref adjustResult);
            TGS.GeoBase.PlaneRange range = GenerateModelAdjustHelp.GetWellPointsRange(wellPoints);
            adjustResult.Range = range;
            TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.ReportProgressInfo(70, "", "");
            DiaraCorrectionData workData = new DiaraCorrectionData();
            workData.CorrectCfgModel = m_cfgData;
            workData.RefCorrectSurfTop = adjustResult;
            CommonCfgModelData result = null;
            // The model and its adjusted top surface travel as one serialized DiaraCorrectionData
            // message, and the native call writes its answer to args.ResultData.
            TGS.InteropEventArgs args = new TGS.InteropEventArgs(workData.ToByteArray());
            if (!m_cfgSurfCorrect.correctDiaraSurf(args))
            {
                XtraMessageBox.Show("校正失败，层面校正过程出错！", "错误");
                TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.EndProgress("");
                return result;
            }
            TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.ReportProgressInfo(100, "", "");
            TGS.ModuleInterface.UI.FrameEnvironment.UIFrame.EndProgress("");
            result = CommonCfgModelData.Parser.ParseFrom(args.ResultData.DataArray);
            // Any.Pack serializes the model as it is at this moment, so the embedded copy carries
            // the earlier Detail value and not itself.
            result.Lineinfo.Detail = Any.Pack(result);
            return result;
        }
        private void OutputPoint(List<WellLocationBasic> wellLocs)
        {
            int pointCount = wellLocs.Count;
            LogHelper.Instance.Error("Diara Correction Debug wellPoint Begin");
            for (int i = 0; i < pointCount; i++)
            {
                LogHelper.Instance.ErrorFormat("{0} {1} {2}", wellLocs[i].x, wellLocs[i].y, wellLocs[i].z);
            }
            LogHelper.Instance.Error("Diara Correction Debug wellPoint End");
        }
        /// <summary>
        /// This sets a grid step of 10 in x and y and takes the grid extent from the top surface
        /// Range. When Range is unset it uses the min and max of XList and YList, and Min and Max
        /// throw if those lists are empty. Each side is then widened by one step, so x 100..200
        /// becomes 90..210.
        /// </summary>
        private void InitCps3Param()
        {
            m_correctParam.Cps3Param.XInterval = 10;
            m_correctParam.Cps3Param.YInterval = 10;
            if (m_cfgData.SurfTop.Range != null)
            {
                m_correctParam.Cps3Param.Minx = m_cfgData.SurfTop.Range.Minx;
                m_correctParam.Cps3Param.Maxx = m_cfgData.SurfTop.Range.Maxx;
                m_correctParam.Cps3Param.Miny = m_cfgData.SurfTop.Range.Miny;
                m_correctParam.Cps3Param.Maxy = m_cfgData.SurfTop.Range.Maxy;
            }
            else
            {
                m_correctParam.Cps3Param.Minx = m_cfgData.SurfTop.XList.Min();
                m_correctParam.Cps3Param.Maxx = m_cfgData.SurfTop.XList.Max();
                m_correctParam.Cps3Param.Miny = m_cfgData.SurfTop.YList.Min();
                m_correctParam.Cps3Param.Maxy = m_cfgData.SurfTop.YList.Max();
            }
            m_correctParam.Cps3Param.Minx -= m_correctParam.Cps3Param.XInterval;
            m_correctParam.Cps3Param.Maxx += m_correctParam.Cps3Param.XInterval;
            m_correctParam.Cps3Param.Miny -= m_correctParam.Cps3Param.YInterval;
            m_correctParam.Cps3Param.Maxy += m_correctParam.Cps3Param.YInterval;
        }
        /// <summary>
        /// This sends both models and the grid settings to the native side and turns the returned
        /// Pts into wells appended to result, with w copying z. If the native call fails, result is
        /// left unchanged and m_correctParam keeps the request built here.
        /// </summary>
        private void GenDiaraCorrectParam(ref List<WellLocationBasic> result)
        {
            m_correctParam = new DiaraCorrectionParam();
            m_correctParam.Cps3Param = new CfgCps3ExportParam();
            m_correctParam.ParentCfgModel = m_parentCfgData;
            m_correctParam.CorrectCfgModel = m_cfgData;
            InitCps3Param();
            TGS.InteropEventArgs args = new TGS.InteropEventArgs(m_correctParam.ToByteArray());
            if (!m_cfgSurfCorrect.getDiaraCorrectParam(args))
            {
                return;
            }
            // The parsed reply replaces the request, so later reads of m_correctParam see the
            // native side's version.
            m_correctParam = DiaraCorrectionParam.Parser.ParseFrom(args.ResultData.DataArray);
            int count = m_correctParam.Pts.X.Count;
            for (int i = 0; i < count; i++)
            {
                WellLocationBasic loc = new WellLocationBasic();
                loc.x = m_correctParam.Pts.X[i];
                loc.y = m_correctParam.Pts.Y[i];
                loc.z = m_correctParam.Pts.Z[i];
                loc.w = m_correctParam.Pts.Z[i];
                result.Add(loc);
            }
        }
    }
    class ConfigModelDataWrapper
    {
        public ConfigModelDataWrapper() { }
    }
}
