/*
 * Handles the events of the surface-generation dialog. This covers editing and stepping the XY
 * grid extent, picking the main, adjust and boundary inputs from the project tree, and building
 * kriging parameters on Apply. Picking a main input sets fInputType and the matching property
 * field, then scans that data's extent into surfaceClcParam using the current grid steps.
 * fInputType decides which tab is hidden, and through IsCreateSurface it also decides whether
 * Apply creates a new kriged surface or adjusts a reference surface with picked tops or points.
 * Boundary polygons are stored in the parameter object of whichever mode is current when they are
 * picked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using TGS.ModuleInterface.EventCenter;
using TGS.ModuleInterface;
using TGS.ModuleInterface.PropertyManager;
using TGS.GeoBaseData;
using TGS.ModuleInterface.PropertyManager.Property;
using TGS.Algorithm;
namespace GenSurfaceForm
{
    public partial class GenSurfaceSettingForm : XtraForm
    {
        #region xy事件
        #region 最小值事件
        private void xMinGridRange_EditValueChanged(object sender, EventArgs e)
        {
            // The range is only written when the editor text parses as a double, so a half-typed
            // value such as "-" leaves the previous XMin in place.
            double tmpVal = 0;
            if (double.TryParse(xMin.EditValue.ToString(), out tmpVal))
            {
                surfaceClcParam.m_range.XMin = tmpVal;
                // After XMin is stored, RefreshXYRange recomputes the derived range values and
                // RefreshParamValue pushes them back to the editors.
                RefreshXYRange(ref surfaceClcParam);
                RefreshParamValue();
            }
        }

        /// <summary>
        /// Moves XMin down by one grid step. For example, XMin 1000 with IncX 50 becomes 950, and
        /// the editor is then shown the new value.
        /// </summary>
        private void xMin_KeyDown(object sender, EventArgs e)
        {
            surfaceClcParam.m_range.XMin -= surfaceClcParam.m_range.IncX;
            xMin.EditValue = surfaceClcParam.m_range.XMin;
        }

        /// <summary>
        /// Moves XMin up by one grid step, the reverse of xMin_KeyDown.
        /// </summary>
        private void xMin_KeyUp(object sender, EventArgs e)
        {
            surfaceClcParam.m_range.XMin += surfaceClcParam.m_range.IncX;
            xMin.EditValue = surfaceClcParam.m_range.XMin;
        }
        #endregion

        #region 最大值事件
        /// <summary>
        /// Same parse, store and refresh sequence as the XMin handler, applied to XMax.
        /// </summary>
        private void xMaxGridRange_EditValueChanged(object sender, EventArgs e)
        {
            double tmpVal = 0;
            if (double.TryParse(xMax.EditValue.ToString(), out tmpVal))
            {
                surfaceClcParam.m_range.XMax = tmpVal;
                RefreshXYRange(ref surfaceClcParam);
                RefreshParamValue();
            }
        }

        /// <summary>
        /// Steps XMax down by IncX and shows the result in the editor.
        /// </summary>
        private void xMax_KeyDown(object sender, EventArgs e)
        {
            surfaceClcParam.m_range.XMax -= surfaceClcParam.m_range.IncX;
            xMax.EditValue = surfaceClcParam.m_range.XMax;
        }

        /// <summary>
        /// Steps XMax up by IncX and shows the result in the editor.
        /// </summary>
        private void xMax_KeyUp(object sender, EventArgs e)
        {
            surfaceClcParam.m_range.XMax += surfaceClcParam.m_range.IncX;
            xMax.EditValue = surfaceClcParam.m_range.XMax;
        }
        #endregion

        #region YMin
        /// <summary>
        /// Same parse, store and refresh sequence as the X handlers, using YMin. The Y handlers
        /// step by IncY rather than IncX.
        /// </summary>
        private void yMinGridRange_EditValueChanged(object sender, EventArgs e)
        {
            double tmpVal = 0;
            if (double.TryParse(yMin.EditValue.ToString(), out tmpVal))
            {
                surfaceClcParam.m_range.YMin = tmpVal;
                RefreshXYRange(ref surfaceClcParam);
                RefreshParamValue();
            }
        }

        /// <summary>
        /// Steps YMin down by IncY and shows the result in the editor.
        /// </summary>
        private void yMin_KeyDown(object sender, EventArgs e)
        {
            surfaceClcParam.m_range.YMin -= surfaceClcParam.m_range.IncY;
            yMin.EditValue = surfaceClcParam.m_range.YMin;
        }

        /// <summary>
        /// Steps YMin up by IncY and shows the result in the editor.
        /// </summary>
        private void yMin_KeyUp(object sender, EventArgs e)
        {
            surfaceClcParam.m_range.YMin += surfaceClcParam.m_range.IncY;
            yMin.EditValue = surfaceClcParam.m_range.YMin;
        }

        #endregion

        #region YMax
        /// <summary>
        /// Same parse, store and refresh sequence as the other extent handlers, applied to YMax.
        /// </summary>
        private void yMaxGridRange_EditValueChanged(object sender, EventArgs e)
        {
            double tmpVal = 0;
            if (double.TryParse(yMax.EditValue.ToString(), out tmpVal))
            {
                surfaceClcParam.m_range.YMax = tmpVal;
                RefreshXYRange(ref surfaceClcParam);
                RefreshParamValue();
            }
        }

        /// <summary>
        /// Steps YMax down by IncY and shows the result in the editor.
        /// </summary>
        private void yMax_KeyDown(object sender, EventArgs e)
        {
            surfaceClcParam.m_range.YMax -= surfaceClcParam.m_range.IncY;
            yMax.EditValue = surfaceClcParam.m_range.YMax;
        }

        /// <summary>
        /// Steps YMax up by IncY and shows the result in the editor.
        /// </summary>
        private void yMax_KeyUp(object sender, EventArgs e)
        {
            surfaceClcParam.m_range.YMax += surfaceClcParam.m_range.IncY;
            yMax.EditValue = surfaceClcParam.m_range.YMax;
        }
        #endregion
        #endregion

        #region 输入按钮事件
        /// <summary>
        /// Takes the tree node chosen through the selection event, restricted to the four source
        /// types in SourceIDList. If no node comes back, nothing changes.
        /// </summary>
        public void inputBtn_Click(Object sender, EventArgs e)
        {
            TreeListNode node = GetFocusNode();
            if (node == null)
                return;
            InitInput(node);
        }

        /// <summary>
        /// Sets the input type and property first, then scans the data extent. The order matters
        /// because InitGenSurfaceParam switches on the fInputType that InitInputParam has just set.
        /// </summary>
        public void InitInput(TreeListNode node)
        {
            InitInputParam(node);
            // An invalid input type skips the extent scan. IsCreateSurface still treats that type as
            // creation.
            if(fInputType == GenSurfAlgoParam.GenSurfaceType.InvalideType)
                return;
            InitGenSurfaceParam();
        }
        #endregion

        #region 校正文本
        private void btn_inputAdjust_Click(Object sender, EventArgs e)
        {
            // adjustType is reset before the pick, so an empty pick or an unsupported node leaves
            // it invalid. setAdjustmodel then returns false without generating anything.
            adjustType = GenSurfAlgoParam.GenSurfaceType.InvalideType;
            // Only well-top nodes and point-data nodes are accepted as adjust data.
            int[] SrcID = new int[2] { (int)TGSModuleName.TgsAreaSeisNode_Name, (int)TGSModuleName.PointsDataNode_Name };
            TreeListNode node = (TreeListNode)EventHelper.Instance.Invoke((int)EventDefine.EventMain.SelectedTreeNode, SrcID);
            if (node == null)
                return;    
            string strGuid = TGS.Controls.Tree.NodeTag.NodeTagData.GetTagGuid(node);
            int nTypeID = TGS.Controls.Tree.NodeTag.NodeTagData.GetNodeTypeId(node);
            if (nTypeID == (int)TGSModuleName.TgsAreaSeisNode_Name)
            {
                adjustType = GenSurfAlgoParam.GenSurfaceType.WellTopType;
                // The adjust type is set before the property lookup. If the lookup fails,
                // m_reviseLayerProp stays null and setAdjustmodel reports the missing tops.
                m_reviseLayerProp = _projectWrapper.GetProperty(PropertyType.MarkItemProperty, strGuid) as MarkItemProperty;
                if (m_reviseLayerProp == null)
                    return;
                textEdit_adjust.EditValue = m_reviseLayerProp.ShowName;
            }
            else if (nTypeID == (int)TGSModuleName.PointsDataNode_Name)
            {
                adjustType = GenSurfAlgoParam.GenSurfaceType.PointsType;
                m_revisePointsProp = _projectWrapper.GetProperty(PropertyType.PointDataProperty, strGuid) as PointDataProperty;
                if (m_revisePointsProp == null)
                    return;
                textEdit_adjust.EditValue = m_revisePointsProp.ShowName;
            }
        }

        /// <summary>
        /// Adds a boundary polygon, keyed by its tree GUID, to the adjust-area list of the current
        /// mode and appends its name to the boundary text box.
        /// </summary>
        private void bndBtn_Click(Object sender, EventArgs e)
        {
            int[] SrcID = new int[2] { (int)TGSModuleName.TgsAreaSeisNode_Name, (int)TGSModuleName.PolygonAreaNode_Name };
            TreeListNode node = (TreeListNode)EventHelper.Instance.Invoke((int)EventDefine.EventMain.SelectedTreeNode, SrcID);
            if (node == null)
                return;
            string strGuid = TGS.Controls.Tree.NodeTag.NodeTagData.GetTagGuid(node);
            // A node that is not a polygon gives null here and the click is ignored.
            PolygonProperty curPolyProp = _projectWrapper.GetProperty(PropertyType.PolygonProperty, strGuid) as PolygonProperty;
            if (curPolyProp == null)
                return;
            // The create and adjust paths keep separate parameter objects, so a polygon only
            // affects the mode that is active at the moment it is picked.
            if (IsCreateSurface())
            {
                if (m_parameter == null)
                    m_parameter = new GenSurfAlgoParam.KrigingAlgoPara();
                if(m_parameter.m_adjustAreaList==null)
                    m_parameter.m_adjustAreaList = new Dictionary<string,List<TGS.DataInterface.DataModel.Entity.LineEntity>>();
                // A GUID already in the dictionary is not fetched again, so repeat picks keep the
                // polygon data loaded first.
                if (!m_parameter.m_adjustAreaList.ContainsKey(strGuid))
                    m_parameter.m_adjustAreaList[strGuid] = _projectWrapper.GetPolygonData(strGuid);
            }
            else
            {
                if (m_modelAdjustPara == null)
                    m_modelAdjustPara = new GenSurfAlgoParam.KrigingAdjustModelPara();
                if (m_modelAdjustPara.m_adjustAreaList == null)
                    m_modelAdjustPara.m_adjustAreaList = new Dictionary<string, List<TGS.DataInterface.DataModel.Entity.LineEntity>>();
                if (!m_modelAdjustPara.m_adjustAreaList.ContainsKey(strGuid))
                    m_modelAdjustPara.m_adjustAreaList[strGuid] = _projectWrapper.GetPolygonData(strGuid);
            }
            // Names are comma-joined. An empty box with polygon "A" gives "A", and then picking
            // "B" gives "A,B".
            string strText = textEdit_boundary.Text.Trim();
            if (strText.Equals(""))
                strText = curPolyProp.ShowName;
            else
                strText = strText + ","+curPolyProp.ShowName;
            textEdit_boundary.Text = strText;
        }

        /// <summary>
        /// Re-runs the extent scan for the current input type, the same switch as
        /// InitGenSurfaceParam. An invalid type does nothing.
        /// </summary>
        private void obtainDataMaxMin_Click(Object sender, EventArgs e)
        {
            switch(fInputType)
            {
                case GenSurfAlgoParam.GenSurfaceType.WellTopType:
                    LayerParamInit();
                    break;
                case GenSurfAlgoParam.GenSurfaceType.PointsType:
                    PointsParamInit();
                    break;
                case GenSurfAlgoParam.GenSurfaceType.SurfaceType:
                    SurfaceParamInit();
                    break;
                case GenSurfAlgoParam.GenSurfaceType.ConfigUnitType:
                    ConfigUnitParamInit();
                    break;
                default:
                    return;
            }
        }
        #endregion

        #region “指定”选中事件
        /// <summary>
        /// Unchecking both disables the text box and clears its text, so no stale value is left
        /// behind the disabled editor.
        /// </summary>
        private void checkEdit_zhiding_CheckedChanged(object sender, EventArgs e)
        {
            textEdit_zhiding.Enabled = checkEdit_zhiding.Checked;
            if (!checkEdit_zhiding.Checked)
                textEdit_zhiding.Text = "";
        }
        #endregion
       
        #region 确认和应用按钮事件
        /// <summary>
        /// Builds the kriging parameters for the create path and generates the surface. It returns
        /// false on the first field that does not parse or when no generator matches the input
        /// type.
        /// </summary>
        private bool GenContourGridPara()
        {
            if (m_parameter == null)
                m_parameter = new GenSurfAlgoParam.KrigingAlgoPara();
            m_parameter.m_range = surfaceClcParam.m_range;
            // The type and model combos are cast straight from their SelectedIndex, so the item
            // order of each combo must match its enum order.
            m_parameter.m_krigingType = (GenSurfAlgoParam.KrigingType)combox_KType.SelectedIndex;
            m_parameter.m_krigingModelType = (GenSurfAlgoParam.KrigingModelType)combox_KMType.SelectedIndex;
            m_parameter.m_krigingModelParameter = new GenSurfAlgoParam.KrigingModelParameter();
            double dValue = 0f;
            // Convert.ToString turns a null EditValue into an empty string, so an empty editor
            // fails the parse and shows the message instead of throwing.
            if(!double.TryParse(Convert.ToString(totalSill.EditValue),out dValue))
            {
                XtraMessageBox.Show("基台值数据非法","提示");
                return false;
            }
            // Sill goes to C1, nugget to C0 and range to Range. Any field assigned before a
            // failing parse stays set in m_parameter.
            m_parameter.m_krigingModelParameter.C1 = dValue;
            if (!double.TryParse(Convert.ToString(nugget.EditValue), out dValue))
            {
                XtraMessageBox.Show("块金数据非法", "提示");
                return false;
            }
            m_parameter.m_krigingModelParameter.C0 = dValue;
            if (!double.TryParse(Convert.ToString(range.EditValue), out dValue))
            {
                XtraMessageBox.Show("变程数据非法", "提示");
                return false;
            }
            m_parameter.m_krigingModelParameter.Range = dValue;
            // bRes stays false for SurfaceType and for InvalideType, so Apply reports no success
            // for either.
            bool bRes = false;
            if (fInputType == GenSurfAlgoParam.GenSurfaceType.PointsType)
                bRes = _genSurfaceAlgo.GenSurface(m_parameter, m_pointsProp, GenSurfaceName());
            else if (fInputType == GenSurfAlgoParam.GenSurfaceType.WellTopType)
                bRes = _genSurfaceAlgo.GenSurface(m_parameter, m_layerProp, GenSurfaceName());
            else if (fInputType == GenSurfAlgoParam.GenSurfaceType.ConfigUnitType)
                bRes = _genSurfaceAlgo.GenSurface(m_parameter, m_cfgUnitFolderProp, GenSurfaceName(),m_selSedimentaryCode,comboBoxEdit_depthPos.SelectedIndex);
            else if (fInputType == GenSurfAlgoParam.GenSurfaceType.SurfaceType)
                bRes = false;
            return bRes;
        }

        /// <summary>
        /// Validates the adjust inputs and generates an adjusted surface from the reference
        /// surface. Every failure shows a message and returns false, except an invalid adjustType,
        /// which returns false silently.
        /// </summary>
        private Boolean setAdjustmodel()
        {
            // m_refSurfProperty is only set when a grid surface was picked as the main input, so
            // that pick must come first.
            if (m_refSurfProperty == null)
            {
                XtraMessageBox.Show("没有输入参考层面数据，无法校正", "提示");
                return false;
            }

            if (adjustType == GenSurfAlgoParam.GenSurfaceType.WellTopType)
            {
                if (m_reviseLayerProp == null)
                {
                    XtraMessageBox.Show("没有输入校正分层数据，无法校正", "提示");
                    return false;
                }
            }
            else if (adjustType == GenSurfAlgoParam.GenSurfaceType.PointsType)
            {
                if (m_revisePointsProp == null)
                {
                    XtraMessageBox.Show("没有输入校正散点数据，无法校正", "提示");
                    return false;
                }
            }
            
            if (m_modelAdjustPara == null)
                m_modelAdjustPara = new GenSurfAlgoParam.KrigingAdjustModelPara();
            m_modelAdjustPara.m_gridPara = surfaceClcParam.m_range;
            m_modelAdjustPara.m_krigingType = (GenSurfAlgoParam.KrigingType)this.combox_KType.SelectedIndex;
            m_modelAdjustPara.m_input = Convert.ToString(textEdit_adjust.EditValue);
            m_modelAdjustPara.m_property = Convert.ToString(combox_adjustModelProp.EditValue);
            m_modelAdjustPara.m_adjustArea = (GenSurfAlgoParam.AdjustArea)radioGroup_adjustArea.SelectedIndex;
            m_modelAdjustPara.m_clacFunc = (GenSurfAlgoParam.CalcFunc)comboBoxEdit_calcFunc.SelectedIndex;
            // Weight indices 0, 1 and 2 map to inverse distance, inverse distance squared and
            // inverse distance quadrupled. Any other index, including -1 when nothing is selected,
            // falls back to inverse distance.
            switch (comboBoxEdit_quanzhong.SelectedIndex)
            {
                case 0:
                    m_modelAdjustPara.m_dataPointWeight = GenSurfAlgoParam.DataPointWeight.Inverse_Distance;
                    break;
                case 1:
                    m_modelAdjustPara.m_dataPointWeight = GenSurfAlgoParam.DataPointWeight.Inverse_Distance_Squared;
                    break;
                case 2:
                    m_modelAdjustPara.m_dataPointWeight = GenSurfAlgoParam.DataPointWeight.Inverse_Distance_Quadraupled;
                    break;
                default:
                    m_modelAdjustPara.m_dataPointWeight = GenSurfAlgoParam.DataPointWeight.Inverse_Distance;
                    break;
            }
            // The radius is parsed and must be valid even when the effective-radius check box is
            // off.
            m_modelAdjustPara.b_isEffectRadius = this.checkEdit_isEffectRadius.Checked;
            double dRadius = 0;
            if (!double.TryParse(Convert.ToString(textedit_effectRadius.EditValue), out dRadius))
            {
                XtraMessageBox.Show("有效半径数据非法", "提示");
                return false;
            }
            m_modelAdjustPara.m_effectRadius = dRadius;
            if (adjustType == GenSurfAlgoParam.GenSurfaceType.WellTopType)
                return _genSurfaceAlgo.GenAdjustSurface(m_modelAdjustPara, m_reviseLayerProp, m_refSurfProperty, AdjustSurfaceName());
            else if (adjustType == GenSurfAlgoParam.GenSurfaceType.PointsType)
                return _genSurfaceAlgo.GenAdjustPointSurface(m_modelAdjustPara, m_revisePointsProp, m_refSurfProperty, AdjustSurfaceName());
            return false;
        }

        /// <summary>
        /// Runs Apply only if it has not run yet, then closes the dialog whatever the result.
        /// Because btnApply_Click sets bAppOperSeted before generating, an Apply that failed is not
        /// retried here.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (!bAppOperSeted)
                btnApply_Click(sender, e);
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            //数据校验
            if (!IsCheckXYRange())
                return;
            bool bStatus = true;
            // The flag is set once the range check passes, before generation runs, so it records
            // that Apply was attempted, not that it succeeded.
            bAppOperSeted = true;
            // The mode follows the input type. A grid surface input takes the adjust path; well
            // tops, points, config units and the invalid type take the create path.
            if (IsCreateSurface())
                bStatus = GenContourGridPara();
            else
                bStatus = setAdjustmodel();
            if (!bStatus)
                return;
            // DialogResult is only set to OK after a successful generation. On a modal form,
            // setting it also closes the dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 工作区范围设置
        
        //扩边
        private void Expand_Click(object sender, EventArgs e)
        {
            // Grows the grid by one step on every side. For example, X 1000..2000 with IncX 50
            // becomes 950..2050, which is two steps wider.
            if (surfaceClcParam == null)
                return;
            surfaceClcParam.m_range.XMin -= surfaceClcParam.m_range.IncX;
            surfaceClcParam.m_range.XMax += surfaceClcParam.m_range.IncX;
            surfaceClcParam.m_range.YMin -= surfaceClcParam.m_range.IncY;
            surfaceClcParam.m_range.YMax += surfaceClcParam.m_range.IncY;
            // The edges are moved first and then RefreshInterpolationParam recomputes the derived
            // values from them, so the two must stay in this order.
            RefreshInterpolationParam(ref surfaceClcParam);
            RefreshParamValue();
        }
        //缩边
        private void Shrink_Click(object sender, EventArgs e)
        {
            // Pulls every edge in by one step, the reverse of Expand_Click. X 1000..2000 with IncX
            // 50 becomes 1050..1950.
            if (surfaceClcParam == null)
                return;
            surfaceClcParam.m_range.XMin += surfaceClcParam.m_range.IncX;
            surfaceClcParam.m_range.XMax -= surfaceClcParam.m_range.IncX;
            surfaceClcParam.m_range.YMin += surfaceClcParam.m_range.IncY;
            surfaceClcParam.m_range.YMax -= surfaceClcParam.m_range.IncY;
            RefreshInterpolationParam(ref surfaceClcParam);
            RefreshParamValue();
        }

        //设置文本框输入格式
        protected void SetTextEditRegEx(ref TextEdit textEdit, string strRegEx)
        {
            // A null editor or an empty pattern leaves the editor's mask as it was.
            if (textEdit == null || String.IsNullOrEmpty(strRegEx))
                return;
            // Switches the editor to a regular-expression mask so that typed input must match
            // strStrRegEx.
            textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textEdit.Properties.Mask.EditMask = strRegEx;
        }
        #endregion

        #region private functions
        //检查XY数据范围
        private bool IsCheckXYRange()
        {
            // Only an exact zero width or height is rejected. Negative values pass this check.
            if (surfaceClcParam.dHeight == 0 || surfaceClcParam.dWidth == 0)
            {
                XtraMessageBox.Show("XY最大值与最小值数据范围非法", "提示");
                return false;
            }
            return true;
        }
        //检查创建图层文件是否为构造图文件
        private Boolean IsCreateSurface()
        {
            // Only SurfaceType returns false and selects the adjust path.
            if (fInputType == GenSurfAlgoParam.GenSurfaceType.PointsType ||
                fInputType == GenSurfAlgoParam.GenSurfaceType.WellTopType ||
                fInputType == GenSurfAlgoParam.GenSurfaceType.ConfigUnitType ||
                fInputType == GenSurfAlgoParam.GenSurfaceType.InvalideType)
                return true;
            return false;
        }

        //根据选择事件获取节点
        private TreeListNode GetFocusNode()
        {
            // The returned object is cast to TreeListNode, and null means no acceptable node was
            // chosen.
            int[] SrcID = SourceIDList();
            return (TreeListNode)EventHelper.Instance.Invoke((int)EventDefine.EventMain.SelectedTreeNode, SrcID);
        }
        /// <summary>
        /// 设定接受消息源的ID
        /// </summary>
        /// <returns>消息源的ID列表</returns>
        private int[] SourceIDList()
        {
            return new int[4] { (int)TGSModuleName.TgsAreaSeisNode_Name,
                                (int)TGSModuleName.PointsDataNode_Name,
                                (int)TGSModuleName.TgsSurfGridNode_Name,
                                (int)TGSModuleName.ConfigUnitFolder
            };
        }

        //根据输入数据类型初始化参数
        private void InitInputParam(TreeListNode node)
        {
            // With no node, both tabs are hidden and the type becomes invalid, so InitInput stops
            // before scanning any extent.
            if (node == null)
            {
                fInputType = GenSurfAlgoParam.GenSurfaceType.InvalideType;
                setTabControlVisible(1,false);
                setTabControlVisible(2,false);
                return;
            }
            // comboBoxEdit_depthPos is disabled for every input and re-enabled only for config units, the
            // only type that uses its index.
            comboBoxEdit_depthPos.Enabled = false;
            // Both tabs are shown first and each branch then hides the tab it does not use. An
            // unknown node type leaves both tabs visible with an invalid input type.
            setTabControlVisible(1, true);
            setTabControlVisible(2, true);
            string strTagGuid = TGS.Controls.Tree.NodeTag.NodeTagData.GetTagGuid(node);
            int nTypeID = TGS.Controls.Tree.NodeTag.NodeTagData.GetNodeTypeId(node);
            if (nTypeID == (int)TGSModuleName.TgsAreaSeisNode_Name)
            {
                fInputType = GenSurfAlgoParam.GenSurfaceType.WellTopType;
                m_layerProp = _projectWrapper.GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.MarkItemProperty, strTagGuid) as MarkItemProperty;
                textEdit_input.EditValue = m_layerProp.ShowName;
                // Well tops, points and config units hide tab 2. A grid surface hides tab 1.
                setTabControlVisible(2, false);
            }
            else if (nTypeID == (int)TGSModuleName.PointsDataNode_Name)
            {
                fInputType = GenSurfAlgoParam.GenSurfaceType.PointsType;
                m_pointsProp = _projectWrapper.GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.PointDataProperty, strTagGuid) as PointDataProperty;
                textEdit_input.EditValue = m_pointsProp.ShowName;
                setTabControlVisible(2, false);
            }
            else if (nTypeID == (int)TGSModuleName.TgsSurfGridNode_Name)
            {
                fInputType = GenSurfAlgoParam.GenSurfaceType.SurfaceType;
                // This is the only place m_refSurfProperty is set, so adjusting needs a surface
                // picked as the main input as well as tops or points picked as the adjust input.
                m_refSurfProperty = _projectWrapper.GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.Surface, strTagGuid) as SurfaceProperty;
                textEdit_input.EditValue = m_refSurfProperty.ShowName;
                setTabControlVisible(1, false);
            }
            else if (nTypeID == (int)TGSModuleName.ConfigUnitFolder)
            {
                fInputType = GenSurfAlgoParam.GenSurfaceType.ConfigUnitType;
                // The config-unit property is looked up through the parent node's GUID, while the
                // selected node's own display name serves as the sedimentary code.
                string strParentGuid = TGS.Controls.Tree.NodeTag.NodeTagData.GetTagGuid(node.ParentNode);
                DataProperty prop = _projectWrapper.GetProperty(TGS.ModuleInterface.PropertyManager.PropertyType.ConfigUnitFolderProp, strParentGuid);
                m_cfgUnitFolderProp = prop as ConfigUnitFolderProperty;
                m_selSedimentaryCode = TGS.Controls.ControlsStyle.GetShowName(node);
                textEdit_input.EditValue = m_selSedimentaryCode;
                setTabControlVisible(2, false);
                comboBoxEdit_depthPos.Enabled = true;
            }
            else
                fInputType = GenSurfAlgoParam.GenSurfaceType.InvalideType;
        }

        //根据输入数据类型初始化网格化起算参考层
        private void InitGenSurfaceParam()
        {
            // Each supported type scans its own extent into the grid parameters. InvalideType
            // returns without changing them.
            switch (fInputType)
            {
                case GenSurfAlgoParam.GenSurfaceType.WellTopType:
                    LayerParamInit();
                    break;
                case GenSurfAlgoParam.GenSurfaceType.PointsType:
                    PointsParamInit();
                    break;
                case GenSurfAlgoParam.GenSurfaceType.SurfaceType:
                    SurfaceParamInit();
                    break;
                case GenSurfAlgoParam.GenSurfaceType.ConfigUnitType:
                    ConfigUnitParamInit();
                    break;
                default:
                    return;
            }
        }

        //获取机台中设置的XY步长
        private void GetXYInterval(ref double xInterval, ref double yInterval)
        {
            // The current grid steps are reused when there are any. A step that is zero or
            // negative, or that never arrived because surfaceClcParam is null, becomes 50, so IncX
            // 0 and IncY 25 give 50 and 25.
            if (surfaceClcParam != null)
            {
                xInterval = surfaceClcParam.m_range.IncX;
                yInterval = surfaceClcParam.m_range.IncY;
            }
            if (xInterval <= 0)
                xInterval = 50;
            if (yInterval <= 0)
                yInterval = 50;
        }

        //根据图层初始化XY最大值与最小值
        private void LayerParamInit()
        {
            double xInterval = 50;
            double yInterval = 50;
            GetXYInterval(ref xInterval, ref yInterval);
            // Scans the well tops' extent using the current steps and loads the result through
            // initParameter.
            WorkspaceRange rang = _projectWrapper.ScanLayerRange(m_layerProp, xInterval, yInterval);
            initParameter(rang);
        }

        //根据层面文件初始化XY最大值与最小值
        private void SurfaceParamInit()
        {
            // A surface input takes its extent from the existing grid itself, so no step values
            // are passed in.
            GeostatisticalServices.Service.GridParameter rang = _genSurfaceAlgo.ScanSurfGridRange(m_refSurfProperty);
            initParameter(rang);
        }

        //根据散点文件初始化XY最大值与最小值
        private void PointsParamInit()
        {
            double xInterval = 50;
            double yInterval = 50;
            GetXYInterval(ref xInterval, ref yInterval);
            // Scans the point data's extent using the current steps and loads the result through
            // initParameter.
            WorkspaceRange rang = _projectWrapper.ScanPointsRange(m_pointsProp, xInterval, yInterval);
            initParameter(rang);
        }

        //根据层序内容初始化XY最大值与最小值
        private void ConfigUnitParamInit()
        {
            double xInterval = 50;
            double yInterval = 50;
            GetXYInterval(ref xInterval, ref yInterval);
            // The scan depends on both the sedimentary code and the depth-position index, so
            // changing either one changes the extent.
            WorkspaceRange rang = _projectWrapper.ScanConfigUnitRange(m_cfgUnitFolderProp, m_selSedimentaryCode, xInterval, yInterval,comboBoxEdit_depthPos.SelectedIndex);
            initParameter(rang);
        }

        /// <summary>
        /// Rescans the extent whenever the depth position changes, because ConfigUnitParamInit
        /// depends on the index. The rescan happens only while a config unit is the input.
        /// </summary>
        private void comboBoxEdit_depthPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fInputType == GenSurfAlgoParam.GenSurfaceType.ConfigUnitType)
            {
                ConfigUnitParamInit();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
