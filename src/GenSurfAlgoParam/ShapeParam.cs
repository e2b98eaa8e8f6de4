/*
 * Plain parameter holders for the surface-gridding code: well point records, a grid layer
 * description, and the option sets that drive kriging interpolation and well-based surface
 * adjustment. KrigingAlgoPara is filled first by convertToGridData and then by CreateGridData.
 * CreateGridDatas then reads its kriging type, model type and model values, and writes the contour
 * start and end back into it. KrigingAdjustModelPara starts from NewDefaultAdjustParam. The
 * adjustment code picks its path by the adjust area and takes its IDW weight from the data point
 * weight.
 */
using System;
using System.Collections.Generic;
using GeostatisticalServices.Geometry;
using GeostatisticalServices.Service;
using GeostatisticalServices.Contour;
using TGS.DataInterface.DataModel.Entity;
namespace GenSurfAlgoParam
{
    public class WellLocationBasic
    {
        public String wellName;
        public String wellCode;
        public double x;
        public double y;
        public double z;
        public double w;
        public WellLocationBasic()
        {
        }
    }

    public class WellPoint
    {
        public double x;
        public double y;
        public double z;
        public double w;
        public WellPoint()
        {

        }
    }
    public class SurfaceLayerParam
    {
        /// <summary>
        /// Starts with a fresh GridParameter and zero counts and sizes; nothing here derives one
        /// value from the others.
        /// </summary>
        public SurfaceLayerParam() 
        {
            m_range = new GridParameter();
            uXGridNum = 0;
            uYGridNum = 0;
            dWidth = 0;
            dHeight = 0;
        }
        public GridParameter m_range { get; set; }
        public uint uXGridNum
        {
            get;
            set;
        }
        public uint uYGridNum
        {
            get;
            set;
        }
        public double dWidth
        {
            get;
            set;
        }
        public double dHeight
        {
            get;
            set;
        }
    }


    public class KrigingAdjustModelPara
    {
        public string m_input;
        public string m_property;

        /// <summary>
        /// Local takes the processor's local grid, Global runs IDW over the well residuals, and any
        /// other value makes the adjustment return false.
        /// </summary>
        public AdjustArea m_adjustArea;

        public Dictionary<string, List<LineEntity>> m_adjustAreaList;

        public CalcFunc m_clacFunc;

        /// <summary>
        /// Cast to int and handed to IDW as its weight on the Global path.
        /// </summary>
        public DataPointWeight m_dataPointWeight;
        public bool b_isEffectRadius;
        public Double m_effectRadius;
        public KrigingType m_krigingType;

        public GridParameter m_gridPara;
        public ContourParamters m_contourPara;
    }

    public class KrigingAlgoPara
    {
        public GridParameter m_range;
        public Dictionary<string, List<LineEntity>> m_adjustAreaList;
        public ContourParamters m_contourParameter;
        public KrigingType m_krigingType;                               //克里金类型
        public KrigingModelType m_krigingModelType;                     //模型类型
        public KrigingModelParameter m_krigingModelParameter;           //模型参数
    }

    /// <summary>
    /// Being a struct, it is copied on assignment; CreateGridData fills it with C0 0.0001, C1 1 and
    /// Range 5000.
    /// </summary>
    public struct KrigingModelParameter
    {
        public double C0 { get; set; }

        public double C1 { get; set; }

        public double Range { get; set; }

        public KrigingModelParameter(double c0,double c1,double range)
        {
            C0 = c0;
            C1 = c1;
            Range = range;
        }
    }
}
