namespace ClinNetSetting
{
    partial class CNLocalSettingCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CNLocalSettingCtrl));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pgdTabVisiable = new PropertyGridEx.PropertyGridEx();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnApplyForAll = new Infragistics.Win.Misc.UltraButton();
			this.cbShortCutType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.cboInterpolationMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label11 = new System.Windows.Forms.Label();
			this.pgPersonal = new PropertyGridEx.PropertyGridEx();
			this.btnSave = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pgdSummary = new PropertyGridEx.PropertyGridEx();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pgPrompt = new PropertyGridEx.PropertyGridEx();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pgPreventiveHealth = new PropertyGridEx.PropertyGridEx();
			this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbShortCutType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboInterpolationMode)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.pgdTabVisiable);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(434, 573);
			// 
			// pgdTabVisiable
			// 
			this.pgdTabVisiable.DocCommentDescription.AutoEllipsis = true;
			this.pgdTabVisiable.DocCommentDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgdTabVisiable.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
			this.pgdTabVisiable.DocCommentDescription.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgdTabVisiable.DocCommentDescription.Name = "";
			this.pgdTabVisiable.DocCommentDescription.Size = new System.Drawing.Size(422, 37);
			this.pgdTabVisiable.DocCommentDescription.TabIndex = 1;
			this.pgdTabVisiable.DocCommentImage = null;
			// 
			// 
			// 
			this.pgdTabVisiable.DocCommentTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgdTabVisiable.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.pgdTabVisiable.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
			this.pgdTabVisiable.DocCommentTitle.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgdTabVisiable.DocCommentTitle.Name = "";
			this.pgdTabVisiable.DocCommentTitle.Size = new System.Drawing.Size(422, 15);
			this.pgdTabVisiable.DocCommentTitle.TabIndex = 0;
			this.pgdTabVisiable.DocCommentTitle.UseMnemonic = false;
			this.pgdTabVisiable.Location = new System.Drawing.Point(3, 3);
			this.pgdTabVisiable.Name = "pgdTabVisiable";
			this.pgdTabVisiable.Size = new System.Drawing.Size(428, 538);
			this.pgdTabVisiable.TabIndex = 11;
			// 
			// 
			// 
			this.pgdTabVisiable.ToolStrip.AccessibleName = "ToolBar";
			this.pgdTabVisiable.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.pgdTabVisiable.ToolStrip.AllowMerge = false;
			this.pgdTabVisiable.ToolStrip.AutoSize = false;
			this.pgdTabVisiable.ToolStrip.CanOverflow = false;
			this.pgdTabVisiable.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.pgdTabVisiable.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.pgdTabVisiable.ToolStrip.Location = new System.Drawing.Point(0, 1);
			this.pgdTabVisiable.ToolStrip.Name = "";
			this.pgdTabVisiable.ToolStrip.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
			this.pgdTabVisiable.ToolStrip.Size = new System.Drawing.Size(428, 25);
			this.pgdTabVisiable.ToolStrip.TabIndex = 1;
			this.pgdTabVisiable.ToolStrip.TabStop = true;
			this.pgdTabVisiable.ToolStrip.Text = "PropertyGridToolBar";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.btnApplyForAll);
			this.ultraTabPageControl3.Controls.Add(this.cbShortCutType);
			this.ultraTabPageControl3.Controls.Add(this.label1);
			this.ultraTabPageControl3.Controls.Add(this.cboInterpolationMode);
			this.ultraTabPageControl3.Controls.Add(this.label11);
			this.ultraTabPageControl3.Controls.Add(this.pgPersonal);
			this.ultraTabPageControl3.Controls.Add(this.btnSave);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 43);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(434, 573);
			// 
			// btnApplyForAll
			// 
			this.btnApplyForAll.Location = new System.Drawing.Point(345, 522);
			this.btnApplyForAll.Name = "btnApplyForAll";
			this.btnApplyForAll.Size = new System.Drawing.Size(75, 23);
			this.btnApplyForAll.TabIndex = 20;
			this.btnApplyForAll.Text = "&Apply for all";
			this.btnApplyForAll.Visible = false;
			this.btnApplyForAll.Click += new System.EventHandler(this.btnApplyForAll_Click);
			// 
			// cbShortCutType
			// 
			this.cbShortCutType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem1.DataValue = "CC";
			valueListItem1.DisplayText = "Comment";
			valueListItem2.DataValue = "LW";
			valueListItem2.DisplayText = "Letter Writer";
			this.cbShortCutType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.cbShortCutType.Location = new System.Drawing.Point(133, 521);
			this.cbShortCutType.Name = "cbShortCutType";
			this.cbShortCutType.Size = new System.Drawing.Size(179, 21);
			this.cbShortCutType.TabIndex = 19;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(12, 525);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 13);
			this.label1.TabIndex = 18;
			this.label1.Text = "Shortcut in letter writer:";
			// 
			// cboInterpolationMode
			// 
			this.cboInterpolationMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem3.DataValue = 0;
			valueListItem3.DisplayText = "Default";
			valueListItem4.DataValue = 1;
			valueListItem4.DisplayText = "Low";
			valueListItem5.DataValue = 2;
			valueListItem5.DisplayText = "High";
			valueListItem6.DataValue = 3;
			valueListItem6.DisplayText = "Bilinear";
			valueListItem7.DataValue = 4;
			valueListItem7.DisplayText = "Bicubic";
			valueListItem8.DataValue = 5;
			valueListItem8.DisplayText = "NearestNeighbor";
			valueListItem9.DataValue = 6;
			valueListItem9.DisplayText = "HighQualityBilinear";
			valueListItem10.DataValue = 7;
			valueListItem10.DisplayText = "HighQualityBicubic";
			this.cboInterpolationMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
			this.cboInterpolationMode.Location = new System.Drawing.Point(133, 548);
			this.cboInterpolationMode.Name = "cboInterpolationMode";
			this.cboInterpolationMode.Size = new System.Drawing.Size(179, 21);
			this.cboInterpolationMode.TabIndex = 15;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(3, 552);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(123, 13);
			this.label11.TabIndex = 14;
			this.label11.Text = "Scan InterpolationMode:";
			// 
			// pgPersonal
			// 
			this.pgPersonal.DocCommentDescription.AutoEllipsis = true;
			this.pgPersonal.DocCommentDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgPersonal.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
			this.pgPersonal.DocCommentDescription.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgPersonal.DocCommentDescription.Name = "";
			this.pgPersonal.DocCommentDescription.Size = new System.Drawing.Size(422, 37);
			this.pgPersonal.DocCommentDescription.TabIndex = 1;
			this.pgPersonal.DocCommentImage = null;
			// 
			// 
			// 
			this.pgPersonal.DocCommentTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgPersonal.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.pgPersonal.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
			this.pgPersonal.DocCommentTitle.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgPersonal.DocCommentTitle.Name = "";
			this.pgPersonal.DocCommentTitle.Size = new System.Drawing.Size(422, 15);
			this.pgPersonal.DocCommentTitle.TabIndex = 0;
			this.pgPersonal.DocCommentTitle.UseMnemonic = false;
			this.pgPersonal.Location = new System.Drawing.Point(3, 3);
			this.pgPersonal.Name = "pgPersonal";
			this.pgPersonal.Size = new System.Drawing.Size(428, 512);
			this.pgPersonal.TabIndex = 12;
			// 
			// 
			// 
			this.pgPersonal.ToolStrip.AccessibleName = "ToolBar";
			this.pgPersonal.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.pgPersonal.ToolStrip.AllowMerge = false;
			this.pgPersonal.ToolStrip.AutoSize = false;
			this.pgPersonal.ToolStrip.CanOverflow = false;
			this.pgPersonal.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.pgPersonal.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.pgPersonal.ToolStrip.Location = new System.Drawing.Point(0, 1);
			this.pgPersonal.ToolStrip.Name = "";
			this.pgPersonal.ToolStrip.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
			this.pgPersonal.ToolStrip.Size = new System.Drawing.Size(428, 25);
			this.pgPersonal.ToolStrip.TabIndex = 1;
			this.pgPersonal.ToolStrip.TabStop = true;
			this.pgPersonal.ToolStrip.Text = "PropertyGridToolBar";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(345, 547);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.pgdSummary);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(434, 573);
			// 
			// pgdSummary
			// 
			this.pgdSummary.DocCommentDescription.AutoEllipsis = true;
			this.pgdSummary.DocCommentDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgdSummary.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
			this.pgdSummary.DocCommentDescription.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgdSummary.DocCommentDescription.Name = "";
			this.pgdSummary.DocCommentDescription.Size = new System.Drawing.Size(422, 37);
			this.pgdSummary.DocCommentDescription.TabIndex = 1;
			this.pgdSummary.DocCommentImage = null;
			// 
			// 
			// 
			this.pgdSummary.DocCommentTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgdSummary.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.pgdSummary.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
			this.pgdSummary.DocCommentTitle.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgdSummary.DocCommentTitle.Name = "";
			this.pgdSummary.DocCommentTitle.Size = new System.Drawing.Size(422, 15);
			this.pgdSummary.DocCommentTitle.TabIndex = 0;
			this.pgdSummary.DocCommentTitle.UseMnemonic = false;
			this.pgdSummary.Location = new System.Drawing.Point(3, 3);
			this.pgdSummary.Name = "pgdSummary";
			this.pgdSummary.Size = new System.Drawing.Size(428, 538);
			this.pgdSummary.TabIndex = 3;
			// 
			// 
			// 
			this.pgdSummary.ToolStrip.AccessibleName = "ToolBar";
			this.pgdSummary.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.pgdSummary.ToolStrip.AllowMerge = false;
			this.pgdSummary.ToolStrip.AutoSize = false;
			this.pgdSummary.ToolStrip.CanOverflow = false;
			this.pgdSummary.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.pgdSummary.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.pgdSummary.ToolStrip.Location = new System.Drawing.Point(0, 1);
			this.pgdSummary.ToolStrip.Name = "";
			this.pgdSummary.ToolStrip.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
			this.pgdSummary.ToolStrip.Size = new System.Drawing.Size(428, 25);
			this.pgdSummary.ToolStrip.TabIndex = 1;
			this.pgdSummary.ToolStrip.TabStop = true;
			this.pgdSummary.ToolStrip.Text = "PropertyGridToolBar";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.pgPrompt);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(434, 573);
			// 
			// pgPrompt
			// 
			this.pgPrompt.DocCommentDescription.AutoEllipsis = true;
			this.pgPrompt.DocCommentDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgPrompt.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
			this.pgPrompt.DocCommentDescription.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgPrompt.DocCommentDescription.Name = "";
			this.pgPrompt.DocCommentDescription.Size = new System.Drawing.Size(422, 37);
			this.pgPrompt.DocCommentDescription.TabIndex = 1;
			this.pgPrompt.DocCommentImage = null;
			// 
			// 
			// 
			this.pgPrompt.DocCommentTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgPrompt.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.pgPrompt.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
			this.pgPrompt.DocCommentTitle.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgPrompt.DocCommentTitle.Name = "";
			this.pgPrompt.DocCommentTitle.Size = new System.Drawing.Size(422, 15);
			this.pgPrompt.DocCommentTitle.TabIndex = 0;
			this.pgPrompt.DocCommentTitle.UseMnemonic = false;
			this.pgPrompt.Location = new System.Drawing.Point(3, 3);
			this.pgPrompt.Name = "pgPrompt";
			this.pgPrompt.Size = new System.Drawing.Size(428, 538);
			this.pgPrompt.TabIndex = 4;
			// 
			// 
			// 
			this.pgPrompt.ToolStrip.AccessibleName = "ToolBar";
			this.pgPrompt.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.pgPrompt.ToolStrip.AllowMerge = false;
			this.pgPrompt.ToolStrip.AutoSize = false;
			this.pgPrompt.ToolStrip.CanOverflow = false;
			this.pgPrompt.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.pgPrompt.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.pgPrompt.ToolStrip.Location = new System.Drawing.Point(0, 1);
			this.pgPrompt.ToolStrip.Name = "";
			this.pgPrompt.ToolStrip.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
			this.pgPrompt.ToolStrip.Size = new System.Drawing.Size(428, 25);
			this.pgPrompt.ToolStrip.TabIndex = 1;
			this.pgPrompt.ToolStrip.TabStop = true;
			this.pgPrompt.ToolStrip.Text = "PropertyGridToolBar";
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.pgPreventiveHealth);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(434, 573);
			// 
			// pgPreventiveHealth
			// 
			this.pgPreventiveHealth.DocCommentDescription.AutoEllipsis = true;
			this.pgPreventiveHealth.DocCommentDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgPreventiveHealth.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
			this.pgPreventiveHealth.DocCommentDescription.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgPreventiveHealth.DocCommentDescription.Name = "";
			this.pgPreventiveHealth.DocCommentDescription.Size = new System.Drawing.Size(422, 37);
			this.pgPreventiveHealth.DocCommentDescription.TabIndex = 1;
			this.pgPreventiveHealth.DocCommentImage = null;
			// 
			// 
			// 
			this.pgPreventiveHealth.DocCommentTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.pgPreventiveHealth.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.pgPreventiveHealth.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
			this.pgPreventiveHealth.DocCommentTitle.Margin = new System.Windows.Forms.Padding(155, 0, 155, 0);
			this.pgPreventiveHealth.DocCommentTitle.Name = "";
			this.pgPreventiveHealth.DocCommentTitle.Size = new System.Drawing.Size(422, 15);
			this.pgPreventiveHealth.DocCommentTitle.TabIndex = 0;
			this.pgPreventiveHealth.DocCommentTitle.UseMnemonic = false;
			this.pgPreventiveHealth.Location = new System.Drawing.Point(3, 3);
			this.pgPreventiveHealth.Name = "pgPreventiveHealth";
			this.pgPreventiveHealth.Size = new System.Drawing.Size(428, 538);
			this.pgPreventiveHealth.TabIndex = 4;
			// 
			// 
			// 
			this.pgPreventiveHealth.ToolStrip.AccessibleName = "ToolBar";
			this.pgPreventiveHealth.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.pgPreventiveHealth.ToolStrip.AllowMerge = false;
			this.pgPreventiveHealth.ToolStrip.AutoSize = false;
			this.pgPreventiveHealth.ToolStrip.CanOverflow = false;
			this.pgPreventiveHealth.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.pgPreventiveHealth.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.pgPreventiveHealth.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave});
			this.pgPreventiveHealth.ToolStrip.Location = new System.Drawing.Point(0, 1);
			this.pgPreventiveHealth.ToolStrip.Name = "";
			this.pgPreventiveHealth.ToolStrip.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
			this.pgPreventiveHealth.ToolStrip.Size = new System.Drawing.Size(428, 25);
			this.pgPreventiveHealth.ToolStrip.TabIndex = 1;
			this.pgPreventiveHealth.ToolStrip.TabStop = true;
			this.pgPreventiveHealth.ToolStrip.Text = "PropertyGridToolBar";
			// 
			// toolStripButtonSave
			// 
			this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
			this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSave.Name = "toolStripButtonSave";
			this.toolStripButtonSave.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonSave.Text = "Save";
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.btnSave});
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(438, 619);
			this.ultraTabControl1.TabIndex = 0;
			this.ultraTabControl1.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsPerRow;
			ultraTab1.TabPage = this.ultraTabPageControl2;
			ultraTab1.Text = "Application Setting";
			ultraTab2.TabPage = this.ultraTabPageControl3;
			ultraTab2.Text = "Personal Setting";
			ultraTab3.TabPage = this.ultraTabPageControl1;
			ultraTab3.Text = "Summary Tab";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "Prompts";
			ultraTab5.TabPage = this.ultraTabPageControl5;
			ultraTab5.Text = "Preventive Health";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Controls.Add(this.btnSave);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(434, 573);
			// 
			// CNLocalSettingCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraTabControl1);
			this.Name = "CNLocalSettingCtrl";
			this.Size = new System.Drawing.Size(438, 619);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbShortCutType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboInterpolationMode)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private PropertyGridEx.PropertyGridEx pgdSummary;
		private System.Windows.Forms.ToolStripButton toolStripButtonSave;
		private PropertyGridEx.PropertyGridEx pgdTabVisiable;
		private Infragistics.Win.Misc.UltraButton btnSave;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboInterpolationMode;
		private System.Windows.Forms.Label label11;
		private PropertyGridEx.PropertyGridEx pgPersonal;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private PropertyGridEx.PropertyGridEx pgPrompt;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private PropertyGridEx.PropertyGridEx pgPreventiveHealth;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbShortCutType;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.Misc.UltraButton btnApplyForAll;
    }
}
