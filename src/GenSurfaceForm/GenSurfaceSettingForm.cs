/*
 * Collects the settings for generating a gridded surface and keeps the on-screen grid bounds,
 * steps, row and column counts, width and height matched to one shared SurfaceLayerParam. The
 * constructor binds a GenSurfaceAlgo to a wrapper around the project, fills the method lists and
 * leaves the grid editors disabled. A caller then supplies a work area or a grid through
 * initParameter, which asks GenSurfaceAlgo.FitInterpolationParam to derive the grid and writes the
 * result back into the editors. Editing a step refits the grid the same way. Change handlers are
 * detached while values are written back, so an update does not trigger itself again. Output names
 * are picked from the user's entries with fixed fallbacks, and callers can select or hide tab
 * pages by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using GenSurfAlgoParam;
using TGS.ModuleInterface;
using TGSProjectManage;
using ProjectWrapper;
using GeostatisticalServices.Service;
using TGS.ModuleInterface.PropertyManager;
using TGS.GeoBaseData;
using TGS.ModuleInterface.PropertyManager.Property;

namespace GenSurfaceForm
{
    public partial class GenSurfaceSettingForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The grid parameters the form shows and edits. It stays null until an initParameter
        /// overload creates it, so before that RefreshParamValue does nothing.
        /// </summary>
        private SurfaceLayerParam surfaceClcParam;

        private string m_selSedimentaryCode = "";

        private MarkItemProperty m_layerProp;
        private PointDataProperty m_pointsProp;
        private ConfigUnitFolderProperty m_cfgUnitFolderProp;
        private KrigingAlgoPara m_parameter;
        private KrigingAdjustModelPara m_modelAdjustPara;
        //保存校正曲面
        private SurfaceProperty m_refSurfProperty;
        /// <summary>
        /// Gives part of the adjusted surface's name in AdjustSurfaceName. The layer is read when
        /// adjustType is WellTopType, and m_revisePointsProp is read when it is PointsType.
        /// </summary>
        private MarkItemProperty m_reviseLayerProp;
        private PointDataProperty m_revisePointsProp;

        /// <summary>
        /// The kind of data the surface is built from; callers change it through
        /// SetGenSurfaceDataType.
        /// </summary>
        public GenSurfaceType fInputType = GenSurfaceType.WellTopType;
        /// <summary>
        /// Chooses which of m_reviseLayerProp or m_revisePointsProp supplies the middle part of the
        /// adjusted surface's name.
        /// </summary>
        public GenSurfaceType adjustType = GenSurfaceType.WellTopType;

        protected bool bAppOperSeted = false;

        /// <summary>
        /// Wraps the project passed to the constructor; the algorithm object is bound to it before
        /// any grid fitting takes place.
        /// </summary>
        private GenSurfProjectWrapper _projectWrapper;
        /// <summary>
        /// Does the grid fitting for both initParameter overloads and for
        /// RefreshInterpolationParam.
        /// </summary>
        public GenSurface.GenSurfaceAlgo _genSurfaceAlgo;

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private XtraTabControl tabControl;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage3;
        private GroupControl creat2DGridSurface;
        private CheckEdit checkEdit_zhiding;
        private ComboBoxEdit comboBoxEdit_depthPos;
        private TextEdit textEdit_boundary;
        private TextEdit textEdit_zhiding;
        private TextEdit textEdit_output;
        private TextEdit textEdit_input;
        private SimpleButton bndBtn;
        private SimpleButton outPutBtn;
        private SimpleButton inputBtn;
        private LabelControl bndLab;
        private LabelControl outPutLab;
        private LabelControl labelControl1;
        private LabelControl inputLab;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControl layoutControl3;
        private GroupControl groupControl6;
        private TextEdit searchDirection;
        private TextEdit searchMinPoint;
        private TextEdit anisortropy;
        private LabelControl labelControl30;
        private TextEdit searchMaxPoint;
        private LabelControl labelControl31;
        private LabelControl labelControl32;
        private LabelControl labelControl33;
        private GroupControl groupControl5;
        private TextEdit yInc;
        private LabelControl labelControl26;
        private LabelControl labelControl27;
        private SimpleButton obtainDataNode;
        private TextEdit xInc;
        private LabelControl labelControl29;
        private GroupControl groupControl1;
        private TextEdit heightTextEdit;
        private LabelControl labelControl8;
        private LabelControl labelControl16;
        private SimpleButton Shrink;
        private LabelControl labelControl15;
        private SimpleButton Expand;
        private SimpleButton obtainDataMaxMin;
        private TextEdit widthTextEdit;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton btnApply;
        private SimpleButton btnSure;
        private SimpleButton btnCancel;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControl layoutControl2;
        private ComboBoxEdit combox_KType;
        private LabelControl labelControl20;
        private LabelControl labelControl19;
        private ComboBoxEdit combox_calcMethod;
        private LabelControl labelControl18;
        private LabelControl labelControl17;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private EmptySpaceItem emptySpaceItem5;
        private LayoutControlItem layoutControlItem13;
        private EmptySpaceItem emptySpaceItem6;
        private LayoutControlItem layoutControlItem14;
        private TextEdit nugget;
        private LabelControl labelControl25;
        private TextEdit totalSill;
        private LabelControl labelControl24;
        private LabelControl labelControl23;
        private LabelControl labelControl22;
        private ComboBoxEdit combox_KMType;
        private LabelControl labelControl21;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private EmptySpaceItem emptySpaceItem7;
        private LayoutControlItem layoutControlItem17;
        private EmptySpaceItem emptySpaceItem8;
        private EmptySpaceItem emptySpaceItem9;
        private LayoutControlItem layoutControlItem18;
        private EmptySpaceItem emptySpaceItem12;
        private EmptySpaceItem emptySpaceItem13;
        private EmptySpaceItem emptySpaceItem14;
        private EmptySpaceItem emptySpaceItem15;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        private EmptySpaceItem emptySpaceItem17;
        private EmptySpaceItem emptySpaceItem18;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlItem layoutControlItem22;
        private EmptySpaceItem emptySpaceItem20;
        private EmptySpaceItem emptySpaceItem21;
        private EmptySpaceItem emptySpaceItem22;
        private EmptySpaceItem emptySpaceItem19;
        private EmptySpaceItem emptySpaceItem2;
        private TextEdit range;
        private LabelControl labelControl6;
        private LayoutControlItem layoutControlItem23;
        private EmptySpaceItem emptySpaceItem3;
        private LayoutControlItem layoutControlItem24;
        private EmptySpaceItem emptySpaceItem10;
        private EmptySpaceItem emptySpaceItem11;
        private LabelControl labelControl9;
        private LabelControl labelControl7;
        private LayoutControl layoutControl4;
        private LabelControl labelControl10;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem25;
        private EmptySpaceItem emptySpaceItem16;
        private EmptySpaceItem emptySpaceItem23;
        private LabelControl labelControl12;
        private LayoutControlItem layoutControlItem27;
        private EmptySpaceItem emptySpaceItem24;
        private TextEdit textEdit_adjust;
        private LabelControl labelControl13;
        private EmptySpaceItem emptySpaceItem26;
        private LayoutControlItem layoutControlItem28;
        private EmptySpaceItem emptySpaceItem25;
        private LayoutControlItem layoutControlItem29;
        private EmptySpaceItem emptySpaceItem27;
        private EmptySpaceItem emptySpaceItem28;
        private LabelControl labelControl28;
        private ComboBoxEdit combox_adjustModelProp;
        private LayoutControlItem layoutControlItem31;
        private EmptySpaceItem emptySpaceItem30;
        private LayoutControlItem layoutControlItem32;
        private LabelControl labelControl34;
        private RadioGroup radioGroup_adjustArea;
        private LayoutControlItem layoutControlItem33;
        private LayoutControlItem layoutControlItem34;
        private ComboBoxEdit comboBoxEdit_calcFunc;
        private EmptySpaceItem emptySpaceItem31;
        private EmptySpaceItem emptySpaceItem32;
        private EmptySpaceItem emptySpaceItem33;
        private EmptySpaceItem emptySpaceItem34;
        private LayoutControlItem layoutControlItem35;
        private LabelControl labelControl35;
        private EmptySpaceItem emptySpaceItem35;
        private EmptySpaceItem emptySpaceItem38;
        private LayoutControlItem layoutControlItem36;
        private EmptySpaceItem emptySpaceItem39;
        private EmptySpaceItem emptySpaceItem36;
        private EmptySpaceItem emptySpaceItem37;
        private ComboBoxEdit comboBoxEdit_quanzhong;
        private EmptySpaceItem emptySpaceItem40;
        private LayoutControlItem layoutControlItem37;
        private CheckEdit checkEdit_isEffectRadius;
        private LabelControl labelControl36;
        private LayoutControlItem layoutControlItem38;
        private EmptySpaceItem emptySpaceItem41;
        private EmptySpaceItem emptySpaceItem42;
        private EmptySpaceItem emptySpaceItem43;
        private LayoutControlItem layoutControlItem39;
        private TextEdit textedit_effectRadius;
        private LayoutControlItem layoutControlItem40;
        private EmptySpaceItem emptySpaceItem45;
        private EmptySpaceItem emptySpaceItem46;
        private EmptySpaceItem emptySpaceItem47;
        private SimpleButton simpleButton2;
        private SimpleButton btn_inputAdjust;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem30;
        private LabelControl labelControl40;
        private LabelControl labelControl39;
        private LabelControl labelControl38;
        private LabelControl labelControl37;
        private LabelControl labelControl14;
        private LabelControl labelControl11;
        private TextEdit se_ysize;
        private TextEdit se_xsize;
        /// <summary>
        /// Grid bound editors. RefreshParamValue writes them while their change handlers are
        /// detached, then attaches the handlers again.
        /// </summary>
        private TextEdit xMin;
        private TextEdit xMax;
        private TextEdit yMin;
        private TextEdit yMax;
        private SimpleButton xMinUp;
        private SimpleButton xMinDown;
        private SimpleButton xMaxDown;
        private SimpleButton xMaxUp;
        private SimpleButton yMinDown;
        private SimpleButton yMinUp;
        private SimpleButton yMaxDown;
        private SimpleButton yMaxUp;

        public GenSurfaceSettingForm(TGSProject project)
        {
            // The order matters. The algorithm is bound to the project wrapper before any fitting.
            // initProperty and InitControls work on controls, so they run after
            // InitializeComponent. The form ends with grid editing disabled until initParameter
            // supplies a range.
            _projectWrapper = new GenSurfProjectWrapper(project);
            _genSurfaceAlgo = new GenSurface.GenSurfaceAlgo();
            _genSurfaceAlgo.BindProjectWrapper(_projectWrapper);
            InitializeComponent();
            initProperty();
            InitControls();
        }

        public void SetGenSurfaceDataType(GenSurfaceType type)
        {
            // Only stores the value in fInputType; no control is updated here.
            fInputType = type;
        }

        protected void InitControls()
        {
            // Each decimal pattern allows one or more digits, an optional single dot and up to six
            // decimals. For example, 2500 and 12.5 fit, while a minus sign or a seventh decimal
            // does not.
            SetTextEditRegEx(ref xMin, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");
            SetTextEditRegEx(ref xMax, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");
            SetTextEditRegEx(ref yMin, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");
            SetTextEditRegEx(ref yMax, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");

            SetTextEditRegEx(ref widthTextEdit, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");
            SetTextEditRegEx(ref heightTextEdit, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");

            SetTextEditRegEx(ref xInc, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");
            SetTextEditRegEx(ref yInc, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");

            // The two grid-count editors get a digits-only pattern, so counts have no decimal
            // part.
            SetTextEditRegEx(ref se_xsize, @"[0-9]{1,}");
            SetTextEditRegEx(ref se_ysize, @"[0-9]{1,}");

            SetTextEditRegEx(ref totalSill, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");
            SetTextEditRegEx(ref nugget, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");
            SetTextEditRegEx(ref range, @"[0-9]{1,}[.]{0,1}[0-9]{0,6}");

            textEdit_zhiding.Enabled = false;

            // Grid editing stays off until a range has been fitted; initParameter(WorkspaceRange)
            // can switch it back on.
            SetControlsEnabled(false);
        }

        /// <summary>
        /// Switches all grid-geometry editors together: the four bounds and their up/down buttons,
        /// width, height, both steps and both counts, plus the expand, shrink and obtain-extent
        /// buttons.
        /// </summary>
        protected void SetControlsEnabled(bool bEnabled)
        {
            xMin.Enabled = bEnabled;
            xMax.Enabled = bEnabled;
            yMin.Enabled = bEnabled;
            yMax.Enabled = bEnabled;
            heightTextEdit.Enabled = bEnabled;
            widthTextEdit.Enabled = bEnabled;

            xMinUp.Enabled = bEnabled;
            xMinDown.Enabled = bEnabled;

            xMaxUp.Enabled = bEnabled;
            xMaxDown.Enabled = bEnabled;

            yMinUp.Enabled = bEnabled;
            yMinDown.Enabled = bEnabled;

            yMaxUp.Enabled = bEnabled;
            yMaxDown.Enabled = bEnabled;

            xInc.Enabled = bEnabled;
            yInc.Enabled = bEnabled;

            se_xsize.Enabled = bEnabled;
            se_ysize.Enabled = bEnabled;

            Expand.Enabled = bEnabled;
            Shrink.Enabled = bEnabled;
            obtainDataMaxMin.Enabled = bEnabled;
        }

        /// <summary>
        /// 初始化组件属性
        /// </summary>
        private void initProperty()
        {
            // The calculation method is set to kriging, and the kriging-type list holds only
            // ordinary kriging, so index 0 is the only entry there.
            combox_calcMethod.EditValue = "克里金(Kriging)";

            combox_KType.Properties.Items.AddRange(new object[] {
            "普通克里金(Ordinary Kriging)"
            });
            this.combox_KType.SelectedIndex = 0;

            // Variogram model choices; index 0 makes Gaussian the default.
            combox_KMType.Properties.Items.AddRange(new object[] {
            "高斯(Gaussian)",        //高斯函数
            "指数(Exponential)",     //指数函数
            "球状(Spherical)"});      //球状函数
            this.combox_KMType.SelectedIndex = 0;


            comboBoxEdit_calcFunc.Properties.Items.AddRange(new object[] {
                "收敛(convergent)",      //收敛
                "移动平均(moving average",       //移动平均
                "最小曲率(mini curvature)",           //最小曲率
                "cos扩展(cos expansion)",          //cos扩展
                "半径(radius)"});       //半径

            // Index 1 preselects moving average, and the list is then disabled, so the user cannot
            // change this choice.
            comboBoxEdit_calcFunc.SelectedIndex = 1;
            comboBoxEdit_calcFunc.Enabled = false;

            comboBoxEdit_quanzhong.Properties.Items.AddRange(new object[]{
                "距离反比(inverse distance)", // 1/d
                "距离反比的平方(inverse distance squared)", // 1/d^2
                "距离反比的四倍(inverse distance quadraupled)" // 1/d^4
            });
            // Index 1 preselects inverse distance squared (weight 1/d^2) as the default weighting.
            comboBoxEdit_quanzhong.SelectedIndex = 1;
        }

        /// <summary>
        /// 重新设置网格内插参数
        /// 根据用户输入的X，Y方向步长重新设置行/列数等等
        /// </summary>
        /// <param name="surfaceParam">待更改内插参数的曲面</param>
        /// <returns></returns>
        public bool RefreshInterpolationParam(ref SurfaceLayerParam surfaceParam) {

            // A null parameter returns false before any fitting is tried.
            if(surfaceParam == null) return false;

            //根据步长重新计算
            WorkspaceRange workarea = new WorkspaceRange();
            // The work area comes from the form's surfaceClcParam bounds, and only the steps are
            // read from the argument. Both step handlers pass the form's own object, so the
            // current bounds are refitted with the new step, and the result is whatever
            // FitInterpolationParam returns.
            workarea.Minx = surfaceClcParam.m_range.XMin;
            workarea.Maxx = surfaceClcParam.m_range.XMax;
            workarea.Miny = surfaceClcParam.m_range.YMin;
            workarea.Maxy = surfaceClcParam.m_range.YMax;

            return _genSurfaceAlgo.FitInterpolationParam(workarea,
                surfaceParam.m_range.IncX,
                surfaceParam.m_range.IncY,
                ref surfaceParam);
        }


        /// <summary>
        /// Derives width and height from the bounds and uses zero when a pair is reversed. For
        /// example, XMin 1000 and XMax 3500 give a width of 2500, while YMin 800 and YMax 500 give
        /// a height of 0.
        /// </summary>
        protected void RefreshXYRange(ref SurfaceLayerParam surfaceParam)
        {
            // Equal Y bounds also land here and give 0, the same value a subtraction would give.
            if (surfaceParam.m_range.YMax <= surfaceParam.m_range.YMin)
            {
                surfaceParam.dHeight = 0;
            }
            else { // avoid negative value
                surfaceParam.dHeight = surfaceParam.m_range.YMax - surfaceParam.m_range.YMin;
            }
            if (surfaceParam.m_range.XMax < surfaceParam.m_range.XMin)
            {
                surfaceParam.dWidth = 0;
            }
            else  // avoid negative value
            {
                surfaceParam.dWidth = surfaceParam.m_range.XMax - surfaceParam.m_range.XMin;
            }
        }

        protected void RefreshParamValue()
        {
            // Nothing is written before surfaceClcParam exists. After that, each editor is
            // repainted with Refresh right after its value is set.
            if (surfaceClcParam == null) return;

            se_xsize.EditValue = surfaceClcParam.uXGridNum;
            se_xsize.Refresh();

            se_ysize.EditValue = surfaceClcParam.uYGridNum;
            se_ysize.Refresh();

            widthTextEdit.EditValue = surfaceClcParam.dWidth;
            widthTextEdit.Refresh();

            heightTextEdit.EditValue = surfaceClcParam.dHeight;
            heightTextEdit.Refresh();

            // The step handlers are detached first. Writing a step here would otherwise re-enter
            // xInc_EditValueChanged or yInc_EditValueChanged, and those call this method again.
            this.xInc.EditValueChanged -= new EventHandler(this.xInc_EditValueChanged);
            this.yInc.EditValueChanged -= new EventHandler(this.yInc_EditValueChanged);
            xInc.EditValue = surfaceClcParam.m_range.IncX;
            xInc.Refresh();

            yInc.EditValue = surfaceClcParam.m_range.IncY;
            yInc.Refresh();

            // The bound handlers are detached for the same reason while the four bounds are
            // written.
            xMin.EditValueChanged -= new System.EventHandler(this.xMinGridRange_EditValueChanged);
            xMax.EditValueChanged -= new System.EventHandler(this.xMaxGridRange_EditValueChanged);
            yMin.EditValueChanged -= new System.EventHandler(this.yMinGridRange_EditValueChanged);
            yMax.EditValueChanged -= new System.EventHandler(this.yMaxGridRange_EditValueChanged);
            xMin.EditValue = surfaceClcParam.m_range.XMin;
            xMin.Refresh();
            xMax.EditValue = surfaceClcParam.m_range.XMax;
            xMax.Refresh();

            yMin.EditValue = surfaceClcParam.m_range.YMin;
            yMin.Refresh();
            yMax.EditValue = surfaceClcParam.m_range.YMax;
            yMax.Refresh();

            // Each handler is attached again once it has been removed, so each ends up subscribed
            // a single time. Adding a handler without removing it first would make it fire twice
            // per change.
            xMin.EditValueChanged += new System.EventHandler(this.xMinGridRange_EditValueChanged);
            xMax.EditValueChanged += new System.EventHandler(this.xMaxGridRange_EditValueChanged);
            yMin.EditValueChanged += new System.EventHandler(this.yMinGridRange_EditValueChanged);
            yMax.EditValueChanged += new System.EventHandler(this.yMaxGridRange_EditValueChanged);

            this.xInc.EditValueChanged += new EventHandler(this.xInc_EditValueChanged);
            this.yInc.EditValueChanged += new EventHandler(this.yInc_EditValueChanged);
        }

        /// <summary>
        /// 根据传入的区块创建范围去计算内插格网参数
        /// </summary>
        /// <param name="workspaceRange"></param>
        public void initParameter(WorkspaceRange workspaceRange)
        {
            // A null range leaves the form unchanged.
            if (workspaceRange == null) return;
            //按照默认50m*50m步长生成
            double IncX = 50.0;
            double IncY = 50.0;

            if (surfaceClcParam == null)
            {
                surfaceClcParam = new SurfaceLayerParam();

            }
            else
            {
                IncX = surfaceClcParam.m_range.IncX;
                IncY = surfaceClcParam.m_range.IncY;
            }
            // FitInterpolationParam derives the grid from the range and the steps and writes it
            // into surfaceClcParam, which is then shown in the editors.
            _genSurfaceAlgo.FitInterpolationParam(workspaceRange, IncX, IncY, ref surfaceClcParam);

            RefreshParamValue();

            // Grid editing is enabled only when IsCreateSurface() returns true; otherwise the
            // editors keep their current enabled state.
            if (IsCreateSurface())
                SetControlsEnabled(true);

        }

        /// <summary>
        /// 根据传入的格网参数确定内插格网参数
        /// </summary>
        /// <param name="gridParam"></param>
        public void initParameter(GridParameter gridParam)
        {

            // Created on first use so that FitInterpolationParam has a target to fill.
            if (surfaceClcParam == null)
            {
                surfaceClcParam = new SurfaceLayerParam();
            }

            // Unlike the WorkspaceRange overload, this one uses the grid's own IncX and IncY
            // instead of the current steps. It also leaves the editors' enabled state as it is.
            WorkspaceRange workspaceRange = new WorkspaceRange();
            workspaceRange.Minx = gridParam.XMin;
            workspaceRange.Maxx = gridParam.XMax;
            workspaceRange.Miny = gridParam.YMin;
            workspaceRange.Maxy = gridParam.YMax;
            _genSurfaceAlgo.FitInterpolationParam(workspaceRange, gridParam.IncX, gridParam.IncY, ref surfaceClcParam);

            RefreshParamValue();
        }


        public string getInputCengming()
        {
            // Text of the input box; it is also the third fallback in GenSurfaceName.
            return Convert.ToString(textEdit_input.EditValue);
        }

        private string getOutputCengming()
        {
            return Convert.ToString(textEdit_output.EditValue);
        }

        private bool isZhidingOutputCengming()
        {
            return checkEdit_zhiding.Checked;
        }

        private string getZhidingOutputCengming()
        {
            return Convert.ToString(textEdit_zhiding.EditValue);
        }

        /// <summary>
        /// Picks the first usable name in this order: the explicit output name when its checkbox is
        /// checked and the box is not empty, then the output box, then the input box, and finally a
        /// fixed default. For example, with the checkbox unchecked, an empty output box and input
        /// T1, the result is T1.
        /// </summary>
        private String GenSurfaceName()
        {
            if (isZhidingOutputCengming() && !String.IsNullOrEmpty(getZhidingOutputCengming()))
                return getZhidingOutputCengming();

            if (!String.IsNullOrEmpty(getOutputCengming()))
                return getOutputCengming();

            if (!String.IsNullOrEmpty(getInputCengming()))
                return getInputCengming();

            return "井深等值线";
        }

        /// <summary>
        /// The first two choices match GenSurfaceName. Otherwise the name is built from the
        /// reference surface name, the source layer or point-set name, and a fixed suffix. The
        /// source follows adjustType; for any other type that part stays empty. m_refSurfProperty
        /// and the matching revise property must be set before this runs.
        /// </summary>
        private String AdjustSurfaceName()
        {
            if (isZhidingOutputCengming() && !String.IsNullOrEmpty(getZhidingOutputCengming()))
                return getZhidingOutputCengming();

            if (!String.IsNullOrEmpty(getOutputCengming()))
                return getOutputCengming();

            // Example: a reference surface named A and a well-top layer named B give A, then B,
            // then the suffix, joined with no separator.
            string originSurfaceName = "";
            if (adjustType == GenSurfaceType.WellTopType)
                originSurfaceName = m_reviseLayerProp.ShowName;
            else if (adjustType == GenSurfaceType.PointsType)
                originSurfaceName = m_revisePointsProp.ShowName;

            return m_refSurfProperty.ShowName + originSurfaceName + "校正";
        }

        public void updateTabControl(int index)
        {
            // Any index outside the page range selects the first page instead, so -1 or a value
            // past the last page shows page 0.
            if (index < 0 || index >= tabControl.TabPages.Count)
            {
                tabControl.SelectedTabPageIndex = 0;
                return;
            }
            tabControl.SelectedTabPageIndex = index;
        }

        public void setTabControlVisible(int index, bool bVisible)
        {
            // Out-of-range indexes are ignored and no page changes.
            if (index < 0 || index >= tabControl.TabPages.Count) return;
            tabControl.TabPages[index].PageVisible = bVisible;
        }

        /// <summary>
        /// Checks a typed X step. Text that does not parse as a double, or a value of zero or less,
        /// is replaced by the stored IncX. A valid new value is stored, the grid is refitted over
        /// the current bounds, and all editors are redrawn.
        /// </summary>
        private void xInc_EditValueChanged(object sender, EventArgs e)
        {
            double incX = 0.0;
            if (!(double.TryParse(xInc.EditValue.ToString(), out incX)) || incX <= 0.0)
            {
                // The handler detaches itself while it restores the old value, so the reset does
                // not run this check again.
                this.xInc.EditValueChanged -= new EventHandler(this.xInc_EditValueChanged);
                xInc.EditValue = surfaceClcParam.m_range.IncX;
                xInc.Refresh();
                this.xInc.EditValueChanged += new EventHandler(this.xInc_EditValueChanged);
            }
            else
            {
                // This is an exact comparison; for example, retyping 50 when IncX is already 50.0
                // skips the refit and redraw.
                if (incX != surfaceClcParam.m_range.IncX)
                {
                    surfaceClcParam.m_range.IncX = incX;
                    this.RefreshInterpolationParam(ref surfaceClcParam);
                    this.RefreshParamValue();
                }
            }
        }

        /// <summary>
        /// Works like xInc_EditValueChanged for the Y step, with the same revert, refit and redraw
        /// order.
        /// </summary>
        private void yInc_EditValueChanged(object sender, EventArgs e)
        {
            double incY = 0.0;
            if (!(double.TryParse(yInc.EditValue.ToString(), out incY)) || incY <= 0.0)
            {
                this.yInc.EditValueChanged -= new EventHandler(this.yInc_EditValueChanged);
                yInc.EditValue = surfaceClcParam.m_range.IncY;
                yInc.Refresh();
                this.yInc.EditValueChanged += new EventHandler(this.yInc_EditValueChanged);
            }
            else
            {
                // Only a real change stores the value and refits; an unchanged step leaves the
                // grid and editors as they are.
                if (incY != surfaceClcParam.m_range.IncY)
                {
                    surfaceClcParam.m_range.IncY = incY;
                    this.RefreshInterpolationParam(ref surfaceClcParam);
                    this.RefreshParamValue();
                }
            }
        }
    }
}
