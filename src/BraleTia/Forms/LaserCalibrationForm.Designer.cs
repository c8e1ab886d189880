namespace BraleTia.Forms;

partial class LaserCalibrationForm
{
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaserCalibrationForm));
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        rootLayout = new TableLayoutPanel();
        grpGlobalLaserSetup = new GroupBox();
        globalLaserLayout = new TableLayoutPanel();
        lblGlobalBeamDiameter = new Label();
        numGlobalBeamDiameter = new NumericUpDown();
        lblGlobalFocusZ = new Label();
        numFocusZ = new NumericUpDown();
        lblGlobalController = new Label();
        lblGlobalControllerValue = new Label();
        calibrationTabs = new TabControl();
        tabSolderMask = new TabPage();
        contentLayout = new TableLayoutPanel();
        grpSettings = new GroupBox();
        settingsScrollPanel = new Panel();
        settingsLayout = new TableLayoutPanel();
        lblSolderMaskExplanation = new Label();
        grpPowerSweep = new GroupBox();
        powerLayout = new TableLayoutPanel();
        lblPowerStart = new Label();
        numPowerStart = new NumericUpDown();
        lblPowerEnd = new Label();
        numPowerEnd = new NumericUpDown();
        lblPowerStep = new Label();
        numPowerStep = new NumericUpDown();
        grpFeedSweep = new GroupBox();
        feedLayout = new TableLayoutPanel();
        lblFeedStart = new Label();
        numFeedStart = new NumericUpDown();
        lblFeedEnd = new Label();
        numFeedEnd = new NumericUpDown();
        lblFeedStep = new Label();
        numFeedStep = new NumericUpDown();
        grpPattern = new GroupBox();
        patternLayout = new TableLayoutPanel();
        numLineWidth = new NumericUpDown();
        lblLineWidth = new Label();
        numPassOverlap = new NumericUpDown();
        lblPassOverlap = new Label();
        lblCellWidth = new Label();
        numCellWidth = new NumericUpDown();
        lblCellHeight = new Label();
        numCellHeight = new NumericUpDown();
        lblCellSpacing = new Label();
        numCellSpacing = new NumericUpDown();
        lblLineSpacing = new Label();
        numLineSpacing = new NumericUpDown();
        lblPasses = new Label();
        numPasses = new NumericUpDown();
        grpPreview = new GroupBox();
        previewLayout = new TableLayoutPanel();
        pnlPreview = new Panel();
        lblPreview = new Label();
        lblPreviewTip = new Label();
        tabOverlap = new TabPage();
        overlapContentLayout = new TableLayoutPanel();
        grpOverlapSettings = new GroupBox();
        overlapSettingsScrollPanel = new Panel();
        overlapSettingsLayout = new TableLayoutPanel();
        lblOverlapExplanation = new Label();
        lblOverlapPower = new Label();
        numOverlapPower = new NumericUpDown();
        lblOverlapFeed = new Label();
        numOverlapFeed = new NumericUpDown();
        lblOverlapLineWidth = new Label();
        numOverlapLineWidth = new NumericUpDown();
        lblOverlapFeatureSpacing = new Label();
        numOverlapFeatureSpacing = new NumericUpDown();
        grpOverlapTests = new GroupBox();
        overlapTestsLayout = new TableLayoutPanel();
        lblOverlap1 = new Label();
        numOverlap1 = new NumericUpDown();
        cbOverlap1 = new CheckBox();
        lblOverlap2 = new Label();
        numOverlap2 = new NumericUpDown();
        cbOverlap2 = new CheckBox();
        lblOverlap3 = new Label();
        numOverlap3 = new NumericUpDown();
        cbOverlap3 = new CheckBox();
        lblOverlap4 = new Label();
        numOverlap4 = new NumericUpDown();
        cbOverlap4 = new CheckBox();
        grpOverlapPreview = new GroupBox();
        pnlOverlapPreview = new Panel();
        lblOverlapPreview = new Label();
        tabAblationCalculator = new TabPage();
        calculatorLayout = new TableLayoutPanel();
        lblCalculatorExplanation = new Label();
        grpCalculatorInputs = new GroupBox();
        calculatorInputsLayout = new TableLayoutPanel();
        lblCalculatorMaximumPower = new Label();
        numCalculatorMaximumPower = new NumericUpDown();
        lblCalculatorBeamDiameter = new Label();
        numCalculatorBeamDiameter = new NumericUpDown();
        lblCalculatorMaximumFeed = new Label();
        numCalculatorMaximumFeed = new NumericUpDown();
        lblCalculatorTargetEnergy = new Label();
        numCalculatorTargetEnergy = new NumericUpDown();
        gridAblationCalculator = new DataGridView();
        colCalculatorOverlap = new DataGridViewTextBoxColumn();
        colCalculatorSpacing = new DataGridViewTextBoxColumn();
        colCalculatorLinesPerMm = new DataGridViewTextBoxColumn();
        colCalculatorOpticalPower = new DataGridViewTextBoxColumn();
        colCalculatorPowerPercent = new DataGridViewTextBoxColumn();
        colCalculatorFeed = new DataGridViewTextBoxColumn();
        colCalculatorEnergy = new DataGridViewTextBoxColumn();
        calculatorFooterLayout = new TableLayoutPanel();
        lblCalculatorSummary = new Label();
        lblCalculatorAssumptions = new Label();
        tabSilkscreen = new TabPage();
        lblSilkscreenPlanned = new Label();
        footerLayout = new TableLayoutPanel();
        lblStatus = new Label();
        footerButtons = new FlowLayoutPanel();
        btnCalculate = new Button();
        btnGenerate = new Button();
        btnReset = new Button();
        btnClose = new Button();
        pnlProLock = new TableLayoutPanel();
        picProLock = new PictureBox();
        lblProWarning = new Label();
        linkPro = new LinkLabel();

        rootLayout.SuspendLayout();
        grpGlobalLaserSetup.SuspendLayout();
        globalLaserLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numGlobalBeamDiameter).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numFocusZ).BeginInit();
        calibrationTabs.SuspendLayout();
        tabSolderMask.SuspendLayout();
        contentLayout.SuspendLayout();
        grpSettings.SuspendLayout();
        settingsScrollPanel.SuspendLayout();
        settingsLayout.SuspendLayout();
        grpPowerSweep.SuspendLayout();
        powerLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numPowerStart).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numPowerEnd).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numPowerStep).BeginInit();
        grpFeedSweep.SuspendLayout();
        feedLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numFeedStart).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numFeedEnd).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numFeedStep).BeginInit();
        grpPattern.SuspendLayout();
        patternLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numLineWidth).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numPassOverlap).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numCellWidth).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numCellHeight).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numCellSpacing).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numLineSpacing).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numPasses).BeginInit();
        grpPreview.SuspendLayout();
        previewLayout.SuspendLayout();
        pnlPreview.SuspendLayout();
        tabOverlap.SuspendLayout();
        overlapContentLayout.SuspendLayout();
        grpOverlapSettings.SuspendLayout();
        overlapSettingsScrollPanel.SuspendLayout();
        overlapSettingsLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numOverlapPower).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numOverlapFeed).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numOverlapLineWidth).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numOverlapFeatureSpacing).BeginInit();
        grpOverlapTests.SuspendLayout();
        overlapTestsLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numOverlap1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numOverlap2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numOverlap3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numOverlap4).BeginInit();
        grpOverlapPreview.SuspendLayout();
        pnlOverlapPreview.SuspendLayout();
        tabAblationCalculator.SuspendLayout();
        calculatorLayout.SuspendLayout();
        grpCalculatorInputs.SuspendLayout();
        calculatorInputsLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)numCalculatorMaximumPower).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numCalculatorBeamDiameter).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numCalculatorMaximumFeed).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numCalculatorTargetEnergy).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridAblationCalculator).BeginInit();
        calculatorFooterLayout.SuspendLayout();
        tabSilkscreen.SuspendLayout();
        footerLayout.SuspendLayout();
        footerButtons.SuspendLayout();
        pnlProLock.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)picProLock).BeginInit();
        SuspendLayout();
        // 
        // rootLayout
        // 
        rootLayout.ColumnCount = 1;
        rootLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        rootLayout.Controls.Add(pnlProLock, 0, 0);
        rootLayout.Controls.Add(grpGlobalLaserSetup, 0, 1);
        rootLayout.Controls.Add(calibrationTabs, 0, 2);
        rootLayout.Controls.Add(footerLayout, 0, 3);
        rootLayout.Dock = DockStyle.Fill;
        rootLayout.Location = new Point(0, 0);
        rootLayout.Margin = new Padding(0);
        rootLayout.Name = "rootLayout";
        rootLayout.Padding = new Padding(24, 24, 24, 24);
        rootLayout.RowCount = 4;
        rootLayout.RowStyles.Add(new RowStyle());
        rootLayout.RowStyles.Add(new RowStyle());
        rootLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        rootLayout.RowStyles.Add(new RowStyle());
        rootLayout.Size = new Size(1995, 1470);
        rootLayout.TabIndex = 0;
        // 
        // grpGlobalLaserSetup
        // 
        grpGlobalLaserSetup.AutoSize = true;
        grpGlobalLaserSetup.Controls.Add(globalLaserLayout);
        grpGlobalLaserSetup.Dock = DockStyle.Top;
        grpGlobalLaserSetup.Location = new Point(24, 104);
        grpGlobalLaserSetup.Margin = new Padding(0, 0, 0, 12);
        grpGlobalLaserSetup.Name = "grpGlobalLaserSetup";
        grpGlobalLaserSetup.Padding = new Padding(14, 10, 14, 14);
        grpGlobalLaserSetup.Size = new Size(1947, 107);
        grpGlobalLaserSetup.TabIndex = 0;
        grpGlobalLaserSetup.TabStop = false;
        grpGlobalLaserSetup.Text = "Global Laser Setup";
        // 
        // globalLaserLayout
        // 
        globalLaserLayout.AutoSize = true;
        globalLaserLayout.ColumnCount = 6;
        globalLaserLayout.ColumnStyles.Add(new ColumnStyle());
        globalLaserLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333f));
        globalLaserLayout.ColumnStyles.Add(new ColumnStyle());
        globalLaserLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333f));
        globalLaserLayout.ColumnStyles.Add(new ColumnStyle());
        globalLaserLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.334f));
        globalLaserLayout.Controls.Add(lblGlobalBeamDiameter, 0, 0);
        globalLaserLayout.Controls.Add(numGlobalBeamDiameter, 1, 0);
        globalLaserLayout.Controls.Add(lblGlobalFocusZ, 2, 0);
        globalLaserLayout.Controls.Add(numFocusZ, 3, 0);
        globalLaserLayout.Controls.Add(lblGlobalController, 4, 0);
        globalLaserLayout.Controls.Add(lblGlobalControllerValue, 5, 0);
        globalLaserLayout.Dock = DockStyle.Top;
        globalLaserLayout.Location = new Point(14, 42);
        globalLaserLayout.Margin = new Padding(0);
        globalLaserLayout.Name = "globalLaserLayout";
        globalLaserLayout.RowCount = 1;
        globalLaserLayout.RowStyles.Add(new RowStyle());
        globalLaserLayout.Size = new Size(1919, 51);
        globalLaserLayout.TabIndex = 0;
        // 
        // lblGlobalBeamDiameter
        // 
        lblGlobalBeamDiameter.Anchor = AnchorStyles.Left;
        lblGlobalBeamDiameter.AutoSize = true;
        lblGlobalBeamDiameter.Location = new Point(6, 9);
        lblGlobalBeamDiameter.Margin = new Padding(6);
        lblGlobalBeamDiameter.Name = "lblGlobalBeamDiameter";
        lblGlobalBeamDiameter.Size = new Size(242, 32);
        lblGlobalBeamDiameter.TabIndex = 0;
        lblGlobalBeamDiameter.Text = "Beam Diameter (mm)";
        // 
        // numGlobalBeamDiameter
        // 
        numGlobalBeamDiameter.DecimalPlaces = 3;
        numGlobalBeamDiameter.Dock = DockStyle.Fill;
        numGlobalBeamDiameter.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
        numGlobalBeamDiameter.Location = new Point(260, 6);
        numGlobalBeamDiameter.Margin = new Padding(6);
        numGlobalBeamDiameter.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        numGlobalBeamDiameter.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
        numGlobalBeamDiameter.Name = "numGlobalBeamDiameter";
        numGlobalBeamDiameter.Size = new Size(360, 39);
        numGlobalBeamDiameter.TabIndex = 1;
        numGlobalBeamDiameter.Value = new decimal(new int[] { 15, 0, 0, 131072 });
        // 
        // lblGlobalFocusZ
        // 
        lblGlobalFocusZ.Anchor = AnchorStyles.Left;
        lblGlobalFocusZ.AutoSize = true;
        lblGlobalFocusZ.Location = new Point(646, 9);
        lblGlobalFocusZ.Margin = new Padding(20, 6, 6, 6);
        lblGlobalFocusZ.Name = "lblGlobalFocusZ";
        lblGlobalFocusZ.Size = new Size(263, 32);
        lblGlobalFocusZ.TabIndex = 2;
        lblGlobalFocusZ.Text = "Focus Z reminder (mm)";
        // 
        // numFocusZ
        // 
        numFocusZ.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
        numFocusZ.Location = new Point(921, 6);
        numFocusZ.Margin = new Padding(6);
        numFocusZ.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        numFocusZ.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
        numFocusZ.Name = "numFocusZ";
        numFocusZ.ReadOnly = true;
        numFocusZ.Size = new Size(223, 39);
        numFocusZ.TabIndex = 1;
        numFocusZ.TabStop = false;
        // 
        // lblGlobalController
        // 
        lblGlobalController.Anchor = AnchorStyles.Left;
        lblGlobalController.AutoSize = true;
        lblGlobalController.Location = new Point(1307, 9);
        lblGlobalController.Margin = new Padding(20, 6, 6, 6);
        lblGlobalController.Name = "lblGlobalController";
        lblGlobalController.Size = new Size(232, 32);
        lblGlobalController.TabIndex = 4;
        lblGlobalController.Text = "Active Postprocessor";
        // 
        // lblGlobalControllerValue
        // 
        lblGlobalControllerValue.Anchor = AnchorStyles.Left;
        lblGlobalControllerValue.AutoSize = true;
        lblGlobalControllerValue.ForeColor = Color.DimGray;
        lblGlobalControllerValue.Location = new Point(1551, 9);
        lblGlobalControllerValue.Margin = new Padding(6);
        lblGlobalControllerValue.Name = "lblGlobalControllerValue";
        lblGlobalControllerValue.Size = new Size(139, 32);
        lblGlobalControllerValue.TabIndex = 5;
        lblGlobalControllerValue.Text = "Generic ISO";
        // 
        // calibrationTabs
        // 
        calibrationTabs.Controls.Add(tabSolderMask);
        calibrationTabs.Controls.Add(tabOverlap);
        calibrationTabs.Controls.Add(tabAblationCalculator);
        calibrationTabs.Controls.Add(tabSilkscreen);
        calibrationTabs.Dock = DockStyle.Fill;
        calibrationTabs.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
        calibrationTabs.Location = new Point(24, 223);
        calibrationTabs.Margin = new Padding(0);
        calibrationTabs.Name = "calibrationTabs";
        calibrationTabs.Padding = new Point(18, 6);
        calibrationTabs.SelectedIndex = 0;
        calibrationTabs.Size = new Size(1947, 1086);
        calibrationTabs.TabIndex = 1;
        calibrationTabs.SelectedIndexChanged += calibrationTabs_SelectedIndexChanged;
        // 
        // tabSolderMask
        // 
        tabSolderMask.BackColor = Color.White;
        tabSolderMask.Controls.Add(contentLayout);
        tabSolderMask.Location = new Point(8, 50);
        tabSolderMask.Name = "tabSolderMask";
        tabSolderMask.Padding = new Padding(12);
        tabSolderMask.Size = new Size(1931, 1028);
        tabSolderMask.TabIndex = 0;
        tabSolderMask.Text = "Solder Mask Removal";
        // 
        // contentLayout
        // 
        contentLayout.ColumnCount = 2;
        contentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62F));
        contentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38F));
        contentLayout.Controls.Add(grpSettings, 0, 0);
        contentLayout.Controls.Add(grpPreview, 1, 0);
        contentLayout.Dock = DockStyle.Fill;
        contentLayout.Location = new Point(12, 12);
        contentLayout.Margin = new Padding(0);
        contentLayout.Name = "contentLayout";
        contentLayout.RowCount = 1;
        contentLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        contentLayout.Size = new Size(1907, 1004);
        contentLayout.TabIndex = 0;
        // 
        // grpSettings
        // 
        grpSettings.Controls.Add(settingsScrollPanel);
        grpSettings.Dock = DockStyle.Fill;
        grpSettings.Location = new Point(0, 0);
        grpSettings.Margin = new Padding(0, 0, 19, 0);
        grpSettings.Name = "grpSettings";
        grpSettings.Padding = new Padding(22, 26, 22, 26);
        grpSettings.Size = new Size(1163, 1004);
        grpSettings.TabIndex = 0;
        grpSettings.TabStop = false;
        grpSettings.Text = "Solder mask removal calibration";
        // 
        // settingsScrollPanel
        // 
        settingsScrollPanel.AutoScroll = true;
        settingsScrollPanel.Controls.Add(settingsLayout);
        settingsScrollPanel.Dock = DockStyle.Fill;
        settingsScrollPanel.Location = new Point(22, 58);
        settingsScrollPanel.Margin = new Padding(0);
        settingsScrollPanel.Name = "settingsScrollPanel";
        settingsScrollPanel.Size = new Size(1119, 920);
        settingsScrollPanel.TabIndex = 0;
        // 
        // settingsLayout
        // 
        settingsLayout.AutoSize = true;
        settingsLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        settingsLayout.ColumnCount = 1;
        settingsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        settingsLayout.Controls.Add(lblSolderMaskExplanation, 0, 0);
        settingsLayout.Controls.Add(grpPowerSweep, 0, 1);
        settingsLayout.Controls.Add(grpFeedSweep, 0, 2);
        settingsLayout.Controls.Add(grpPattern, 0, 3);
        settingsLayout.Dock = DockStyle.Top;
        settingsLayout.Location = new Point(0, 0);
        settingsLayout.Margin = new Padding(0);
        settingsLayout.Name = "settingsLayout";
        settingsLayout.RowCount = 5;
        settingsLayout.RowStyles.Add(new RowStyle());
        settingsLayout.RowStyles.Add(new RowStyle());
        settingsLayout.RowStyles.Add(new RowStyle());
        settingsLayout.RowStyles.Add(new RowStyle());
        settingsLayout.RowStyles.Add(new RowStyle());
        settingsLayout.Size = new Size(1119, 674);
        settingsLayout.TabIndex = 0;
        // 
        // lblSolderMaskExplanation
        // 
        lblSolderMaskExplanation.AutoSize = true;
        lblSolderMaskExplanation.Dock = DockStyle.Top;
        lblSolderMaskExplanation.ForeColor = Color.DimGray;
        lblSolderMaskExplanation.Location = new Point(4, 4);
        lblSolderMaskExplanation.Margin = new Padding(4, 4, 4, 10);
        lblSolderMaskExplanation.MaximumSize = new Size(1000, 0);
        lblSolderMaskExplanation.Name = "lblSolderMaskExplanation";
        lblSolderMaskExplanation.Padding = new Padding(4, 4, 4, 10);
        lblSolderMaskExplanation.Size = new Size(1000, 78);
        lblSolderMaskExplanation.TabIndex = 0;
        lblSolderMaskExplanation.Text = "Engraves an F/P matrix to determine which feed-rate and laser-power combination removes solder mask cleanly without damaging the copper.";
        // 
        // grpPowerSweep
        // 
        grpPowerSweep.AutoSize = true;
        grpPowerSweep.Controls.Add(powerLayout);
        grpPowerSweep.Dock = DockStyle.Top;
        grpPowerSweep.Location = new Point(7, 101);
        grpPowerSweep.Margin = new Padding(7, 9, 7, 9);
        grpPowerSweep.Name = "grpPowerSweep";
        grpPowerSweep.Padding = new Padding(19, 21, 19, 21);
        grpPowerSweep.Size = new Size(1105, 125);
        grpPowerSweep.TabIndex = 1;
        grpPowerSweep.TabStop = false;
        grpPowerSweep.Text = "Laser power sweep";
        // 
        // powerLayout
        // 
        powerLayout.AutoSize = true;
        powerLayout.ColumnCount = 6;
        powerLayout.ColumnStyles.Add(new ColumnStyle());
        powerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        powerLayout.ColumnStyles.Add(new ColumnStyle());
        powerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        powerLayout.ColumnStyles.Add(new ColumnStyle());
        powerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        powerLayout.Controls.Add(lblPowerStart, 0, 0);
        powerLayout.Controls.Add(numPowerStart, 1, 0);
        powerLayout.Controls.Add(lblPowerEnd, 2, 0);
        powerLayout.Controls.Add(numPowerEnd, 3, 0);
        powerLayout.Controls.Add(lblPowerStep, 4, 0);
        powerLayout.Controls.Add(numPowerStep, 5, 0);
        powerLayout.Dock = DockStyle.Top;
        powerLayout.Location = new Point(19, 53);
        powerLayout.Margin = new Padding(0);
        powerLayout.Name = "powerLayout";
        powerLayout.RowCount = 1;
        powerLayout.RowStyles.Add(new RowStyle());
        powerLayout.Size = new Size(1067, 51);
        powerLayout.TabIndex = 0;
        // 
        // lblPowerStart
        // 
        lblPowerStart.Location = new Point(6, 0);
        lblPowerStart.Margin = new Padding(6, 0, 6, 0);
        lblPowerStart.Name = "lblPowerStart";
        lblPowerStart.Size = new Size(186, 49);
        lblPowerStart.TabIndex = 0;
        lblPowerStart.Text = "Power Start";
        lblPowerStart.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // numPowerStart
        // 
        numPowerStart.Location = new Point(204, 6);
        numPowerStart.Margin = new Padding(6);
        numPowerStart.Name = "numPowerStart";
        numPowerStart.Size = new Size(142, 39);
        numPowerStart.TabIndex = 1;
        // 
        // lblPowerEnd
        // 
        lblPowerEnd.Location = new Point(361, 0);
        lblPowerEnd.Margin = new Padding(6, 0, 6, 0);
        lblPowerEnd.Name = "lblPowerEnd";
        lblPowerEnd.Size = new Size(186, 49);
        lblPowerEnd.TabIndex = 2;
        lblPowerEnd.Text = "Power End";
        lblPowerEnd.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // numPowerEnd
        // 
        numPowerEnd.Location = new Point(559, 6);
        numPowerEnd.Margin = new Padding(6);
        numPowerEnd.Name = "numPowerEnd";
        numPowerEnd.Size = new Size(142, 39);
        numPowerEnd.TabIndex = 3;
        // 
        // lblPowerStep
        // 
        lblPowerStep.Location = new Point(716, 0);
        lblPowerStep.Margin = new Padding(6, 0, 6, 0);
        lblPowerStep.Name = "lblPowerStep";
        lblPowerStep.Size = new Size(186, 49);
        lblPowerStep.TabIndex = 4;
        lblPowerStep.Text = "Power Interval";
        lblPowerStep.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // numPowerStep
        // 
        numPowerStep.Location = new Point(914, 6);
        numPowerStep.Margin = new Padding(6);
        numPowerStep.Name = "numPowerStep";
        numPowerStep.Size = new Size(142, 39);
        numPowerStep.TabIndex = 5;
        // 
        // grpFeedSweep
        // 
        grpFeedSweep.AutoSize = true;
        grpFeedSweep.Controls.Add(feedLayout);
        grpFeedSweep.Dock = DockStyle.Top;
        grpFeedSweep.Location = new Point(7, 244);
        grpFeedSweep.Margin = new Padding(7, 9, 7, 9);
        grpFeedSweep.Name = "grpFeedSweep";
        grpFeedSweep.Padding = new Padding(19, 21, 19, 21);
        grpFeedSweep.Size = new Size(1105, 125);
        grpFeedSweep.TabIndex = 2;
        grpFeedSweep.TabStop = false;
        grpFeedSweep.Text = "XY feed sweep (mm/min)";
        // 
        // feedLayout
        // 
        feedLayout.AutoSize = true;
        feedLayout.ColumnCount = 6;
        feedLayout.ColumnStyles.Add(new ColumnStyle());
        feedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        feedLayout.ColumnStyles.Add(new ColumnStyle());
        feedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        feedLayout.ColumnStyles.Add(new ColumnStyle());
        feedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        feedLayout.Controls.Add(lblFeedStart, 0, 0);
        feedLayout.Controls.Add(numFeedStart, 1, 0);
        feedLayout.Controls.Add(lblFeedEnd, 2, 0);
        feedLayout.Controls.Add(numFeedEnd, 3, 0);
        feedLayout.Controls.Add(lblFeedStep, 4, 0);
        feedLayout.Controls.Add(numFeedStep, 5, 0);
        feedLayout.Dock = DockStyle.Top;
        feedLayout.Location = new Point(19, 53);
        feedLayout.Margin = new Padding(0);
        feedLayout.Name = "feedLayout";
        feedLayout.RowCount = 1;
        feedLayout.RowStyles.Add(new RowStyle());
        feedLayout.Size = new Size(1067, 51);
        feedLayout.TabIndex = 0;
        // 
        // lblFeedStart
        // 
        lblFeedStart.Location = new Point(6, 0);
        lblFeedStart.Margin = new Padding(6, 0, 6, 0);
        lblFeedStart.Name = "lblFeedStart";
        lblFeedStart.Size = new Size(186, 49);
        lblFeedStart.TabIndex = 0;
        lblFeedStart.Text = "Feed Start";
        lblFeedStart.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // numFeedStart
        // 
        numFeedStart.Location = new Point(204, 6);
        numFeedStart.Margin = new Padding(6);
        numFeedStart.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        numFeedStart.Name = "numFeedStart";
        numFeedStart.Size = new Size(142, 39);
        numFeedStart.TabIndex = 1;
        // 
        // lblFeedEnd
        // 
        lblFeedEnd.Location = new Point(361, 0);
        lblFeedEnd.Margin = new Padding(6, 0, 6, 0);
        lblFeedEnd.Name = "lblFeedEnd";
        lblFeedEnd.Size = new Size(186, 49);
        lblFeedEnd.TabIndex = 2;
        lblFeedEnd.Text = "Feed End";
        lblFeedEnd.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // numFeedEnd
        // 
        numFeedEnd.Location = new Point(559, 6);
        numFeedEnd.Margin = new Padding(6);
        numFeedEnd.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        numFeedEnd.Name = "numFeedEnd";
        numFeedEnd.Size = new Size(142, 39);
        numFeedEnd.TabIndex = 3;
        // 
        // lblFeedStep
        // 
        lblFeedStep.Location = new Point(716, 0);
        lblFeedStep.Margin = new Padding(6, 0, 6, 0);
        lblFeedStep.Name = "lblFeedStep";
        lblFeedStep.Size = new Size(186, 49);
        lblFeedStep.TabIndex = 4;
        lblFeedStep.Text = "Feed Interval";
        lblFeedStep.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // numFeedStep
        // 
        numFeedStep.Location = new Point(914, 6);
        numFeedStep.Margin = new Padding(6);
        numFeedStep.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        numFeedStep.Name = "numFeedStep";
        numFeedStep.Size = new Size(142, 39);
        numFeedStep.TabIndex = 5;
        // 
        // grpPattern
        // 
        grpPattern.AutoSize = true;
        grpPattern.Controls.Add(patternLayout);
        grpPattern.Dock = DockStyle.Top;
        grpPattern.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        grpPattern.Location = new Point(7, 387);
        grpPattern.Margin = new Padding(7, 9, 7, 9);
        grpPattern.Name = "grpPattern";
        grpPattern.Padding = new Padding(19, 21, 19, 21);
        grpPattern.Size = new Size(1105, 278);
        grpPattern.TabIndex = 3;
        grpPattern.TabStop = false;
        grpPattern.Text = "Test pattern";
        // 
        // patternLayout
        // 
        patternLayout.AutoSize = true;
        patternLayout.ColumnCount = 4;
        patternLayout.ColumnStyles.Add(new ColumnStyle());
        patternLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        patternLayout.ColumnStyles.Add(new ColumnStyle());
        patternLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        patternLayout.Controls.Add(numLineWidth, 1, 3);
        patternLayout.Controls.Add(lblLineWidth, 0, 3);
        patternLayout.Controls.Add(numPassOverlap, 3, 2);
        patternLayout.Controls.Add(lblPassOverlap, 2, 2);
        patternLayout.Controls.Add(lblCellWidth, 0, 0);
        patternLayout.Controls.Add(numCellWidth, 1, 0);
        patternLayout.Controls.Add(lblCellHeight, 2, 0);
        patternLayout.Controls.Add(numCellHeight, 3, 0);
        patternLayout.Controls.Add(lblCellSpacing, 0, 1);
        patternLayout.Controls.Add(numCellSpacing, 1, 1);
        patternLayout.Controls.Add(lblLineSpacing, 2, 1);
        patternLayout.Controls.Add(numLineSpacing, 3, 1);
        patternLayout.Controls.Add(lblPasses, 0, 2);
        patternLayout.Controls.Add(numPasses, 1, 2);
        patternLayout.Dock = DockStyle.Top;
        patternLayout.Location = new Point(19, 53);
        patternLayout.Margin = new Padding(0);
        patternLayout.Name = "patternLayout";
        patternLayout.RowCount = 4;
        patternLayout.RowStyles.Add(new RowStyle());
        patternLayout.RowStyles.Add(new RowStyle());
        patternLayout.RowStyles.Add(new RowStyle());
        patternLayout.RowStyles.Add(new RowStyle());
        patternLayout.Size = new Size(1067, 204);
        patternLayout.TabIndex = 0;
        // 
        // numLineWidth
        // 
        numLineWidth.Enabled = false;
        numLineWidth.Location = new Point(204, 159);
        numLineWidth.Margin = new Padding(6);
        numLineWidth.Name = "numLineWidth";
        numLineWidth.Size = new Size(223, 39);
        numLineWidth.TabIndex = 13;
        // 
        // lblLineWidth
        // 
        lblLineWidth.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblLineWidth.Location = new Point(6, 153);
        lblLineWidth.Margin = new Padding(6, 0, 6, 0);
        lblLineWidth.Name = "lblLineWidth";
        lblLineWidth.Size = new Size(186, 49);
        lblLineWidth.TabIndex = 12;
        lblLineWidth.Text = "Line Width";
        // 
        // numPassOverlap
        // 
        numPassOverlap.Location = new Point(737, 108);
        numPassOverlap.Margin = new Padding(6);
        numPassOverlap.Name = "numPassOverlap";
        numPassOverlap.Size = new Size(223, 39);
        numPassOverlap.TabIndex = 11;
        // 
        // lblPassOverlap
        // 
        lblPassOverlap.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblPassOverlap.Location = new Point(539, 102);
        lblPassOverlap.Margin = new Padding(6, 0, 6, 0);
        lblPassOverlap.Name = "lblPassOverlap";
        lblPassOverlap.Size = new Size(186, 49);
        lblPassOverlap.TabIndex = 10;
        lblPassOverlap.Text = "Pass Overlap";
        // 
        // lblCellWidth
        // 
        lblCellWidth.Enabled = false;
        lblCellWidth.Location = new Point(6, 0);
        lblCellWidth.Margin = new Padding(6, 0, 6, 0);
        lblCellWidth.Name = "lblCellWidth";
        lblCellWidth.Size = new Size(186, 49);
        lblCellWidth.TabIndex = 0;
        // 
        // numCellWidth
        // 
        numCellWidth.Enabled = false;
        numCellWidth.Location = new Point(204, 6);
        numCellWidth.Margin = new Padding(6);
        numCellWidth.Name = "numCellWidth";
        numCellWidth.Size = new Size(223, 39);
        numCellWidth.TabIndex = 1;
        // 
        // lblCellHeight
        // 
        lblCellHeight.Location = new Point(539, 0);
        lblCellHeight.Margin = new Padding(6, 0, 6, 0);
        lblCellHeight.Name = "lblCellHeight";
        lblCellHeight.Size = new Size(186, 49);
        lblCellHeight.TabIndex = 2;
        // 
        // numCellHeight
        // 
        numCellHeight.Enabled = false;
        numCellHeight.Location = new Point(737, 6);
        numCellHeight.Margin = new Padding(6);
        numCellHeight.Name = "numCellHeight";
        numCellHeight.Size = new Size(223, 39);
        numCellHeight.TabIndex = 3;
        // 
        // lblCellSpacing
        // 
        lblCellSpacing.Enabled = false;
        lblCellSpacing.Location = new Point(6, 51);
        lblCellSpacing.Margin = new Padding(6, 0, 6, 0);
        lblCellSpacing.Name = "lblCellSpacing";
        lblCellSpacing.Size = new Size(186, 49);
        lblCellSpacing.TabIndex = 4;
        // 
        // numCellSpacing
        // 
        numCellSpacing.Enabled = false;
        numCellSpacing.Location = new Point(204, 57);
        numCellSpacing.Margin = new Padding(6);
        numCellSpacing.Name = "numCellSpacing";
        numCellSpacing.Size = new Size(223, 39);
        numCellSpacing.TabIndex = 5;
        // 
        // lblLineSpacing
        // 
        lblLineSpacing.Location = new Point(539, 51);
        lblLineSpacing.Margin = new Padding(6, 0, 6, 0);
        lblLineSpacing.Name = "lblLineSpacing";
        lblLineSpacing.Size = new Size(186, 49);
        lblLineSpacing.TabIndex = 6;
        // 
        // numLineSpacing
        // 
        numLineSpacing.Enabled = false;
        numLineSpacing.Location = new Point(737, 57);
        numLineSpacing.Margin = new Padding(6);
        numLineSpacing.Name = "numLineSpacing";
        numLineSpacing.Size = new Size(223, 39);
        numLineSpacing.TabIndex = 7;
        // 
        // lblPasses
        // 
        lblPasses.Enabled = false;
        lblPasses.Location = new Point(6, 102);
        lblPasses.Margin = new Padding(6, 0, 6, 0);
        lblPasses.Name = "lblPasses";
        lblPasses.Size = new Size(186, 49);
        lblPasses.TabIndex = 8;
        // 
        // numPasses
        // 
        numPasses.Enabled = false;
        numPasses.Location = new Point(204, 108);
        numPasses.Margin = new Padding(6);
        numPasses.Name = "numPasses";
        numPasses.Size = new Size(223, 39);
        numPasses.TabIndex = 9;
        // 
        // grpPreview
        // 
        grpPreview.AutoSize = true;
        grpPreview.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        grpPreview.Controls.Add(previewLayout);
        grpPreview.Dock = DockStyle.Top;
        grpPreview.Location = new Point(1182, 0);
        grpPreview.Margin = new Padding(0);
        grpPreview.Name = "grpPreview";
        grpPreview.Padding = new Padding(22, 26, 22, 26);
        grpPreview.Size = new Size(725, 926);
        grpPreview.TabIndex = 1;
        grpPreview.TabStop = false;
        grpPreview.Text = "Calibration matrix preview";
        // 
        // previewLayout
        // 
        previewLayout.AutoSize = true;
        previewLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        previewLayout.ColumnCount = 1;
        previewLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        previewLayout.Controls.Add(pnlPreview, 0, 0);
        previewLayout.Controls.Add(lblPreviewTip, 0, 1);
        previewLayout.Dock = DockStyle.Top;
        previewLayout.Location = new Point(22, 58);
        previewLayout.Margin = new Padding(0);
        previewLayout.Name = "previewLayout";
        previewLayout.RowCount = 2;
        previewLayout.RowStyles.Add(new RowStyle());
        previewLayout.RowStyles.Add(new RowStyle());
        previewLayout.Size = new Size(681, 874);
        previewLayout.TabIndex = 0;
        // 
        // pnlPreview
        // 
        pnlPreview.Anchor = AnchorStyles.None;
        pnlPreview.BackColor = Color.FromArgb(245, 247, 250);
        pnlPreview.BorderStyle = BorderStyle.FixedSingle;
        pnlPreview.Controls.Add(lblPreview);
        pnlPreview.Location = new Point(14, 13);
        pnlPreview.Margin = new Padding(11, 13, 11, 13);
        pnlPreview.Name = "pnlPreview";
        pnlPreview.Padding = new Padding(37, 43, 37, 43);
        pnlPreview.Size = new Size(652, 736);
        pnlPreview.TabIndex = 0;
        // 
        // lblPreview
        // 
        lblPreview.Dock = DockStyle.Fill;
        lblPreview.ForeColor = Color.FromArgb(45, 45, 48);
        lblPreview.Location = new Point(37, 43);
        lblPreview.Margin = new Padding(6, 0, 6, 0);
        lblPreview.Name = "lblPreview";
        lblPreview.Size = new Size(576, 648);
        lblPreview.TabIndex = 0;
        lblPreview.Text = "Power × feed matrix preview\r\n\r\nEach cell will contain a filled laser test area and a P/F identification label.";
        lblPreview.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblPreviewTip
        // 
        lblPreviewTip.AutoSize = true;
        lblPreviewTip.Dock = DockStyle.Fill;
        lblPreviewTip.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
        lblPreviewTip.ForeColor = Color.DarkOrange;
        lblPreviewTip.Location = new Point(15, 775);
        lblPreviewTip.Margin = new Padding(15, 13, 15, 17);
        lblPreviewTip.Name = "lblPreviewTip";
        lblPreviewTip.Padding = new Padding(0, 9, 0, 9);
        lblPreviewTip.Size = new Size(651, 82);
        lblPreviewTip.TabIndex = 1;
        lblPreviewTip.Text = "Preview and NC toolpath generation will be connected in the next implementation step.";
        // 
        // tabOverlap
        // 
        tabOverlap.BackColor = Color.White;
        tabOverlap.Controls.Add(overlapContentLayout);
        tabOverlap.Location = new Point(8, 50);
        tabOverlap.Name = "tabOverlap";
        tabOverlap.Padding = new Padding(12);
        tabOverlap.Size = new Size(1931, 1028);
        tabOverlap.TabIndex = 1;
        tabOverlap.Text = "Overlap";
        // 
        // overlapContentLayout
        // 
        overlapContentLayout.ColumnCount = 2;
        overlapContentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62F));
        overlapContentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38F));
        overlapContentLayout.Controls.Add(grpOverlapSettings, 0, 0);
        overlapContentLayout.Controls.Add(grpOverlapPreview, 1, 0);
        overlapContentLayout.Dock = DockStyle.Fill;
        overlapContentLayout.Location = new Point(12, 12);
        overlapContentLayout.Margin = new Padding(0);
        overlapContentLayout.Name = "overlapContentLayout";
        overlapContentLayout.RowCount = 1;
        overlapContentLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        overlapContentLayout.Size = new Size(1907, 1004);
        overlapContentLayout.TabIndex = 0;
        // 
        // grpOverlapSettings
        // 
        grpOverlapSettings.Controls.Add(overlapSettingsScrollPanel);
        grpOverlapSettings.Dock = DockStyle.Fill;
        grpOverlapSettings.Location = new Point(0, 0);
        grpOverlapSettings.Margin = new Padding(0, 0, 19, 0);
        grpOverlapSettings.Name = "grpOverlapSettings";
        grpOverlapSettings.Padding = new Padding(22, 26, 22, 26);
        grpOverlapSettings.Size = new Size(1163, 1004);
        grpOverlapSettings.TabIndex = 0;
        grpOverlapSettings.TabStop = false;
        grpOverlapSettings.Text = "Overlap calibration";
        // 
        // overlapSettingsScrollPanel
        // 
        overlapSettingsScrollPanel.AutoScroll = true;
        overlapSettingsScrollPanel.Controls.Add(overlapSettingsLayout);
        overlapSettingsScrollPanel.Dock = DockStyle.Fill;
        overlapSettingsScrollPanel.Location = new Point(22, 58);
        overlapSettingsScrollPanel.Margin = new Padding(0);
        overlapSettingsScrollPanel.Name = "overlapSettingsScrollPanel";
        overlapSettingsScrollPanel.Size = new Size(1119, 920);
        overlapSettingsScrollPanel.TabIndex = 0;
        // 
        // overlapSettingsLayout
        // 
        overlapSettingsLayout.AutoSize = true;
        overlapSettingsLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        overlapSettingsLayout.ColumnCount = 2;
        overlapSettingsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
        overlapSettingsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
        overlapSettingsLayout.Controls.Add(lblOverlapExplanation, 0, 0);
        overlapSettingsLayout.Controls.Add(lblOverlapPower, 0, 1);
        overlapSettingsLayout.Controls.Add(numOverlapPower, 1, 1);
        overlapSettingsLayout.Controls.Add(lblOverlapFeed, 0, 2);
        overlapSettingsLayout.Controls.Add(numOverlapFeed, 1, 2);
        overlapSettingsLayout.Controls.Add(lblOverlapLineWidth, 0, 3);
        overlapSettingsLayout.Controls.Add(numOverlapLineWidth, 1, 3);
        overlapSettingsLayout.Controls.Add(lblOverlapFeatureSpacing, 0, 4);
        overlapSettingsLayout.Controls.Add(numOverlapFeatureSpacing, 1, 4);
        overlapSettingsLayout.Controls.Add(grpOverlapTests, 0, 5);
        overlapSettingsLayout.Dock = DockStyle.Top;
        overlapSettingsLayout.Location = new Point(0, 0);
        overlapSettingsLayout.Margin = new Padding(0);
        overlapSettingsLayout.Name = "overlapSettingsLayout";
        overlapSettingsLayout.RowCount = 7;
        overlapSettingsLayout.RowStyles.Add(new RowStyle());
        overlapSettingsLayout.RowStyles.Add(new RowStyle());
        overlapSettingsLayout.RowStyles.Add(new RowStyle());
        overlapSettingsLayout.RowStyles.Add(new RowStyle());
        overlapSettingsLayout.RowStyles.Add(new RowStyle());
        overlapSettingsLayout.RowStyles.Add(new RowStyle());
        overlapSettingsLayout.RowStyles.Add(new RowStyle());
        overlapSettingsLayout.Size = new Size(1119, 632);
        overlapSettingsLayout.TabIndex = 0;
        // 
        // lblOverlapExplanation
        // 
        lblOverlapExplanation.AutoSize = true;
        overlapSettingsLayout.SetColumnSpan(lblOverlapExplanation, 2);
        lblOverlapExplanation.Dock = DockStyle.Top;
        lblOverlapExplanation.ForeColor = Color.DimGray;
        lblOverlapExplanation.Location = new Point(4, 4);
        lblOverlapExplanation.Margin = new Padding(4, 4, 4, 14);
        lblOverlapExplanation.MaximumSize = new Size(1000, 0);
        lblOverlapExplanation.Name = "lblOverlapExplanation";
        lblOverlapExplanation.Padding = new Padding(4, 4, 4, 10);
        lblOverlapExplanation.Size = new Size(1000, 78);
        lblOverlapExplanation.TabIndex = 0;
        lblOverlapExplanation.Text = "Uses a known power and feed from the first tab. Each enabled overlap value is compared on horizontal and vertical lines, a 2 mm round pad and representative SMD/IC pads.";
        // 
        // lblOverlapPower
        // 
        lblOverlapPower.Anchor = AnchorStyles.Left;
        lblOverlapPower.AutoSize = true;
        lblOverlapPower.Location = new Point(6, 109);
        lblOverlapPower.Margin = new Padding(6, 12, 6, 12);
        lblOverlapPower.Name = "lblOverlapPower";
        lblOverlapPower.Size = new Size(217, 32);
        lblOverlapPower.TabIndex = 1;
        lblOverlapPower.Text = "Known Laser Power";
        // 
        // numOverlapPower
        // 
        numOverlapPower.Dock = DockStyle.Fill;
        numOverlapPower.Location = new Point(509, 106);
        numOverlapPower.Margin = new Padding(6, 10, 14, 10);
        numOverlapPower.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numOverlapPower.Name = "numOverlapPower";
        numOverlapPower.Size = new Size(596, 39);
        numOverlapPower.TabIndex = 2;
        numOverlapPower.Value = new decimal(new int[] { 10, 0, 0, 0 });
        // 
        // lblOverlapFeed
        // 
        lblOverlapFeed.Anchor = AnchorStyles.Left;
        lblOverlapFeed.AutoSize = true;
        lblOverlapFeed.Location = new Point(6, 168);
        lblOverlapFeed.Margin = new Padding(6, 12, 6, 12);
        lblOverlapFeed.Name = "lblOverlapFeed";
        lblOverlapFeed.Size = new Size(307, 32);
        lblOverlapFeed.TabIndex = 3;
        lblOverlapFeed.Text = "Known Feed Rate (mm/min)";
        // 
        // numOverlapFeed
        // 
        numOverlapFeed.Dock = DockStyle.Fill;
        numOverlapFeed.Increment = new decimal(new int[] { 50, 0, 0, 0 });
        numOverlapFeed.Location = new Point(509, 165);
        numOverlapFeed.Margin = new Padding(6, 10, 14, 10);
        numOverlapFeed.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        numOverlapFeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numOverlapFeed.Name = "numOverlapFeed";
        numOverlapFeed.Size = new Size(596, 39);
        numOverlapFeed.TabIndex = 4;
        numOverlapFeed.ThousandsSeparator = true;
        numOverlapFeed.Value = new decimal(new int[] { 1000, 0, 0, 0 });
        // 
        // lblOverlapLineWidth
        // 
        lblOverlapLineWidth.Anchor = AnchorStyles.Left;
        lblOverlapLineWidth.AutoSize = true;
        lblOverlapLineWidth.Location = new Point(6, 227);
        lblOverlapLineWidth.Margin = new Padding(6, 12, 6, 12);
        lblOverlapLineWidth.Name = "lblOverlapLineWidth";
        lblOverlapLineWidth.Size = new Size(237, 32);
        lblOverlapLineWidth.TabIndex = 5;
        lblOverlapLineWidth.Text = "Test Line Width (mm)";
        // 
        // numOverlapLineWidth
        // 
        numOverlapLineWidth.DecimalPlaces = 2;
        numOverlapLineWidth.Dock = DockStyle.Fill;
        numOverlapLineWidth.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
        numOverlapLineWidth.Location = new Point(509, 224);
        numOverlapLineWidth.Margin = new Padding(6, 10, 14, 10);
        numOverlapLineWidth.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
        numOverlapLineWidth.Minimum = new decimal(new int[] { 5, 0, 0, 131072 });
        numOverlapLineWidth.Name = "numOverlapLineWidth";
        numOverlapLineWidth.Size = new Size(596, 39);
        numOverlapLineWidth.TabIndex = 6;
        numOverlapLineWidth.Value = new decimal(new int[] { 25, 0, 0, 131072 });
        // 
        // lblOverlapFeatureSpacing
        // 
        lblOverlapFeatureSpacing.Anchor = AnchorStyles.Left;
        lblOverlapFeatureSpacing.AutoSize = true;
        lblOverlapFeatureSpacing.Location = new Point(6, 286);
        lblOverlapFeatureSpacing.Margin = new Padding(6, 12, 6, 12);
        lblOverlapFeatureSpacing.Name = "lblOverlapFeatureSpacing";
        lblOverlapFeatureSpacing.Size = new Size(243, 32);
        lblOverlapFeatureSpacing.TabIndex = 7;
        lblOverlapFeatureSpacing.Text = "Feature Spacing (mm)";
        // 
        // numOverlapFeatureSpacing
        // 
        numOverlapFeatureSpacing.DecimalPlaces = 2;
        numOverlapFeatureSpacing.Dock = DockStyle.Fill;
        numOverlapFeatureSpacing.Increment = new decimal(new int[] { 10, 0, 0, 131072 });
        numOverlapFeatureSpacing.Location = new Point(509, 283);
        numOverlapFeatureSpacing.Margin = new Padding(6, 10, 14, 10);
        numOverlapFeatureSpacing.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
        numOverlapFeatureSpacing.Minimum = new decimal(new int[] { 10, 0, 0, 131072 });
        numOverlapFeatureSpacing.Name = "numOverlapFeatureSpacing";
        numOverlapFeatureSpacing.Size = new Size(596, 39);
        numOverlapFeatureSpacing.TabIndex = 8;
        numOverlapFeatureSpacing.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // grpOverlapTests
        // 
        grpOverlapTests.AutoSize = true;
        overlapSettingsLayout.SetColumnSpan(grpOverlapTests, 2);
        grpOverlapTests.Controls.Add(overlapTestsLayout);
        grpOverlapTests.Dock = DockStyle.Top;
        grpOverlapTests.Location = new Point(4, 346);
        grpOverlapTests.Margin = new Padding(4, 14, 4, 4);
        grpOverlapTests.Name = "grpOverlapTests";
        grpOverlapTests.Padding = new Padding(14, 12, 14, 14);
        grpOverlapTests.Size = new Size(1111, 282);
        grpOverlapTests.TabIndex = 9;
        grpOverlapTests.TabStop = false;
        grpOverlapTests.Text = "Overlap Tests (%)";
        // 
        // overlapTestsLayout
        // 
        overlapTestsLayout.AutoSize = true;
        overlapTestsLayout.ColumnCount = 3;
        overlapTestsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
        overlapTestsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
        overlapTestsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        overlapTestsLayout.Controls.Add(lblOverlap1, 0, 0);
        overlapTestsLayout.Controls.Add(numOverlap1, 1, 0);
        overlapTestsLayout.Controls.Add(cbOverlap1, 2, 0);
        overlapTestsLayout.Controls.Add(lblOverlap2, 0, 1);
        overlapTestsLayout.Controls.Add(numOverlap2, 1, 1);
        overlapTestsLayout.Controls.Add(cbOverlap2, 2, 1);
        overlapTestsLayout.Controls.Add(lblOverlap3, 0, 2);
        overlapTestsLayout.Controls.Add(numOverlap3, 1, 2);
        overlapTestsLayout.Controls.Add(cbOverlap3, 2, 2);
        overlapTestsLayout.Controls.Add(lblOverlap4, 0, 3);
        overlapTestsLayout.Controls.Add(numOverlap4, 1, 3);
        overlapTestsLayout.Controls.Add(cbOverlap4, 2, 3);
        overlapTestsLayout.Dock = DockStyle.Top;
        overlapTestsLayout.Location = new Point(14, 44);
        overlapTestsLayout.Name = "overlapTestsLayout";
        overlapTestsLayout.RowCount = 4;
        overlapTestsLayout.RowStyles.Add(new RowStyle());
        overlapTestsLayout.RowStyles.Add(new RowStyle());
        overlapTestsLayout.RowStyles.Add(new RowStyle());
        overlapTestsLayout.RowStyles.Add(new RowStyle());
        overlapTestsLayout.Size = new Size(1083, 224);
        overlapTestsLayout.TabIndex = 0;
        // 
        // lblOverlap1
        // 
        lblOverlap1.Anchor = AnchorStyles.Left;
        lblOverlap1.AutoSize = true;
        lblOverlap1.Location = new Point(6, 12);
        lblOverlap1.Margin = new Padding(6, 12, 6, 12);
        lblOverlap1.Name = "lblOverlap1";
        lblOverlap1.Size = new Size(116, 32);
        lblOverlap1.TabIndex = 0;
        lblOverlap1.Text = "Overlap 1";
        // 
        // numOverlap1
        // 
        numOverlap1.Dock = DockStyle.Fill;
        numOverlap1.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        numOverlap1.Location = new Point(490, 3);
        numOverlap1.Margin = new Padding(3, 3, 3, 3);
        numOverlap1.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
        numOverlap1.Name = "numOverlap1";
        numOverlap1.Size = new Size(318, 39);
        numOverlap1.TabIndex = 1;
        numOverlap1.Value = new decimal(new int[] { 50, 0, 0, 0 });
        // 
        // cbOverlap1
        // 
        cbOverlap1.AutoSize = true;
        cbOverlap1.Checked = true;
        cbOverlap1.CheckState = CheckState.Checked;
        cbOverlap1.Dock = DockStyle.Fill;
        cbOverlap1.Location = new Point(814, 3);
        cbOverlap1.Name = "cbOverlap1";
        cbOverlap1.Size = new Size(266, 50);
        cbOverlap1.TabIndex = 2;
        cbOverlap1.Text = "Enable";
        cbOverlap1.CheckedChanged += overlapEnabled_CheckedChanged;
        // 
        // lblOverlap2
        // 
        lblOverlap2.Anchor = AnchorStyles.Left;
        lblOverlap2.AutoSize = true;
        lblOverlap2.Location = new Point(6, 68);
        lblOverlap2.Margin = new Padding(6, 12, 6, 12);
        lblOverlap2.Name = "lblOverlap2";
        lblOverlap2.Size = new Size(116, 32);
        lblOverlap2.TabIndex = 3;
        lblOverlap2.Text = "Overlap 2";
        // 
        // numOverlap2
        // 
        numOverlap2.Dock = DockStyle.Fill;
        numOverlap2.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        numOverlap2.Location = new Point(490, 59);
        numOverlap2.Margin = new Padding(3, 3, 3, 3);
        numOverlap2.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
        numOverlap2.Name = "numOverlap2";
        numOverlap2.Size = new Size(318, 39);
        numOverlap2.TabIndex = 4;
        numOverlap2.Value = new decimal(new int[] { 65, 0, 0, 0 });
        // 
        // cbOverlap2
        // 
        cbOverlap2.AutoSize = true;
        cbOverlap2.Checked = true;
        cbOverlap2.CheckState = CheckState.Checked;
        cbOverlap2.Dock = DockStyle.Fill;
        cbOverlap2.Location = new Point(814, 59);
        cbOverlap2.Name = "cbOverlap2";
        cbOverlap2.Size = new Size(266, 50);
        cbOverlap2.TabIndex = 5;
        cbOverlap2.Text = "Enable";
        cbOverlap2.CheckedChanged += overlapEnabled_CheckedChanged;
        // 
        // lblOverlap3
        // 
        lblOverlap3.Anchor = AnchorStyles.Left;
        lblOverlap3.AutoSize = true;
        lblOverlap3.Location = new Point(6, 124);
        lblOverlap3.Margin = new Padding(6, 12, 6, 12);
        lblOverlap3.Name = "lblOverlap3";
        lblOverlap3.Size = new Size(116, 32);
        lblOverlap3.TabIndex = 6;
        lblOverlap3.Text = "Overlap 3";
        // 
        // numOverlap3
        // 
        numOverlap3.Dock = DockStyle.Fill;
        numOverlap3.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        numOverlap3.Location = new Point(490, 115);
        numOverlap3.Margin = new Padding(3, 3, 3, 3);
        numOverlap3.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
        numOverlap3.Name = "numOverlap3";
        numOverlap3.Size = new Size(318, 39);
        numOverlap3.TabIndex = 7;
        numOverlap3.Value = new decimal(new int[] { 80, 0, 0, 0 });
        // 
        // cbOverlap3
        // 
        cbOverlap3.AutoSize = true;
        cbOverlap3.Checked = true;
        cbOverlap3.CheckState = CheckState.Checked;
        cbOverlap3.Dock = DockStyle.Fill;
        cbOverlap3.Location = new Point(814, 115);
        cbOverlap3.Name = "cbOverlap3";
        cbOverlap3.Size = new Size(266, 50);
        cbOverlap3.TabIndex = 8;
        cbOverlap3.Text = "Enable";
        cbOverlap3.CheckedChanged += overlapEnabled_CheckedChanged;
        // 
        // lblOverlap4
        // 
        lblOverlap4.Anchor = AnchorStyles.Left;
        lblOverlap4.AutoSize = true;
        lblOverlap4.Location = new Point(6, 180);
        lblOverlap4.Margin = new Padding(6, 12, 6, 12);
        lblOverlap4.Name = "lblOverlap4";
        lblOverlap4.Size = new Size(116, 32);
        lblOverlap4.TabIndex = 9;
        lblOverlap4.Text = "Overlap 4";
        // 
        // numOverlap4
        // 
        numOverlap4.Dock = DockStyle.Fill;
        numOverlap4.Increment = new decimal(new int[] { 5, 0, 0, 0 });
        numOverlap4.Location = new Point(490, 171);
        numOverlap4.Margin = new Padding(3, 3, 3, 3);
        numOverlap4.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
        numOverlap4.Name = "numOverlap4";
        numOverlap4.Size = new Size(318, 39);
        numOverlap4.TabIndex = 10;
        numOverlap4.Value = new decimal(new int[] { 90, 0, 0, 0 });
        // 
        // cbOverlap4
        // 
        cbOverlap4.AutoSize = true;
        cbOverlap4.Checked = true;
        cbOverlap4.CheckState = CheckState.Checked;
        cbOverlap4.Dock = DockStyle.Fill;
        cbOverlap4.Location = new Point(814, 171);
        cbOverlap4.Name = "cbOverlap4";
        cbOverlap4.Size = new Size(266, 50);
        cbOverlap4.TabIndex = 11;
        cbOverlap4.Text = "Enable";
        cbOverlap4.CheckedChanged += overlapEnabled_CheckedChanged;
        // 
        // grpOverlapPreview
        // 
        grpOverlapPreview.Controls.Add(pnlOverlapPreview);
        grpOverlapPreview.Dock = DockStyle.Fill;
        grpOverlapPreview.Location = new Point(1182, 0);
        grpOverlapPreview.Margin = new Padding(0);
        grpOverlapPreview.Name = "grpOverlapPreview";
        grpOverlapPreview.Padding = new Padding(22, 26, 22, 26);
        grpOverlapPreview.Size = new Size(725, 1004);
        grpOverlapPreview.TabIndex = 1;
        grpOverlapPreview.TabStop = false;
        grpOverlapPreview.Text = "Overlap coupon preview";
        // 
        // pnlOverlapPreview
        // 
        pnlOverlapPreview.BackColor = Color.FromArgb(245, 247, 250);
        pnlOverlapPreview.BorderStyle = BorderStyle.FixedSingle;
        pnlOverlapPreview.Controls.Add(lblOverlapPreview);
        pnlOverlapPreview.Dock = DockStyle.Fill;
        pnlOverlapPreview.Location = new Point(22, 58);
        pnlOverlapPreview.Margin = new Padding(11, 13, 11, 13);
        pnlOverlapPreview.Name = "pnlOverlapPreview";
        pnlOverlapPreview.Padding = new Padding(37, 43, 37, 43);
        pnlOverlapPreview.Size = new Size(681, 920);
        pnlOverlapPreview.TabIndex = 0;
        pnlOverlapPreview.Paint += pnlOverlapPreview_Paint;
        pnlOverlapPreview.Resize += pnlOverlapPreview_Resize;
        // 
        // lblOverlapPreview
        // 
        lblOverlapPreview.Dock = DockStyle.Fill;
        lblOverlapPreview.ForeColor = Color.FromArgb(45, 45, 48);
        lblOverlapPreview.Location = new Point(37, 43);
        lblOverlapPreview.Name = "lblOverlapPreview";
        lblOverlapPreview.Size = new Size(605, 832);
        lblOverlapPreview.TabIndex = 0;
        lblOverlapPreview.Text = "Overlap comparison preview\r\n\r\nCalculate creates horizontal and vertical stripes,\r\na Ø2 mm circle, an SMD pad and an IC footprint\r\nfor every selected overlap percentage.";
        lblOverlapPreview.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tabAblationCalculator
        // 
        tabAblationCalculator.BackColor = Color.White;
        tabAblationCalculator.Controls.Add(calculatorLayout);
        tabAblationCalculator.Location = new Point(8, 50);
        tabAblationCalculator.Name = "tabAblationCalculator";
        tabAblationCalculator.Padding = new Padding(12);
        tabAblationCalculator.Size = new Size(1931, 1028);
        tabAblationCalculator.TabIndex = 2;
        tabAblationCalculator.Text = "Ablation Calculator";
        // 
        // calculatorLayout
        // 
        calculatorLayout.ColumnCount = 1;
        calculatorLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        calculatorLayout.Controls.Add(lblCalculatorExplanation, 0, 0);
        calculatorLayout.Controls.Add(grpCalculatorInputs, 0, 1);
        calculatorLayout.Controls.Add(gridAblationCalculator, 0, 2);
        calculatorLayout.Controls.Add(calculatorFooterLayout, 0, 3);
        calculatorLayout.Dock = DockStyle.Fill;
        calculatorLayout.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        calculatorLayout.Location = new Point(12, 12);
        calculatorLayout.Name = "calculatorLayout";
        calculatorLayout.Padding = new Padding(8);
        calculatorLayout.RowCount = 4;
        calculatorLayout.RowStyles.Add(new RowStyle());
        calculatorLayout.RowStyles.Add(new RowStyle());
        calculatorLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        calculatorLayout.RowStyles.Add(new RowStyle());
        calculatorLayout.Size = new Size(1907, 1004);
        calculatorLayout.TabIndex = 0;
        // 
        // lblCalculatorExplanation
        // 
        lblCalculatorExplanation.AutoSize = true;
        lblCalculatorExplanation.Dock = DockStyle.Fill;
        lblCalculatorExplanation.Location = new Point(12, 12);
        lblCalculatorExplanation.Margin = new Padding(4, 4, 4, 12);
        lblCalculatorExplanation.Name = "lblCalculatorExplanation";
        lblCalculatorExplanation.Size = new Size(1883, 32);
        lblCalculatorExplanation.TabIndex = 0;
        lblCalculatorExplanation.Text = "Translate a known raster-ablation energy density to your laser at a fixed CNC feed. Required power is calculated for overlaps from 10% to 90%.";
        // 
        // grpCalculatorInputs
        // 
        grpCalculatorInputs.AutoSize = true;
        grpCalculatorInputs.Controls.Add(calculatorInputsLayout);
        grpCalculatorInputs.Dock = DockStyle.Fill;
        grpCalculatorInputs.Location = new Point(12, 60);
        grpCalculatorInputs.Margin = new Padding(4);
        grpCalculatorInputs.Name = "grpCalculatorInputs";
        grpCalculatorInputs.Padding = new Padding(12);
        grpCalculatorInputs.Size = new Size(1883, 158);
        grpCalculatorInputs.TabIndex = 1;
        grpCalculatorInputs.TabStop = false;
        grpCalculatorInputs.Text = "Machine and process inputs";
        // 
        // calculatorInputsLayout
        // 
        calculatorInputsLayout.AutoSize = true;
        calculatorInputsLayout.ColumnCount = 4;
        calculatorInputsLayout.ColumnStyles.Add(new ColumnStyle());
        calculatorInputsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        calculatorInputsLayout.ColumnStyles.Add(new ColumnStyle());
        calculatorInputsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        calculatorInputsLayout.Controls.Add(lblCalculatorMaximumPower, 0, 0);
        calculatorInputsLayout.Controls.Add(numCalculatorMaximumPower, 1, 0);
        calculatorInputsLayout.Controls.Add(lblCalculatorBeamDiameter, 2, 0);
        calculatorInputsLayout.Controls.Add(numCalculatorBeamDiameter, 3, 0);
        calculatorInputsLayout.Controls.Add(lblCalculatorMaximumFeed, 0, 1);
        calculatorInputsLayout.Controls.Add(numCalculatorMaximumFeed, 1, 1);
        calculatorInputsLayout.Controls.Add(lblCalculatorTargetEnergy, 2, 1);
        calculatorInputsLayout.Controls.Add(numCalculatorTargetEnergy, 3, 1);
        calculatorInputsLayout.Dock = DockStyle.Fill;
        calculatorInputsLayout.Location = new Point(12, 44);
        calculatorInputsLayout.Name = "calculatorInputsLayout";
        calculatorInputsLayout.RowCount = 2;
        calculatorInputsLayout.RowStyles.Add(new RowStyle());
        calculatorInputsLayout.RowStyles.Add(new RowStyle());
        calculatorInputsLayout.Size = new Size(1859, 102);
        calculatorInputsLayout.TabIndex = 0;
        // 
        // lblCalculatorMaximumPower
        // 
        lblCalculatorMaximumPower.Anchor = AnchorStyles.Left;
        lblCalculatorMaximumPower.AutoSize = true;
        lblCalculatorMaximumPower.Location = new Point(6, 9);
        lblCalculatorMaximumPower.Margin = new Padding(6);
        lblCalculatorMaximumPower.Name = "lblCalculatorMaximumPower";
        lblCalculatorMaximumPower.Size = new Size(371, 32);
        lblCalculatorMaximumPower.TabIndex = 0;
        lblCalculatorMaximumPower.Text = "Maximum optical laser power (W)";
        // 
        // numCalculatorMaximumPower
        // 
        numCalculatorMaximumPower.DecimalPlaces = 3;
        numCalculatorMaximumPower.Dock = DockStyle.Fill;
        numCalculatorMaximumPower.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
        numCalculatorMaximumPower.Location = new Point(389, 6);
        numCalculatorMaximumPower.Margin = new Padding(6);
        numCalculatorMaximumPower.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        numCalculatorMaximumPower.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
        numCalculatorMaximumPower.Name = "numCalculatorMaximumPower";
        numCalculatorMaximumPower.Size = new Size(546, 39);
        numCalculatorMaximumPower.TabIndex = 1;
        numCalculatorMaximumPower.ThousandsSeparator = true;
        numCalculatorMaximumPower.Value = new decimal(new int[] { 1, 0, 0, 196608 });
        // 
        // lblCalculatorBeamDiameter
        // 
        lblCalculatorBeamDiameter.Anchor = AnchorStyles.Left;
        lblCalculatorBeamDiameter.AutoSize = true;
        lblCalculatorBeamDiameter.Location = new Point(961, 9);
        lblCalculatorBeamDiameter.Margin = new Padding(20, 6, 6, 6);
        lblCalculatorBeamDiameter.Name = "lblCalculatorBeamDiameter";
        lblCalculatorBeamDiameter.Size = new Size(239, 32);
        lblCalculatorBeamDiameter.TabIndex = 2;
        lblCalculatorBeamDiameter.Text = "Beam diameter (mm)";
        // 
        // numCalculatorBeamDiameter
        // 
        numCalculatorBeamDiameter.DecimalPlaces = 4;
        numCalculatorBeamDiameter.Dock = DockStyle.Fill;
        numCalculatorBeamDiameter.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
        numCalculatorBeamDiameter.Location = new Point(1307, 6);
        numCalculatorBeamDiameter.Margin = new Padding(6);
        numCalculatorBeamDiameter.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
        numCalculatorBeamDiameter.Name = "numCalculatorBeamDiameter";
        numCalculatorBeamDiameter.Size = new Size(546, 39);
        numCalculatorBeamDiameter.TabIndex = 3;
        numCalculatorBeamDiameter.ThousandsSeparator = true;
        numCalculatorBeamDiameter.Value = new decimal(new int[] { 1, 0, 0, 262144 });
        // 
        // lblCalculatorMaximumFeed
        // 
        lblCalculatorMaximumFeed.Anchor = AnchorStyles.Left;
        lblCalculatorMaximumFeed.AutoSize = true;
        lblCalculatorMaximumFeed.Location = new Point(6, 60);
        lblCalculatorMaximumFeed.Margin = new Padding(6);
        lblCalculatorMaximumFeed.Name = "lblCalculatorMaximumFeed";
        lblCalculatorMaximumFeed.Size = new Size(344, 32);
        lblCalculatorMaximumFeed.TabIndex = 4;
        lblCalculatorMaximumFeed.Text = "Maximum CNC feed (mm/min)";
        // 
        // numCalculatorMaximumFeed
        // 
        numCalculatorMaximumFeed.Dock = DockStyle.Fill;
        numCalculatorMaximumFeed.Increment = new decimal(new int[] { 100, 0, 0, 0 });
        numCalculatorMaximumFeed.Location = new Point(389, 57);
        numCalculatorMaximumFeed.Margin = new Padding(6);
        numCalculatorMaximumFeed.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        numCalculatorMaximumFeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numCalculatorMaximumFeed.Name = "numCalculatorMaximumFeed";
        numCalculatorMaximumFeed.Size = new Size(546, 39);
        numCalculatorMaximumFeed.TabIndex = 5;
        numCalculatorMaximumFeed.ThousandsSeparator = true;
        numCalculatorMaximumFeed.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblCalculatorTargetEnergy
        // 
        lblCalculatorTargetEnergy.Anchor = AnchorStyles.Left;
        lblCalculatorTargetEnergy.AutoSize = true;
        lblCalculatorTargetEnergy.Location = new Point(961, 60);
        lblCalculatorTargetEnergy.Margin = new Padding(20, 6, 6, 6);
        lblCalculatorTargetEnergy.Name = "lblCalculatorTargetEnergy";
        lblCalculatorTargetEnergy.Size = new Size(334, 32);
        lblCalculatorTargetEnergy.TabIndex = 6;
        lblCalculatorTargetEnergy.Text = "Target energy density (J/mm²)";
        // 
        // numCalculatorTargetEnergy
        // 
        numCalculatorTargetEnergy.DecimalPlaces = 4;
        numCalculatorTargetEnergy.Dock = DockStyle.Fill;
        numCalculatorTargetEnergy.Increment = new decimal(new int[] { 25, 0, 0, 196608 });
        numCalculatorTargetEnergy.Location = new Point(1307, 57);
        numCalculatorTargetEnergy.Margin = new Padding(6);
        numCalculatorTargetEnergy.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        numCalculatorTargetEnergy.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
        numCalculatorTargetEnergy.Name = "numCalculatorTargetEnergy";
        numCalculatorTargetEnergy.Size = new Size(546, 39);
        numCalculatorTargetEnergy.TabIndex = 7;
        numCalculatorTargetEnergy.ThousandsSeparator = true;
        numCalculatorTargetEnergy.Value = new decimal(new int[] { 1, 0, 0, 262144 });
        // 
        // gridAblationCalculator
        // 
        gridAblationCalculator.AllowUserToAddRows = false;
        gridAblationCalculator.AllowUserToDeleteRows = false;
        gridAblationCalculator.AllowUserToResizeRows = false;
        gridAblationCalculator.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        gridAblationCalculator.BackgroundColor = SystemColors.Window;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
        gridAblationCalculator.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        gridAblationCalculator.ColumnHeadersHeight = 46;
        gridAblationCalculator.Columns.AddRange(new DataGridViewColumn[] { colCalculatorOverlap, colCalculatorSpacing, colCalculatorLinesPerMm, colCalculatorOpticalPower, colCalculatorPowerPercent, colCalculatorFeed, colCalculatorEnergy });
        gridAblationCalculator.Dock = DockStyle.Fill;
        gridAblationCalculator.Location = new Point(12, 234);
        gridAblationCalculator.Margin = new Padding(4, 12, 4, 4);
        gridAblationCalculator.MultiSelect = false;
        gridAblationCalculator.Name = "gridAblationCalculator";
        gridAblationCalculator.ReadOnly = true;
        gridAblationCalculator.RowHeadersVisible = false;
        gridAblationCalculator.RowHeadersWidth = 82;
        gridAblationCalculator.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        gridAblationCalculator.Size = new Size(1883, 669);
        gridAblationCalculator.TabIndex = 2;
        // 
        // colCalculatorOverlap
        // 
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle2.Format = "0.000";
        colCalculatorOverlap.DefaultCellStyle = dataGridViewCellStyle2;
        colCalculatorOverlap.FillWeight = 70F;
        colCalculatorOverlap.HeaderText = "Overlap (%)";
        colCalculatorOverlap.MinimumWidth = 10;
        colCalculatorOverlap.Name = "colCalculatorOverlap";
        colCalculatorOverlap.ReadOnly = true;
        colCalculatorOverlap.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // colCalculatorSpacing
        // 
        colCalculatorSpacing.DefaultCellStyle = dataGridViewCellStyle2;
        colCalculatorSpacing.FillWeight = 90F;
        colCalculatorSpacing.HeaderText = "Spacing (mm)";
        colCalculatorSpacing.MinimumWidth = 10;
        colCalculatorSpacing.Name = "colCalculatorSpacing";
        colCalculatorSpacing.ReadOnly = true;
        colCalculatorSpacing.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // colCalculatorLinesPerMm
        // 
        colCalculatorLinesPerMm.DefaultCellStyle = dataGridViewCellStyle2;
        colCalculatorLinesPerMm.FillWeight = 80F;
        colCalculatorLinesPerMm.HeaderText = "Line density (lines/mm)";
        colCalculatorLinesPerMm.MinimumWidth = 10;
        colCalculatorLinesPerMm.Name = "colCalculatorLinesPerMm";
        colCalculatorLinesPerMm.ReadOnly = true;
        colCalculatorLinesPerMm.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // colCalculatorOpticalPower
        // 
        colCalculatorOpticalPower.DefaultCellStyle = dataGridViewCellStyle2;
        colCalculatorOpticalPower.FillWeight = 105F;
        colCalculatorOpticalPower.HeaderText = "Optical power (W)";
        colCalculatorOpticalPower.MinimumWidth = 10;
        colCalculatorOpticalPower.Name = "colCalculatorOpticalPower";
        colCalculatorOpticalPower.ReadOnly = true;
        colCalculatorOpticalPower.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // colCalculatorPowerPercent
        // 
        colCalculatorPowerPercent.DefaultCellStyle = dataGridViewCellStyle2;
        colCalculatorPowerPercent.HeaderText = "Laser power (%)";
        colCalculatorPowerPercent.MinimumWidth = 10;
        colCalculatorPowerPercent.Name = "colCalculatorPowerPercent";
        colCalculatorPowerPercent.ReadOnly = true;
        colCalculatorPowerPercent.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // colCalculatorFeed
        // 
        colCalculatorFeed.DefaultCellStyle = dataGridViewCellStyle2;
        colCalculatorFeed.HeaderText = "Feed (mm/min)";
        colCalculatorFeed.MinimumWidth = 10;
        colCalculatorFeed.Name = "colCalculatorFeed";
        colCalculatorFeed.ReadOnly = true;
        colCalculatorFeed.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // colCalculatorEnergy
        // 
        colCalculatorEnergy.DefaultCellStyle = dataGridViewCellStyle2;
        colCalculatorEnergy.FillWeight = 105F;
        colCalculatorEnergy.HeaderText = "Energy (J/mm²)";
        colCalculatorEnergy.MinimumWidth = 10;
        colCalculatorEnergy.Name = "colCalculatorEnergy";
        colCalculatorEnergy.ReadOnly = true;
        colCalculatorEnergy.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // calculatorFooterLayout
        // 
        calculatorFooterLayout.AutoSize = true;
        calculatorFooterLayout.ColumnCount = 1;
        calculatorFooterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        calculatorFooterLayout.Controls.Add(lblCalculatorSummary, 0, 0);
        calculatorFooterLayout.Controls.Add(lblCalculatorAssumptions, 0, 1);
        calculatorFooterLayout.Dock = DockStyle.Fill;
        calculatorFooterLayout.Location = new Point(12, 911);
        calculatorFooterLayout.Margin = new Padding(4);
        calculatorFooterLayout.Name = "calculatorFooterLayout";
        calculatorFooterLayout.RowCount = 2;
        calculatorFooterLayout.RowStyles.Add(new RowStyle());
        calculatorFooterLayout.RowStyles.Add(new RowStyle());
        calculatorFooterLayout.Size = new Size(1883, 81);
        calculatorFooterLayout.TabIndex = 3;
        // 
        // lblCalculatorSummary
        // 
        lblCalculatorSummary.AutoSize = true;
        lblCalculatorSummary.Dock = DockStyle.Fill;
        lblCalculatorSummary.ForeColor = Color.ForestGreen;
        lblCalculatorSummary.Location = new Point(4, 4);
        lblCalculatorSummary.Margin = new Padding(4, 4, 4, 0);
        lblCalculatorSummary.Name = "lblCalculatorSummary";
        lblCalculatorSummary.Size = new Size(1875, 32);
        lblCalculatorSummary.TabIndex = 0;
        // 
        // lblCalculatorAssumptions
        // 
        lblCalculatorAssumptions.AutoSize = true;
        lblCalculatorAssumptions.Dock = DockStyle.Fill;
        lblCalculatorAssumptions.Font = new Font("Segoe UI", 8.5F, FontStyle.Italic, GraphicsUnit.Point, 0);
        lblCalculatorAssumptions.ForeColor = Color.DimGray;
        lblCalculatorAssumptions.Location = new Point(4, 46);
        lblCalculatorAssumptions.Margin = new Padding(4, 10, 4, 4);
        lblCalculatorAssumptions.Name = "lblCalculatorAssumptions";
        lblCalculatorAssumptions.Size = new Size(1875, 31);
        lblCalculatorAssumptions.TabIndex = 1;
        lblCalculatorAssumptions.Text = "Estimate only — assumes linear optical power and uniform raster energy. Acceleration, beam profile, absorption, PWM nonlinearities and thermal effects are not included.";
        // 
        // tabSilkscreen
        // 
        tabSilkscreen.BackColor = Color.White;
        tabSilkscreen.Controls.Add(lblSilkscreenPlanned);
        tabSilkscreen.Location = new Point(8, 50);
        tabSilkscreen.Name = "tabSilkscreen";
        tabSilkscreen.Padding = new Padding(24);
        tabSilkscreen.Size = new Size(1931, 1028);
        tabSilkscreen.TabIndex = 3;
        tabSilkscreen.Text = "Silkscreen";
        // 
        // lblSilkscreenPlanned
        // 
        lblSilkscreenPlanned.Dock = DockStyle.Fill;
        lblSilkscreenPlanned.ForeColor = Color.DimGray;
        lblSilkscreenPlanned.Location = new Point(24, 24);
        lblSilkscreenPlanned.Name = "lblSilkscreenPlanned";
        lblSilkscreenPlanned.Size = new Size(1883, 980);
        lblSilkscreenPlanned.TabIndex = 0;
        lblSilkscreenPlanned.Text = "Silkscreen calibration is planned for a later step.";
        lblSilkscreenPlanned.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // footerLayout
        // 
        footerLayout.AutoSize = true;
        footerLayout.ColumnCount = 2;
        footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        footerLayout.ColumnStyles.Add(new ColumnStyle());
        footerLayout.Controls.Add(lblStatus, 0, 0);
        footerLayout.Controls.Add(footerButtons, 1, 0);
        footerLayout.Dock = DockStyle.Fill;
        footerLayout.Location = new Point(24, 1321);
        footerLayout.Margin = new Padding(0, 12, 0, 0);
        footerLayout.Name = "footerLayout";
        footerLayout.RowCount = 1;
        footerLayout.RowStyles.Add(new RowStyle());
        footerLayout.Size = new Size(1947, 125);
        footerLayout.TabIndex = 1;
        // 
        // lblStatus
        // 
        lblStatus.Dock = DockStyle.Fill;
        lblStatus.ForeColor = Color.DarkOrange;
        lblStatus.Location = new Point(0, 0);
        lblStatus.Margin = new Padding(0, 0, 22, 0);
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new Size(1045, 125);
        lblStatus.TabIndex = 0;
        lblStatus.Text = "UI preview only — Calculate becomes available with the toolpath builder.";
        lblStatus.TextAlign = ContentAlignment.MiddleRight;
        // 
        // footerButtons
        // 
        footerButtons.AutoSize = true;
        footerButtons.Controls.Add(btnCalculate);
        footerButtons.Controls.Add(btnGenerate);
        footerButtons.Controls.Add(btnReset);
        footerButtons.Controls.Add(btnClose);
        footerButtons.Location = new Point(1067, 0);
        footerButtons.Margin = new Padding(0);
        footerButtons.Name = "footerButtons";
        footerButtons.Size = new Size(880, 76);
        footerButtons.TabIndex = 1;
        footerButtons.WrapContents = false;
        // 
        // btnCalculate
        // 
        btnCalculate.Enabled = false;
        btnCalculate.Location = new Point(5, 6);
        btnCalculate.Margin = new Padding(5, 6, 5, 6);
        btnCalculate.MinimumSize = new Size(210, 64);
        btnCalculate.Name = "btnCalculate";
        btnCalculate.Size = new Size(210, 64);
        btnCalculate.TabIndex = 0;
        btnCalculate.Text = "Calculate";
        btnCalculate.UseVisualStyleBackColor = true;
        // 
        // btnGenerate
        // 
        btnGenerate.Location = new Point(225, 6);
        btnGenerate.Margin = new Padding(5, 6, 5, 6);
        btnGenerate.MinimumSize = new Size(210, 64);
        btnGenerate.Name = "btnGenerate";
        btnGenerate.Size = new Size(210, 64);
        btnGenerate.TabIndex = 1;
        btnGenerate.Text = "Generate";
        btnGenerate.UseVisualStyleBackColor = true;
        // 
        // btnReset
        // 
        btnReset.Location = new Point(445, 6);
        btnReset.Margin = new Padding(5, 6, 5, 6);
        btnReset.MinimumSize = new Size(210, 64);
        btnReset.Name = "btnReset";
        btnReset.Size = new Size(210, 64);
        btnReset.TabIndex = 2;
        btnReset.Text = "Reset";
        btnReset.UseVisualStyleBackColor = true;
        btnReset.Click += btnReset_Click;
        // 
        // btnClose
        // 
        btnClose.DialogResult = DialogResult.Cancel;
        btnClose.Location = new Point(665, 6);
        btnClose.Margin = new Padding(5, 6, 5, 6);
        btnClose.MinimumSize = new Size(210, 64);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(210, 64);
        btnClose.TabIndex = 3;
        btnClose.Text = "Close";
        btnClose.UseVisualStyleBackColor = true;
        btnClose.Click += btnClose_Click;
        // 
        // pnlProLock
        // 
        pnlProLock.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        pnlProLock.ColumnCount = 3;
        pnlProLock.ColumnStyles.Add(new ColumnStyle());
        pnlProLock.ColumnStyles.Add(new ColumnStyle());
        pnlProLock.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        pnlProLock.Controls.Add(picProLock, 0, 0);
        pnlProLock.Controls.Add(lblProWarning, 1, 0);
        pnlProLock.Controls.Add(linkPro, 2, 0);
        pnlProLock.Dock = DockStyle.Fill;
        pnlProLock.Location = new Point(24, 24);
        pnlProLock.Margin = new Padding(0, 0, 0, 12);
        pnlProLock.Name = "pnlProLock";
        pnlProLock.RowCount = 1;
        pnlProLock.RowStyles.Add(new RowStyle());
        pnlProLock.Size = new Size(1947, 68);
        pnlProLock.TabIndex = 0;
        pnlProLock.Visible = false;
        // 
        // picProLock
        // 
        picProLock.Anchor = AnchorStyles.Left;
        picProLock.BackgroundImageLayout = ImageLayout.None;
        picProLock.Image = (Image)resources.GetObject("picProLock.Image");
        picProLock.InitialImage = null;
        picProLock.Location = new Point(3, 8);
        picProLock.Name = "picProLock";
        picProLock.Padding = new Padding(0, 2, 6, 2);
        picProLock.Size = new Size(73, 52);
        picProLock.SizeMode = PictureBoxSizeMode.Zoom;
        picProLock.TabIndex = 0;
        picProLock.TabStop = false;
        // 
        // lblProWarning
        // 
        lblProWarning.AutoSize = true;
        lblProWarning.Dock = DockStyle.Left;
        lblProWarning.Font = new Font("Segoe UI", 9F, FontStyle.Bold | FontStyle.Italic);
        lblProWarning.Location = new Point(79, 0);
        lblProWarning.Margin = new Padding(0);
        lblProWarning.Name = "lblProWarning";
        lblProWarning.Size = new Size(600, 68);
        lblProWarning.TabIndex = 3;
        lblProWarning.Text = "Laser Calibration is available only in FendaTor Pro. ";
        lblProWarning.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // linkPro
        // 
        linkPro.ActiveLinkColor = Color.OrangeRed;
        linkPro.AutoSize = true;
        linkPro.Dock = DockStyle.Left;
        linkPro.Font = new Font("Segoe UI", 9F, FontStyle.Bold | FontStyle.Italic);
        linkPro.ForeColor = Color.DarkOrange;
        linkPro.LinkArea = new LinkArea(0, 29);
        linkPro.LinkBehavior = LinkBehavior.AlwaysUnderline;
        linkPro.LinkColor = Color.DarkOrange;
        linkPro.Location = new Point(679, 0);
        linkPro.Margin = new Padding(0);
        linkPro.Name = "linkPro";
        linkPro.Size = new Size(368, 68);
        linkPro.TabIndex = 2;
        linkPro.TabStop = true;
        linkPro.Text = "Learn more about FendaTor Pro";
        linkPro.TextAlign = ContentAlignment.MiddleLeft;
        linkPro.VisitedLinkColor = Color.DarkOrange;
        linkPro.LinkClicked += lblProLock_LinkClicked;
        // 
        // LaserCalibrationForm
        // 
        AutoScaleDimensions = new SizeF(13F, 32F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnClose;
        ClientSize = new Size(1995, 1470);
        Controls.Add(rootLayout);
        FormBorderStyle = FormBorderStyle.Sizable;
        Margin = new Padding(6);
        MinimumSize = new Size(1050, 700);
        Name = "LaserCalibrationForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Laser Calibration";
        rootLayout.ResumeLayout(false);
        rootLayout.PerformLayout();
        grpGlobalLaserSetup.ResumeLayout(false);
        grpGlobalLaserSetup.PerformLayout();
        globalLaserLayout.ResumeLayout(false);
        globalLaserLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)numGlobalBeamDiameter).EndInit();
        ((System.ComponentModel.ISupportInitialize)numFocusZ).EndInit();
        calibrationTabs.ResumeLayout(false);
        tabSolderMask.ResumeLayout(false);
        contentLayout.ResumeLayout(false);
        contentLayout.PerformLayout();
        grpSettings.ResumeLayout(false);
        settingsScrollPanel.ResumeLayout(false);
        settingsScrollPanel.PerformLayout();
        settingsLayout.ResumeLayout(false);
        settingsLayout.PerformLayout();
        grpPowerSweep.ResumeLayout(false);
        grpPowerSweep.PerformLayout();
        powerLayout.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)numPowerStart).EndInit();
        ((System.ComponentModel.ISupportInitialize)numPowerEnd).EndInit();
        ((System.ComponentModel.ISupportInitialize)numPowerStep).EndInit();
        grpFeedSweep.ResumeLayout(false);
        grpFeedSweep.PerformLayout();
        feedLayout.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)numFeedStart).EndInit();
        ((System.ComponentModel.ISupportInitialize)numFeedEnd).EndInit();
        ((System.ComponentModel.ISupportInitialize)numFeedStep).EndInit();
        grpPattern.ResumeLayout(false);
        grpPattern.PerformLayout();
        patternLayout.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)numLineWidth).EndInit();
        ((System.ComponentModel.ISupportInitialize)numPassOverlap).EndInit();
        ((System.ComponentModel.ISupportInitialize)numCellWidth).EndInit();
        ((System.ComponentModel.ISupportInitialize)numCellHeight).EndInit();
        ((System.ComponentModel.ISupportInitialize)numCellSpacing).EndInit();
        ((System.ComponentModel.ISupportInitialize)numLineSpacing).EndInit();
        ((System.ComponentModel.ISupportInitialize)numPasses).EndInit();
        grpPreview.ResumeLayout(false);
        grpPreview.PerformLayout();
        previewLayout.ResumeLayout(false);
        previewLayout.PerformLayout();
        pnlPreview.ResumeLayout(false);
        tabOverlap.ResumeLayout(false);
        overlapContentLayout.ResumeLayout(false);
        grpOverlapSettings.ResumeLayout(false);
        overlapSettingsScrollPanel.ResumeLayout(false);
        overlapSettingsScrollPanel.PerformLayout();
        overlapSettingsLayout.ResumeLayout(false);
        overlapSettingsLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)numOverlapPower).EndInit();
        ((System.ComponentModel.ISupportInitialize)numOverlapFeed).EndInit();
        ((System.ComponentModel.ISupportInitialize)numOverlapLineWidth).EndInit();
        ((System.ComponentModel.ISupportInitialize)numOverlapFeatureSpacing).EndInit();
        grpOverlapTests.ResumeLayout(false);
        grpOverlapTests.PerformLayout();
        overlapTestsLayout.ResumeLayout(false);
        overlapTestsLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)numOverlap1).EndInit();
        ((System.ComponentModel.ISupportInitialize)numOverlap2).EndInit();
        ((System.ComponentModel.ISupportInitialize)numOverlap3).EndInit();
        ((System.ComponentModel.ISupportInitialize)numOverlap4).EndInit();
        grpOverlapPreview.ResumeLayout(false);
        pnlOverlapPreview.ResumeLayout(false);
        tabAblationCalculator.ResumeLayout(false);
        calculatorLayout.ResumeLayout(false);
        calculatorLayout.PerformLayout();
        grpCalculatorInputs.ResumeLayout(false);
        grpCalculatorInputs.PerformLayout();
        calculatorInputsLayout.ResumeLayout(false);
        calculatorInputsLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)numCalculatorMaximumPower).EndInit();
        ((System.ComponentModel.ISupportInitialize)numCalculatorBeamDiameter).EndInit();
        ((System.ComponentModel.ISupportInitialize)numCalculatorMaximumFeed).EndInit();
        ((System.ComponentModel.ISupportInitialize)numCalculatorTargetEnergy).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridAblationCalculator).EndInit();
        calculatorFooterLayout.ResumeLayout(false);
        calculatorFooterLayout.PerformLayout();
        tabSilkscreen.ResumeLayout(false);
        footerLayout.ResumeLayout(false);
        footerLayout.PerformLayout();
        footerButtons.ResumeLayout(false);
        pnlProLock.ResumeLayout(false);
        pnlProLock.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)picProLock).EndInit();
        ResumeLayout(false);
    }
}
