namespace BraleTia.Forms
{
    partial class CalcContoursForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcContoursForm));
            rootLayout = new TableLayoutPanel();
            contentLayout = new TableLayoutPanel();
            grpSettings = new GroupBox();
            settingsScrollPanel = new Panel();
            settingsLayout = new TableLayoutPanel();
            lblToolSelect = new Label();
            cmbTool = new ComboBox();
            lblToolParams = new Label();
            lblCutSettings = new Label();
            lblContours = new Label();
            lblPass = new Label();
            txtPass = new TextBox();
            rbFixedPassCount = new RadioButton();
            numMultiPass = new NumericUpDown();
            rbUntilBoardBoundary = new RadioButton();
            lblBoundaryAvailability = new Label();
            lblOverlap = new Label();
            numOverlap = new NumericUpDown();
            lblLayers = new Label();
            tableLayoutPanel4 = new TableLayoutPanel();
            rbAllLayers = new RadioButton();
            rbTopLayer = new RadioButton();
            rbBottomLayer = new RadioButton();
            lblCutSide = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            rbInside = new RadioButton();
            rbCenter = new RadioButton();
            rbOutside = new RadioButton();
            lblExtraOffset = new Label();
            numExtraOffset = new NumericUpDown();
            grpPreview = new GroupBox();
            previewLayout = new TableLayoutPanel();
            previewCard = new Panel();
            previewSurface = new Panel();
            pictureBox1 = new PictureBox();
            footerLayout = new TableLayoutPanel();
            lblRecalculateWarning = new Label();
            footerButtons = new FlowLayoutPanel();
            btnCalculate = new Button();
            btnShowTopLayer = new Button();
            btnShowBottomLayer = new Button();
            btnClose = new Button();
            rootLayout.SuspendLayout();
            contentLayout.SuspendLayout();
            grpSettings.SuspendLayout();
            settingsScrollPanel.SuspendLayout();
            settingsLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numMultiPass).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numOverlap).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numExtraOffset).BeginInit();
            grpPreview.SuspendLayout();
            previewLayout.SuspendLayout();
            previewCard.SuspendLayout();
            previewSurface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            footerLayout.SuspendLayout();
            footerButtons.SuspendLayout();
            SuspendLayout();
            // 
            // rootLayout
            // 
            rootLayout.ColumnCount = 1;
            rootLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            rootLayout.Controls.Add(contentLayout, 0, 0);
            rootLayout.Controls.Add(footerLayout, 0, 1);
            rootLayout.Dock = DockStyle.Fill;
            rootLayout.Location = new Point(0, 0);
            rootLayout.Margin = new Padding(0);
            rootLayout.Name = "rootLayout";
            rootLayout.Padding = new Padding(24);
            rootLayout.RowCount = 2;
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            rootLayout.RowStyles.Add(new RowStyle());
            rootLayout.Size = new Size(1686, 1164);
            rootLayout.TabIndex = 0;
            // 
            // contentLayout
            // 
            contentLayout.ColumnCount = 2;
            contentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            contentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            contentLayout.Controls.Add(grpSettings, 0, 0);
            contentLayout.Controls.Add(grpPreview, 1, 0);
            contentLayout.Dock = DockStyle.Fill;
            contentLayout.Location = new Point(24, 24);
            contentLayout.Margin = new Padding(0);
            contentLayout.Name = "contentLayout";
            contentLayout.RowCount = 1;
            contentLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            contentLayout.Size = new Size(1638, 992);
            contentLayout.TabIndex = 0;
            // 
            // grpSettings
            // 
            grpSettings.Controls.Add(settingsScrollPanel);
            grpSettings.Dock = DockStyle.Fill;
            grpSettings.Location = new Point(0, 0);
            grpSettings.Margin = new Padding(0, 0, 15, 0);
            grpSettings.Name = "grpSettings";
            grpSettings.Padding = new Padding(22, 26, 22, 26);
            grpSettings.Size = new Size(1213, 992);
            grpSettings.TabIndex = 0;
            grpSettings.TabStop = false;
            grpSettings.Text = "Contouring settings";
            // 
            // settingsScrollPanel
            // 
            settingsScrollPanel.AutoScroll = true;
            settingsScrollPanel.Controls.Add(settingsLayout);
            settingsScrollPanel.Dock = DockStyle.Fill;
            settingsScrollPanel.Location = new Point(22, 58);
            settingsScrollPanel.Margin = new Padding(0);
            settingsScrollPanel.Name = "settingsScrollPanel";
            settingsScrollPanel.Size = new Size(1169, 908);
            settingsScrollPanel.TabIndex = 0;
            // 
            // settingsLayout
            // 
            settingsLayout.AutoSize = true;
            settingsLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            settingsLayout.ColumnCount = 2;
            settingsLayout.ColumnStyles.Add(new ColumnStyle());
            settingsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            settingsLayout.Controls.Add(lblToolSelect, 0, 0);
            settingsLayout.Controls.Add(cmbTool, 0, 1);
            settingsLayout.Controls.Add(lblToolParams, 0, 2);
            settingsLayout.Controls.Add(lblCutSettings, 1, 2);
            settingsLayout.Controls.Add(lblContours, 0, 3);
            settingsLayout.Controls.Add(lblPass, 0, 4);
            settingsLayout.Controls.Add(txtPass, 1, 4);
            settingsLayout.Controls.Add(rbFixedPassCount, 0, 5);
            settingsLayout.Controls.Add(numMultiPass, 1, 5);
            settingsLayout.Controls.Add(rbUntilBoardBoundary, 0, 6);
            settingsLayout.Controls.Add(lblBoundaryAvailability, 0, 7);
            settingsLayout.Controls.Add(lblOverlap, 0, 8);
            settingsLayout.Controls.Add(numOverlap, 1, 8);
            settingsLayout.Controls.Add(lblLayers, 0, 9);
            settingsLayout.Controls.Add(tableLayoutPanel4, 0, 10);
            settingsLayout.Controls.Add(lblCutSide, 0, 11);
            settingsLayout.Controls.Add(tableLayoutPanel3, 0, 12);
            settingsLayout.Controls.Add(lblExtraOffset, 0, 13);
            settingsLayout.Controls.Add(numExtraOffset, 1, 13);
            settingsLayout.Dock = DockStyle.Top;
            settingsLayout.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            settingsLayout.Location = new Point(0, 0);
            settingsLayout.Margin = new Padding(0);
            settingsLayout.Name = "settingsLayout";
            settingsLayout.RowCount = 15;
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.Size = new Size(1169, 796);
            settingsLayout.TabIndex = 0;
            // 
            // lblToolSelect
            // 
            lblToolSelect.AutoSize = true;
            settingsLayout.SetColumnSpan(lblToolSelect, 2);
            lblToolSelect.Dock = DockStyle.Fill;
            lblToolSelect.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblToolSelect.Location = new Point(7, 9);
            lblToolSelect.Margin = new Padding(7, 9, 7, 4);
            lblToolSelect.Name = "lblToolSelect";
            lblToolSelect.Size = new Size(1155, 37);
            lblToolSelect.TabIndex = 0;
            lblToolSelect.Text = "Tool selection";
            // 
            // cmbTool
            // 
            settingsLayout.SetColumnSpan(cmbTool, 2);
            cmbTool.Dock = DockStyle.Top;
            cmbTool.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTool.FormattingEnabled = true;
            cmbTool.Location = new Point(7, 59);
            cmbTool.Margin = new Padding(7, 9, 7, 13);
            cmbTool.Name = "cmbTool";
            cmbTool.Size = new Size(1155, 40);
            cmbTool.TabIndex = 1;
            cmbTool.SelectedIndexChanged += cmbTool_SelectedIndexChanged;
            // 
            // lblToolParams
            // 
            lblToolParams.Anchor = AnchorStyles.Left;
            lblToolParams.AutoSize = true;
            lblToolParams.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblToolParams.Location = new Point(7, 116);
            lblToolParams.Margin = new Padding(7, 4, 22, 13);
            lblToolParams.Name = "lblToolParams";
            lblToolParams.Size = new Size(144, 32);
            lblToolParams.TabIndex = 2;
            lblToolParams.Text = "Cut settings";
            // 
            // lblCutSettings
            // 
            lblCutSettings.AutoEllipsis = true;
            lblCutSettings.AutoSize = true;
            lblCutSettings.Dock = DockStyle.Fill;
            lblCutSettings.Font = new Font("Segoe UI", 8F, FontStyle.Italic);
            lblCutSettings.Location = new Point(339, 116);
            lblCutSettings.Margin = new Padding(7, 4, 7, 13);
            lblCutSettings.Name = "lblCutSettings";
            lblCutSettings.Size = new Size(823, 32);
            lblCutSettings.TabIndex = 3;
            lblCutSettings.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblContours
            // 
            lblContours.AutoSize = true;
            settingsLayout.SetColumnSpan(lblContours, 2);
            lblContours.Dock = DockStyle.Fill;
            lblContours.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblContours.Location = new Point(7, 178);
            lblContours.Margin = new Padding(7, 17, 7, 9);
            lblContours.Name = "lblContours";
            lblContours.Size = new Size(1155, 37);
            lblContours.TabIndex = 4;
            lblContours.Text = "Contour passes";
            // 
            // lblPass
            // 
            lblPass.Anchor = AnchorStyles.Left;
            lblPass.AutoSize = true;
            lblPass.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblPass.Location = new Point(7, 236);
            lblPass.Margin = new Padding(7, 9, 22, 9);
            lblPass.Name = "lblPass";
            lblPass.Size = new Size(144, 32);
            lblPass.TabIndex = 5;
            lblPass.Text = "Master pass";
            // 
            // txtPass
            // 
            txtPass.Dock = DockStyle.Top;
            txtPass.Location = new Point(339, 233);
            txtPass.Margin = new Padding(7, 9, 7, 9);
            txtPass.Name = "txtPass";
            txtPass.ReadOnly = true;
            txtPass.Size = new Size(823, 39);
            txtPass.TabIndex = 2;
            txtPass.Text = "1";
            // 
            // rbFixedPassCount
            // 
            rbFixedPassCount.Anchor = AnchorStyles.Left;
            rbFixedPassCount.AutoSize = true;
            rbFixedPassCount.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            rbFixedPassCount.Location = new Point(7, 291);
            rbFixedPassCount.Margin = new Padding(7, 9, 22, 9);
            rbFixedPassCount.Name = "rbFixedPassCount";
            rbFixedPassCount.Size = new Size(303, 36);
            rbFixedPassCount.TabIndex = 3;
            rbFixedPassCount.TabStop = true;
            rbFixedPassCount.Text = "Number of extra passes";
            rbFixedPassCount.UseVisualStyleBackColor = true;
            rbFixedPassCount.CheckedChanged += ContourRangeMode_CheckedChanged;
            // 
            // numMultiPass
            // 
            numMultiPass.Dock = DockStyle.Top;
            numMultiPass.Location = new Point(339, 290);
            numMultiPass.Margin = new Padding(7, 9, 7, 9);
            numMultiPass.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numMultiPass.Name = "numMultiPass";
            numMultiPass.Size = new Size(823, 39);
            numMultiPass.TabIndex = 4;
            // 
            // rbUntilBoardBoundary
            // 
            rbUntilBoardBoundary.AutoSize = true;
            settingsLayout.SetColumnSpan(rbUntilBoardBoundary, 2);
            rbUntilBoardBoundary.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            rbUntilBoardBoundary.Location = new Point(7, 347);
            rbUntilBoardBoundary.Margin = new Padding(7, 9, 7, 4);
            rbUntilBoardBoundary.Name = "rbUntilBoardBoundary";
            rbUntilBoardBoundary.Size = new Size(383, 36);
            rbUntilBoardBoundary.TabIndex = 5;
            rbUntilBoardBoundary.TabStop = true;
            rbUntilBoardBoundary.Text = "Continue until board boundary";
            rbUntilBoardBoundary.UseVisualStyleBackColor = true;
            rbUntilBoardBoundary.Visible = false;
            rbUntilBoardBoundary.CheckedChanged += ContourRangeMode_CheckedChanged;
            // 
            // lblBoundaryAvailability
            // 
            lblBoundaryAvailability.AutoSize = true;
            settingsLayout.SetColumnSpan(lblBoundaryAvailability, 2);
            lblBoundaryAvailability.Dock = DockStyle.Fill;
            lblBoundaryAvailability.Font = new Font("Segoe UI", 8F, FontStyle.Italic);
            lblBoundaryAvailability.ForeColor = SystemColors.GrayText;
            lblBoundaryAvailability.Location = new Point(45, 387);
            lblBoundaryAvailability.Margin = new Padding(45, 0, 7, 13);
            lblBoundaryAvailability.Name = "lblBoundaryAvailability";
            lblBoundaryAvailability.Size = new Size(1117, 30);
            lblBoundaryAvailability.TabIndex = 6;
            lblBoundaryAvailability.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOverlap
            // 
            lblOverlap.Anchor = AnchorStyles.Left;
            lblOverlap.AutoSize = true;
            lblOverlap.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblOverlap.Location = new Point(7, 442);
            lblOverlap.Margin = new Padding(7, 9, 22, 9);
            lblOverlap.Name = "lblOverlap";
            lblOverlap.Size = new Size(191, 32);
            lblOverlap.TabIndex = 7;
            lblOverlap.Text = "Pass overlap (%)";
            // 
            // numOverlap
            // 
            numOverlap.Dock = DockStyle.Top;
            numOverlap.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            numOverlap.Location = new Point(339, 439);
            numOverlap.Margin = new Padding(7, 9, 7, 9);
            numOverlap.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            numOverlap.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            numOverlap.Name = "numOverlap";
            numOverlap.Size = new Size(823, 39);
            numOverlap.TabIndex = 6;
            numOverlap.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblLayers
            // 
            lblLayers.AutoSize = true;
            settingsLayout.SetColumnSpan(lblLayers, 2);
            lblLayers.Dock = DockStyle.Fill;
            lblLayers.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblLayers.Location = new Point(7, 504);
            lblLayers.Margin = new Padding(7, 17, 7, 9);
            lblLayers.Name = "lblLayers";
            lblLayers.Size = new Size(1155, 37);
            lblLayers.TabIndex = 8;
            lblLayers.Text = "Apply contouring to";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 3;
            settingsLayout.SetColumnSpan(tableLayoutPanel4, 2);
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.Controls.Add(rbAllLayers, 0, 0);
            tableLayoutPanel4.Controls.Add(rbTopLayer, 1, 0);
            tableLayoutPanel4.Controls.Add(rbBottomLayer, 2, 0);
            tableLayoutPanel4.Dock = DockStyle.Top;
            tableLayoutPanel4.Location = new Point(0, 550);
            tableLayoutPanel4.Margin = new Padding(0, 0, 0, 9);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.Size = new Size(1169, 54);
            tableLayoutPanel4.TabIndex = 7;
            // 
            // rbAllLayers
            // 
            rbAllLayers.AutoSize = true;
            rbAllLayers.Location = new Point(7, 9);
            rbAllLayers.Margin = new Padding(7, 9, 7, 9);
            rbAllLayers.Name = "rbAllLayers";
            rbAllLayers.Size = new Size(140, 36);
            rbAllLayers.TabIndex = 0;
            rbAllLayers.TabStop = true;
            rbAllLayers.Text = "All layers";
            rbAllLayers.UseVisualStyleBackColor = true;
            // 
            // rbTopLayer
            // 
            rbTopLayer.AutoSize = true;
            rbTopLayer.Location = new Point(396, 9);
            rbTopLayer.Margin = new Padding(7, 9, 7, 9);
            rbTopLayer.Name = "rbTopLayer";
            rbTopLayer.Size = new Size(142, 36);
            rbTopLayer.TabIndex = 1;
            rbTopLayer.TabStop = true;
            rbTopLayer.Text = "Top layer";
            rbTopLayer.UseVisualStyleBackColor = true;
            // 
            // rbBottomLayer
            // 
            rbBottomLayer.AutoSize = true;
            rbBottomLayer.Location = new Point(785, 9);
            rbBottomLayer.Margin = new Padding(7, 9, 7, 9);
            rbBottomLayer.Name = "rbBottomLayer";
            rbBottomLayer.Size = new Size(182, 36);
            rbBottomLayer.TabIndex = 2;
            rbBottomLayer.TabStop = true;
            rbBottomLayer.Text = "Bottom layer";
            rbBottomLayer.UseVisualStyleBackColor = true;
            // 
            // lblCutSide
            // 
            lblCutSide.AutoSize = true;
            settingsLayout.SetColumnSpan(lblCutSide, 2);
            lblCutSide.Dock = DockStyle.Fill;
            lblCutSide.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblCutSide.Location = new Point(7, 630);
            lblCutSide.Margin = new Padding(7, 17, 7, 9);
            lblCutSide.Name = "lblCutSide";
            lblCutSide.Size = new Size(1155, 37);
            lblCutSide.TabIndex = 9;
            lblCutSide.Text = "Cut side";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 3;
            settingsLayout.SetColumnSpan(tableLayoutPanel3, 2);
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.Controls.Add(rbInside, 0, 0);
            tableLayoutPanel3.Controls.Add(rbCenter, 1, 0);
            tableLayoutPanel3.Controls.Add(rbOutside, 2, 0);
            tableLayoutPanel3.Dock = DockStyle.Top;
            tableLayoutPanel3.Location = new Point(0, 676);
            tableLayoutPanel3.Margin = new Padding(0, 0, 0, 9);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new Size(1169, 54);
            tableLayoutPanel3.TabIndex = 8;
            // 
            // rbInside
            // 
            rbInside.AutoSize = true;
            rbInside.Location = new Point(7, 9);
            rbInside.Margin = new Padding(7, 9, 7, 9);
            rbInside.Name = "rbInside";
            rbInside.Size = new Size(108, 36);
            rbInside.TabIndex = 0;
            rbInside.TabStop = true;
            rbInside.Text = "Inside";
            rbInside.UseVisualStyleBackColor = true;
            rbInside.CheckedChanged += CutSide_CheckedChanged;
            // 
            // rbCenter
            // 
            rbCenter.AutoSize = true;
            rbCenter.Location = new Point(396, 9);
            rbCenter.Margin = new Padding(7, 9, 7, 9);
            rbCenter.Name = "rbCenter";
            rbCenter.Size = new Size(116, 36);
            rbCenter.TabIndex = 1;
            rbCenter.TabStop = true;
            rbCenter.Text = "Center";
            rbCenter.UseVisualStyleBackColor = true;
            rbCenter.CheckedChanged += CutSide_CheckedChanged;
            // 
            // rbOutside
            // 
            rbOutside.AutoSize = true;
            rbOutside.Location = new Point(785, 9);
            rbOutside.Margin = new Padding(7, 9, 7, 9);
            rbOutside.Name = "rbOutside";
            rbOutside.Size = new Size(128, 36);
            rbOutside.TabIndex = 2;
            rbOutside.TabStop = true;
            rbOutside.Text = "Outside";
            rbOutside.UseVisualStyleBackColor = true;
            rbOutside.CheckedChanged += CutSide_CheckedChanged;
            // 
            // lblExtraOffset
            // 
            lblExtraOffset.Anchor = AnchorStyles.Left;
            lblExtraOffset.AutoSize = true;
            lblExtraOffset.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblExtraOffset.Location = new Point(7, 751);
            lblExtraOffset.Margin = new Padding(7, 9, 22, 9);
            lblExtraOffset.Name = "lblExtraOffset";
            lblExtraOffset.Size = new Size(138, 32);
            lblExtraOffset.TabIndex = 10;
            lblExtraOffset.Text = "Extra offset";
            // 
            // numExtraOffset
            // 
            numExtraOffset.DecimalPlaces = 4;
            numExtraOffset.Dock = DockStyle.Top;
            numExtraOffset.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            numExtraOffset.Location = new Point(339, 748);
            numExtraOffset.Margin = new Padding(7, 9, 7, 9);
            numExtraOffset.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numExtraOffset.Name = "numExtraOffset";
            numExtraOffset.Size = new Size(823, 39);
            numExtraOffset.TabIndex = 9;
            // 
            // grpPreview
            // 
            grpPreview.AutoSize = true;
            grpPreview.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grpPreview.Controls.Add(previewLayout);
            grpPreview.Dock = DockStyle.Top;
            grpPreview.Location = new Point(1243, 0);
            grpPreview.Margin = new Padding(15, 0, 0, 0);
            grpPreview.Name = "grpPreview";
            grpPreview.Padding = new Padding(22, 26, 22, 26);
            grpPreview.Size = new Size(395, 609);
            grpPreview.TabIndex = 1;
            grpPreview.TabStop = false;
            grpPreview.Text = "Preview";
            // 
            // previewLayout
            // 
            previewLayout.AutoSize = true;
            previewLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            previewLayout.ColumnCount = 1;
            previewLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            previewLayout.Controls.Add(previewCard, 0, 0);
            previewLayout.Dock = DockStyle.Top;
            previewLayout.Location = new Point(22, 58);
            previewLayout.Margin = new Padding(0);
            previewLayout.Name = "previewLayout";
            previewLayout.RowCount = 1;
            previewLayout.RowStyles.Add(new RowStyle());
            previewLayout.Size = new Size(351, 525);
            previewLayout.TabIndex = 0;
            // 
            // previewCard
            // 
            previewCard.Anchor = AnchorStyles.None;
            previewCard.BackColor = Color.FromArgb(210, 210, 210);
            previewCard.Controls.Add(previewSurface);
            previewCard.Location = new Point(15, 17);
            previewCard.Margin = new Padding(15, 17, 15, 17);
            previewCard.Name = "previewCard";
            previewCard.Padding = new Padding(1);
            previewCard.Size = new Size(321, 491);
            previewCard.TabIndex = 0;
            // 
            // previewSurface
            // 
            previewSurface.BackColor = Color.White;
            previewSurface.Controls.Add(pictureBox1);
            previewSurface.Dock = DockStyle.Fill;
            previewSurface.Location = new Point(1, 1);
            previewSurface.Margin = new Padding(0);
            previewSurface.Name = "previewSurface";
            previewSurface.Padding = new Padding(10);
            previewSurface.Size = new Size(319, 489);
            previewSurface.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Location = new Point(10, 10);
            pictureBox1.Margin = new Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(299, 469);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // footerLayout
            // 
            footerLayout.AutoSize = true;
            footerLayout.ColumnCount = 2;
            footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            footerLayout.ColumnStyles.Add(new ColumnStyle());
            footerLayout.Controls.Add(lblRecalculateWarning, 0, 0);
            footerLayout.Controls.Add(footerButtons, 1, 0);
            footerLayout.Dock = DockStyle.Fill;
            footerLayout.Location = new Point(24, 1028);
            footerLayout.Margin = new Padding(0, 12, 0, 0);
            footerLayout.Name = "footerLayout";
            footerLayout.RowCount = 1;
            footerLayout.RowStyles.Add(new RowStyle());
            footerLayout.Size = new Size(1638, 112);
            footerLayout.TabIndex = 1;
            // 
            // lblRecalculateWarning
            // 
            lblRecalculateWarning.AutoEllipsis = true;
            lblRecalculateWarning.Dock = DockStyle.Fill;
            lblRecalculateWarning.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblRecalculateWarning.ForeColor = Color.DarkOrange;
            lblRecalculateWarning.Location = new Point(0, 0);
            lblRecalculateWarning.Margin = new Padding(0, 0, 20, 0);
            lblRecalculateWarning.Name = "lblRecalculateWarning";
            lblRecalculateWarning.Size = new Size(658, 112);
            lblRecalculateWarning.TabIndex = 0;
            lblRecalculateWarning.Text = "CNC parameters changed — please Calculate again.";
            lblRecalculateWarning.TextAlign = ContentAlignment.MiddleRight;
            lblRecalculateWarning.Visible = false;
            // 
            // footerButtons
            // 
            footerButtons.AutoSize = true;
            footerButtons.Controls.Add(btnCalculate);
            footerButtons.Controls.Add(btnShowTopLayer);
            footerButtons.Controls.Add(btnShowBottomLayer);
            footerButtons.Controls.Add(btnClose);
            footerButtons.Location = new Point(678, 0);
            footerButtons.Margin = new Padding(0);
            footerButtons.Name = "footerButtons";
            footerButtons.Size = new Size(960, 76);
            footerButtons.TabIndex = 0;
            footerButtons.WrapContents = false;
            footerButtons.Paint += footerButtons_Paint;
            // 
            // btnCalculate
            // 
            btnCalculate.Location = new Point(5, 6);
            btnCalculate.Margin = new Padding(5, 6, 5, 6);
            btnCalculate.MinimumSize = new Size(210, 64);
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Size = new Size(210, 64);
            btnCalculate.TabIndex = 0;
            btnCalculate.Text = "Calculate";
            btnCalculate.UseVisualStyleBackColor = true;
            btnCalculate.Click += btnCalculate_Click;
            // 
            // btnShowTopLayer
            // 
            btnShowTopLayer.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnShowTopLayer.ForeColor = Color.IndianRed;
            btnShowTopLayer.Location = new Point(225, 6);
            btnShowTopLayer.Margin = new Padding(5, 6, 5, 6);
            btnShowTopLayer.MinimumSize = new Size(250, 64);
            btnShowTopLayer.Name = "btnShowTopLayer";
            btnShowTopLayer.Size = new Size(250, 64);
            btnShowTopLayer.TabIndex = 0;
            btnShowTopLayer.Text = "Show top layer";
            btnShowTopLayer.UseVisualStyleBackColor = true;
            btnShowTopLayer.Click += btnShowTopLayer_Click;
            // 
            // btnShowBottomLayer
            // 
            btnShowBottomLayer.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnShowBottomLayer.ForeColor = Color.DodgerBlue;
            btnShowBottomLayer.Location = new Point(485, 6);
            btnShowBottomLayer.Margin = new Padding(5, 6, 5, 6);
            btnShowBottomLayer.MinimumSize = new Size(250, 64);
            btnShowBottomLayer.Name = "btnShowBottomLayer";
            btnShowBottomLayer.Size = new Size(250, 64);
            btnShowBottomLayer.TabIndex = 1;
            btnShowBottomLayer.Text = "Show bottom layer";
            btnShowBottomLayer.UseVisualStyleBackColor = true;
            btnShowBottomLayer.Click += btnShowBottomLayer_Click;
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(745, 6);
            btnClose.Margin = new Padding(5, 6, 5, 6);
            btnClose.MinimumSize = new Size(210, 64);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(210, 64);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click_1;
            // 
            // CalcContoursForm
            // 
            AcceptButton = btnCalculate;
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(1686, 1164);
            Controls.Add(rootLayout);
            Margin = new Padding(6);
            MinimumSize = new Size(900, 620);
            Name = "CalcContoursForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Calculate Contours";
            rootLayout.ResumeLayout(false);
            rootLayout.PerformLayout();
            contentLayout.ResumeLayout(false);
            contentLayout.PerformLayout();
            grpSettings.ResumeLayout(false);
            settingsScrollPanel.ResumeLayout(false);
            settingsScrollPanel.PerformLayout();
            settingsLayout.ResumeLayout(false);
            settingsLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numMultiPass).EndInit();
            ((System.ComponentModel.ISupportInitialize)numOverlap).EndInit();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numExtraOffset).EndInit();
            grpPreview.ResumeLayout(false);
            grpPreview.PerformLayout();
            previewLayout.ResumeLayout(false);
            previewCard.ResumeLayout(false);
            previewSurface.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            footerLayout.ResumeLayout(false);
            footerLayout.PerformLayout();
            footerButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        private TableLayoutPanel rootLayout;
        private TableLayoutPanel contentLayout;
        private GroupBox grpSettings;
        private Panel settingsScrollPanel;
        private TableLayoutPanel settingsLayout;
        private Label lblToolSelect;
        private ComboBox cmbTool;
        private Label lblToolParams;
        private Label lblCutSettings;
        private Label lblContours;
        private Label lblPass;
        private TextBox txtPass;
        private RadioButton rbFixedPassCount;
        private NumericUpDown numMultiPass;
        private RadioButton rbUntilBoardBoundary;
        private Label lblBoundaryAvailability;
        private Label lblOverlap;
        private NumericUpDown numOverlap;
        private Label lblLayers;
        private TableLayoutPanel tableLayoutPanel4;
        private RadioButton rbAllLayers;
        private RadioButton rbTopLayer;
        private RadioButton rbBottomLayer;
        private Label lblCutSide;
        private TableLayoutPanel tableLayoutPanel3;
        private RadioButton rbInside;
        private RadioButton rbCenter;
        private RadioButton rbOutside;
        private Label lblExtraOffset;
        private NumericUpDown numExtraOffset;
        private GroupBox grpPreview;
        private TableLayoutPanel previewLayout;
        private Panel previewCard;
        private Panel previewSurface;
        private PictureBox pictureBox1;
        private Button btnShowTopLayer;
        private Button btnShowBottomLayer;
        private TableLayoutPanel footerLayout;
        private Label lblRecalculateWarning;
        private FlowLayoutPanel footerButtons;
        private Button btnCalculate;
        private Button btnClose;
    }
}
