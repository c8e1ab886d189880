using System.Drawing;
using System.Windows.Forms;

namespace BraleTia.Forms
{
    public partial class CAMParametersForm : Form
    {
        // The fields are declared once, in CAMParametersForm.Controls.cs (with the accessors the tab helpers use).

        /// <summary>
        /// Every field is constructed before any property is set, so the Controls.Add calls can
        /// refer to controls declared later in the list. Each container's SuspendLayout or
        /// BeginInit must be matched by ResumeLayout or EndInit only after all of its children are
        /// configured; otherwise layout runs on half-built panels and NumericUpDown values are
        /// checked against default limits. The InitializeComponentPart2 to Part6 calls at the end
        /// rely on every control above already existing.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAMParametersForm));
            tableLayoutPanel1 = new TableLayoutPanel();
            pnlHeader = new Panel();
            lblTitle = new Label();
            pictureBox1 = new PictureBox();
            pnlContent = new Panel();
            tabControl = new TabControl();
            tabGeneral = new TabPage();
            tableLayoutPanel13 = new TableLayoutPanel();
            grpGeneralSpindle = new GroupBox();
            tableLayoutPanel14 = new TableLayoutPanel();
            txtGeneralMinRPM = new TextBox();
            lblDefaultSpindle = new Label();
            txtDefaultSpindleRPM = new TextBox();
            lblMinSpindle = new Label();
            lblMaxSpindle = new Label();
            txtGeneralMaxRPM = new TextBox();
            grpGeneralAxis = new GroupBox();
            tableLayoutPanel15 = new TableLayoutPanel();
            lblSafeZHeight = new Label();
            lblSafeZSpeed = new Label();
            lblPlungeFeed = new Label();
            lblRetractFeed = new Label();
            txtGeneralZHeight = new TextBox();
            txtGeneralZSpeed = new TextBox();
            txtPlungeFeed = new TextBox();
            txtRetractFeed = new TextBox();
            lblSpeedUnits = new Label();
            cmbSpeedUnits = new ComboBox();
            lblLengthUnits = new Label();
            cmbLengthUnits = new ComboBox();
            panel2 = new Panel();
            lblGeneral = new Label();
            btnGeneral = new Button();
            tabContouring = new TabPage();
            tableLayoutPanel2 = new TableLayoutPanel();
            grpContourCutting = new GroupBox();
            tableLayoutPanel18 = new TableLayoutPanel();
            txtContourMaxDepth = new TextBox();
            lblContourDepth = new Label();
            txtContourDepth = new TextBox();
            lblContourMax = new Label();
            lblContourFeedRate = new Label();
            txtContourFeed = new TextBox();
            lblContourPlungeFeed = new Label();
            txtContourPlunge = new TextBox();
            grpContourStrategy = new GroupBox();
            tableLayoutPanel17 = new TableLayoutPanel();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            txtContourPasses = new TextBox();
            txtContourOverlap = new TextBox();
            cmbContourTool = new ComboBox();
            cmbContourCutside = new ComboBox();
            lblExtraOffset = new Label();
            txtExtraOffset = new TextBox();
            panel5 = new Panel();
            lblSaveContouring = new Label();
            btnContouring = new Button();
            tabClearing = new TabPage();
            tableLayoutClearing = new TableLayoutPanel();
            grpClearingDefaults = new GroupBox();
            tableLayoutClearingDefaults = new TableLayoutPanel();
            label8 = new Label();
            lblClearingTool = new Label();
            cmbClearingTool = new ComboBox();
            lblClearingMasterTool = new Label();
            cmbClearingMasterTool = new ComboBox();
            lblClearingBulkTool = new Label();
            cmbClearingBulkTool = new ComboBox();
            lblClearingRestTool = new Label();
            cmbClearingRestTool = new ComboBox();
            lblClearingLayer = new Label();
            cmbClearingLayer = new ComboBox();
            lblClearingOverlap = new Label();
            txtClearingOverlap = new TextBox();
            lblClearingExtraClearance = new Label();
            txtClearingExtraClearance = new TextBox();
            lblClearingValidationTolerance = new Label();
            txtClearingValidationTolerance = new TextBox();
            lblClearingToleranceHelp = new Label();
            grpClearingCutting = new GroupBox();
            tableLayoutClearingCutting = new TableLayoutPanel();
            lblClearingDepth = new Label();
            txtClearingDepth = new TextBox();
            lblClearingFeed = new Label();
            txtClearingFeed = new TextBox();
            lblClearingPlunge = new Label();
            txtClearingPlunge = new TextBox();
            lblClearingInnerLoopSafeZ = new Label();
            txtClearingInnerLoopSafeZ = new TextBox();
            panelClearingSave = new Panel();
            lblSaveClearing = new Label();
            btnSaveClearing = new Button();
            tabDrilling = new TabPage();
            tableLayoutPanel3 = new TableLayoutPanel();
            grpDrillFeed = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            txtDrillPlunge = new TextBox();
            lblDrillPlunge = new Label();
            grpDrillDepth = new GroupBox();
            tblProjectFolders = new TableLayoutPanel();
            lblDrillExtraZ = new Label();
            txtDrillExtraZ = new TextBox();
            cbDrillRetract = new CheckBox();
            label26 = new Label();
            label25 = new Label();
            lblDrillPeckDepth = new Label();
            txtDrillPeckDepth = new TextBox();
            cbDrillPeck = new CheckBox();
            panel7 = new Panel();
            lblSaveDrilling = new Label();
            btnSaveDrilling = new Button();
            tabEdgeCut = new TabPage();
            tableLayoutPanel5 = new TableLayoutPanel();
            grpEdgeStrategy = new GroupBox();
            tableLayoutPanel19 = new TableLayoutPanel();
            label62 = new Label();
            label30 = new Label();
            cmbEdgeCutSide = new ComboBox();
            cmbEdgeDirection = new ComboBox();
            label63 = new Label();
            cmbEdgeTool = new ComboBox();
            grpEdgeTabs = new GroupBox();
            tableLayoutPanel16 = new TableLayoutPanel();
            cbNorth = new CheckBox();
            txtEdgeGapSize = new TextBox();
            lblEdgeGapSize = new Label();
            label34 = new Label();
            label41 = new Label();
            label60 = new Label();
            label61 = new Label();
            cbEast = new CheckBox();
            cbSouth = new CheckBox();
            cbWest = new CheckBox();
            grpEdgeFeed = new GroupBox();
            tableLayoutPanel6 = new TableLayoutPanel();
            lblEdgeFeedRate = new Label();
            lblEdgePlungeFeed = new Label();
            txtEdgeFeed = new TextBox();
            txtEdgePlunge = new TextBox();
            grpEdgeDepth = new GroupBox();
            tableLayoutPanel7 = new TableLayoutPanel();
            txtEdgeMDOC = new TextBox();
            txtEdgeExtraZ = new TextBox();
            lblEdgeExtraZ = new Label();
            label54 = new Label();
            lblEdgeDOC = new Label();
            cbEdgePasses = new CheckBox();
            panel8 = new Panel();
            lblSaveEdgeCut = new Label();
            btnSaveEdgeCut = new Button();
            tabSolderMask = new TabPage();
            tableLayoutPanel8 = new TableLayoutPanel();
            grpSMStrategy = new GroupBox();
            tableLayoutPanel10 = new TableLayoutPanel();
            label64 = new Label();
            cbSMPads = new CheckBox();
            label65 = new Label();
            cbSMVias = new CheckBox();
            cbSMLaserAblation = new CheckBox();
            grpSMMilling = new GroupBox();
            tableLayoutPanel9 = new TableLayoutPanel();
            label45 = new Label();
            cmbSMTool = new ComboBox();
            label47 = new Label();
            txtSMOverlap = new TextBox();
            lblSMCutZ = new Label();
            txtSMCutZ = new TextBox();
            lblSMFeed = new Label();
            txtSMFeed = new TextBox();
            lblSMInnerOffset = new Label();
            txtSMInnerOffset = new TextBox();
            lblSMRemovalPasses = new Label();
            numSMRemovalPasses = new NumericUpDown();
            panel9 = new Panel();
            lblSolderMask = new Label();
            btnSolderMask = new Button();
            tabLaserAblation = new TabPage();
            tableLayoutPanelLaserAblation = new TableLayoutPanel();
            tableLock = new TableLayoutPanel();
            lblLaserProMessage = new Label();
            lblLaserProOnly = new LinkLabel();
            picLock = new PictureBox();
            grpSMLaserCut = new GroupBox();
            tableLayoutPanel21 = new TableLayoutPanel();
            lblSMLaserBeamDiameter = new Label();
            txtSMLaserBeamDiameter = new TextBox();
            lblLaserFocusZ = new Label();
            txtLaserFocusZ = new TextBox();
            lblLaserHeadOffsetX = new Label();
            numLaserHeadOffsetX = new NumericUpDown();
            lblLaserHeadOffsetY = new Label();
            numLaserHeadOffsetY = new NumericUpDown();
            lblLaserHeadOffsetHelp = new Label();
            grpLaserController = new GroupBox();
            tableLayoutPanelLaserController = new TableLayoutPanel();
            lblLaserControllerName = new Label();
            txtLaserController = new TextBox();
            lblLaserPwmCommand = new Label();
            txtLaserPwmCommand = new TextBox();
            lblLaserPwmPort = new Label();
            txtLaserPwmPort = new TextBox();
            lblLaserPwmFrequency = new Label();
            txtLaserPwmFrequency = new TextBox();
            grpSMLaserSettings = new GroupBox();
            tableLayoutPanel20 = new TableLayoutPanel();
            lblSMLaserPreview = new Label();
            lblSMLaserPattern = new Label();
            cmbSMLaserPattern = new ComboBox();
            lblSMLaserDirection = new Label();
            cmbSMLaserDirection = new ComboBox();
            lblLaserOverlap = new Label();
            txtLaserOverlap = new TextBox();
            lblSMLaserSpacing = new Label();
            txtSMLaserSpacing = new TextBox();
            lblSMLaserPasses = new Label();
            txtSMLaserPasses = new TextBox();
            lblSMLaserPower = new Label();
            txtSMLaserPower = new TextBox();
            lblSMLaserFeed = new Label();
            txtSMLaserFeed = new TextBox();
            grpLaserSilkscreen = new GroupBox();
            tableLayoutPanelLaserSilkscreen = new TableLayoutPanel();
            lblLaserSilkscreenWarning = new Label();
            lblLaserSilkscreenTopLayer = new Label();
            txtLaserSilkscreenTopLayer = new TextBox();
            lblLaserSilkscreenBottomLayer = new Label();
            txtLaserSilkscreenBottomLayer = new TextBox();
            lblLaserSilkscreenWidth = new Label();
            txtLaserSilkscreenWidth = new TextBox();
            lblLaserSilkscreenBeamDiameter = new Label();
            txtLaserSilkscreenBeamDiameter = new TextBox();
            lblLaserSilkscreenPower = new Label();
            txtLaserSilkscreenPower = new TextBox();
            lblLaserSilkscreenFeed = new Label();
            txtLaserSilkscreenFeed = new TextBox();
            lblLaserSilkscreenOverlap = new Label();
            txtLaserSilkscreenOverlap = new TextBox();
            lblLaserSilkscreenPasses = new Label();
            txtLaserSilkscreenPasses = new TextBox();
            lblLaserSilkscreenZDelta = new Label();
            txtLaserSilkscreenZDelta = new TextBox();
            lblLaserSilkscreenStrategy = new Label();
            cmbLaserSilkscreenStrategy = new ComboBox();
            panelLaserSave = new Panel();
            lblLaserAblationSave = new Label();
            btnLaserAblationSave = new Button();
            tabAlignmentPins = new TabPage();
            tableLayoutPanel11 = new TableLayoutPanel();
            grpCenterStrategy = new GroupBox();
            tableLayoutPanel12 = new TableLayoutPanel();
            label50 = new Label();
            lblCenterPinSize = new Label();
            cmbCenterTool = new ComboBox();
            txtCenterPinSize = new TextBox();
            label52 = new Label();
            cbCenterHelix = new CheckBox();
            lblCenterPinDepth = new Label();
            txtCenterPinDepth = new TextBox();
            grpCenterFeed = new GroupBox();
            tblSupport = new TableLayoutPanel();
            lblCenterPlunge = new Label();
            txtCenterPlunge = new TextBox();
            label6 = new Label();
            txtCenterXYFeed = new TextBox();
            lblCenterApproachHeight = new Label();
            txtCenterApproachHeight = new TextBox();
            panel1 = new Panel();
            lblCentering = new Label();
            btnCentering = new Button();
            label37 = new Label();
            label44 = new Label();
            saveLabelTimer = new System.Windows.Forms.Timer(components);
            tableLayoutPanel1.SuspendLayout();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pnlContent.SuspendLayout();
            tabControl.SuspendLayout();
            tabGeneral.SuspendLayout();
            tableLayoutPanel13.SuspendLayout();
            grpGeneralSpindle.SuspendLayout();
            tableLayoutPanel14.SuspendLayout();
            grpGeneralAxis.SuspendLayout();
            tableLayoutPanel15.SuspendLayout();
            panel2.SuspendLayout();
            tabContouring.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            grpContourCutting.SuspendLayout();
            tableLayoutPanel18.SuspendLayout();
            grpContourStrategy.SuspendLayout();
            tableLayoutPanel17.SuspendLayout();
            panel5.SuspendLayout();
            tabClearing.SuspendLayout();
            tableLayoutClearing.SuspendLayout();
            grpClearingDefaults.SuspendLayout();
            tableLayoutClearingDefaults.SuspendLayout();
            grpClearingCutting.SuspendLayout();
            tableLayoutClearingCutting.SuspendLayout();
            panelClearingSave.SuspendLayout();
            tabDrilling.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            grpDrillFeed.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            grpDrillDepth.SuspendLayout();
            tblProjectFolders.SuspendLayout();
            panel7.SuspendLayout();
            tabEdgeCut.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            grpEdgeStrategy.SuspendLayout();
            tableLayoutPanel19.SuspendLayout();
            grpEdgeTabs.SuspendLayout();
            tableLayoutPanel16.SuspendLayout();
            grpEdgeFeed.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            grpEdgeDepth.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            panel8.SuspendLayout();
            tabSolderMask.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            grpSMStrategy.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            grpSMMilling.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSMRemovalPasses).BeginInit();
            panel9.SuspendLayout();
            tabLaserAblation.SuspendLayout();
            tableLayoutPanelLaserAblation.SuspendLayout();
            tableLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLock).BeginInit();
            grpSMLaserCut.SuspendLayout();
            tableLayoutPanel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numLaserHeadOffsetX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLaserHeadOffsetY).BeginInit();
            grpLaserController.SuspendLayout();
            tableLayoutPanelLaserController.SuspendLayout();
            grpSMLaserSettings.SuspendLayout();
            tableLayoutPanel20.SuspendLayout();
            grpLaserSilkscreen.SuspendLayout();
            tableLayoutPanelLaserSilkscreen.SuspendLayout();
            panelLaserSave.SuspendLayout();
            tabAlignmentPins.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            grpCenterStrategy.SuspendLayout();
            tableLayoutPanel12.SuspendLayout();
            grpCenterFeed.SuspendLayout();
            tblSupport.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(pnlHeader, 0, 0);
            tableLayoutPanel1.Controls.Add(pnlContent, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 149F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1842, 1199);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.White;
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(pictureBox1);
            pnlHeader.Dock = DockStyle.Fill;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Margin = new Padding(0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(1842, 149);
            pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 16.125F, FontStyle.Bold, GraphicsUnit.Point);
            lblTitle.Location = new Point(271, 41);
            lblTitle.Margin = new Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(361, 59);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "CAM Parameters";
            // 
            // pictureBox1
            // 
            pictureBox1.ErrorImage = (Image)resources.GetObject("pictureBox1.ErrorImage");
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(154, 21);
            pictureBox1.Margin = new Padding(4, 2, 4, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(100, 100);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // pnlContent
            // 
            pnlContent.BackColor = SystemColors.ControlLight;
            pnlContent.Controls.Add(tabControl);
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Location = new Point(4, 151);
            pnlContent.Margin = new Padding(4, 2, 4, 2);
            pnlContent.Name = "pnlContent";
            pnlContent.Padding = new Padding(24, 26, 24, 26);
            pnlContent.Size = new Size(1834, 1046);
            pnlContent.TabIndex = 1;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabGeneral);
            tabControl.Controls.Add(tabContouring);
            tabControl.Controls.Add(tabClearing);
            tabControl.Controls.Add(tabDrilling);
            tabControl.Controls.Add(tabEdgeCut);
            tabControl.Controls.Add(tabSolderMask);
            tabControl.Controls.Add(tabLaserAblation);
            tabControl.Controls.Add(tabAlignmentPins);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point);
            tabControl.Location = new Point(24, 26);
            tabControl.Margin = new Padding(4, 2, 4, 2);
            tabControl.Name = "tabControl";
            tabControl.Padding = new Point(24, 10);
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(1786, 994);
            tabControl.TabIndex = 0;
            // 
            // tabGeneral
            // 
            tabGeneral.BackColor = Color.White;
            tabGeneral.Controls.Add(tableLayoutPanel13);
            tabGeneral.Location = new Point(8, 58);
            tabGeneral.Margin = new Padding(4, 2, 4, 2);
            tabGeneral.Name = "tabGeneral";
            tabGeneral.Padding = new Padding(4, 2, 4, 2);
            tabGeneral.Size = new Size(1770, 928);
            tabGeneral.TabIndex = 5;
            tabGeneral.Text = "General";
            // 
            // tableLayoutPanel13
            // 
            tableLayoutPanel13.ColumnCount = 2;
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel13.Controls.Add(grpGeneralSpindle, 1, 0);
            tableLayoutPanel13.Controls.Add(grpGeneralAxis, 0, 0);
            tableLayoutPanel13.Controls.Add(panel2, 0, 1);
            tableLayoutPanel13.Dock = DockStyle.Fill;
            tableLayoutPanel13.Location = new Point(4, 2);
            tableLayoutPanel13.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel13.RowCount = 2;
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel13.Size = new Size(1762, 924);
            tableLayoutPanel13.TabIndex = 2;
            // 
            // grpGeneralSpindle
            // 
            grpGeneralSpindle.Controls.Add(tableLayoutPanel14);
            grpGeneralSpindle.Dock = DockStyle.Fill;
            grpGeneralSpindle.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpGeneralSpindle.Location = new Point(889, 27);
            grpGeneralSpindle.Margin = new Padding(8);
            grpGeneralSpindle.Name = "grpGeneralSpindle";
            grpGeneralSpindle.Padding = new Padding(14, 10, 14, 14);
            grpGeneralSpindle.Size = new Size(845, 770);
            grpGeneralSpindle.TabIndex = 5;
            grpGeneralSpindle.TabStop = false;
            grpGeneralSpindle.Text = "Spindle";
            // 
            // tableLayoutPanel14
            // 
            tableLayoutPanel14.ColumnCount = 2;
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.Controls.Add(txtGeneralMinRPM, 1, 1);
            tableLayoutPanel14.Controls.Add(lblDefaultSpindle, 0, 0);
            tableLayoutPanel14.Controls.Add(txtDefaultSpindleRPM, 1, 0);
            tableLayoutPanel14.Controls.Add(lblMinSpindle, 0, 1);
            tableLayoutPanel14.Controls.Add(lblMaxSpindle, 0, 2);
            tableLayoutPanel14.Controls.Add(txtGeneralMaxRPM, 1, 2);
            tableLayoutPanel14.Dock = DockStyle.Fill;
            tableLayoutPanel14.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel14.Location = new Point(14, 46);
            tableLayoutPanel14.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            tableLayoutPanel14.RowCount = 4;
            tableLayoutPanel14.RowStyles.Add(new RowStyle());
            tableLayoutPanel14.RowStyles.Add(new RowStyle());
            tableLayoutPanel14.RowStyles.Add(new RowStyle());
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel14.Size = new Size(817, 710);
            tableLayoutPanel14.TabIndex = 5;
            // 
            // txtGeneralMinRPM
            // 
            txtGeneralMinRPM.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralMinRPM.Dock = DockStyle.Fill;
            txtGeneralMinRPM.Location = new Point(412, 57);
            txtGeneralMinRPM.Margin = new Padding(4, 6, 4, 6);
            txtGeneralMinRPM.Name = "txtGeneralMinRPM";
            txtGeneralMinRPM.Size = new Size(401, 39);
            txtGeneralMinRPM.TabIndex = 17;
            // 
            // lblDefaultSpindle
            // 
            lblDefaultSpindle.AutoSize = true;
            lblDefaultSpindle.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point);
            lblDefaultSpindle.Location = new Point(4, 0);
            lblDefaultSpindle.Margin = new Padding(4, 0, 4, 0);
            lblDefaultSpindle.Name = "lblDefaultSpindle";
            lblDefaultSpindle.Size = new Size(310, 32);
            lblDefaultSpindle.TabIndex = 1;
            lblDefaultSpindle.Text = "Default Spindle Speed (RPM)";
            // 
            // txtDefaultSpindleRPM
            // 
            txtDefaultSpindleRPM.BorderStyle = BorderStyle.FixedSingle;
            txtDefaultSpindleRPM.Dock = DockStyle.Fill;
            txtDefaultSpindleRPM.Location = new Point(412, 6);
            txtDefaultSpindleRPM.Margin = new Padding(4, 6, 4, 6);
            txtDefaultSpindleRPM.Name = "txtDefaultSpindleRPM";
            txtDefaultSpindleRPM.Size = new Size(401, 39);
            txtDefaultSpindleRPM.TabIndex = 13;
            // 
            // lblMinSpindle
            // 
            lblMinSpindle.AutoSize = true;
            lblMinSpindle.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblMinSpindle.Location = new Point(4, 51);
            lblMinSpindle.Margin = new Padding(4, 0, 4, 0);
            lblMinSpindle.Name = "lblMinSpindle";
            lblMinSpindle.Size = new Size(278, 32);
            lblMinSpindle.TabIndex = 14;
            lblMinSpindle.Text = "Min. Spindle Speed (RPM)";
            // 
            // lblMaxSpindle
            // 
            lblMaxSpindle.AutoSize = true;
            lblMaxSpindle.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblMaxSpindle.Location = new Point(4, 102);
            lblMaxSpindle.Margin = new Padding(4, 0, 4, 0);
            lblMaxSpindle.Name = "lblMaxSpindle";
            lblMaxSpindle.Size = new Size(283, 32);
            lblMaxSpindle.TabIndex = 15;
            lblMaxSpindle.Text = "Max. Spindle Speed (RPM)";
            // 
            // txtGeneralMaxRPM
            // 
            txtGeneralMaxRPM.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralMaxRPM.Dock = DockStyle.Fill;
            txtGeneralMaxRPM.Location = new Point(412, 108);
            txtGeneralMaxRPM.Margin = new Padding(4, 6, 4, 6);
            txtGeneralMaxRPM.Name = "txtGeneralMaxRPM";
            txtGeneralMaxRPM.Size = new Size(401, 39);
            txtGeneralMaxRPM.TabIndex = 16;
            // 
            // grpGeneralAxis
            // 
            grpGeneralAxis.Controls.Add(tableLayoutPanel15);
            grpGeneralAxis.Dock = DockStyle.Fill;
            grpGeneralAxis.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpGeneralAxis.Location = new Point(28, 27);
            grpGeneralAxis.Margin = new Padding(8);
            grpGeneralAxis.Name = "grpGeneralAxis";
            grpGeneralAxis.Padding = new Padding(14, 10, 14, 14);
            grpGeneralAxis.Size = new Size(845, 770);
            grpGeneralAxis.TabIndex = 0;
            grpGeneralAxis.TabStop = false;
            grpGeneralAxis.Text = "Axis Speed";
            // 
            // tableLayoutPanel15
            // 
            tableLayoutPanel15.ColumnCount = 2;
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.Controls.Add(lblSafeZHeight, 0, 0);
            tableLayoutPanel15.Controls.Add(lblSafeZSpeed, 0, 1);
            tableLayoutPanel15.Controls.Add(lblPlungeFeed, 0, 2);
            tableLayoutPanel15.Controls.Add(lblRetractFeed, 0, 3);
            tableLayoutPanel15.Controls.Add(txtGeneralZHeight, 1, 0);
            tableLayoutPanel15.Controls.Add(txtGeneralZSpeed, 1, 1);
            tableLayoutPanel15.Controls.Add(txtPlungeFeed, 1, 2);
            tableLayoutPanel15.Controls.Add(txtRetractFeed, 1, 3);
            tableLayoutPanel15.Controls.Add(lblSpeedUnits, 0, 4);
            tableLayoutPanel15.Controls.Add(cmbSpeedUnits, 1, 4);
            tableLayoutPanel15.Controls.Add(lblLengthUnits, 0, 5);
            tableLayoutPanel15.Controls.Add(cmbLengthUnits, 1, 5);
            tableLayoutPanel15.Dock = DockStyle.Fill;
            tableLayoutPanel15.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel15.Location = new Point(14, 46);
            tableLayoutPanel15.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            tableLayoutPanel15.RowCount = 7;
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel15.Size = new Size(817, 710);
            tableLayoutPanel15.TabIndex = 0;
            // 
            // lblSafeZHeight
            // 
            lblSafeZHeight.AutoSize = true;
            lblSafeZHeight.Location = new Point(4, 0);
            lblSafeZHeight.Margin = new Padding(4, 0, 4, 0);
            lblSafeZHeight.Name = "lblSafeZHeight";
            lblSafeZHeight.Size = new Size(160, 32);
            lblSafeZHeight.TabIndex = 1;
            lblSafeZHeight.Text = "Safe Z Height";
            // 
            // lblSafeZSpeed
            // 
            lblSafeZSpeed.AutoSize = true;
            lblSafeZSpeed.Location = new Point(4, 51);
            lblSafeZSpeed.Margin = new Padding(4, 0, 4, 0);
            lblSafeZSpeed.Name = "lblSafeZSpeed";
            lblSafeZSpeed.Size = new Size(155, 32);
            lblSafeZSpeed.TabIndex = 2;
            lblSafeZSpeed.Text = "Safe Z Speed";
            // 
            // lblPlungeFeed
            // 
            lblPlungeFeed.AutoSize = true;
            lblPlungeFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point);
            lblPlungeFeed.Location = new Point(4, 102);
            lblPlungeFeed.Margin = new Padding(4, 0, 4, 0);
            lblPlungeFeed.Name = "lblPlungeFeed";
            lblPlungeFeed.Size = new Size(141, 32);
            lblPlungeFeed.TabIndex = 3;
            lblPlungeFeed.Text = "Plunge Feed";
            // 
            // lblRetractFeed
            // 
            lblRetractFeed.AutoSize = true;
            lblRetractFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point);
            lblRetractFeed.Location = new Point(4, 153);
            lblRetractFeed.Margin = new Padding(4, 0, 4, 0);
            lblRetractFeed.Name = "lblRetractFeed";
            lblRetractFeed.Size = new Size(144, 32);
            lblRetractFeed.TabIndex = 4;
            lblRetractFeed.Text = "Retract Feed";
            // 
            // txtGeneralZHeight
            // 
            txtGeneralZHeight.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralZHeight.Dock = DockStyle.Fill;
            txtGeneralZHeight.Location = new Point(412, 6);
            txtGeneralZHeight.Margin = new Padding(4, 6, 4, 6);
            txtGeneralZHeight.Name = "txtGeneralZHeight";
            txtGeneralZHeight.Size = new Size(401, 39);
            txtGeneralZHeight.TabIndex = 10;
            // 
            // txtGeneralZSpeed
            // 
            txtGeneralZSpeed.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralZSpeed.Dock = DockStyle.Fill;
            txtGeneralZSpeed.Location = new Point(412, 57);
            txtGeneralZSpeed.Margin = new Padding(4, 6, 4, 6);
            txtGeneralZSpeed.Name = "txtGeneralZSpeed";
            txtGeneralZSpeed.Size = new Size(401, 39);
            txtGeneralZSpeed.TabIndex = 11;
            // 
            // txtPlungeFeed
            // 
            txtPlungeFeed.BorderStyle = BorderStyle.FixedSingle;
            txtPlungeFeed.Dock = DockStyle.Fill;
            txtPlungeFeed.Location = new Point(412, 108);
            txtPlungeFeed.Margin = new Padding(4, 6, 4, 6);
            txtPlungeFeed.Name = "txtPlungeFeed";
            txtPlungeFeed.Size = new Size(401, 39);
            txtPlungeFeed.TabIndex = 12;
            // 
            // txtRetractFeed
            // 
            txtRetractFeed.BorderStyle = BorderStyle.FixedSingle;
            txtRetractFeed.Dock = DockStyle.Fill;
            txtRetractFeed.Location = new Point(412, 159);
            txtRetractFeed.Margin = new Padding(4, 6, 4, 6);
            txtRetractFeed.Name = "txtRetractFeed";
            txtRetractFeed.Size = new Size(401, 39);
            txtRetractFeed.TabIndex = 13;
            // 
            // lblSpeedUnits
            // 
            lblSpeedUnits.AutoSize = true;
            lblSpeedUnits.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point);
            lblSpeedUnits.Location = new Point(4, 204);
            lblSpeedUnits.Margin = new Padding(4, 0, 4, 0);
            lblSpeedUnits.Name = "lblSpeedUnits";
            lblSpeedUnits.Size = new Size(136, 32);
            lblSpeedUnits.TabIndex = 14;
            lblSpeedUnits.Text = "Speed Units";
            // 
            // cmbSpeedUnits
            // 
            cmbSpeedUnits.Dock = DockStyle.Fill;
            cmbSpeedUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSpeedUnits.FormattingEnabled = true;
            cmbSpeedUnits.Location = new Point(412, 210);
            cmbSpeedUnits.Margin = new Padding(4, 6, 4, 6);
            cmbSpeedUnits.Name = "cmbSpeedUnits";
            cmbSpeedUnits.Size = new Size(401, 40);
            cmbSpeedUnits.TabIndex = 15;
            // 
            // lblLengthUnits
            // 
            lblLengthUnits.AutoSize = true;
            lblLengthUnits.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point);
            lblLengthUnits.Location = new Point(4, 256);
            lblLengthUnits.Margin = new Padding(4, 0, 4, 0);
            lblLengthUnits.Name = "lblLengthUnits";
            lblLengthUnits.Size = new Size(122, 32);
            lblLengthUnits.TabIndex = 16;
            lblLengthUnits.Text = "CNC Units";
            // 
            // cmbLengthUnits
            // 
            cmbLengthUnits.Dock = DockStyle.Fill;
            cmbLengthUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLengthUnits.FormattingEnabled = true;
            cmbLengthUnits.Location = new Point(412, 262);
            cmbLengthUnits.Margin = new Padding(4, 6, 4, 6);
            cmbLengthUnits.Name = "cmbLengthUnits";
            cmbLengthUnits.Size = new Size(401, 40);
            cmbLengthUnits.TabIndex = 17;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblGeneral);
            panel2.Controls.Add(btnGeneral);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(24, 807);
            panel2.Margin = new Padding(4, 2, 4, 2);
            panel2.Name = "panel2";
            panel2.Size = new Size(853, 96);
            panel2.TabIndex = 4;
            // 
            // lblGeneral
            // 
            lblGeneral.AutoSize = true;
            lblGeneral.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point);
            lblGeneral.ForeColor = Color.LimeGreen;
            lblGeneral.Location = new Point(197, 32);
            lblGeneral.Margin = new Padding(4, 0, 4, 0);
            lblGeneral.Name = "lblGeneral";
            lblGeneral.Size = new Size(157, 32);
            lblGeneral.TabIndex = 1;
            lblGeneral.Text = "Save Message";
            // 
            // btnGeneral
            // 
            btnGeneral.BackColor = SystemColors.Control;
            btnGeneral.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            btnGeneral.Location = new Point(13, 23);
            btnGeneral.Margin = new Padding(4, 2, 4, 2);
            btnGeneral.Name = "btnGeneral";
            btnGeneral.Size = new Size(150, 47);
            btnGeneral.TabIndex = 0;
            btnGeneral.Text = "Save";
            btnGeneral.UseVisualStyleBackColor = false;
            btnGeneral.Click += btnGeneral_Click;
            // 
            // tabContouring
            // 
            tabContouring.BackColor = Color.White;
            tabContouring.Controls.Add(tableLayoutPanel2);
            tabContouring.Location = new Point(8, 58);
            tabContouring.Margin = new Padding(4, 2, 4, 2);
            tabContouring.Name = "tabContouring";
            tabContouring.Padding = new Padding(4, 2, 4, 2);
            tabContouring.Size = new Size(1770, 928);
            tabContouring.TabIndex = 0;
            tabContouring.Text = "Contouring";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(grpContourCutting, 1, 0);
            tableLayoutPanel2.Controls.Add(grpContourStrategy, 0, 0);
            tableLayoutPanel2.Controls.Add(panel5, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(4, 2);
            tableLayoutPanel2.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel2.Size = new Size(1762, 924);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // grpContourCutting
            // 
            grpContourCutting.Controls.Add(tableLayoutPanel18);
            grpContourCutting.Dock = DockStyle.Fill;
            grpContourCutting.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpContourCutting.Location = new Point(889, 27);
            grpContourCutting.Margin = new Padding(8);
            grpContourCutting.Name = "grpContourCutting";
            grpContourCutting.Padding = new Padding(14, 10, 14, 14);
            grpContourCutting.Size = new Size(845, 770);
            grpContourCutting.TabIndex = 6;
            grpContourCutting.TabStop = false;
            grpContourCutting.Text = "Cutting Parameters";
            // 
            // tableLayoutPanel18
            // 
            tableLayoutPanel18.ColumnCount = 2;
            tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel18.Controls.Add(txtContourMaxDepth, 1, 1);
            tableLayoutPanel18.Controls.Add(lblContourDepth, 0, 0);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
