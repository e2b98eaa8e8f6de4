namespace GenSurfaceForm
{
    partial class GenSurfaceSettingForm
    {
        // 字段、components 与 Dispose 已在 GenSurfaceSettingForm.cs / GenSurfaceSettingForm.Handlers.cs 中声明。
        // (The fields, components and Dispose are declared in GenSurfaceSettingForm.cs and GenSurfaceSettingForm.Handlers.cs.)

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.inputLab = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_input = new DevExpress.XtraEditors.TextEdit();
            this.inputBtn = new DevExpress.XtraEditors.SimpleButton();
            this.outPutLab = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_output = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_zhiding = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_zhiding = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_depthPos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bndLab = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_boundary = new DevExpress.XtraEditors.TextEdit();
            this.bndBtn = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.xMinDown = new DevExpress.XtraEditors.SimpleButton();
            this.xMin = new DevExpress.XtraEditors.TextEdit();
            this.xMinUp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.xMaxDown = new DevExpress.XtraEditors.SimpleButton();
            this.xMax = new DevExpress.XtraEditors.TextEdit();
            this.xMaxUp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.yMinDown = new DevExpress.XtraEditors.SimpleButton();
            this.yMin = new DevExpress.XtraEditors.TextEdit();
            this.yMinUp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.yMaxDown = new DevExpress.XtraEditors.SimpleButton();
            this.yMax = new DevExpress.XtraEditors.TextEdit();
            this.yMaxUp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.widthTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.heightTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.obtainDataMaxMin = new DevExpress.XtraEditors.SimpleButton();
            this.Expand = new DevExpress.XtraEditors.SimpleButton();
            this.Shrink = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.xInc = new DevExpress.XtraEditors.TextEdit();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.se_xsize = new DevExpress.XtraEditors.TextEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.yInc = new DevExpress.XtraEditors.TextEdit();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.se_ysize = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.combox_calcMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.combox_KType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.combox_KMType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.totalSill = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.nugget = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.range = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_adjust = new DevExpress.XtraEditors.TextEdit();
            this.btn_inputAdjust = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.combox_adjustModelProp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_adjustArea = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_calcFunc = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_quanzhong = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_isEffectRadius = new DevExpress.XtraEditors.CheckEdit();
            this.textedit_effectRadius = new DevExpress.XtraEditors.TextEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.btnSure = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.groupControl5.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_input.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_output.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_zhiding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_zhiding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_depthPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_boundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xInc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.se_xsize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yInc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.se_ysize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combox_calcMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combox_KType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combox_KMType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nugget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.range.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_adjust.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combox_adjustModelProp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_calcFunc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_quanzhong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_isEffectRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_effectRadius.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(10, 10);
            this.tabControl.Name = "tabControl";
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            this.tabControl.Size = new System.Drawing.Size(500, 500);
            this.tabControl.TabIndex = 0;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.inputLab);
            this.xtraTabPage1.Controls.Add(this.textEdit_input);
            this.xtraTabPage1.Controls.Add(this.inputBtn);
            this.xtraTabPage1.Controls.Add(this.outPutLab);
            this.xtraTabPage1.Controls.Add(this.textEdit_output);
            this.xtraTabPage1.Controls.Add(this.checkEdit_zhiding);
            this.xtraTabPage1.Controls.Add(this.textEdit_zhiding);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Controls.Add(this.comboBoxEdit_depthPos);
            this.xtraTabPage1.Controls.Add(this.bndLab);
            this.xtraTabPage1.Controls.Add(this.textEdit_boundary);
            this.xtraTabPage1.Controls.Add(this.bndBtn);
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.xtraTabPage1.Controls.Add(this.groupControl5);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(494, 471);
            this.xtraTabPage1.Text = "基本参数(General)";
            // 
            // inputLab
            // 
            this.inputLab.Location = new System.Drawing.Point(10, 15);
            this.inputLab.Name = "inputLab";
            this.inputLab.Size = new System.Drawing.Size(174, 14);
            this.inputLab.TabIndex = 0;
            this.inputLab.Text = "输入数据(Input)";
            // 
            // textEdit_input
            // 
            this.textEdit_input.Enabled = false;
            this.textEdit_input.Location = new System.Drawing.Point(188, 12);
            this.textEdit_input.Name = "textEdit_input";
            this.textEdit_input.Size = new System.Drawing.Size(227, 20);
            this.textEdit_input.TabIndex = 1;
            // 
            // inputBtn
            // 
            this.inputBtn.Location = new System.Drawing.Point(421, 11);
            this.inputBtn.Name = "inputBtn";
            this.inputBtn.Size = new System.Drawing.Size(55, 22);
            this.inputBtn.TabIndex = 2;
            this.inputBtn.Text = "...";
            this.inputBtn.Click += new System.EventHandler(this.inputBtn_Click);
            // 
            // outPutLab
            // 
            this.outPutLab.Location = new System.Drawing.Point(10, 43);
            this.outPutLab.Name = "outPutLab";
            this.outPutLab.Size = new System.Drawing.Size(174, 14);
            this.outPutLab.TabIndex = 3;
            this.outPutLab.Text = "输出名称(Output Name)";
            // 
            // textEdit_output
            // 
            this.textEdit_output.Location = new System.Drawing.Point(188, 40);
            this.textEdit_output.Name = "textEdit_output";
            this.textEdit_output.Size = new System.Drawing.Size(288, 20);
            this.textEdit_output.TabIndex = 4;
            // 
            // checkEdit_zhiding
            // 
            this.checkEdit_zhiding.Location = new System.Drawing.Point(8, 68);
            this.checkEdit_zhiding.Name = "checkEdit_zhiding";
            this.checkEdit_zhiding.Properties.Caption = "指定名称(Specify Name)";
            this.checkEdit_zhiding.Size = new System.Drawing.Size(176, 19);
            this.checkEdit_zhiding.TabIndex = 5;
            this.checkEdit_zhiding.CheckedChanged += new System.EventHandler(this.checkEdit_zhiding_CheckedChanged);
            // 
            // textEdit_zhiding
            // 
            this.textEdit_zhiding.Location = new System.Drawing.Point(188, 68);
            this.textEdit_zhiding.Name = "textEdit_zhiding";
            this.textEdit_zhiding.Size = new System.Drawing.Size(288, 20);
            this.textEdit_zhiding.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 99);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(174, 14);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "深度位置(Depth Position)";
            // 
            // comboBoxEdit_depthPos
            // 
            this.comboBoxEdit_depthPos.Location = new System.Drawing.Point(188, 96);
            this.comboBoxEdit_depthPos.Name = "comboBoxEdit_depthPos";
            this.comboBoxEdit_depthPos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_depthPos.Properties.Items.AddRange(new object[] {
            "顶面(Top)",
            "底面(Bottom)",
            "厚度(Thickness)"});
            this.comboBoxEdit_depthPos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_depthPos.SelectedIndex = 0;
            this.comboBoxEdit_depthPos.Size = new System.Drawing.Size(180, 20);
            this.comboBoxEdit_depthPos.TabIndex = 8;
            this.comboBoxEdit_depthPos.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_depthPos_SelectedIndexChanged);
            // 
            // bndLab
            // 
            this.bndLab.Location = new System.Drawing.Point(10, 127);
            this.bndLab.Name = "bndLab";
            this.bndLab.Size = new System.Drawing.Size(174, 14);
            this.bndLab.TabIndex = 9;
            this.bndLab.Text = "边界多边形(Boundary Polygons)";
            // 
            // textEdit_boundary
            // 
            this.textEdit_boundary.Enabled = false;
            this.textEdit_boundary.Location = new System.Drawing.Point(188, 124);
            this.textEdit_boundary.Name = "textEdit_boundary";
            this.textEdit_boundary.Size = new System.Drawing.Size(227, 20);
            this.textEdit_boundary.TabIndex = 10;
            // 
            // bndBtn
            // 
            this.bndBtn.Location = new System.Drawing.Point(421, 123);
            this.bndBtn.Name = "bndBtn";
            this.bndBtn.Size = new System.Drawing.Size(55, 22);
            this.bndBtn.TabIndex = 11;
            this.bndBtn.Text = "...";
            this.bndBtn.Click += new System.EventHandler(this.bndBtn_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.xMinDown);
            this.groupControl1.Controls.Add(this.xMin);
            this.groupControl1.Controls.Add(this.xMinUp);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.xMaxDown);
            this.groupControl1.Controls.Add(this.xMax);
            this.groupControl1.Controls.Add(this.xMaxUp);
            this.groupControl1.Controls.Add(this.labelControl37);
            this.groupControl1.Controls.Add(this.yMinDown);
            this.groupControl1.Controls.Add(this.yMin);
            this.groupControl1.Controls.Add(this.yMinUp);
            this.groupControl1.Controls.Add(this.labelControl38);
            this.groupControl1.Controls.Add(this.yMaxDown);
            this.groupControl1.Controls.Add(this.yMax);
            this.groupControl1.Controls.Add(this.yMaxUp);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.widthTextEdit);
            this.groupControl1.Controls.Add(this.labelControl16);
            this.groupControl1.Controls.Add(this.heightTextEdit);
            this.groupControl1.Controls.Add(this.obtainDataMaxMin);
            this.groupControl1.Controls.Add(this.Expand);
            this.groupControl1.Controls.Add(this.Shrink);
            this.groupControl1.Location = new System.Drawing.Point(8, 156);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(470, 144);
            this.groupControl1.TabIndex = 12;
            this.groupControl1.Text = "网格范围(Grid Range)";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(8, 29);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(90, 14);
            this.labelControl11.TabIndex = 0;
            this.labelControl11.Text = "X最小值(X Min)";
            // 
            // xMinDown
            // 
            this.xMinDown.Location = new System.Drawing.Point(100, 25);
            this.xMinDown.Name = "xMinDown";
            this.xMinDown.Size = new System.Drawing.Size(22, 22);
            this.xMinDown.TabIndex = 1;
            this.xMinDown.Text = "-";
            this.xMinDown.Click += new System.EventHandler(this.xMin_KeyDown);
            // 
            // xMin
            // 
            this.xMin.Location = new System.Drawing.Point(124, 26);
            this.xMin.Name = "xMin";
            this.xMin.Size = new System.Drawing.Size(76, 20);
            this.xMin.TabIndex = 2;
            this.xMin.EditValueChanged += new System.EventHandler(this.xMinGridRange_EditValueChanged);
            // 
            // xMinUp
            // 
            this.xMinUp.Location = new System.Drawing.Point(202, 25);
            this.xMinUp.Name = "xMinUp";
            this.xMinUp.Size = new System.Drawing.Size(22, 22);
            this.xMinUp.TabIndex = 3;
            this.xMinUp.Text = "+";
            this.xMinUp.Click += new System.EventHandler(this.xMin_KeyUp);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(240, 29);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(90, 14);
            this.labelControl14.TabIndex = 4;
            this.labelControl14.Text = "X最大值(X Max)";
            // 
            // xMaxDown
            // 
            this.xMaxDown.Location = new System.Drawing.Point(332, 25);
            this.xMaxDown.Name = "xMaxDown";
            this.xMaxDown.Size = new System.Drawing.Size(22, 22);
            this.xMaxDown.TabIndex = 5;
            this.xMaxDown.Text = "-";
            this.xMaxDown.Click += new System.EventHandler(this.xMax_KeyDown);
            // 
            // xMax
            // 
            this.xMax.Location = new System.Drawing.Point(356, 26);
            this.xMax.Name = "xMax";
            this.xMax.Size = new System.Drawing.Size(76, 20);
            this.xMax.TabIndex = 6;
            this.xMax.EditValueChanged += new System.EventHandler(this.xMaxGridRange_EditValueChanged);
            // 
            // xMaxUp
            // 
            this.xMaxUp.Location = new System.Drawing.Point(434, 25);
            this.xMaxUp.Name = "xMaxUp";
            this.xMaxUp.Size = new System.Drawing.Size(22, 22);
            this.xMaxUp.TabIndex = 7;
            this.xMaxUp.Text = "+";
            this.xMaxUp.Click += new System.EventHandler(this.xMax_KeyUp);
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(8, 57);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(90, 14);
            this.labelControl37.TabIndex = 8;
            this.labelControl37.Text = "Y最小值(Y Min)";
            // 
            // yMinDown
            // 
            this.yMinDown.Location = new System.Drawing.Point(100, 53);
            this.yMinDown.Name = "yMinDown";
            this.yMinDown.Size = new System.Drawing.Size(22, 22);
            this.yMinDown.TabIndex = 9;
            this.yMinDown.Text = "-";
            this.yMinDown.Click += new System.EventHandler(this.yMin_KeyDown);
            // 
            // yMin
            // 
            this.yMin.Location = new System.Drawing.Point(124, 54);
            this.yMin.Name = "yMin";
            this.yMin.Size = new System.Drawing.Size(76, 20);
            this.yMin.TabIndex = 10;
            this.yMin.EditValueChanged += new System.EventHandler(this.yMinGridRange_EditValueChanged);
            // 
            // yMinUp
            // 
            this.yMinUp.Location = new System.Drawing.Point(202, 53);
            this.yMinUp.Name = "yMinUp";
            this.yMinUp.Size = new System.Drawing.Size(22, 22);
            this.yMinUp.TabIndex = 11;
            this.yMinUp.Text = "+";
            this.yMinUp.Click += new System.EventHandler(this.yMin_KeyUp);
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(240, 57);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(90, 14);
            this.labelControl38.TabIndex = 12;
            this.labelControl38.Text = "Y最大值(Y Max)";
            // 
            // yMaxDown
            // 
            this.yMaxDown.Location = new System.Drawing.Point(332, 53);
            this.yMaxDown.Name = "yMaxDown";
            this.yMaxDown.Size = new System.Drawing.Size(22, 22);
            this.yMaxDown.TabIndex = 13;
            this.yMaxDown.Text = "-";
            this.yMaxDown.Click += new System.EventHandler(this.yMax_KeyDown);
            // 
            // yMax
            // 
            this.yMax.Location = new System.Drawing.Point(356, 54);
            this.yMax.Name = "yMax";
            this.yMax.Size = new System.Drawing.Size(76, 20);
            this.yMax.TabIndex = 14;
            this.yMax.EditValueChanged += new System.EventHandler(this.yMaxGridRange_EditValueChanged);
            // 
            // yMaxUp
            // 
            this.yMaxUp.Location = new System.Drawing.Point(434, 53);
            this.yMaxUp.Name = "yMaxUp";
            this.yMaxUp.Size = new System.Drawing.Size(22, 22);
            this.yMaxUp.TabIndex = 15;
            this.yMaxUp.Text = "+";
            this.yMaxUp.Click += new System.EventHandler(this.yMax_KeyUp);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(8, 85);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(90, 14);
            this.labelControl8.TabIndex = 16;
            this.labelControl8.Text = "宽度(Width)";
            // 
            // widthTextEdit
            // 
            this.widthTextEdit.Location = new System.Drawing.Point(100, 82);
            this.widthTextEdit.Name = "widthTextEdit";
            this.widthTextEdit.Size = new System.Drawing.Size(124, 20);
            this.widthTextEdit.TabIndex = 17;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(240, 85);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(90, 14);
            this.labelControl16.TabIndex = 18;
            this.labelControl16.Text = "高度(Height)";
            // 
            // heightTextEdit
            // 
            this.heightTextEdit.Location = new System.Drawing.Point(332, 82);
            this.heightTextEdit.Name = "heightTextEdit";
            this.heightTextEdit.Size = new System.Drawing.Size(124, 20);
            this.heightTextEdit.TabIndex = 19;
            // 
            // obtainDataMaxMin
            // 
            this.obtainDataMaxMin.Location = new System.Drawing.Point(8, 112);
            this.obtainDataMaxMin.Name = "obtainDataMaxMin";
            this.obtainDataMaxMin.Size = new System.Drawing.Size(180, 22);
            this.obtainDataMaxMin.TabIndex = 20;
            this.obtainDataMaxMin.Text = "从数据获取范围(Obtain Range)";
            this.obtainDataMaxMin.Click += new System.EventHandler(this.obtainDataMaxMin_Click);
            // 
            // Expand
            // 
            this.Expand.Location = new System.Drawing.Point(196, 112);
            this.Expand.Name = "Expand";
            this.Expand.Size = new System.Drawing.Size(110, 22);
            this.Expand.TabIndex = 21;
            this.Expand.Text = "扩边(Expand)";
            this.Expand.Click += new System.EventHandler(this.Expand_Click);
            // 
            // Shrink
            // 
            this.Shrink.Location = new System.Drawing.Point(314, 112);
            this.Shrink.Name = "Shrink";
            this.Shrink.Size = new System.Drawing.Size(110, 22);
            this.Shrink.TabIndex = 22;
            this.Shrink.Text = "缩边(Shrink)";
            this.Shrink.Click += new System.EventHandler(this.Shrink_Click);
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.labelControl26);
            this.groupControl5.Controls.Add(this.xInc);
            this.groupControl5.Controls.Add(this.labelControl39);
            this.groupControl5.Controls.Add(this.se_xsize);
            this.groupControl5.Controls.Add(this.labelControl27);
            this.groupControl5.Controls.Add(this.yInc);
            this.groupControl5.Controls.Add(this.labelControl40);
            this.groupControl5.Controls.Add(this.se_ysize);
            this.groupControl5.Location = new System.Drawing.Point(8, 308);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(470, 86);
            this.groupControl5.TabIndex = 13;
            this.groupControl5.Text = "网格步长(Grid Steps)";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(8, 29);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(100, 14);
            this.labelControl26.TabIndex = 0;
            this.labelControl26.Text = "X步长(X Step)";
            // 
            // xInc
            // 
            this.xInc.Location = new System.Drawing.Point(112, 26);
            this.xInc.Name = "xInc";
            this.xInc.Size = new System.Drawing.Size(112, 20);
            this.xInc.TabIndex = 1;
            this.xInc.EditValueChanged += new System.EventHandler(this.xInc_EditValueChanged);
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(240, 29);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(100, 14);
            this.labelControl39.TabIndex = 2;
            this.labelControl39.Text = "X网格数(X Count)";
            // 
            // se_xsize
            // 
            this.se_xsize.Location = new System.Drawing.Point(344, 26);
            this.se_xsize.Name = "se_xsize";
            this.se_xsize.Size = new System.Drawing.Size(112, 20);
            this.se_xsize.TabIndex = 3;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(8, 57);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(100, 14);
            this.labelControl27.TabIndex = 4;
            this.labelControl27.Text = "Y步长(Y Step)";
            // 
            // yInc
            // 
            this.yInc.Location = new System.Drawing.Point(112, 54);
            this.yInc.Name = "yInc";
            this.yInc.Size = new System.Drawing.Size(112, 20);
            this.yInc.TabIndex = 5;
            this.yInc.EditValueChanged += new System.EventHandler(this.yInc_EditValueChanged);
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(240, 57);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(100, 14);
            this.labelControl40.TabIndex = 6;
            this.labelControl40.Text = "Y网格数(Y Count)";
            // 
            // se_ysize
            // 
            this.se_ysize.Location = new System.Drawing.Point(344, 54);
            this.se_ysize.Name = "se_ysize";
            this.se_ysize.Size = new System.Drawing.Size(112, 20);
            this.se_ysize.TabIndex = 7;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.labelControl17);
            this.xtraTabPage2.Controls.Add(this.combox_calcMethod);
            this.xtraTabPage2.Controls.Add(this.labelControl18);
            this.xtraTabPage2.Controls.Add(this.combox_KType);
            this.xtraTabPage2.Controls.Add(this.labelControl19);
            this.xtraTabPage2.Controls.Add(this.combox_KMType);
            this.xtraTabPage2.Controls.Add(this.labelControl24);
            this.xtraTabPage2.Controls.Add(this.totalSill);
            this.xtraTabPage2.Controls.Add(this.labelControl25);
            this.xtraTabPage2.Controls.Add(this.nugget);
            this.xtraTabPage2.Controls.Add(this.labelControl6);
            this.xtraTabPage2.Controls.Add(this.range);
            this.xtraTabPage2.Controls.Add(this.labelControl7);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(494, 471);
            this.xtraTabPage2.Text = "克里金参数(Kriging)";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(10, 15);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(174, 14);
            this.labelControl17.TabIndex = 0;
            this.labelControl17.Text = "插值方法(Method)";
            // 
            // combox_calcMethod
            // 
            this.combox_calcMethod.Location = new System.Drawing.Point(188, 12);
            this.combox_calcMethod.Name = "combox_calcMethod";
            this.combox_calcMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combox_calcMethod.Size = new System.Drawing.Size(250, 20);
            this.combox_calcMethod.TabIndex = 1;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(10, 43);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(174, 14);
            this.labelControl18.TabIndex = 2;
            this.labelControl18.Text = "克里金类型(Kriging Type)";
            // 
            // combox_KType
            // 
            this.combox_KType.Location = new System.Drawing.Point(188, 40);
            this.combox_KType.Name = "combox_KType";
            this.combox_KType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combox_KType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combox_KType.Size = new System.Drawing.Size(250, 20);
            this.combox_KType.TabIndex = 3;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(10, 71);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(174, 14);
            this.labelControl19.TabIndex = 4;
            this.labelControl19.Text = "变差函数模型(Model)";
            // 
            // combox_KMType
            // 
            this.combox_KMType.Location = new System.Drawing.Point(188, 68);
            this.combox_KMType.Name = "combox_KMType";
            this.combox_KMType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combox_KMType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combox_KMType.Size = new System.Drawing.Size(250, 20);
            this.combox_KMType.TabIndex = 5;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(10, 99);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(174, 14);
            this.labelControl24.TabIndex = 6;
            this.labelControl24.Text = "基台值(Sill)";
            // 
            // totalSill
            // 
            this.totalSill.EditValue = "1";
            this.totalSill.Location = new System.Drawing.Point(188, 96);
            this.totalSill.Name = "totalSill";
            this.totalSill.Size = new System.Drawing.Size(120, 20);
            this.totalSill.TabIndex = 7;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(10, 127);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(174, 14);
            this.labelControl25.TabIndex = 8;
            this.labelControl25.Text = "块金值(Nugget)";
            // 
            // nugget
            // 
            this.nugget.EditValue = "0.0001";
            this.nugget.Location = new System.Drawing.Point(188, 124);
            this.nugget.Name = "nugget";
            this.nugget.Size = new System.Drawing.Size(120, 20);
            this.nugget.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(10, 155);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(174, 14);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "变程(Range)";
            // 
            // range
            // 
            this.range.EditValue = "5000";
            this.range.Location = new System.Drawing.Point(188, 152);
            this.range.Name = "range";
            this.range.Size = new System.Drawing.Size(120, 20);
            this.range.TabIndex = 11;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(312, 155);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(22, 14);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "m";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.labelControl10);
            this.xtraTabPage3.Controls.Add(this.textEdit_adjust);
            this.xtraTabPage3.Controls.Add(this.btn_inputAdjust);
            this.xtraTabPage3.Controls.Add(this.labelControl12);
            this.xtraTabPage3.Controls.Add(this.combox_adjustModelProp);
            this.xtraTabPage3.Controls.Add(this.labelControl13);
            this.xtraTabPage3.Controls.Add(this.radioGroup_adjustArea);
            this.xtraTabPage3.Controls.Add(this.labelControl28);
            this.xtraTabPage3.Controls.Add(this.comboBoxEdit_calcFunc);
            this.xtraTabPage3.Controls.Add(this.labelControl34);
            this.xtraTabPage3.Controls.Add(this.comboBoxEdit_quanzhong);
            this.xtraTabPage3.Controls.Add(this.checkEdit_isEffectRadius);
            this.xtraTabPage3.Controls.Add(this.textedit_effectRadius);
            this.xtraTabPage3.Controls.Add(this.labelControl36);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(494, 471);
            this.xtraTabPage3.Text = "层面校正(Correction)";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(10, 15);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(174, 14);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "校正数据(Correction Input)";
            // 
            // textEdit_adjust
            // 
            this.textEdit_adjust.Enabled = false;
            this.textEdit_adjust.Location = new System.Drawing.Point(188, 12);
            this.textEdit_adjust.Name = "textEdit_adjust";
            this.textEdit_adjust.Size = new System.Drawing.Size(227, 20);
            this.textEdit_adjust.TabIndex = 1;
            // 
            // btn_inputAdjust
            // 
            this.btn_inputAdjust.Location = new System.Drawing.Point(421, 11);
            this.btn_inputAdjust.Name = "btn_inputAdjust";
            this.btn_inputAdjust.Size = new System.Drawing.Size(55, 22);
            this.btn_inputAdjust.TabIndex = 2;
            this.btn_inputAdjust.Text = "...";
            this.btn_inputAdjust.Click += new System.EventHandler(this.btn_inputAdjust_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(10, 43);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(174, 14);
            this.labelControl12.TabIndex = 3;
            this.labelControl12.Text = "校正属性(Property)";
            // 
            // combox_adjustModelProp
            // 
            this.combox_adjustModelProp.Location = new System.Drawing.Point(188, 40);
            this.combox_adjustModelProp.Name = "combox_adjustModelProp";
            this.combox_adjustModelProp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combox_adjustModelProp.Size = new System.Drawing.Size(180, 20);
            this.combox_adjustModelProp.TabIndex = 4;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(10, 71);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(174, 14);
            this.labelControl13.TabIndex = 5;
            this.labelControl13.Text = "校正范围(Area)";
            // 
            // radioGroup_adjustArea
            // 
            this.radioGroup_adjustArea.Location = new System.Drawing.Point(188, 66);
            this.radioGroup_adjustArea.Name = "radioGroup_adjustArea";
            this.radioGroup_adjustArea.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "全局(Global)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "局部(Local)")});
            this.radioGroup_adjustArea.SelectedIndex = 0;
            this.radioGroup_adjustArea.Size = new System.Drawing.Size(240, 24);
            this.radioGroup_adjustArea.TabIndex = 6;
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(10, 99);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(174, 14);
            this.labelControl28.TabIndex = 7;
            this.labelControl28.Text = "计算方法(Calculation)";
            // 
            // comboBoxEdit_calcFunc
            // 
            this.comboBoxEdit_calcFunc.Location = new System.Drawing.Point(188, 96);
            this.comboBoxEdit_calcFunc.Name = "comboBoxEdit_calcFunc";
            this.comboBoxEdit_calcFunc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_calcFunc.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_calcFunc.Size = new System.Drawing.Size(288, 20);
            this.comboBoxEdit_calcFunc.TabIndex = 8;
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(10, 127);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(174, 14);
            this.labelControl34.TabIndex = 9;
            this.labelControl34.Text = "权重(Weight)";
            // 
            // comboBoxEdit_quanzhong
            // 
            this.comboBoxEdit_quanzhong.Location = new System.Drawing.Point(188, 124);
            this.comboBoxEdit_quanzhong.Name = "comboBoxEdit_quanzhong";
            this.comboBoxEdit_quanzhong.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_quanzhong.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_quanzhong.Size = new System.Drawing.Size(288, 20);
            this.comboBoxEdit_quanzhong.TabIndex = 10;
            // 
            // checkEdit_isEffectRadius
            // 
            this.checkEdit_isEffectRadius.Location = new System.Drawing.Point(8, 152);
            this.checkEdit_isEffectRadius.Name = "checkEdit_isEffectRadius";
            this.checkEdit_isEffectRadius.Properties.Caption = "有效半径(Effect Radius)";
            this.checkEdit_isEffectRadius.Size = new System.Drawing.Size(176, 19);
            this.checkEdit_isEffectRadius.TabIndex = 11;
            // 
            // textedit_effectRadius
            // 
            this.textedit_effectRadius.EditValue = "100";
            this.textedit_effectRadius.Location = new System.Drawing.Point(188, 152);
            this.textedit_effectRadius.Name = "textedit_effectRadius";
            this.textedit_effectRadius.Size = new System.Drawing.Size(120, 20);
            this.textedit_effectRadius.TabIndex = 12;
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(312, 155);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(22, 14);
            this.labelControl36.TabIndex = 13;
            this.labelControl36.Text = "m";
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(230, 520);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(88, 24);
            this.btnSure.TabIndex = 1;
            this.btnSure.Text = "确定(OK)";
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(324, 520);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 24);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "应用(Apply)";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(418, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(Cancel)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // GenSurfaceSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 556);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenSurfaceSettingForm";
            this.ShowIcon = false;
            this.Text = "生成层面(Generate Surface)";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_input.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_output.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_zhiding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_zhiding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_depthPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_boundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xInc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.se_xsize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yInc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.se_ysize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combox_calcMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combox_KType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combox_KMType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nugget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.range.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_adjust.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combox_adjustModelProp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_calcFunc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_quanzhong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_isEffectRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textedit_effectRadius.Properties)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
