namespace BraleTia.Forms
{
    partial class AlignmentPinsForm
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlignmentPinsForm));
            rootLayout = new TableLayoutPanel();
            contentLayout = new TableLayoutPanel();
            settingsLayout = new TableLayoutPanel();
            grpToolSettings = new GroupBox();
            toolSettingsLayout = new TableLayoutPanel();
            lblTool = new Label();
            cmbCutTool = new ComboBox();
            lblPinSize = new Label();
            pinSizeLayout = new FlowLayoutPanel();
            numPinSize = new NumericUpDown();
            cbHelixCut = new CheckBox();
            lblPinDrillDepth = new Label();
            numPinDrillDepth = new NumericUpDown();
            grpPlacementMode = new GroupBox();
            placementLayout = new TableLayoutPanel();
            rbFreeDraw = new RadioButton();
            rbPredefinedSpacing = new RadioButton();
            lblPlacementHint = new Label();
            grpSpacing = new GroupBox();
            spacingLayout = new TableLayoutPanel();
            lblVertSpacing = new Label();
            numVertSpace = new NumericUpDown();
            lblHorSpacing = new Label();
            numHorSpace = new NumericUpDown();
            grpPinCount = new GroupBox();
            pinCountLayout = new TableLayoutPanel();
            cb2Pins = new CheckBox();
            cb4Pins = new CheckBox();
            grpPreview = new GroupBox();
            previewLayout = new TableLayoutPanel();
            lblPreviewText = new Label();
            lblPreviewTitle = new Label();
            previewCard = new Panel();
            previewSurface = new Panel();
            pictureBoxPreview = new PictureBox();
            buttonLayout = new TableLayoutPanel();
            btnCalculate = new Button();
            btnReset = new Button();
            btnClose = new Button();
            toolTip1 = new ToolTip(components);
            rootLayout.SuspendLayout();
            contentLayout.SuspendLayout();
            settingsLayout.SuspendLayout();
            grpToolSettings.SuspendLayout();
            toolSettingsLayout.SuspendLayout();
            pinSizeLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPinSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPinDrillDepth).BeginInit();
            grpPlacementMode.SuspendLayout();
            placementLayout.SuspendLayout();
            grpSpacing.SuspendLayout();
            spacingLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numVertSpace).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numHorSpace).BeginInit();
            grpPinCount.SuspendLayout();
            pinCountLayout.SuspendLayout();
            grpPreview.SuspendLayout();
            previewLayout.SuspendLayout();
            previewCard.SuspendLayout();
            previewSurface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxPreview).BeginInit();
            buttonLayout.SuspendLayout();
            SuspendLayout();
            // 
            // rootLayout
            // 
            rootLayout.ColumnCount = 1;
            rootLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            rootLayout.Controls.Add(contentLayout, 0, 0);
            rootLayout.Controls.Add(buttonLayout, 0, 1);
            rootLayout.Dock = DockStyle.Fill;
            rootLayout.Location = new Point(0, 0);
            rootLayout.Margin = new Padding(5);
            rootLayout.Name = "rootLayout";
            rootLayout.Padding = new Padding(26);
            rootLayout.RowCount = 2;
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            rootLayout.RowStyles.Add(new RowStyle());
            rootLayout.Size = new Size(1625, 1216);
            rootLayout.TabIndex = 0;
            // 
            // contentLayout
            // 
            contentLayout.ColumnCount = 2;
            contentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 68F));
            contentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F));
            contentLayout.Controls.Add(settingsLayout, 0, 0);
            contentLayout.Controls.Add(grpPreview, 1, 0);
            contentLayout.Dock = DockStyle.Fill;
            contentLayout.Location = new Point(31, 31);
            contentLayout.Margin = new Padding(5);
            contentLayout.Name = "contentLayout";
            contentLayout.RowCount = 1;
            contentLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            contentLayout.Size = new Size(1563, 1035);
            contentLayout.TabIndex = 0;
            // 
            // settingsLayout
            // 
            settingsLayout.ColumnCount = 1;
            settingsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            settingsLayout.Controls.Add(grpToolSettings, 0, 0);
            settingsLayout.Controls.Add(grpPlacementMode, 0, 1);
            settingsLayout.Controls.Add(grpSpacing, 0, 2);
            settingsLayout.Controls.Add(grpPinCount, 0, 3);
            settingsLayout.Dock = DockStyle.Fill;
            settingsLayout.Location = new Point(0, 0);
            settingsLayout.Margin = new Padding(0, 0, 16, 0);
            settingsLayout.Name = "settingsLayout";
            settingsLayout.RowCount = 5;
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle());
            settingsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            settingsLayout.Size = new Size(1046, 1035);
            settingsLayout.TabIndex = 0;
            // 
            // grpToolSettings
            // 
            grpToolSettings.AutoSize = true;
            grpToolSettings.Controls.Add(toolSettingsLayout);
            grpToolSettings.Dock = DockStyle.Top;
            grpToolSettings.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            grpToolSettings.Location = new Point(5, 5);
            grpToolSettings.Margin = new Padding(5);
            grpToolSettings.Name = "grpToolSettings";
            grpToolSettings.Padding = new Padding(20, 13, 20, 19);
            grpToolSettings.Size = new Size(1036, 222);
            grpToolSettings.TabIndex = 0;
            grpToolSettings.TabStop = false;
            grpToolSettings.Text = "Tool and cut settings";
            // 
            // toolSettingsLayout
            // 
            toolSettingsLayout.AutoSize = true;
            toolSettingsLayout.ColumnCount = 2;
            toolSettingsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38F));
            toolSettingsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62F));
            toolSettingsLayout.Controls.Add(lblTool, 0, 0);
            toolSettingsLayout.Controls.Add(cmbCutTool, 1, 0);
            toolSettingsLayout.Controls.Add(lblPinSize, 0, 1);
            toolSettingsLayout.Controls.Add(pinSizeLayout, 1, 1);
            toolSettingsLayout.Controls.Add(lblPinDrillDepth, 0, 2);
            toolSettingsLayout.Controls.Add(numPinDrillDepth, 1, 2);
            toolSettingsLayout.Dock = DockStyle.Top;
            toolSettingsLayout.Font = new Font("Segoe UI", 9F);
            toolSettingsLayout.Location = new Point(20, 49);
            toolSettingsLayout.Margin = new Padding(5);
            toolSettingsLayout.Name = "toolSettingsLayout";
            toolSettingsLayout.RowCount = 3;
            toolSettingsLayout.RowStyles.Add(new RowStyle());
            toolSettingsLayout.RowStyles.Add(new RowStyle());
            toolSettingsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            toolSettingsLayout.Size = new Size(996, 154);
            toolSettingsLayout.TabIndex = 0;
            // 
            // lblTool
            // 
            lblTool.Anchor = AnchorStyles.Left;
            lblTool.AutoSize = true;
            lblTool.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblTool.Location = new Point(5, 10);
            lblTool.Margin = new Padding(5, 0, 5, 0);
            lblTool.Name = "lblTool";
            lblTool.Size = new Size(145, 32);
            lblTool.TabIndex = 0;
            lblTool.Text = "Cutting tool";
            // 
            // cmbCutTool
            // 
            cmbCutTool.Dock = DockStyle.Fill;
            cmbCutTool.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCutTool.Location = new Point(383, 6);
            cmbCutTool.Margin = new Padding(5, 6, 5, 6);
            cmbCutTool.Name = "cmbCutTool";
            cmbCutTool.Size = new Size(608, 40);
            cmbCutTool.TabIndex = 1;
            cmbCutTool.SelectedIndexChanged += cmbCutTool_SelectedIndexChanged;
            // 
            // lblPinSize
            // 
            lblPinSize.Anchor = AnchorStyles.Left;
            lblPinSize.AutoSize = true;
            lblPinSize.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblPinSize.Location = new Point(5, 61);
            lblPinSize.Margin = new Padding(5, 0, 5, 0);
            lblPinSize.Name = "lblPinSize";
            lblPinSize.Size = new Size(218, 32);
            lblPinSize.TabIndex = 2;
            lblPinSize.Text = "Pin diameter (mm)";
            // 
            // pinSizeLayout
            // 
            pinSizeLayout.AutoSize = true;
            pinSizeLayout.Controls.Add(numPinSize);
            pinSizeLayout.Controls.Add(cbHelixCut);
            pinSizeLayout.Dock = DockStyle.Fill;
            pinSizeLayout.Location = new Point(378, 52);
            pinSizeLayout.Margin = new Padding(0);
            pinSizeLayout.Name = "pinSizeLayout";
            pinSizeLayout.Size = new Size(618, 51);
            pinSizeLayout.TabIndex = 3;
            pinSizeLayout.WrapContents = false;
            // 
            // numPinSize
            // 
            numPinSize.DecimalPlaces = 3;
            numPinSize.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numPinSize.Location = new Point(5, 6);
            numPinSize.Margin = new Padding(5, 6, 20, 6);
            numPinSize.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            numPinSize.Name = "numPinSize";
            numPinSize.Size = new Size(276, 39);
            numPinSize.TabIndex = 0;
            numPinSize.ValueChanged += numPinSize_ValueChanged;
            // 
            // cbHelixCut
            // 
            cbHelixCut.Anchor = AnchorStyles.Left;
            cbHelixCut.AutoSize = true;
            cbHelixCut.Location = new Point(306, 7);
            cbHelixCut.Margin = new Padding(5);
            cbHelixCut.Name = "cbHelixCut";
            cbHelixCut.Size = new Size(139, 36);
            cbHelixCut.TabIndex = 1;
            cbHelixCut.Text = "Helix cut";
            // 
            // lblPinDrillDepth
            // 
            lblPinDrillDepth.Anchor = AnchorStyles.Left;
            lblPinDrillDepth.AutoSize = true;
            lblPinDrillDepth.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblPinDrillDepth.Location = new Point(5, 112);
            lblPinDrillDepth.Margin = new Padding(5, 0, 5, 0);
            lblPinDrillDepth.Name = "lblPinDrillDepth";
            lblPinDrillDepth.Size = new Size(232, 32);
            lblPinDrillDepth.TabIndex = 4;
            lblPinDrillDepth.Text = "Pin drill depth (mm)";
            // 
            // numPinDrillDepth
            // 
            numPinDrillDepth.DecimalPlaces = 3;
            numPinDrillDepth.Dock = DockStyle.Fill;
            numPinDrillDepth.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numPinDrillDepth.Location = new Point(383, 109);
            numPinDrillDepth.Margin = new Padding(5, 6, 5, 6);
            numPinDrillDepth.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            numPinDrillDepth.Name = "numPinDrillDepth";
            numPinDrillDepth.Size = new Size(608, 39);
            numPinDrillDepth.TabIndex = 5;
            // 
            // grpPlacementMode
            // 
            grpPlacementMode.AutoSize = true;
            grpPlacementMode.Controls.Add(placementLayout);
            grpPlacementMode.Dock = DockStyle.Top;
            grpPlacementMode.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            grpPlacementMode.Location = new Point(5, 237);
            grpPlacementMode.Margin = new Padding(5);
            grpPlacementMode.Name = "grpPlacementMode";
            grpPlacementMode.Padding = new Padding(20, 13, 20, 19);
            grpPlacementMode.Size = new Size(1036, 152);
            grpPlacementMode.TabIndex = 1;
            grpPlacementMode.TabStop = false;
            grpPlacementMode.Text = "Placement mode";
            // 
            // placementLayout
            // 
            placementLayout.AutoSize = true;
            placementLayout.ColumnCount = 2;
            placementLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            placementLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            placementLayout.Controls.Add(rbFreeDraw, 0, 0);
            placementLayout.Controls.Add(rbPredefinedSpacing, 1, 0);
            placementLayout.Controls.Add(lblPlacementHint, 0, 1);
            placementLayout.Dock = DockStyle.Top;
            placementLayout.Font = new Font("Segoe UI", 9F);
            placementLayout.Location = new Point(20, 49);
            placementLayout.Margin = new Padding(5);
            placementLayout.Name = "placementLayout";
            placementLayout.RowCount = 2;
            placementLayout.RowStyles.Add(new RowStyle());
            placementLayout.RowStyles.Add(new RowStyle());
            placementLayout.Size = new Size(996, 84);
            placementLayout.TabIndex = 0;
            // 
            // rbFreeDraw
            // 
            rbFreeDraw.AutoSize = true;
            rbFreeDraw.Checked = true;
            rbFreeDraw.Location = new Point(5, 5);
            rbFreeDraw.Margin = new Padding(5);
            rbFreeDraw.Name = "rbFreeDraw";
            rbFreeDraw.Size = new Size(152, 36);
            rbFreeDraw.TabIndex = 0;
            rbFreeDraw.TabStop = true;
            rbFreeDraw.Text = "Free Draw";
            rbFreeDraw.CheckedChanged += PlacementMode_CheckedChanged;
            // 
            // rbPredefinedSpacing
            // 
            rbPredefinedSpacing.AutoSize = true;
            rbPredefinedSpacing.Location = new Point(503, 5);
            rbPredefinedSpacing.Margin = new Padding(5);
            rbPredefinedSpacing.Name = "rbPredefinedSpacing";
            rbPredefinedSpacing.Size = new Size(252, 36);
            rbPredefinedSpacing.TabIndex = 1;
            rbPredefinedSpacing.Text = "Predefined Spacing";
            rbPredefinedSpacing.CheckedChanged += PlacementMode_CheckedChanged;
            // 
            // lblPlacementHint
            // 
            lblPlacementHint.AutoSize = true;
            placementLayout.SetColumnSpan(lblPlacementHint, 2);
            lblPlacementHint.ForeColor = SystemColors.GrayText;
            lblPlacementHint.Location = new Point(5, 52);
            lblPlacementHint.Margin = new Padding(5, 6, 5, 0);
            lblPlacementHint.Name = "lblPlacementHint";
            lblPlacementHint.Size = new Size(804, 32);
            lblPlacementHint.TabIndex = 2;
            lblPlacementHint.Text = "Move the preview in the viewport and click once to lock the pin positions.";
            // 
            // grpSpacing
            // 
            grpSpacing.AutoSize = true;
            grpSpacing.Controls.Add(spacingLayout);
            grpSpacing.Dock = DockStyle.Top;
            grpSpacing.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            grpSpacing.Location = new Point(5, 399);
            grpSpacing.Margin = new Padding(5);
            grpSpacing.Name = "grpSpacing";
            grpSpacing.Padding = new Padding(20, 13, 20, 19);
            grpSpacing.Size = new Size(1036, 170);
            grpSpacing.TabIndex = 2;
            grpSpacing.TabStop = false;
            grpSpacing.Text = "Pin spacing";
            // 
            // spacingLayout
            // 
            spacingLayout.AutoSize = true;
            spacingLayout.ColumnCount = 2;
            spacingLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38F));
            spacingLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62F));
            spacingLayout.Controls.Add(lblVertSpacing, 0, 0);
            spacingLayout.Controls.Add(numVertSpace, 1, 0);
            spacingLayout.Controls.Add(lblHorSpacing, 0, 1);
            spacingLayout.Controls.Add(numHorSpace, 1, 1);
            spacingLayout.Dock = DockStyle.Top;
            spacingLayout.Font = new Font("Segoe UI", 9F);
            spacingLayout.Location = new Point(20, 49);
            spacingLayout.Margin = new Padding(5);
            spacingLayout.Name = "spacingLayout";
            spacingLayout.RowCount = 2;
            spacingLayout.RowStyles.Add(new RowStyle());
            spacingLayout.RowStyles.Add(new RowStyle());
            spacingLayout.Size = new Size(996, 102);
            spacingLayout.TabIndex = 0;
            // 
            // lblVertSpacing
            // 
            lblVertSpacing.Anchor = AnchorStyles.Left;
            lblVertSpacing.AutoSize = true;
            lblVertSpacing.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblVertSpacing.Location = new Point(5, 9);
            lblVertSpacing.Margin = new Padding(5, 0, 5, 0);
            lblVertSpacing.Name = "lblVertSpacing";
            lblVertSpacing.Size = new Size(249, 32);
            lblVertSpacing.TabIndex = 0;
            lblVertSpacing.Text = "Vertical spacing (mm)";
            // 
            // numVertSpace
            // 
            numVertSpace.DecimalPlaces = 1;
            numVertSpace.Dock = DockStyle.Fill;
            numVertSpace.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numVertSpace.Location = new Point(383, 6);
            numVertSpace.Margin = new Padding(5, 6, 5, 6);
            numVertSpace.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            numVertSpace.Name = "numVertSpace";
            numVertSpace.ReadOnly = true;
            numVertSpace.Size = new Size(608, 39);
            numVertSpace.TabIndex = 1;
            numVertSpace.ValueChanged += NumericSpacing_ValueChanged;
            // 
            // lblHorSpacing
            // 
            lblHorSpacing.Anchor = AnchorStyles.Left;
            lblHorSpacing.AutoSize = true;
            lblHorSpacing.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblHorSpacing.Location = new Point(5, 60);
            lblHorSpacing.Margin = new Padding(5, 0, 5, 0);
            lblHorSpacing.Name = "lblHorSpacing";
            lblHorSpacing.Size = new Size(282, 32);
            lblHorSpacing.TabIndex = 2;
            lblHorSpacing.Text = "Horizontal spacing (mm)";
            // 
            // numHorSpace
            // 
            numHorSpace.DecimalPlaces = 1;
            numHorSpace.Dock = DockStyle.Fill;
            numHorSpace.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numHorSpace.Location = new Point(383, 57);
            numHorSpace.Margin = new Padding(5, 6, 5, 6);
            numHorSpace.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            numHorSpace.Name = "numHorSpace";
            numHorSpace.ReadOnly = true;
            numHorSpace.Size = new Size(608, 39);
            numHorSpace.TabIndex = 3;
            numHorSpace.ValueChanged += NumericSpacing_ValueChanged;
            // 
            // grpPinCount
            // 
            grpPinCount.AutoSize = true;
            grpPinCount.Controls.Add(pinCountLayout);
            grpPinCount.Dock = DockStyle.Top;
            grpPinCount.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            grpPinCount.Location = new Point(5, 579);
            grpPinCount.Margin = new Padding(5);
            grpPinCount.Name = "grpPinCount";
            grpPinCount.Padding = new Padding(20, 13, 20, 19);
            grpPinCount.Size = new Size(1036, 220);
            grpPinCount.TabIndex = 3;
            grpPinCount.TabStop = false;
            grpPinCount.Text = "Pin count";
            // 
            // pinCountLayout
            // 
            pinCountLayout.ColumnCount = 2;
            pinCountLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            pinCountLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            pinCountLayout.Controls.Add(cb2Pins, 0, 0);
            pinCountLayout.Controls.Add(cb4Pins, 1, 0);
            pinCountLayout.Dock = DockStyle.Top;
            pinCountLayout.Font = new Font("Segoe UI", 9F);
            pinCountLayout.Location = new Point(20, 49);
            pinCountLayout.Margin = new Padding(5);
            pinCountLayout.Name = "pinCountLayout";
            pinCountLayout.RowCount = 1;
            pinCountLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 152F));
            pinCountLayout.Size = new Size(996, 152);
            pinCountLayout.TabIndex = 0;
            // 
            // cb2Pins
            // 
            cb2Pins.Appearance = Appearance.Button;
            cb2Pins.Dock = DockStyle.Fill;
            cb2Pins.Location = new Point(10, 10);
            cb2Pins.Margin = new Padding(10);
            cb2Pins.Name = "cb2Pins";
            cb2Pins.Size = new Size(478, 132);
            cb2Pins.TabIndex = 0;
            cb2Pins.Text = "2 pins\r\nVertical pair";
            cb2Pins.TextAlign = ContentAlignment.MiddleCenter;
            cb2Pins.CheckedChanged += cb2Pins_CheckedChanged;
            // 
            // cb4Pins
            // 
            cb4Pins.Appearance = Appearance.Button;
            cb4Pins.Dock = DockStyle.Fill;
            cb4Pins.Location = new Point(508, 10);
            cb4Pins.Margin = new Padding(10);
            cb4Pins.Name = "cb4Pins";
            cb4Pins.Size = new Size(478, 132);
            cb4Pins.TabIndex = 1;
            cb4Pins.Text = "4 pins\r\nRectangular pattern";
            cb4Pins.TextAlign = ContentAlignment.MiddleCenter;
            cb4Pins.CheckedChanged += cb4Pins_CheckedChanged;
            // 
            // grpPreview
            // 
            grpPreview.Controls.Add(previewLayout);
            grpPreview.Dock = DockStyle.Fill;
            grpPreview.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grpPreview.Location = new Point(1067, 5);
            grpPreview.Margin = new Padding(5);
            grpPreview.Name = "grpPreview";
            grpPreview.Padding = new Padding(20, 19, 20, 19);
            grpPreview.Size = new Size(491, 1025);
            grpPreview.TabIndex = 1;
            grpPreview.TabStop = false;
            grpPreview.Text = "Viewport preview";
            // 
            // previewLayout
            // 
            previewLayout.ColumnCount = 1;
            previewLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            previewLayout.Controls.Add(lblPreviewText, 0, 2);
            previewLayout.Controls.Add(lblPreviewTitle, 0, 1);
            previewLayout.Controls.Add(previewCard, 0, 0);
            previewLayout.Dock = DockStyle.Fill;
            previewLayout.Font = new Font("Segoe UI", 9F);
            previewLayout.Location = new Point(20, 51);
            previewLayout.Margin = new Padding(5);
            previewLayout.Name = "previewLayout";
            previewLayout.RowCount = 3;
            previewLayout.RowStyles.Add(new RowStyle());
            previewLayout.RowStyles.Add(new RowStyle());
            previewLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            previewLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            previewLayout.Size = new Size(451, 955);
            previewLayout.TabIndex = 0;
            // 
            // lblPreviewText
            // 
            lblPreviewText.AutoSize = true;
            lblPreviewText.ForeColor = SystemColors.GrayText;
            lblPreviewText.Location = new Point(5, 607);
            lblPreviewText.Margin = new Padding(5, 13, 5, 5);
            lblPreviewText.MaximumSize = new Size(439, 0);
            lblPreviewText.Name = "lblPreviewText";
            lblPreviewText.Size = new Size(436, 256);
            lblPreviewText.TabIndex = 1;
            lblPreviewText.Text = "Free Draw Mode\r\nMove this window aside and click in the viewport to chose the pin locations.\r\n\r\nPredefined Spacing\r\nEnter exact spacing values. The preview updates automatically around the PCB centre.";
            // 
            // lblPreviewTitle
            // 
            lblPreviewTitle.AutoSize = true;
            lblPreviewTitle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            lblPreviewTitle.Location = new Point(5, 544);
            lblPreviewTitle.Margin = new Padding(5, 19, 5, 13);
            lblPreviewTitle.Name = "lblPreviewTitle";
            lblPreviewTitle.Size = new Size(342, 37);
            lblPreviewTitle.TabIndex = 0;
            lblPreviewTitle.Text = "Pins are shown on the PCB";
            // 
            // previewCard
            // 
            previewCard.Anchor = AnchorStyles.Top;
            previewCard.BackColor = Color.FromArgb(210, 210, 210);
            previewCard.Controls.Add(previewSurface);
            previewCard.Location = new Point(65, 17);
            previewCard.Margin = new Padding(15, 17, 15, 17);
            previewCard.Name = "previewCard";
            previewCard.Padding = new Padding(1);
            previewCard.Size = new Size(321, 491);
            previewCard.TabIndex = 2;
            // 
            // previewSurface
            // 
            previewSurface.BackColor = Color.White;
            previewSurface.Controls.Add(pictureBoxPreview);
            previewSurface.Dock = DockStyle.Fill;
            previewSurface.Location = new Point(1, 1);
            previewSurface.Margin = new Padding(0);
            previewSurface.Name = "previewSurface";
            previewSurface.Padding = new Padding(10);
            previewSurface.Size = new Size(319, 489);
            previewSurface.TabIndex = 0;
            // 
            // pictureBoxPreview
            // 
            pictureBoxPreview.BackgroundImage = (Image)resources.GetObject("pictureBoxPreview.BackgroundImage");
            pictureBoxPreview.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBoxPreview.Dock = DockStyle.Fill;
            pictureBoxPreview.Location = new Point(10, 10);
            pictureBoxPreview.Margin = new Padding(0);
            pictureBoxPreview.Name = "pictureBoxPreview";
            pictureBoxPreview.Size = new Size(299, 469);
            pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxPreview.TabIndex = 0;
            pictureBoxPreview.TabStop = false;
            // 
            // buttonLayout
            // 
            buttonLayout.AutoSize = true;
            buttonLayout.ColumnCount = 4;
            buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 292F));
            buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 292F));
            buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 292F));
            buttonLayout.Controls.Add(btnCalculate, 1, 0);
            buttonLayout.Controls.Add(btnReset, 2, 0);
            buttonLayout.Controls.Add(btnClose, 3, 0);
            buttonLayout.Dock = DockStyle.Bottom;
            buttonLayout.Location = new Point(31, 1076);
            buttonLayout.Margin = new Padding(5);
            buttonLayout.Name = "buttonLayout";
            buttonLayout.RowCount = 1;
            buttonLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 109F));
            buttonLayout.Size = new Size(1563, 109);
            buttonLayout.TabIndex = 1;
            // 
            // btnCalculate
            // 
            btnCalculate.Dock = DockStyle.Fill;
            btnCalculate.Location = new Point(697, 13);
            btnCalculate.Margin = new Padding(10, 13, 10, 6);
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Size = new Size(272, 90);
            btnCalculate.TabIndex = 0;
            btnCalculate.Text = "Calculate";
            btnCalculate.Click += btnCalculate_Click;
            // 
            // btnReset
            // 
            btnReset.Dock = DockStyle.Fill;
            btnReset.Location = new Point(989, 13);
            btnReset.Margin = new Padding(10, 13, 10, 6);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(272, 90);
            btnReset.TabIndex = 1;
            btnReset.Text = "Reset";
            btnReset.Click += btnReset_Click;
            // 
            // btnClose
            // 
            btnClose.Dock = DockStyle.Fill;
            btnClose.Location = new Point(1281, 13);
            btnClose.Margin = new Padding(10, 13, 10, 6);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(272, 90);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            // 
            // AlignmentPinsForm
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1625, 1216);
            Controls.Add(rootLayout);
            Margin = new Padding(5);
            MinimumSize = new Size(1446, 1077);
            Name = "AlignmentPinsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Alignment Pins";
            rootLayout.ResumeLayout(false);
            rootLayout.PerformLayout();
            contentLayout.ResumeLayout(false);
            settingsLayout.ResumeLayout(false);
            settingsLayout.PerformLayout();
            grpToolSettings.ResumeLayout(false);
            grpToolSettings.PerformLayout();
            toolSettingsLayout.ResumeLayout(false);
            toolSettingsLayout.PerformLayout();
            pinSizeLayout.ResumeLayout(false);
            pinSizeLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numPinSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPinDrillDepth).EndInit();
            grpPlacementMode.ResumeLayout(false);
            grpPlacementMode.PerformLayout();
            placementLayout.ResumeLayout(false);
            placementLayout.PerformLayout();
            grpSpacing.ResumeLayout(false);
            grpSpacing.PerformLayout();
            spacingLayout.ResumeLayout(false);
            spacingLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numVertSpace).EndInit();
            ((System.ComponentModel.ISupportInitialize)numHorSpace).EndInit();
            grpPinCount.ResumeLayout(false);
            pinCountLayout.ResumeLayout(false);
            grpPreview.ResumeLayout(false);
            previewLayout.ResumeLayout(false);
            previewLayout.PerformLayout();
            previewCard.ResumeLayout(false);
            previewSurface.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxPreview).EndInit();
            buttonLayout.ResumeLayout(false);
            ResumeLayout(false);
        }

        private TableLayoutPanel rootLayout;
        private TableLayoutPanel contentLayout;
        private TableLayoutPanel settingsLayout;
        private GroupBox grpToolSettings;
        private TableLayoutPanel toolSettingsLayout;
        private Label lblTool;
        private ComboBox cmbCutTool;
        private Label lblPinSize;
        private FlowLayoutPanel pinSizeLayout;
        private NumericUpDown numPinSize;
        private CheckBox cbHelixCut;
        private Label lblPinDrillDepth;
        private NumericUpDown numPinDrillDepth;
        private GroupBox grpPlacementMode;
        private TableLayoutPanel placementLayout;
        private RadioButton rbFreeDraw;
        private RadioButton rbPredefinedSpacing;
        private Label lblPlacementHint;
        private GroupBox grpSpacing;
        private TableLayoutPanel spacingLayout;
        private Label lblVertSpacing;
        private NumericUpDown numVertSpace;
        private Label lblHorSpacing;
        private NumericUpDown numHorSpace;
        private GroupBox grpPinCount;
        private TableLayoutPanel pinCountLayout;
        private CheckBox cb2Pins;
        private CheckBox cb4Pins;
        private GroupBox grpPreview;
        private TableLayoutPanel previewLayout;
        private Label lblPreviewTitle;
        private Label lblPreviewText;
        private Panel previewCard;
        private Panel previewSurface;
        private PictureBox pictureBoxPreview;
        private TableLayoutPanel buttonLayout;
        private Button btnCalculate;
        private Button btnReset;
        private Button btnClose;
        private ToolTip toolTip1;
    }
}
