namespace GenSurface.Dialog
{
    partial class CfgModelExportForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
  
        DevExpress.XtraEditors.CheckEdit checkEdit_UseBound;
        DevExpress.XtraEditors.CheckEdit checkEdit_UseDefine;
        DevExpress.XtraEditors.SimpleButton btn_AddBound;
  
        DevExpress.XtraEditors.TextEdit textEdit_Border;
        DevExpress.XtraEditors.SpinEdit spinEdit_Xmin;
        DevExpress.XtraEditors.LabelControl labelControl4;
        DevExpress.XtraEditors.SpinEdit spinEdit_Xmax;
        DevExpress.XtraEditors.LabelControl labelControl8;
        DevExpress.XtraEditors.SimpleButton btnGetRangeFromData;
        DevExpress.XtraLayout.LayoutControl layoutControl1;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        DevExpress.XtraEditors.SimpleButton btnCancel;
        DevExpress.XtraEditors.SimpleButton btnOK;
        DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FileType;
        DevExpress.XtraEditors.TextEdit textEdit_FileName;
        DevExpress.XtraEditors.SimpleButton btnFileSelect;
        DevExpress.XtraEditors.TextEdit textEdit_FilePath;
        DevExpress.XtraEditors.LabelControl labelControl9;
        DevExpress.XtraEditors.LabelControl labelControl7;
        DevExpress.XtraEditors.TextEdit textEdit_Ynums;
        DevExpress.XtraEditors.TextEdit textEdit_Xnums;
        DevExpress.XtraEditors.TextEdit textEdit_Ystep;
        DevExpress.XtraEditors.TextEdit textEdit_Xstep;
        DevExpress.XtraEditors.LabelControl labelControl3;
        DevExpress.XtraEditors.LabelControl labelControl2;
        DevExpress.XtraEditors.SimpleButton btnShrink;
        DevExpress.XtraEditors.SimpleButton btnExpand;
        DevExpress.XtraEditors.TextEdit textEdit_height;
        DevExpress.XtraEditors.TextEdit textEdit_width;
        DevExpress.XtraEditors.SpinEdit spinEdit_Ymin;
        DevExpress.XtraEditors.SpinEdit spinEdit_Ymax;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        DevExpress.XtraEditors.LabelControl labelControl1;
        DevExpress.XtraEditors.LabelControl labelControl6;
        DevExpress.XtraEditors.LabelControl labelControl5;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfgModelExportForm));
            this.checkEdit_UseBound = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_FileType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_FileName = new DevExpress.XtraEditors.TextEdit();
            this.btnFileSelect = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_FilePath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Ynums = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Xnums = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ystep = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Xstep = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnShrink = new DevExpress.XtraEditors.SimpleButton();
            this.btnExpand = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_height = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_width = new DevExpress.XtraEditors.TextEdit();
            this.btnGetRangeFromData = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btn_AddBound = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Border = new DevExpress.XtraEditors.TextEdit();
            this.spinEdit_Xmax = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_UseDefine = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Xmin = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Ymin = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Ymax = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_UseBound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ynums.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Xnums.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ystep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Xstep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Border.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Xmax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_UseDefine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Xmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ymin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ymax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEdit_UseBound
            // 
            this.checkEdit_UseBound.Checked = true;
            this.checkEdit_UseBound.Location = new System.Drawing.Point(12, 12);
            this.checkEdit_UseBound.Name = "checkEdit_UseBound";
            this.checkEdit_UseBound.Properties.Caption = "使用边界";
            this.checkEdit_UseBound.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_UseBound.Size = new System.Drawing.Size(82, 19);
            this.checkEdit_UseBound.StyleController = this.layoutControl1;
            this.checkEdit_UseBound.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl6);
            this.layoutControl1.Controls.Add(this.labelControl5);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_FileType);
            this.layoutControl1.Controls.Add(this.textEdit_FileName);
            this.layoutControl1.Controls.Add(this.btnFileSelect);
            this.layoutControl1.Controls.Add(this.textEdit_FilePath);
            this.layoutControl1.Controls.Add(this.labelControl9);
            this.layoutControl1.Controls.Add(this.labelControl7);
            this.layoutControl1.Controls.Add(this.textEdit_Ynums);
            this.layoutControl1.Controls.Add(this.textEdit_Xnums);
            this.layoutControl1.Controls.Add(this.textEdit_Ystep);
            this.layoutControl1.Controls.Add(this.textEdit_Xstep);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.btnShrink);
            this.layoutControl1.Controls.Add(this.btnExpand);
            this.layoutControl1.Controls.Add(this.textEdit_height);
            this.layoutControl1.Controls.Add(this.textEdit_width);
            this.layoutControl1.Controls.Add(this.btnGetRangeFromData);
            this.layoutControl1.Controls.Add(this.checkEdit_UseBound);
            this.layoutControl1.Controls.Add(this.labelControl8);
            this.layoutControl1.Controls.Add(this.labelControl4);
            this.layoutControl1.Controls.Add(this.btn_AddBound);
            this.layoutControl1.Controls.Add(this.textEdit_Border);
            this.layoutControl1.Controls.Add(this.spinEdit_Xmax);
            this.layoutControl1.Controls.Add(this.checkEdit_UseDefine);
            this.layoutControl1.Controls.Add(this.spinEdit_Xmin);
            this.layoutControl1.Controls.Add(this.spinEdit_Ymin);
            this.layoutControl1.Controls.Add(this.spinEdit_Ymax);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(491, 367);
            this.layoutControl1.TabIndex = 10;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(188, 138);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(86, 14);
            this.labelControl6.StyleController = this.layoutControl1;
            this.labelControl6.TabIndex = 32;
            this.labelControl6.Text = "m                   ";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(188, 112);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(86, 14);
            this.labelControl5.StyleController = this.layoutControl1;
            this.labelControl5.TabIndex = 31;
            this.labelControl5.Text = "m                   ";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(389, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "取消";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(316, 376);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(69, 22);
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.TabIndex = 29;
            this.btnOK.Text = "保存";
            // 
            // comboBoxEdit_FileType
            // 
            this.comboBoxEdit_FileType.EditValue = "文件(*.CPS-3 grid(ASCII))";
            this.comboBoxEdit_FileType.Location = new System.Drawing.Point(75, 340);
            this.comboBoxEdit_FileType.Name = "comboBoxEdit_FileType";
            this.comboBoxEdit_FileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_FileType.Properties.Items.AddRange(new object[] {
            "文件(*.CPS-3 grid(ASCII))",
            "文件(*.Zmap grid(ASCII))",
            "文件(*.ES (BINARY))",
            "文件(*.FAB(ASCII))"});
            this.comboBoxEdit_FileType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_FileType.Size = new System.Drawing.Size(375, 20);
            this.comboBoxEdit_FileType.StyleController = this.layoutControl1;
            this.comboBoxEdit_FileType.TabIndex = 28;
            // 
            // textEdit_FileName
            // 
            this.textEdit_FileName.Location = new System.Drawing.Point(75, 316);
            this.textEdit_FileName.Name = "textEdit_FileName";
            this.textEdit_FileName.Size = new System.Drawing.Size(375, 20);
            this.textEdit_FileName.StyleController = this.layoutControl1;
            this.textEdit_FileName.TabIndex = 27;
            // 
            // btnFileSelect
            // 
            this.btnFileSelect.Location = new System.Drawing.Point(371, 290);
            this.btnFileSelect.Name = "btnFileSelect";
            this.btnFileSelect.Size = new System.Drawing.Size(79, 22);
            this.btnFileSelect.StyleController = this.layoutControl1;
            this.btnFileSelect.TabIndex = 26;
            this.btnFileSelect.Text = "...";
            // 
            // textEdit_FilePath
            // 
            this.textEdit_FilePath.Enabled = false;
            this.textEdit_FilePath.Location = new System.Drawing.Point(75, 290);
            this.textEdit_FilePath.Name = "textEdit_FilePath";
            this.textEdit_FilePath.Size = new System.Drawing.Size(292, 20);
            this.textEdit_FilePath.StyleController = this.layoutControl1;
            this.textEdit_FilePath.TabIndex = 25;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(215, 223);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(22, 14);
            this.labelControl9.StyleController = this.layoutControl1;
            this.labelControl9.TabIndex = 24;
            this.labelControl9.Text = "m   ";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(215, 199);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(22, 14);
            this.labelControl7.StyleController = this.layoutControl1;
            this.labelControl7.TabIndex = 23;
            this.labelControl7.Text = "m   ";
            // 
            // textEdit_Ynums
            // 
            this.textEdit_Ynums.Enabled = false;
            this.textEdit_Ynums.Location = new System.Drawing.Point(292, 223);
            this.textEdit_Ynums.Name = "textEdit_Ynums";
            this.textEdit_Ynums.Size = new System.Drawing.Size(94, 20);
            this.textEdit_Ynums.StyleController = this.layoutControl1;
            this.textEdit_Ynums.TabIndex = 22;
            // 
            // textEdit_Xnums
            // 
            this.textEdit_Xnums.Enabled = false;
            this.textEdit_Xnums.Location = new System.Drawing.Point(292, 199);
            this.textEdit_Xnums.Name = "textEdit_Xnums";
            this.textEdit_Xnums.Size = new System.Drawing.Size(94, 20);
            this.textEdit_Xnums.StyleController = this.layoutControl1;
            this.textEdit_Xnums.TabIndex = 21;
            // 
            // textEdit_Ystep
            // 
            this.textEdit_Ystep.Location = new System.Drawing.Point(110, 223);
            this.textEdit_Ystep.Name = "textEdit_Ystep";
            this.textEdit_Ystep.Size = new System.Drawing.Size(101, 20);
            this.textEdit_Ystep.StyleController = this.layoutControl1;
            this.textEdit_Ystep.TabIndex = 20;
            // 
            // textEdit_Xstep
            // 
            this.textEdit_Xstep.Location = new System.Drawing.Point(110, 199);
            this.textEdit_Xstep.Name = "textEdit_Xstep";
            this.textEdit_Xstep.Size = new System.Drawing.Size(101, 20);
            this.textEdit_Xstep.StyleController = this.layoutControl1;
            this.textEdit_Xstep.TabIndex = 19;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(188, 88);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(22, 14);
            this.labelControl3.StyleController = this.layoutControl1;
            this.labelControl3.TabIndex = 16;
            this.labelControl3.Text = "m   ";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(188, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(22, 14);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 15;
            this.labelControl2.Text = "m   ";
            // 
            // btnShrink
            // 
            this.btnShrink.Location = new System.Drawing.Point(278, 138);
            this.btnShrink.Name = "btnShrink";
            this.btnShrink.Size = new System.Drawing.Size(68, 22);
            this.btnShrink.StyleController = this.layoutControl1;
            this.btnShrink.TabIndex = 14;
            this.btnShrink.Text = "收缩";
            // 
            // btnExpand
            // 
            this.btnExpand.Location = new System.Drawing.Point(278, 112);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(68, 22);
            this.btnExpand.StyleController = this.layoutControl1;
            this.btnExpand.TabIndex = 13;
            this.btnExpand.Text = "扩展";
            // 
            // textEdit_height
            // 
            this.textEdit_height.Enabled = false;
            this.textEdit_height.Location = new System.Drawing.Point(76, 136);
            this.textEdit_height.Name = "textEdit_height";
            this.textEdit_height.Size = new System.Drawing.Size(108, 20);
            this.textEdit_height.StyleController = this.layoutControl1;
            this.textEdit_height.TabIndex = 12;
            // 
            // textEdit_width
            // 
            this.textEdit_width.Enabled = false;
            this.textEdit_width.Location = new System.Drawing.Point(76, 112);
            this.textEdit_width.Name = "textEdit_width";
            this.textEdit_width.Size = new System.Drawing.Size(108, 20);
            this.textEdit_width.StyleController = this.layoutControl1;
            this.textEdit_width.TabIndex = 11;
            // 
            // btnGetRangeFromData
            // 
            this.btnGetRangeFromData.Location = new System.Drawing.Point(110, 38);
            this.btnGetRangeFromData.Name = "btnGetRangeFromData";
            this.btnGetRangeFromData.Size = new System.Drawing.Size(107, 22);
            this.btnGetRangeFromData.StyleController = this.layoutControl1;
            this.btnGetRangeFromData.TabIndex = 8;
            this.btnGetRangeFromData.Text = "从数据获取极值";
            this.btnGetRangeFromData.Click += new System.EventHandler(this.BtnGetRangeFromData_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(380, 64);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(10, 14);
            this.labelControl8.StyleController = this.layoutControl1;
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = "m";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(380, 88);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(10, 14);
            this.labelControl4.StyleController = this.layoutControl1;
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "m";
            // 
            // btn_AddBound
            // 
            this.btn_AddBound.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_AddBound.ImageOptions.Image")));
            this.btn_AddBound.Location = new System.Drawing.Point(98, 12);
            this.btn_AddBound.Name = "btn_AddBound";
            this.btn_AddBound.Size = new System.Drawing.Size(28, 22);
            this.btn_AddBound.StyleController = this.layoutControl1;
            this.btn_AddBound.TabIndex = 2;
            // 
            // textEdit_Border
            // 
            this.textEdit_Border.Enabled = false;
            this.textEdit_Border.Location = new System.Drawing.Point(130, 12);
            this.textEdit_Border.Name = "textEdit_Border";
            this.textEdit_Border.Size = new System.Drawing.Size(137, 20);
            this.textEdit_Border.StyleController = this.layoutControl1;
            this.textEdit_Border.TabIndex = 3;
            // 
            // spinEdit_Xmax
            // 
            this.spinEdit_Xmax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Xmax.Location = new System.Drawing.Point(265, 64);
            this.spinEdit_Xmax.Name = "spinEdit_Xmax";
            this.spinEdit_Xmax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Xmax.Size = new System.Drawing.Size(111, 20);
            this.spinEdit_Xmax.StyleController = this.layoutControl1;
            this.spinEdit_Xmax.TabIndex = 6;
            // 
            // checkEdit_UseDefine
            // 
            this.checkEdit_UseDefine.Location = new System.Drawing.Point(12, 38);
            this.checkEdit_UseDefine.Name = "checkEdit_UseDefine";
            this.checkEdit_UseDefine.Properties.Caption = "使用自定义";
            this.checkEdit_UseDefine.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_UseDefine.Size = new System.Drawing.Size(94, 19);
            this.checkEdit_UseDefine.StyleController = this.layoutControl1;
            this.checkEdit_UseDefine.TabIndex = 1;
            // 
            // spinEdit_Xmin
            // 
            this.spinEdit_Xmin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Xmin.Location = new System.Drawing.Point(76, 64);
            this.spinEdit_Xmin.Name = "spinEdit_Xmin";
            this.spinEdit_Xmin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Xmin.Size = new System.Drawing.Size(108, 20);
            this.spinEdit_Xmin.StyleController = this.layoutControl1;
            this.spinEdit_Xmin.TabIndex = 6;
            // 
            // spinEdit_Ymin
            // 
            this.spinEdit_Ymin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Ymin.Location = new System.Drawing.Point(76, 88);
            this.spinEdit_Ymin.Name = "spinEdit_Ymin";
            this.spinEdit_Ymin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Ymin.Size = new System.Drawing.Size(108, 20);
            this.spinEdit_Ymin.StyleController = this.layoutControl1;
            this.spinEdit_Ymin.TabIndex = 6;
            // 
            // spinEdit_Ymax
            // 
            this.spinEdit_Ymax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Ymax.Location = new System.Drawing.Point(265, 88);
            this.spinEdit_Ymax.Name = "spinEdit_Ymax";
            this.spinEdit_Ymax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Ymax.Size = new System.Drawing.Size(111, 20);
            this.spinEdit_Ymax.StyleController = this.layoutControl1;
            this.spinEdit_Ymax.TabIndex = 6;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.emptySpaceItem7,
            this.emptySpaceItem3,
            this.layoutControlItem9,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.emptySpaceItem5,
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.emptySpaceItem6,
            this.tabbedControlGroup1,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlGroup3,
            this.emptySpaceItem8,
            this.layoutControlItem30,
            this.layoutControlItem31});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(474, 410);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit_UseBound;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(86, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btn_AddBound;
            this.layoutControlItem2.Location = new System.Drawing.Point(86, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(32, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Border;
            this.layoutControlItem3.Location = new System.Drawing.Point(118, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(259, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(195, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEdit_UseDefine;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(98, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnGetRangeFromData;
            this.layoutControlItem5.Location = new System.Drawing.Point(98, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(111, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(209, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(245, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.spinEdit_Xmin;
            this.layoutControlItem6.Location = new System.Drawing.Point(13, 52);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(163, 24);
            this.layoutControlItem6.Text = "X min:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.spinEdit_Xmax;
            this.layoutControlItem8.Location = new System.Drawing.Point(202, 52);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(166, 24);
            this.layoutControlItem8.Text = "X max:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.spinEdit_Ymin;
            this.layoutControlItem10.CustomizationFormText = "X min:";
            this.layoutControlItem10.Location = new System.Drawing.Point(13, 76);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(163, 24);
            this.layoutControlItem10.Text = "Y min:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.spinEdit_Ymax;
            this.layoutControlItem12.CustomizationFormText = "X max:";
            this.layoutControlItem12.Location = new System.Drawing.Point(202, 76);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(166, 24);
            this.layoutControlItem12.Text = "Y max:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(48, 14);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(13, 48);
            this.emptySpaceItem7.Text = "emptySpaceItem5";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(382, 52);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(72, 48);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(72, 48);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(72, 48);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.labelControl8;
            this.layoutControlItem9.Location = new System.Drawing.Point(368, 52);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(14, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.labelControl4;
            this.layoutControlItem13.Location = new System.Drawing.Point(368, 76);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(14, 24);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_width;
            this.layoutControlItem14.Location = new System.Drawing.Point(13, 100);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(163, 24);
            this.layoutControlItem14.Text = "宽度:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit_height;
            this.layoutControlItem15.Location = new System.Drawing.Point(13, 124);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(163, 28);
            this.layoutControlItem15.Text = "高度:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.btnExpand;
            this.layoutControlItem16.Location = new System.Drawing.Point(266, 100);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(72, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.btnShrink;
            this.layoutControlItem17.Location = new System.Drawing.Point(266, 126);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(72, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 100);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(13, 52);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelControl2;
            this.layoutControlItem7.Location = new System.Drawing.Point(176, 52);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.labelControl3;
            this.layoutControlItem11.Location = new System.Drawing.Point(176, 76);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(338, 100);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(116, 52);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(116, 52);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(116, 52);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 152);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup2;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(454, 95);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.emptySpaceItem4,
            this.emptySpaceItem10});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(430, 48);
            this.layoutControlGroup2.Text = "网格";
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.textEdit_Xstep;
            this.layoutControlItem20.Location = new System.Drawing.Point(35, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(156, 24);
            this.layoutControlItem20.Text = "X间隔:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textEdit_Ystep;
            this.layoutControlItem21.Location = new System.Drawing.Point(35, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(156, 24);
            this.layoutControlItem21.Text = "Y间隔:";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textEdit_Xnums;
            this.layoutControlItem22.Location = new System.Drawing.Point(217, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(149, 24);
            this.layoutControlItem22.Text = "X网格：";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.textEdit_Ynums;
            this.layoutControlItem23.Location = new System.Drawing.Point(217, 24);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(149, 24);
            this.layoutControlItem23.Text = "Y网格:";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.labelControl7;
            this.layoutControlItem24.Location = new System.Drawing.Point(191, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem24.Text = "m   ";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.labelControl9;
            this.layoutControlItem25.Location = new System.Drawing.Point(191, 24);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(35, 48);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(366, 0);
            this.emptySpaceItem10.MaxSize = new System.Drawing.Size(64, 48);
            this.emptySpaceItem10.MinSize = new System.Drawing.Size(64, 48);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(64, 48);
            this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.labelControl5;
            this.layoutControlItem18.Location = new System.Drawing.Point(176, 100);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.labelControl6;
            this.layoutControlItem19.Location = new System.Drawing.Point(176, 126);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.btnOK;
            this.layoutControlItem30.Location = new System.Drawing.Point(304, 364);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(73, 26);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.btnCancel;
            this.layoutControlItem31.Location = new System.Drawing.Point(377, 364);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(77, 26);
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem29});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 247);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(454, 117);
            this.layoutControlGroup3.Text = "路径选择";
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.textEdit_FilePath;
            this.layoutControlItem26.CustomizationFormText = "文件路径";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(347, 26);
            this.layoutControlItem26.Text = "文件路径";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.btnFileSelect;
            this.layoutControlItem27.Location = new System.Drawing.Point(347, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(83, 26);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.textEdit_FileName;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem28.Text = "文件名称";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(48, 14);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.comboBoxEdit_FileType;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem29.Text = "保存类型";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(48, 14);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(475, 64);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(10, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "m";
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 364);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(304, 26);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // CfgModelExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 367);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CfgModelExportForm";
            this.ShowIcon = false;
            this.Text = "模型导出";
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_UseBound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ynums.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Xnums.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ystep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Xstep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Border.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Xmax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_UseDefine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Xmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ymin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ymax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
