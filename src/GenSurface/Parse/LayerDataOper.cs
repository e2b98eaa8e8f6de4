/*
 * Marks NaN as the invalid Z value and treats NaN or either infinity as invalid, so only finite
 * values pass IsInvalid_ZValue.
 */
using System;
using GenSurface.SurfaceIO;
using TGS;
using TGS.GeoBase;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace GenSurface.Parse
{
    class LayerDataOper
    {
        #region private
        private const double EPSILON = 0.01;
        // 定义无效值
        public const double INVALID_ZVALUE = Double.NaN;
        #endregion

        #region public
        public static bool IsInvalid_ZValue(double dValue)
        {
            // IsNaN is needed because NaN never equals itself, so comparing with INVALID_ZVALUE
            // would never match.
            return Double.IsNaN(dValue) || Double.IsInfinity(dValue);
        }
        #endregion
    }
}
