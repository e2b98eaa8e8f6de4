/*
 * Lets the user export a configured model's top surface as a grid file in a chosen format and grid
 * extent. The constructor parses the model from the property's byte array, works out the surface's
 * XY extent, picks a default grid step from the model type and shows the result. Two radio-style
 * modes choose the extent. Bound mode uses a picked polygon's extent, or the data extent if no
 * polygon is picked, and recomputes it at export. Custom mode takes the spin and text edits, whose
 * change handlers snap the bounds to step multiples through calcParam. Every handler reads and
 * changes the same _exportParam._rangeParam in place. On save, GetFormExportParam fixes the final
 * range, Export passes everything to CfgModelIO, and the chosen folder is remembered.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TGS.GeoBase;
using TGS.ModuleInterface;
using TGS.ModuleInterface.PropertyManager;
using TGSProjectManage;
using GenSurface.SurfaceIO;
using GenSurface.Config;
using TGS.DataInterface.DataModel.Entity;
using TGS.ModuleInterface.PropertyManager.ArcMode.ConfigResults;
using TGS.Controls.Tree.NodeTag;
using TGS.ModuleInterface.UI.FrameEnvironment;
using TGS.ConfigModel;

namespace GenSurface.Dialog
{
    public partial class CfgModelExportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Extension strings indexed by the integer value of CfgModelFileType in Export, so their
        /// order is tied to that enum's values; a new list is built on each access.
        /// </summary>
        List<string> exportFileTypes
        {
            get
            {
                return new List<string> { "CPS-3 grid", "zmap grid", "es", "fab" };
            }
        }

        /// <summary>
        /// Points of the polygon picked with btn_AddBound. It starts empty, so bound mode with no
        /// polygon picked falls back to the model's own extent.
        /// </summary>
        List<LineEntity> _boundPts = new List<LineEntity>();

        /// <summary>
        /// Export state shared by every handler; BtnGetRangeFromData_Click replaces it with a new
        /// instance.
        /// </summary>
        ConfigModelExportParam _exportParam = null;

        /// <summary>
        /// Project used to look up polygon properties and entities, and the model property whose
        /// byte array is parsed here and again on a range reset.
        /// </summary>
        TGSProject _tgsProject = null;
        CfgModuleDataProperty _cfgModelProp = null;
        /// <summary>
        /// The call order matters: the surface range must exist before InitParamFromData reads it,
        /// the parameters must exist before RefreshUIRangeParam shows them, and click handlers are
        /// attached last.
        /// </summary>
        public CfgModelExportForm(CfgModuleDataProperty cfgModelProp, TGSProject tgsProject)
        {
            InitializeComponent();
            _tgsProject = tgsProject;
            _cfgModelProp = cfgModelProp;
            InitCtrlStates();
            // The designer starts with the bound radio checked, so the range inputs begin disabled
            // to match.
            EnableUIStates(false);
            this.textEdit_Border.Text = cfgModelProp.ShowName;
            textEdit_FileName.Text = cfgModelProp.ShowName;
            _exportParam = new ConfigModelExportParam();
            // The byte array is parsed into a new model object, so the range written onto SurfTop
            // below changes only this copy.
            _exportParam._modelData = CommonCfgModelData.Parser.ParseFrom(_cfgModelProp.arrayData);
            _exportParam._cfgType = _cfgModelProp.CfgType;
            _exportParam._rangeParam = new CfgExportRangeParam();

            // Sets SurfTop.Range so that InitParamFromData takes its Range branch. An empty X or Y
            // list makes Min/Max throw here.
            InitCfgSurfRange();
            InitParamFromData(_exportParam._modelData);
            // Only shows a warning; construction goes on with whatever values were computed.
            CheckParamsValue(_exportParam._rangeParam);
            RefreshUIRangeParam(_exportParam._rangeParam);
            // The bound and step value-changed handlers are not attached here; RefreshUIRangeParam
            // attaches them each time it runs.
            AddEvent();
        }


        /// <summary>
        /// 初始化控件值
        /// </summary>
        private void InitCtrlStates()
        {
            // The last folder saved by btnOK_Click is reused; with none recorded, the desktop is
            // the default.
            if (String.IsNullOrEmpty(ExportRecordConfig.Instance.exportRecordInfo.Path))
            {
                this.textEdit_FilePath.Text = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }
            else
            {
                this.textEdit_FilePath.Text = ExportRecordConfig.Instance.exportRecordInfo.Path;
            }
        }
        /// <summary>
        /// 初始化数据Range
        /// </summary>
        void InitCfgSurfRange()
        {
            // Builds the XY extent from the top surface's coordinate lists and stores it on the
            // model as SurfTop.Range.
            PlaneRange range = new PlaneRange();
            range.Minx = _exportParam._modelData.SurfTop.XList.Min();
            range.Maxx = _exportParam._modelData.SurfTop.XList.Max();
            range.Miny = _exportParam._modelData.SurfTop.YList.Min();
            range.Maxy = _exportParam._modelData.SurfTop.YList.Max();
            // NaN depths are skipped. If every Z is NaN, Minz and Maxz keep PlaneRange's defaults.
            IEnumerable<double> zlist = _exportParam._modelData.SurfTop.ZList.Where(a => !double.IsNaN(a));
            if (zlist.Count() > 0)
            {
                range.Minz = zlist.Min();
                range.Maxz = zlist.Max();
            }
            _exportParam._modelData.SurfTop.Range = range;
        }

        private void AddEvent()
        {
            this.btnExpand.Click += btnExpand_Click;
            this.btnShrink.Click += btnShrink_Click;
            this.btnFileSelect.Click += btnFileSelect_Click;
            this.btn_AddBound.Click += btn_AddBound_Click;
            this.btnOK.Click += btnOK_Click;
            this.btnCancel.Click += btnCancel_Click;
            this.checkEdit_UseDefine.CheckedChanged += checkEdit_UseDefine_CheckedChanged;
            this.checkEdit_UseBound.CheckedChanged += checkEdit_UseBound_CheckedChanged;
        }

        /// <summary>
        /// Resets the step to the type default, then takes the extent as it is, without snapping to
        /// step multiples. With X from 1003 to 1248 and step 10, width is 245 and xNums is
        /// Ceiling(24.5) = 25.
        /// </summary>
        void InitParamFromData(CommonCfgModelData _modelData)
        {
            InitExportParamInterval();
            if (_modelData.SurfTop.Range != null)
            {
                _exportParam._rangeParam.minx = _modelData.SurfTop.Range.Minx;
                _exportParam._rangeParam.maxx = _modelData.SurfTop.Range.Maxx;
                _exportParam._rangeParam.miny = _modelData.SurfTop.Range.Miny;
                _exportParam._rangeParam.maxy = _modelData.SurfTop.Range.Maxy;
            }
            else
            {
                _exportParam._rangeParam.minx = _modelData.SurfTop.XList.Min();
                _exportParam._rangeParam.maxx = _modelData.SurfTop.XList.Max();
                _exportParam._rangeParam.miny = _modelData.SurfTop.YList.Min();
                _exportParam._rangeParam.maxy = _modelData.SurfTop.YList.Max();
            }

            _exportParam._rangeParam.dWidth = Math.Abs(_exportParam._rangeParam.maxx - _exportParam._rangeParam.minx);
            _exportParam._rangeParam.dHeight = Math.Abs(_exportParam._rangeParam.maxy - _exportParam._rangeParam.miny);
            _exportParam._rangeParam.xNums = (uint)Math.Ceiling(_exportParam._rangeParam.dWidth / _exportParam._rangeParam.dIncXValue);
            _exportParam._rangeParam.yNums = (uint)Math.Ceiling(_exportParam._rangeParam.dHeight / _exportParam._rangeParam.dIncYValue);
        }
        /// <summary>
        /// 从界面参数获取数据
        /// </summary>
        void InitDataFromCtrl()
        {
            // Sets the step defaults, which are overwritten a few lines later by the step boxes'
            // values. Everything is written into _exportParam._rangeParam in place.
            InitExportParamInterval();
            _exportParam._rangeParam.minx = System.Convert.ToDouble(this.spinEdit_Xmin.Value);
            _exportParam._rangeParam.maxx = System.Convert.ToDouble(this.spinEdit_Xmax.Value);
            _exportParam._rangeParam.miny = System.Convert.ToDouble(this.spinEdit_Ymin.Value);
            _exportParam._rangeParam.maxy = System.Convert.ToDouble(this.spinEdit_Ymax.Value);
            _exportParam._rangeParam.dIncXValue = System.Convert.ToDouble(this.textEdit_Xstep.EditValue);
            _exportParam._rangeParam.dIncYValue = System.Convert.ToDouble(this.textEdit_Ystep.EditValue);
            // Width, height and counts come from disabled boxes that hold what RefreshUIRangeParam
            // last wrote, with width and height rounded to 2 decimals.
            _exportParam._rangeParam.dHeight = System.Convert.ToDouble(this.textEdit_height.EditValue);
            _exportParam._rangeParam.dWidth = System.Convert.ToDouble(this.textEdit_width.EditValue);
            _exportParam._rangeParam.xNums = System.Convert.ToUInt32(this.textEdit_Xnums.EditValue);
            _exportParam._rangeParam.yNums = System.Convert.ToUInt32(this.textEdit_Ynums.EditValue);
        }
        /// <summary>
        /// Keeps the two radio-style edits mutually exclusive. Setting the other edit's Checked
        /// fires its handler once more, and the nested calls stop because assigning an unchanged
        /// Checked value raises no event.
        /// </summary>
        private void checkEdit_UseBound_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_UseBound.Checked)
            {
                this.checkEdit_UseBound.Checked = true;
                this.checkEdit_UseDefine.Checked = false;
                // Recomputes the data extent into the parameters but does not refresh the
                // controls; export in bound mode recomputes the range again in GetFormExportParam.
                InitParamFromData(_exportParam._modelData);
                EnableUIStates(false);
            }
            else
            {
                this.checkEdit_UseDefine.Checked = true;
                this.checkEdit_UseBound.Checked = false;
                EnableUIStates(true);
            }
        }

        /// <summary>
        /// Mirror of the bound handler. Unchecking custom mode switches back to bound mode and
        /// re-derives the range from the data.
        /// </summary>
        private void checkEdit_UseDefine_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_UseDefine.Checked)
            {
                this.checkEdit_UseDefine.Checked = true;
                this.checkEdit_UseBound.Checked = false;
                EnableUIStates(true);
            }
            else
            {
                this.checkEdit_UseBound.Checked = true;
                this.checkEdit_UseDefine.Checked = false;
                InitParamFromData(_exportParam._modelData);
                EnableUIStates(false);
            }
        }
        /// <summary>
        /// 从数据重新获取极值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnGetRangeFromData_Click(object sender, EventArgs e)
        {
            // Rebuilds the whole export state from the stored byte array, which drops any values
            // edited so far and any polygon points held in _pts.
            _exportParam = new ConfigModelExportParam();
            _exportParam._modelData = CommonCfgModelData.Parser.ParseFrom(_cfgModelProp.arrayData);
            _exportParam._cfgType = _cfgModelProp.CfgType;
            _exportParam._rangeParam = new CfgExportRangeParam();
            // InitCfgSurfRange is not called here, so a Range carried in the parsed data is used
            // if present; otherwise the X/Y list extremes are used.
            InitParamFromData(_exportParam._modelData);
            RefreshUIRangeParam(_exportParam._rangeParam);
        }
        /// <summary>
        /// 更新控件可使用状态
        /// </summary>
        /// <param name="enable"></param>
        void EnableUIStates(bool enable)
        {
            // enable means custom mode. Polygon picking is available only in bound mode, and
            // range, step and expand/shrink controls only in custom mode.
            this.btn_AddBound.Enabled = !enable;
            this.btnGetRangeFromData.Enabled = enable;
            this.spinEdit_Xmin.Enabled = enable;
            this.spinEdit_Xmax.Enabled = enable;
            this.spinEdit_Ymin.Enabled = enable;
            this.spinEdit_Ymax.Enabled = enable;
            this.btnExpand.Enabled = enable;
            this.btnShrink.Enabled = enable;
            this.textEdit_Xstep.Enabled = enable;
            this.textEdit_Ystep.Enabled = enable;
        }
        /// <summary>
        /// 选择文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnFileSelect_Click(object sender, EventArgs e)
        {
            // Cancelling the folder dialog leaves the previous path unchanged.
            using (FolderBrowserDialog sfd = new FolderBrowserDialog())
            {
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.textEdit_FilePath.Text = sfd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Checks that a folder and a file name are present, then exports. The dialog closes with
        /// OK on success, or with Cancel after showing the error.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.textEdit_FilePath.Text))
            {
                XtraMessageBox.Show("文件路径不能为空,请选择存放路径...", "提示");
                return;
            }
            if (String.IsNullOrEmpty(this.textEdit_FileName.Text))
            {
                XtraMessageBox.Show("请输入文件名称...", "提示");
                return;
            }
            try
            {
                // The form is hidden before the export and then closed either way, so it is not
                // shown again after this point.
                this.Hide();
                // The folder is recorded before the export runs, so it is remembered even when the
                // export fails.
                ExportRecordConfig.Instance.SaveExportPath(this.textEdit_FilePath.Text);
                UIFrame.StartProgress("提示", "正在导出...");
                Export();
                UIFrame.EndProgress("导出完成！");
            }
            catch (Exception ex)
            {
                UIFrame.EndProgress("");
                XtraMessageBox.Show(String.Format("导出失败：{0}", ex.Message), "错误");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 导出
        /// </summary>
        void Export()
        {
            try
            {
                GetFormExportParam();
                // Folder and name are joined with a backslash and no extension; the format suffix
                // is passed separately in _suffix.
                _exportParam._filePath = this.textEdit_FilePath.Text + "\\" + this.textEdit_FileName.Text;
                _exportParam.fileType = GetCfgModelFileType();
                // Default_Type (the ES item) must map to index 2 here for the suffix to match the
                // chosen format.
                _exportParam._suffix = exportFileTypes[(int)_exportParam.fileType];
                CfgModelIO cfg3d = new CfgModelIO(_exportParam);
                cfg3d.ExportCfgModel();
            }
            catch (Exception ex)
            {
                // Rethrows only the message, which btnOK_Click shows to the user.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Closing with Cancel skips export and does not save the path.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 获取界面参数
        /// </summary>
        void GetFormExportParam()
        {
            // Once the polygon branch below has run, _pts and _boundPts are the same list, so this
            // Clear also empties _boundPts.
            if (_exportParam._pts != null)
            {
                _exportParam._pts.Clear();
            }
            if (checkEdit_UseBound.Checked)
            {
                // The polygon's extent is used as it is, with the type's default step and no
                // snapping. A 0 to 245 box with step 10 gives xNums 25.
                if (_boundPts != null && _boundPts.Count > 0)
                {
                    _exportParam._pts = _boundPts;
                    InitExportParamInterval();
                    _exportParam._rangeParam.minx = _boundPts.Min(d => d.X);
                    _exportParam._rangeParam.maxx = _boundPts.Max(d => d.X);
                    _exportParam._rangeParam.miny = _boundPts.Min(d => d.Y);
                    _exportParam._rangeParam.maxy = _boundPts.Max(d => d.Y);
                    _exportParam._rangeParam.dHeight = _exportParam._rangeParam.maxy - _exportParam._rangeParam.miny;
                    _exportParam._rangeParam.dWidth = _exportParam._rangeParam.maxx - _exportParam._rangeParam.minx;
                    _exportParam._rangeParam.xNums = Convert.ToUInt32(Math.Ceiling(_exportParam._rangeParam.dWidth / _exportParam._rangeParam.dIncXValue));
                    _exportParam._rangeParam.yNums = Convert.ToUInt32(Math.Ceiling(_exportParam._rangeParam.dHeight / _exportParam._rangeParam.dIncYValue));
                }
                else
                {
                    InitExportParamInterval();
                    // Recomputes the full data extent, which replaces any Range set earlier by a
                    // reset from data.
                    InitCfgSurfRange();
                    _exportParam._rangeParam.minx = _exportParam._modelData.SurfTop.Range.Minx;
                    _exportParam._rangeParam.maxx = _exportParam._modelData.SurfTop.Range.Maxx;
                    _exportParam._rangeParam.miny = _exportParam._modelData.SurfTop.Range.Miny;
                    _exportParam._rangeParam.maxy = _exportParam._modelData.SurfTop.Range.Maxy;
                    _exportParam._rangeParam.dHeight = _exportParam._rangeParam.maxy - _exportParam._rangeParam.miny;
                    _exportParam._rangeParam.dWidth = _exportParam._rangeParam.maxx - _exportParam._rangeParam.minx;
                    _exportParam._rangeParam.xNums = Convert.ToUInt32(Math.Ceiling(_exportParam._rangeParam.dWidth / _exportParam._rangeParam.dIncXValue));
                    _exportParam._rangeParam.yNums = Convert.ToUInt32(Math.Ceiling(_exportParam._rangeParam.dHeight / _exportParam._rangeParam.dIncYValue));
                }
            }
            else
            {
                // Custom mode exports exactly what the controls show, already snapped by
                // calcParam.
                InitDataFromCtrl();
            }
        }

        /// <summary>
        /// 初始化采样因子
        /// </summary>
        void InitExportParamInterval()
        {
            // The listed grid model types get a step of 10; every other type gets 50.
            if (_exportParam._cfgType == (int)TGS.ConfigModel.ProtoDefinition.CfgModelType.COS3_Grid
                || _exportParam._cfgType == (int)TGS.ConfigModel.ProtoDefinition.CfgModelType.Zmap_Grid
                || _exportParam._cfgType == (int)TGS.ConfigModel.ProtoDefinition.CfgModelType.FAB_Grid
                || _exportParam._cfgType == (int)TGS.ConfigModel.ProtoDefinition.CfgModelType.LWX_Grid
                || _exportParam._cfgType == (int)TGS.ConfigModel.ProtoDefinition.CfgModelType.S
                || _exportParam._cfgType == (int)TGS.ConfigModel.ProtoDefinition.CfgModelType.GD_Grid
                )
            {
                _exportParam._rangeParam.dIncXValue = 10;
                _exportParam._rangeParam.dIncYValue = 10;
            }
            else
            {
                _exportParam._rangeParam.dIncXValue = 50;
                _exportParam._rangeParam.dIncYValue = 50;
            }
        }

        /// <summary>
        /// 获取界面保存参数
        /// </summary>
        /// <returns></returns>
        CfgModelFileType GetCfgModelFileType()
        {
            // Maps combo positions 0 to 3 to formats in the designer's item order. Any other
            // index, including -1 for no selection, gives FAB.
            CfgModelFileType type = CfgModelFileType.CPS3_Type;
            if(this.comboBoxEdit_FileType.SelectedIndex == 0 )
            {
                type = CfgModelFileType.CPS3_Type;
            }
            else if(this.comboBoxEdit_FileType.SelectedIndex == 1 )
            {
                type = CfgModelFileType.ZMap_Type;
            }
            else if (this.comboBoxEdit_FileType.SelectedIndex == 2)
            {
                type = CfgModelFileType.Default_Type;
            }else
            {
                type = CfgModelFileType.FAB_Type;
            }
            return type;
        }
        /// <summary>
        /// 扩展
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnExpand_Click(object sender, EventArgs e)
        {
            // Reads the current controls first so that typed values are included. Each edge then
            // moves out by one step.
            InitDataFromCtrl();
            CfgExportRangeParam tmpParam = _exportParam._rangeParam;
            tmpParam.minx -= tmpParam.dIncXValue;
            tmpParam.maxx += tmpParam.dIncXValue;
            tmpParam.miny -= tmpParam.dIncYValue;
            tmpParam.maxy += tmpParam.dIncYValue;
            // With step 10, 100 to 250 becomes 90 to 260, width 170 and xNums 17. calcParam leaves
            // edges that are already on step multiples unchanged.
            _exportParam._rangeParam = calcParam(tmpParam);
            RefreshUIRangeParam(_exportParam._rangeParam);
        }

        void btnShrink_Click(object sender, EventArgs e)
        {
            InitDataFromCtrl();
            CfgExportRangeParam tmpParam = _exportParam._rangeParam;
            // Shrinking moves each edge inward by one step. A direction no wider than two steps
            // is left as it is, so at least one cell remains and min never passes max.
            if (tmpParam.maxx - tmpParam.minx > 2 * tmpParam.dIncXValue)
            {
                tmpParam.minx += tmpParam.dIncXValue;
                tmpParam.maxx -= tmpParam.dIncXValue;
            }
            if (tmpParam.maxy - tmpParam.miny > 2 * tmpParam.dIncYValue)
            {
                tmpParam.miny += tmpParam.dIncYValue;
                tmpParam.maxy -= tmpParam.dIncYValue;
            }
            // With step 10, 100 to 250 becomes 110 to 240 and xNums 13; a width of 15 is left
            // alone because it is not more than 20.
            _exportParam._rangeParam = calcParam(tmpParam);
            RefreshUIRangeParam(_exportParam._rangeParam);
        }
        /// <summary>
        /// 计算参数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        CfgExportRangeParam calcParam(CfgExportRangeParam param)
        {
            // This changes the instance passed in and returns it. Callers that pass
            // _exportParam._rangeParam are editing the live parameters in place.
            // The range is widened outward to whole multiples of the step: minx is floored and
            // maxx is ceiled. With step 10, minx 103 becomes 100 and maxx 247 becomes 250. That
            // gives a width of 150 and xNums of 15, so the grid edges always fall on step
            // multiples.
            param.minx = Math.Floor(param.minx / param.dIncXValue) * param.dIncXValue;
            param.maxx = Math.Ceiling(param.maxx / param.dIncXValue) * param.dIncXValue;
            // Negative values floor away from zero: miny -103 with step 10 becomes -110, and maxy
            // -12 ceils to -10.
            param.miny = Math.Floor(param.miny / param.dIncYValue) * param.dIncYValue;
            param.maxy = Math.Ceiling(param.maxy / param.dIncYValue) * param.dIncYValue;
            param.dHeight = param.maxy - param.miny;
            param.dWidth = param.maxx - param.minx;
            // Because the edges are step multiples, the division is whole apart from
            // floating-point error, and Ceiling absorbs that.
            param.xNums = Convert.ToUInt32(Math.Ceiling(param.dWidth / param.dIncXValue));
            param.yNums = Convert.ToUInt32(Math.Ceiling(param.dHeight / param.dIncYValue));

            return param;
        }
        /// <summary>
        /// 更新界面值
        /// </summary>
        /// <param name="param"></param>
        void RefreshUIRangeParam(CfgExportRangeParam param)
        {
            // The value-changed handlers are detached while the controls are written, so these
            // writes do not recurse into them. Removing a handler that is not attached does
            // nothing, so each call leaves one subscription per control.
            this.spinEdit_Xmin.EditValueChanged -= new System.EventHandler(this.SpinEdit_Xmin_EditValueChanged);
            this.spinEdit_Xmax.EditValueChanged -= new System.EventHandler(this.SpinEdit_Xmax_EditValueChanged);
            this.spinEdit_Ymin.EditValueChanged -= new System.EventHandler(this.SpinEdit_Ymin_EditValueChanged);
            this.spinEdit_Ymax.EditValueChanged -= new System.EventHandler(this.SpinEdit_Ymax_EditValueChanged);
            this.textEdit_Xstep.EditValueChanged -= new System.EventHandler(this.TextEdit_Xstep_EditValueChanged);
            this.textEdit_Ystep.EditValueChanged -= new System.EventHandler(this.TextEdit_Ystep_EditValueChanged);

            // Bounds, width and height are shown rounded to 2 decimals. The steps and counts are
            // shown unrounded, and InitDataFromCtrl later reads back the rounded values.
            this.spinEdit_Xmin.EditValue = Math.Round(param.minx, 2);
            this.spinEdit_Xmax.EditValue = Math.Round(param.maxx, 2);
            this.spinEdit_Ymin.EditValue = Math.Round(param.miny, 2);
            this.spinEdit_Ymax.EditValue = Math.Round(param.maxy, 2);
            this.textEdit_Xstep.EditValue = param.dIncXValue;
            this.textEdit_Ystep.EditValue = param.dIncYValue;
            this.textEdit_width.EditValue = Math.Round(param.dWidth, 2);
            this.textEdit_height.EditValue = Math.Round(param.dHeight, 2);
            this.textEdit_Xnums.EditValue = param.xNums;
            this.textEdit_Ynums.EditValue = param.yNums;

            // Attaching here is the first subscription made by the constructor, and a
            // re-subscription on later calls.
            this.spinEdit_Xmin.EditValueChanged += SpinEdit_Xmin_EditValueChanged;
            this.spinEdit_Xmax.EditValueChanged += SpinEdit_Xmax_EditValueChanged;
            this.spinEdit_Ymin.EditValueChanged += SpinEdit_Ymin_EditValueChanged;
            this.spinEdit_Ymax.EditValueChanged += SpinEdit_Ymax_EditValueChanged;
            this.textEdit_Xstep.EditValueChanged += TextEdit_Xstep_EditValueChanged;
            this.textEdit_Ystep.EditValueChanged += TextEdit_Ystep_EditValueChanged;
        }

        void CheckParamsValue(CfgExportRangeParam param)
        {
            // Double.Equals treats NaN as equal to NaN, unlike ==, so the double fields are tested
            // here. The check only warns.
            if (param.minx.Equals(double.NaN) || param.miny.Equals(double.NaN)
                || param.maxx.Equals(double.NaN) || param.maxy.Equals(double.NaN)
                || param.dWidth.Equals(double.NaN) || param.dHeight.Equals(double.NaN)
                || param.xNums.Equals(double.NaN) || param.yNums.Equals(double.NaN))
            {
                XtraMessageBox.Show("参数初始值异常！", "错误", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Changing the Y step re-snaps the Y bounds to multiples of the new step and recounts the
        /// cells.
        /// </summary>
        void TextEdit_Ystep_EditValueChanged(object sender, EventArgs e)
        {
            CfgExportRangeParam tmpParam = _exportParam._rangeParam;
            Double temp = 0;
            // Unparsable or non-positive input is replaced by the stored step while the handler is
            // detached, so the reset does not fire it again.
            if (!Double.TryParse(this.textEdit_Ystep.EditValue.ToString(), out temp) || temp <= 0)
            {
                this.textEdit_Ystep.EditValueChanged -= new EventHandler(this.TextEdit_Ystep_EditValueChanged);
                this.textEdit_Ystep.EditValue = tmpParam.dIncYValue;
                this.textEdit_Ystep.Refresh();
                this.textEdit_Ystep.EditValueChanged += TextEdit_Ystep_EditValueChanged;
                return;
            }
            if (temp != tmpParam.dIncYValue)
            {
                // tmpParam refers to the same object that InitDataFromCtrl fills, so the values
                // read from the controls are kept and then the new step is applied.
                InitDataFromCtrl();
                tmpParam.dIncYValue = temp;
                // With bounds 100 to 250 and a new step of 25, floor(4)·25 = 100 and ceil(10)·25 =
                // 250, giving height 150 and yNums 6.
                _exportParam._rangeParam = calcParam(tmpParam);
                RefreshUIRangeParam(_exportParam._rangeParam);
            }
        }
        /// <summary>
        /// Same as the Y step handler, applied to X bounds and xNums.
        /// </summary>
        void TextEdit_Xstep_EditValueChanged(object sender, EventArgs e)
        {
            CfgExportRangeParam tmpParam = _exportParam._rangeParam;
            Double temp = 0;
            if (!Double.TryParse(this.textEdit_Xstep.EditValue.ToString(), out temp) || temp <= 0)
            {
                this.textEdit_Xstep.EditValueChanged -= new EventHandler(this.TextEdit_Xstep_EditValueChanged);
                this.textEdit_Xstep.EditValue = tmpParam.dIncXValue;
                this.textEdit_Xstep.Refresh();
                this.textEdit_Xstep.EditValueChanged += TextEdit_Xstep_EditValueChanged;
                return;
            }
            if (temp != tmpParam.dIncXValue)
            {
                InitDataFromCtrl();
                tmpParam.dIncXValue = temp;
                _exportParam._rangeParam = calcParam(tmpParam);
                RefreshUIRangeParam(_exportParam._rangeParam);
            }
        }

        /// <summary>
        /// The new Y max must be above the stored miny. Otherwise the control is reset to the
        /// stored maxy, which is unrounded while the display showed it rounded.
        /// </summary>
        void SpinEdit_Ymax_EditValueChanged(object sender, EventArgs e)
        {
            CfgExportRangeParam tmpParam = _exportParam._rangeParam;
            Double temp = 0;
            if (!Double.TryParse(this.spinEdit_Ymax.EditValue.ToString(), out temp) || temp <= tmpParam.miny)
            {
                this.spinEdit_Ymax.EditValueChanged -= new EventHandler(this.SpinEdit_Ymax_EditValueChanged);
                this.spinEdit_Ymax.EditValue = tmpParam.maxy;
                this.spinEdit_Ymax.EditValueChanged += new EventHandler(this.SpinEdit_Ymax_EditValueChanged);
                this.spinEdit_Ymax.Refresh();
                return;
            }
            if (temp != tmpParam.maxy)
            {
                InitDataFromCtrl();
                tmpParam.maxy = temp;
                // The typed value is ceiled to a step multiple: 253 with step 10 is shown as 260.
                _exportParam._rangeParam = calcParam(tmpParam);
                RefreshUIRangeParam(_exportParam._rangeParam);
            }
        }

        /// <summary>
        /// The new Y min must be below the stored maxy. It is then floored to a step multiple, so
        /// 107 with step 10 becomes 100.
        /// </summary>
        void SpinEdit_Ymin_EditValueChanged(object sender, EventArgs e)
        {
            CfgExportRangeParam tmpParam = _exportParam._rangeParam;
            Double temp = 0;
            if (!Double.TryParse(this.spinEdit_Ymin.EditValue.ToString(), out temp) || temp >= tmpParam.maxy)
            {
                this.spinEdit_Ymin.EditValueChanged -= new EventHandler(this.SpinEdit_Ymin_EditValueChanged);
                this.spinEdit_Ymin.EditValue = tmpParam.miny;
                this.spinEdit_Ymin.Refresh();
                this.spinEdit_Ymin.EditValueChanged += new EventHandler(this.SpinEdit_Ymin_EditValueChanged);
                return;
            }
            if (temp != tmpParam.miny)
            {
                InitDataFromCtrl();
                tmpParam.miny = temp;
                _exportParam._rangeParam = calcParam(tmpParam);
                RefreshUIRangeParam(_exportParam._rangeParam);
            }
        }

        /// <summary>
        /// Same rule for X max against the stored minx; an accepted value is ceiled to a step
        /// multiple.
        /// </summary>
        void SpinEdit_Xmax_EditValueChanged(object sender, EventArgs e)
        {
            CfgExportRangeParam tmpParam = _exportParam._rangeParam;
            Double temp = 0;
            if (!Double.TryParse(this.spinEdit_Xmax.EditValue.ToString(), out temp) || temp <= tmpParam.minx)
            {
                this.spinEdit_Xmax.EditValueChanged -= new EventHandler(this.SpinEdit_Xmax_EditValueChanged);
                this.spinEdit_Xmax.EditValue = tmpParam.maxx;
                this.spinEdit_Xmax.Refresh();
                this.spinEdit_Xmax.EditValueChanged += new EventHandler(this.SpinEdit_Xmax_EditValueChanged);
                return;
            }
            if (temp != tmpParam.maxx)
            {
                InitDataFromCtrl();
                tmpParam.maxx = temp;
                _exportParam._rangeParam = calcParam(tmpParam);
                RefreshUIRangeParam(_exportParam._rangeParam);
            }
        }

        /// <summary>
        /// Same rule for X min against the stored maxx; an accepted value is floored to a step
        /// multiple.
        /// </summary>
        void SpinEdit_Xmin_EditValueChanged(object sender, EventArgs e)
        {
            CfgExportRangeParam tmpParam = _exportParam._rangeParam;
            Double temp = 0;
            if (!Double.TryParse(this.spinEdit_Xmin.EditValue.ToString(), out temp) || temp >= tmpParam.maxx)
            {
                this.spinEdit_Xmin.EditValueChanged -= new EventHandler(this.SpinEdit_Xmin_EditValueChanged);
                this.spinEdit_Xmin.EditValue = tmpParam.minx;
                this.spinEdit_Xmin.Refresh();
                this.spinEdit_Xmin.EditValueChanged += new EventHandler(this.SpinEdit_Xmin_EditValueChanged);
                return;
            }
            if (temp != tmpParam.minx)
            {
                InitDataFromCtrl();
                tmpParam.minx = temp;
                _exportParam._rangeParam = calcParam(tmpParam);
                RefreshUIRangeParam(_exportParam._rangeParam);
            }
        }

        /// <summary>
        /// Takes the tree node that is selected when the button is pressed, limited to the polygon
        /// data type. If none is selected or it is not a polygon property, nothing changes.
        /// </summary>
        void btn_AddBound_Click(object sender, EventArgs e)
        {
            TreeListNode node = (TreeListNode)TGS.ModuleInterface.EventCenter.EventHelper.Instance.Invoke((int)TGS.ModuleInterface.EventCenter.EventDefine.EventMain.SelectedTreeNode, new[] { (int)SysDataAdmin.PG_DATATYPE.PG_POLYGON });
            if (node == null)
            {
                return;
            }
            string guid = NodeTagData.GetTagGuid(node);
            PolygonProperty polyProp = GetPropertyInfo(_tgsProject).GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.POLYGON, guid) as PolygonProperty;
            if (polyProp == null)
            {
                return;
            }
            this.textEdit_Border.EditValue = polyProp.ShowName;
            // Replaces the bound points used by GetFormExportParam. A null or empty result makes
            // export fall back to the model's extent.
            _boundPts = getPolygonData(_tgsProject, guid);
        }

        /// <summary>
        /// Property data is looked up by the project's path.
        /// </summary>
        TGS.ModuleInterface.PropertyManager.PropertyInfo GetPropertyInfo(TGSProject project)
        {
            return PropertyHelper.Instance.GetPropertyInfo(project.getProjectPath());
        }

        /// <summary>
        /// Returns null for a missing project, guid or polygon property; otherwise returns the line
        /// entities matched by the polygon's query condition.
        /// </summary>
        List<TGS.DataInterface.DataModel.Entity.LineEntity> getPolygonData(TGSProject project, string strObjGuid)
        {
            if (project == null
                || String.IsNullOrEmpty(strObjGuid))
            {
                return null;
            }
            PolygonProperty polyProp = GetPropertyInfo(project).GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.POLYGON, strObjGuid) as PolygonProperty;
            if (polyProp == null)
            {
                return null;
            }
            List<TGS.DataInterface.DataModel.Entity.LineEntity> listEntity = new List<TGS.DataInterface.DataModel.Entity.LineEntity>();
            // The out parameter replaces the list created above with the one the project returns.
            project.getEntityList<TGS.DataInterface.DataModel.Entity.LineEntity>(polyProp.GetQueryCondition(), out listEntity);

            return listEntity;
        }
    }
}
