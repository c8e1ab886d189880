/*
 * Builds the six-tab CAM settings form; each tab has its own Save button and handler.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BraleTia.Forms
{
    public partial class CAMParametersForm : Form
    {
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
            tableLayoutPanel14 = new TableLayoutPanel();
            txtGeneralMinRPM = new TextBox();
            label11 = new Label();
            lblDefaultSpindle = new Label();
            txtDefaultSpindleRPM = new TextBox();
            lblMinSpindle = new Label();
            lblMaxSpindle = new Label();
            txtGeneralMaxRPM = new TextBox();
            tableLayoutPanel15 = new TableLayoutPanel();
            label15 = new Label();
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
            tableLayoutPanel18 = new TableLayoutPanel();
            txtContourMaxDepth = new TextBox();
            label7 = new Label();
            lblContourDepth = new Label();
            txtContourDepth = new TextBox();
            lblContourMax = new Label();
            lblContourFeedRate = new Label();
            txtContourFeed = new TextBox();
            lblContourPlungeFeed = new Label();
            txtContourPlunge = new TextBox();
            tableLayoutPanel17 = new TableLayoutPanel();
            label1 = new Label();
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
            tabDrilling = new TabPage();
            tableLayoutPanel3 = new TableLayoutPanel();
            tableLayoutPanel4 = new TableLayoutPanel();
            txtDrillPlunge = new TextBox();
            label27 = new Label();
            lblDrillPlunge = new Label();
            tblProjectFolders = new TableLayoutPanel();
            label22 = new Label();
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
            tableLayoutPanel19 = new TableLayoutPanel();
            label29 = new Label();
            label62 = new Label();
            label30 = new Label();
            cmbEdgeCutSide = new ComboBox();
            cmbEdgeDirection = new ComboBox();
            label63 = new Label();
            cmbEdgeTool = new ComboBox();
            tableLayoutPanel16 = new TableLayoutPanel();
            cbNorth = new CheckBox();
            txtEdgeGapSize = new TextBox();
            label13 = new Label();
            lblEdgeGapSize = new Label();
            label34 = new Label();
            label41 = new Label();
            label60 = new Label();
            label61 = new Label();
            cbEast = new CheckBox();
            cbSouth = new CheckBox();
            cbWest = new CheckBox();
            tableLayoutPanel6 = new TableLayoutPanel();
            label31 = new Label();
            lblEdgeFeedRate = new Label();
            lblEdgePlungeFeed = new Label();
            txtEdgeFeed = new TextBox();
            txtEdgePlunge = new TextBox();
            tableLayoutPanel7 = new TableLayoutPanel();
            txtEdgeMDOC = new TextBox();
            txtEdgeExtraZ = new TextBox();
            label35 = new Label();
            lblEdgeExtraZ = new Label();
            label54 = new Label();
            lblEdgeDOC = new Label();
            cbEdgePasses = new CheckBox();
            panel8 = new Panel();
            lblSaveEdgeCut = new Label();
            btnSaveEdgeCut = new Button();
            tabSolderMask = new TabPage();
            tableLayoutPanel8 = new TableLayoutPanel();
            tableLayoutPanel9 = new TableLayoutPanel();
            txtSMCutZ = new TextBox();
            label37 = new Label();
            lblSMCutZ = new Label();
            lblSMFeed = new Label();
            txtSMFeed = new TextBox();
            tableLayoutPanel10 = new TableLayoutPanel();
            label44 = new Label();
            label45 = new Label();
            label47 = new Label();
            cmbSMTool = new ComboBox();
            txtSMOverlap = new TextBox();
            label64 = new Label();
            label65 = new Label();
            cbSMPads = new CheckBox();
            cbSMVias = new CheckBox();
            panel9 = new Panel();
            lblSolderMask = new Label();
            btnSolderMask = new Button();
            tabAlignmentPins = new TabPage();
            tableLayoutPanel11 = new TableLayoutPanel();
            tableLayoutPanel12 = new TableLayoutPanel();
            label49 = new Label();
            label50 = new Label();
            lblCenterPinSize = new Label();
            cmbCenterTool = new ComboBox();
            txtCenterPinSize = new TextBox();
            label52 = new Label();
            cbCenterHelix = new CheckBox();
            lblCenterPinDepth = new Label();
            txtCenterPinDepth = new TextBox();
            tblSupport = new TableLayoutPanel();
            label39 = new Label();
            lblCenterPlunge = new Label();
            txtCenterPlunge = new TextBox();
            label6 = new Label();
            txtCenterXYFeed = new TextBox();
            panel1 = new Panel();
            lblCentering = new Label();
            btnCentering = new Button();
            saveLabelTimer = new System.Windows.Forms.Timer(components);
            tableLayoutPanel1.SuspendLayout();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pnlContent.SuspendLayout();
            tabControl.SuspendLayout();
            tabGeneral.SuspendLayout();
            tableLayoutPanel13.SuspendLayout();
            tableLayoutPanel14.SuspendLayout();
            tableLayoutPanel15.SuspendLayout();
            panel2.SuspendLayout();
            tabContouring.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel18.SuspendLayout();
            tableLayoutPanel17.SuspendLayout();
            panel5.SuspendLayout();
            tabDrilling.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tblProjectFolders.SuspendLayout();
            panel7.SuspendLayout();
            tabEdgeCut.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel19.SuspendLayout();
            tableLayoutPanel16.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            panel8.SuspendLayout();
            tabSolderMask.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            panel9.SuspendLayout();
            tabAlignmentPins.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            tableLayoutPanel12.SuspendLayout();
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
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 149F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1497, 1143);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = System.Drawing.Color.White;
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(pictureBox1);
            pnlHeader.Dock = DockStyle.Fill;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Margin = new Padding(0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(1497, 149);
            pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 16.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.Location = new System.Drawing.Point(271, 41);
            lblTitle.Margin = new Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(361, 59);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "CAM Parameters";
            // 
            // pictureBox1
            // 
            pictureBox1.ErrorImage = (Image)resources.GetObject("pictureBox1.ErrorImage");
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(154, 21);
            pictureBox1.Margin = new Padding(4, 2, 4, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(100, 100);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // pnlContent
            // 
            pnlContent.BackColor = System.Drawing.SystemColors.ControlLight;
            pnlContent.Controls.Add(tabControl);
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Location = new System.Drawing.Point(4, 151);
            pnlContent.Margin = new Padding(4, 2, 4, 2);
            pnlContent.Name = "pnlContent";
            pnlContent.Padding = new Padding(24, 26, 24, 26);
            pnlContent.Size = new System.Drawing.Size(1489, 990);
            pnlContent.TabIndex = 1;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabGeneral);
            tabControl.Controls.Add(tabContouring);
            tabControl.Controls.Add(tabDrilling);
            tabControl.Controls.Add(tabEdgeCut);
            tabControl.Controls.Add(tabSolderMask);
            tabControl.Controls.Add(tabAlignmentPins);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            tabControl.Location = new System.Drawing.Point(24, 26);
            tabControl.Margin = new Padding(4, 2, 4, 2);
            tabControl.Name = "tabControl";
            tabControl.Padding = new System.Drawing.Point(40, 10);
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(1441, 938);
            tabControl.SizeMode = TabSizeMode.Fixed;
            tabControl.TabIndex = 0;
            // 
            // tabGeneral
            // 
            tabGeneral.Controls.Add(tableLayoutPanel13);
            tabGeneral.Location = new System.Drawing.Point(8, 58);
            tabGeneral.Margin = new Padding(4, 2, 4, 2);
            tabGeneral.Name = "tabGeneral";
            tabGeneral.Padding = new Padding(4, 2, 4, 2);
            tabGeneral.Size = new System.Drawing.Size(1425, 872);
            tabGeneral.TabIndex = 5;
            tabGeneral.Text = "General";
            tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel13
            // 
            tableLayoutPanel13.ColumnCount = 2;
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel13.Controls.Add(tableLayoutPanel14, 1, 0);
            tableLayoutPanel13.Controls.Add(tableLayoutPanel15, 0, 0);
            tableLayoutPanel13.Controls.Add(panel2, 0, 2);
            tableLayoutPanel13.Dock = DockStyle.Fill;
            tableLayoutPanel13.Location = new System.Drawing.Point(4, 2);
            tableLayoutPanel13.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel13.RowCount = 3;
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel13.Size = new System.Drawing.Size(1417, 868);
            tableLayoutPanel13.TabIndex = 2;
            // 
            // tableLayoutPanel14
            // 
            tableLayoutPanel14.ColumnCount = 2;
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.Controls.Add(txtGeneralMinRPM, 1, 2);
            tableLayoutPanel14.Controls.Add(label11, 0, 0);
            tableLayoutPanel14.Controls.Add(lblDefaultSpindle, 0, 1);
            tableLayoutPanel14.Controls.Add(txtDefaultSpindleRPM, 1, 1);
            tableLayoutPanel14.Controls.Add(lblMinSpindle, 0, 2);
            tableLayoutPanel14.Controls.Add(lblMaxSpindle, 0, 3);
            tableLayoutPanel14.Controls.Add(txtGeneralMaxRPM, 1, 3);
            tableLayoutPanel14.Dock = DockStyle.Fill;
            tableLayoutPanel14.Location = new System.Drawing.Point(728, 21);
            tableLayoutPanel14.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            tableLayoutPanel14.RowCount = 7;
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel14.Size = new System.Drawing.Size(665, 434);
            tableLayoutPanel14.TabIndex = 5;
            // 
            // txtGeneralMinRPM
            // 
            txtGeneralMinRPM.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralMinRPM.Dock = DockStyle.Fill;
            txtGeneralMinRPM.Location = new System.Drawing.Point(336, 122);
            txtGeneralMinRPM.Margin = new Padding(4, 2, 4, 2);
            txtGeneralMinRPM.Name = "txtGeneralMinRPM";
            txtGeneralMinRPM.Size = new System.Drawing.Size(325, 39);
            txtGeneralMinRPM.TabIndex = 17;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label11.Location = new System.Drawing.Point(4, 0);
            label11.Margin = new Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(113, 37);
            label11.TabIndex = 0;
            label11.Text = "Spindle";
            // 
            // lblDefaultSpindle
            // 
            lblDefaultSpindle.AutoSize = true;
            lblDefaultSpindle.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            lblDefaultSpindle.Location = new System.Drawing.Point(4, 60);
            lblDefaultSpindle.Margin = new Padding(4, 0, 4, 0);
            lblDefaultSpindle.Name = "lblDefaultSpindle";
            lblDefaultSpindle.Size = new System.Drawing.Size(310, 32);
            lblDefaultSpindle.TabIndex = 1;
            lblDefaultSpindle.Text = "Default Spindle Speed (RPM)";
            // 
            // txtDefaultSpindleRPM
            // 
            txtDefaultSpindleRPM.BorderStyle = BorderStyle.FixedSingle;
            txtDefaultSpindleRPM.Dock = DockStyle.Fill;
            txtDefaultSpindleRPM.Location = new System.Drawing.Point(336, 62);
            txtDefaultSpindleRPM.Margin = new Padding(4, 2, 4, 2);
            txtDefaultSpindleRPM.Name = "txtDefaultSpindleRPM";
            txtDefaultSpindleRPM.Size = new System.Drawing.Size(325, 39);
            txtDefaultSpindleRPM.TabIndex = 13;
            // 
            // lblMinSpindle
            // 
            lblMinSpindle.AutoSize = true;
            lblMinSpindle.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblMinSpindle.Location = new System.Drawing.Point(4, 120);
            lblMinSpindle.Margin = new Padding(4, 0, 4, 0);
            lblMinSpindle.Name = "lblMinSpindle";
            lblMinSpindle.Size = new System.Drawing.Size(278, 32);
            lblMinSpindle.TabIndex = 14;
            lblMinSpindle.Text = "Min. Spindle Speed (RPM)";
            // 
            // lblMaxSpindle
            // 
            lblMaxSpindle.AutoSize = true;
            lblMaxSpindle.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblMaxSpindle.Location = new System.Drawing.Point(4, 180);
            lblMaxSpindle.Margin = new Padding(4, 0, 4, 0);
            lblMaxSpindle.Name = "lblMaxSpindle";
            lblMaxSpindle.Size = new System.Drawing.Size(283, 32);
            lblMaxSpindle.TabIndex = 15;
            lblMaxSpindle.Text = "Max. Spindle Speed (RPM)";
            // 
            // txtGeneralMaxRPM
            // 
            txtGeneralMaxRPM.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralMaxRPM.Location = new System.Drawing.Point(336, 182);
            txtGeneralMaxRPM.Margin = new Padding(4, 2, 4, 2);
            txtGeneralMaxRPM.Name = "txtGeneralMaxRPM";
            txtGeneralMaxRPM.Size = new System.Drawing.Size(323, 39);
            txtGeneralMaxRPM.TabIndex = 16;
            // 
            // tableLayoutPanel15
            // 
            tableLayoutPanel15.ColumnCount = 2;
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.Controls.Add(label15, 0, 0);
            tableLayoutPanel15.Controls.Add(lblSafeZHeight, 0, 1);
            tableLayoutPanel15.Controls.Add(lblSafeZSpeed, 0, 2);
            tableLayoutPanel15.Controls.Add(lblPlungeFeed, 0, 3);
            tableLayoutPanel15.Controls.Add(lblRetractFeed, 0, 4);
            tableLayoutPanel15.Controls.Add(txtGeneralZHeight, 1, 1);
            tableLayoutPanel15.Controls.Add(txtGeneralZSpeed, 1, 2);
            tableLayoutPanel15.Controls.Add(txtPlungeFeed, 1, 3);
            tableLayoutPanel15.Controls.Add(txtRetractFeed, 1, 4);
            tableLayoutPanel15.Controls.Add(lblSpeedUnits, 0, 5);
            tableLayoutPanel15.Controls.Add(cmbSpeedUnits, 1, 5);
            tableLayoutPanel15.Controls.Add(lblLengthUnits, 0, 6);
            tableLayoutPanel15.Controls.Add(cmbLengthUnits, 1, 6);
            tableLayoutPanel15.Dock = DockStyle.Fill;
            tableLayoutPanel15.Location = new System.Drawing.Point(24, 21);
            tableLayoutPanel15.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            tableLayoutPanel15.RowCount = 8;
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel15.Size = new System.Drawing.Size(664, 434);
            tableLayoutPanel15.TabIndex = 0;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label15.Location = new System.Drawing.Point(4, 0);
            label15.Margin = new Padding(4, 0, 4, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(157, 37);
            label15.TabIndex = 0;
            label15.Text = "Axis Speed";
            // 
            // lblSafeZHeight
            // 
            lblSafeZHeight.AutoSize = true;
            lblSafeZHeight.Location = new System.Drawing.Point(4, 60);
            lblSafeZHeight.Margin = new Padding(4, 0, 4, 0);
            lblSafeZHeight.Name = "lblSafeZHeight";
            lblSafeZHeight.Size = new System.Drawing.Size(155, 32);
            lblSafeZHeight.TabIndex = 1;
            lblSafeZHeight.Text = "Safe Z Height";
            // 
            // lblSafeZSpeed
            // 
            lblSafeZSpeed.AutoSize = true;
            lblSafeZSpeed.Location = new System.Drawing.Point(4, 120);
            lblSafeZSpeed.Margin = new Padding(4, 0, 4, 0);
            lblSafeZSpeed.Name = "lblSafeZSpeed";
            lblSafeZSpeed.Size = new System.Drawing.Size(148, 32);
            lblSafeZSpeed.TabIndex = 2;
            lblSafeZSpeed.Text = "Safe Z Speed";
            // 
            // lblPlungeFeed
            // 
            lblPlungeFeed.AutoSize = true;
            lblPlungeFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            lblPlungeFeed.Location = new System.Drawing.Point(4, 180);
            lblPlungeFeed.Margin = new Padding(4, 0, 4, 0);
            lblPlungeFeed.Name = "lblPlungeFeed";
            lblPlungeFeed.Size = new System.Drawing.Size(141, 32);
            lblPlungeFeed.TabIndex = 3;
            lblPlungeFeed.Text = "Plunge Feed";
            // 
            // lblRetractFeed
            // 
            lblRetractFeed.AutoSize = true;
            lblRetractFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            lblRetractFeed.Location = new System.Drawing.Point(4, 240);
            lblRetractFeed.Margin = new Padding(4, 0, 4, 0);
            lblRetractFeed.Name = "lblRetractFeed";
            lblRetractFeed.Size = new System.Drawing.Size(144, 32);
            lblRetractFeed.TabIndex = 4;
            lblRetractFeed.Text = "Retract Feed";
            // 
            // txtGeneralZHeight
            // 
            txtGeneralZHeight.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralZHeight.Dock = DockStyle.Fill;
            txtGeneralZHeight.Location = new System.Drawing.Point(336, 62);
            txtGeneralZHeight.Margin = new Padding(4, 2, 4, 2);
            txtGeneralZHeight.Name = "txtGeneralZHeight";
            txtGeneralZHeight.Size = new System.Drawing.Size(324, 39);
            txtGeneralZHeight.TabIndex = 10;
            // 
            // txtGeneralZSpeed
            // 
            txtGeneralZSpeed.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralZSpeed.Dock = DockStyle.Fill;
            txtGeneralZSpeed.Location = new System.Drawing.Point(336, 122);
            txtGeneralZSpeed.Margin = new Padding(4, 2, 4, 2);
            txtGeneralZSpeed.Name = "txtGeneralZSpeed";
            txtGeneralZSpeed.Size = new System.Drawing.Size(324, 39);
            txtGeneralZSpeed.TabIndex = 11;
            // 
            // txtPlungeFeed
            // 
            txtPlungeFeed.BorderStyle = BorderStyle.FixedSingle;
            txtPlungeFeed.Dock = DockStyle.Fill;
            txtPlungeFeed.Location = new System.Drawing.Point(336, 182);
            txtPlungeFeed.Margin = new Padding(4, 2, 4, 2);
            txtPlungeFeed.Name = "txtPlungeFeed";
            txtPlungeFeed.Size = new System.Drawing.Size(324, 39);
            txtPlungeFeed.TabIndex = 12;
            // 
            // txtRetractFeed
            // 
            txtRetractFeed.BorderStyle = BorderStyle.FixedSingle;
            txtRetractFeed.Dock = DockStyle.Fill;
            txtRetractFeed.Location = new System.Drawing.Point(336, 242);
            txtRetractFeed.Margin = new Padding(4, 2, 4, 2);
            txtRetractFeed.Name = "txtRetractFeed";
            txtRetractFeed.Size = new System.Drawing.Size(324, 39);
            txtRetractFeed.TabIndex = 13;
            // 
            // lblSpeedUnits
            // 
            lblSpeedUnits.AutoSize = true;
            lblSpeedUnits.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            lblSpeedUnits.Location = new System.Drawing.Point(4, 300);
            lblSpeedUnits.Margin = new Padding(4, 0, 4, 0);
            lblSpeedUnits.Name = "lblSpeedUnits";
            lblSpeedUnits.Size = new System.Drawing.Size(136, 32);
            lblSpeedUnits.TabIndex = 14;
            lblSpeedUnits.Text = "Speed Units";
            // 
            // cmbSpeedUnits
            // 
            cmbSpeedUnits.Dock = DockStyle.Fill;
            cmbSpeedUnits.FormattingEnabled = true;
            cmbSpeedUnits.Location = new System.Drawing.Point(336, 302);
            cmbSpeedUnits.Margin = new Padding(4, 2, 4, 2);
            cmbSpeedUnits.Name = "cmbSpeedUnits";
            cmbSpeedUnits.Size = new System.Drawing.Size(324, 40);
            cmbSpeedUnits.TabIndex = 15;
            // 
            // lblLengthUnits
            // 
            lblLengthUnits.AutoSize = true;
            lblLengthUnits.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblLengthUnits.Location = new System.Drawing.Point(4, 360);
            lblLengthUnits.Margin = new Padding(4, 0, 4, 0);
            lblLengthUnits.Name = "lblLengthUnits";
            lblLengthUnits.Size = new System.Drawing.Size(122, 32);
            lblLengthUnits.TabIndex = 16;
            lblLengthUnits.Text = "CNC Units";
            // 
            // cmbLengthUnits
            // 
            cmbLengthUnits.Dock = DockStyle.Fill;
            cmbLengthUnits.FormattingEnabled = true;
            cmbLengthUnits.Location = new System.Drawing.Point(336, 362);
            cmbLengthUnits.Margin = new Padding(4, 2, 4, 2);
            cmbLengthUnits.Name = "cmbLengthUnits";
            cmbLengthUnits.Size = new System.Drawing.Size(324, 40);
            cmbLengthUnits.TabIndex = 17;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblGeneral);
            panel2.Controls.Add(btnGeneral);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(24, 751);
            panel2.Margin = new Padding(4, 2, 4, 2);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(680, 96);
            panel2.TabIndex = 4;
            // 
            // lblGeneral
            // 
            lblGeneral.AutoSize = true;
            lblGeneral.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblGeneral.ForeColor = System.Drawing.Color.LimeGreen;
            lblGeneral.Location = new System.Drawing.Point(197, 32);
            lblGeneral.Margin = new Padding(4, 0, 4, 0);
            lblGeneral.Name = "lblGeneral";
            lblGeneral.Size = new System.Drawing.Size(157, 32);
            lblGeneral.TabIndex = 1;
            lblGeneral.Text = "Save Message";
            // 
            // btnGeneral
            // 
            btnGeneral.BackColor = System.Drawing.SystemColors.Control;
            btnGeneral.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnGeneral.Location = new System.Drawing.Point(13, 23);
            btnGeneral.Margin = new Padding(4, 2, 4, 2);
            btnGeneral.Name = "btnGeneral";
            btnGeneral.Size = new System.Drawing.Size(150, 47);
            btnGeneral.TabIndex = 0;
            btnGeneral.Text = "Save";
            btnGeneral.UseVisualStyleBackColor = false;
            btnGeneral.Click += btnGeneral_Click;
            // 
            // tabContouring
            // 
            tabContouring.BackColor = System.Drawing.Color.White;
            tabContouring.Controls.Add(tableLayoutPanel2);
            tabContouring.Location = new System.Drawing.Point(8, 58);
            tabContouring.Margin = new Padding(4, 2, 4, 2);
            tabContouring.Name = "tabContouring";
            tabContouring.Padding = new Padding(4, 2, 4, 2);
            tabContouring.Size = new System.Drawing.Size(1425, 872);
            tabContouring.TabIndex = 0;
            tabContouring.Text = "Contouring";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel18, 1, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel17, 0, 0);
            tableLayoutPanel2.Controls.Add(panel5, 0, 2);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(4, 2);
            tableLayoutPanel2.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(1417, 868);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel18
            // 
            tableLayoutPanel18.ColumnCount = 2;
            tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel18.Controls.Add(txtContourMaxDepth, 1, 2);
            tableLayoutPanel18.Controls.Add(label7, 0, 0);
            tableLayoutPanel18.Controls.Add(lblContourDepth, 0, 1);
            tableLayoutPanel18.Controls.Add(txtContourDepth, 1, 1);
            tableLayoutPanel18.Controls.Add(lblContourMax, 0, 2);
            tableLayoutPanel18.Controls.Add(lblContourFeedRate, 0, 3);
            tableLayoutPanel18.Controls.Add(txtContourFeed, 1, 3);
            tableLayoutPanel18.Controls.Add(lblContourPlungeFeed, 0, 4);
            tableLayoutPanel18.Controls.Add(txtContourPlunge, 1, 4);
            tableLayoutPanel18.Dock = DockStyle.Fill;
            tableLayoutPanel18.Location = new System.Drawing.Point(728, 21);
            tableLayoutPanel18.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel18.Name = "tableLayoutPanel18";
            tableLayoutPanel18.RowCount = 7;
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel18.Size = new System.Drawing.Size(665, 434);
            tableLayoutPanel18.TabIndex = 6;
            // 
            // txtContourMaxDepth
            // 
            txtContourMaxDepth.BorderStyle = BorderStyle.FixedSingle;
            txtContourMaxDepth.Dock = DockStyle.Fill;
            txtContourMaxDepth.Location = new System.Drawing.Point(336, 122);
            txtContourMaxDepth.Margin = new Padding(4, 2, 4, 2);
            txtContourMaxDepth.Name = "txtContourMaxDepth";
            txtContourMaxDepth.Size = new System.Drawing.Size(325, 39);
            txtContourMaxDepth.TabIndex = 17;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(4, 0);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(266, 37);
            label7.TabIndex = 0;
            label7.Text = "Cutting Parameters";
            // 
            // lblContourDepth
            // 
            lblContourDepth.AutoSize = true;
            lblContourDepth.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblContourDepth.Location = new System.Drawing.Point(4, 60);
            lblContourDepth.Margin = new Padding(4, 0, 4, 0);
            lblContourDepth.Name = "lblContourDepth";
            lblContourDepth.Size = new System.Drawing.Size(120, 32);
            lblContourDepth.TabIndex = 1;
            lblContourDepth.Text = "Cut Depth";
            // 
            // txtContourDepth
            // 
            txtContourDepth.BorderStyle = BorderStyle.FixedSingle;
            txtContourDepth.Dock = DockStyle.Fill;
            txtContourDepth.Location = new System.Drawing.Point(336, 62);
            txtContourDepth.Margin = new Padding(4, 2, 4, 2);
            txtContourDepth.Name = "txtContourDepth";
            txtContourDepth.Size = new System.Drawing.Size(325, 39);
            txtContourDepth.TabIndex = 13;
            // 
            // lblContourMax
            // 
            lblContourMax.AutoSize = true;
            lblContourMax.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            lblContourMax.Location = new System.Drawing.Point(4, 120);
            lblContourMax.Margin = new Padding(4, 0, 4, 0);
            lblContourMax.Name = "lblContourMax";
            lblContourMax.Size = new System.Drawing.Size(133, 32);
            lblContourMax.TabIndex = 14;
            lblContourMax.Text = "Max. Depth";
            // 
            // lblContourFeedRate
            // 
            lblContourFeedRate.AutoSize = true;
            lblContourFeedRate.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblContourFeedRate.Location = new System.Drawing.Point(4, 180);
            lblContourFeedRate.Margin = new Padding(4, 0, 4, 0);
            lblContourFeedRate.Name = "lblContourFeedRate";
            lblContourFeedRate.Size = new System.Drawing.Size(97, 32);
            lblContourFeedRate.TabIndex = 15;
            lblContourFeedRate.Text = "XY Feed";
            // 
            // txtContourFeed
            // 
            txtContourFeed.BorderStyle = BorderStyle.FixedSingle;
            txtContourFeed.Dock = DockStyle.Fill;
            txtContourFeed.Location = new System.Drawing.Point(336, 182);
            txtContourFeed.Margin = new Padding(4, 2, 4, 2);
            txtContourFeed.Name = "txtContourFeed";
            txtContourFeed.Size = new System.Drawing.Size(325, 39);
            txtContourFeed.TabIndex = 16;
            // 
            // lblContourPlungeFeed
            // 
            lblContourPlungeFeed.AutoSize = true;
            lblContourPlungeFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblContourPlungeFeed.Location = new System.Drawing.Point(4, 240);
            lblContourPlungeFeed.Margin = new Padding(4, 0, 4, 0);
            lblContourPlungeFeed.Name = "lblContourPlungeFeed";
            lblContourPlungeFeed.Size = new System.Drawing.Size(141, 32);
            lblContourPlungeFeed.TabIndex = 18;
            lblContourPlungeFeed.Text = "Plunge Feed";
            // 
            // txtContourPlunge
            // 
            txtContourPlunge.BorderStyle = BorderStyle.FixedSingle;
            txtContourPlunge.Dock = DockStyle.Fill;
            txtContourPlunge.Location = new System.Drawing.Point(336, 242);
            txtContourPlunge.Margin = new Padding(4, 2, 4, 2);
            txtContourPlunge.Name = "txtContourPlunge";
            txtContourPlunge.Size = new System.Drawing.Size(325, 39);
            txtContourPlunge.TabIndex = 19;
            // 
            // tableLayoutPanel17
            // 
            tableLayoutPanel17.ColumnCount = 2;
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel17.Controls.Add(label1, 0, 0);
            tableLayoutPanel17.Controls.Add(label2, 0, 1);
            tableLayoutPanel17.Controls.Add(label3, 0, 2);
            tableLayoutPanel17.Controls.Add(label4, 0, 3);
            tableLayoutPanel17.Controls.Add(label5, 0, 4);
            tableLayoutPanel17.Controls.Add(txtContourPasses, 1, 2);
            tableLayoutPanel17.Controls.Add(txtContourOverlap, 1, 3);
            tableLayoutPanel17.Controls.Add(cmbContourTool, 1, 1);
            tableLayoutPanel17.Controls.Add(cmbContourCutside, 1, 4);
            tableLayoutPanel17.Controls.Add(lblExtraOffset, 0, 5);
            tableLayoutPanel17.Controls.Add(txtExtraOffset, 1, 5);
            tableLayoutPanel17.Dock = DockStyle.Fill;
            tableLayoutPanel17.Location = new System.Drawing.Point(24, 21);
            tableLayoutPanel17.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel17.Name = "tableLayoutPanel17";
            tableLayoutPanel17.RowCount = 7;
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel17.Size = new System.Drawing.Size(664, 434);
            tableLayoutPanel17.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(4, 0);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(126, 37);
            label1.TabIndex = 0;
            label1.Text = "Strategy";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(4, 60);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(142, 32);
            label2.TabIndex = 1;
            label2.Text = "Default Tool";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(4, 120);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(200, 32);
            label3.TabIndex = 2;
            label3.Text = "Number of Passes";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(4, 180);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(189, 32);
            label4.TabIndex = 3;
            label4.Text = "Pass Overlap (%)";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(4, 240);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(100, 32);
            label5.TabIndex = 4;
            label5.Text = "Cut Side";
            // 
            // txtContourPasses
            // 
            txtContourPasses.BorderStyle = BorderStyle.FixedSingle;
            txtContourPasses.Dock = DockStyle.Fill;
            txtContourPasses.Location = new System.Drawing.Point(336, 122);
            txtContourPasses.Margin = new Padding(4, 2, 4, 2);
            txtContourPasses.Name = "txtContourPasses";
            txtContourPasses.Size = new System.Drawing.Size(324, 39);
            txtContourPasses.TabIndex = 11;
            // 
            // txtContourOverlap
            // 
            txtContourOverlap.BorderStyle = BorderStyle.FixedSingle;
            txtContourOverlap.Dock = DockStyle.Fill;
            txtContourOverlap.Location = new System.Drawing.Point(336, 182);
            txtContourOverlap.Margin = new Padding(4, 2, 4, 2);
            txtContourOverlap.Name = "txtContourOverlap";
            txtContourOverlap.Size = new System.Drawing.Size(324, 39);
            txtContourOverlap.TabIndex = 12;
            // 
            // cmbContourTool
            // 
            cmbContourTool.Dock = DockStyle.Fill;
            cmbContourTool.FormattingEnabled = true;
            cmbContourTool.Items.AddRange(new object[] { "mm/min", "m/min", "inch/min" });
            cmbContourTool.Location = new System.Drawing.Point(336, 62);
            cmbContourTool.Margin = new Padding(4, 2, 4, 2);
            cmbContourTool.Name = "cmbContourTool";
            cmbContourTool.Size = new System.Drawing.Size(324, 40);
            cmbContourTool.TabIndex = 16;
            // 
            // cmbContourCutside
            // 
            cmbContourCutside.Dock = DockStyle.Fill;
            cmbContourCutside.FormattingEnabled = true;
            cmbContourCutside.Items.AddRange(new object[] { "Inside", "Center", "Outside" });
            cmbContourCutside.Location = new System.Drawing.Point(336, 242);
            cmbContourCutside.Margin = new Padding(4, 2, 4, 2);
            cmbContourCutside.Name = "cmbContourCutside";
            cmbContourCutside.Size = new System.Drawing.Size(324, 40);
            cmbContourCutside.TabIndex = 17;
            // 
            // lblExtraOffset
            // 
            lblExtraOffset.AutoSize = true;
            lblExtraOffset.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblExtraOffset.Location = new System.Drawing.Point(4, 300);
            lblExtraOffset.Margin = new Padding(4, 0, 4, 0);
            lblExtraOffset.Name = "lblExtraOffset";
            lblExtraOffset.Size = new System.Drawing.Size(135, 32);
            lblExtraOffset.TabIndex = 18;
            lblExtraOffset.Text = "Extra Offset";
            // 
            // txtExtraOffset
            // 
            txtExtraOffset.BorderStyle = BorderStyle.FixedSingle;
            txtExtraOffset.Dock = DockStyle.Fill;
            txtExtraOffset.Location = new System.Drawing.Point(336, 302);
            txtExtraOffset.Margin = new Padding(4, 2, 4, 2);
            txtExtraOffset.Name = "txtExtraOffset";
            txtExtraOffset.Size = new System.Drawing.Size(324, 39);
            txtExtraOffset.TabIndex = 19;
            // 
            // panel5
            // 
            panel5.Controls.Add(lblSaveContouring);
            panel5.Controls.Add(btnContouring);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(24, 751);
            panel5.Margin = new Padding(4, 2, 4, 2);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(680, 96);
            panel5.TabIndex = 3;
            // 
            // lblSaveContouring
            // 
            lblSaveContouring.AutoSize = true;
            lblSaveContouring.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblSaveContouring.ForeColor = System.Drawing.Color.LimeGreen;
            lblSaveContouring.Location = new System.Drawing.Point(197, 32);
            lblSaveContouring.Margin = new Padding(4, 0, 4, 0);
            lblSaveContouring.Name = "lblSaveContouring";
            lblSaveContouring.Size = new System.Drawing.Size(157, 32);
            lblSaveContouring.TabIndex = 1;
            lblSaveContouring.Text = "Save Message";
            // 
            // btnContouring
            // 
            btnContouring.BackColor = System.Drawing.SystemColors.Control;
            btnContouring.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnContouring.Location = new System.Drawing.Point(13, 23);
            btnContouring.Margin = new Padding(4, 2, 4, 2);
            btnContouring.Name = "btnContouring";
            btnContouring.Size = new System.Drawing.Size(150, 47);
            btnContouring.TabIndex = 0;
            btnContouring.Text = "Save";
            btnContouring.UseVisualStyleBackColor = false;
            btnContouring.Click += btnContouring_Click;
            // 
            // tabDrilling
            // 
            tabDrilling.BackColor = System.Drawing.Color.White;
            tabDrilling.Controls.Add(tableLayoutPanel3);
            tabDrilling.Location = new System.Drawing.Point(8, 58);
            tabDrilling.Margin = new Padding(4, 2, 4, 2);
            tabDrilling.Name = "tabDrilling";
            tabDrilling.Padding = new Padding(4, 2, 4, 2);
            tabDrilling.Size = new System.Drawing.Size(1425, 872);
            tabDrilling.TabIndex = 1;
            tabDrilling.Text = "Drilling";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 1, 0);
            tableLayoutPanel3.Controls.Add(tblProjectFolders, 0, 0);
            tableLayoutPanel3.Controls.Add(panel7, 0, 2);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(4, 2);
            tableLayoutPanel3.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel3.RowCount = 3;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(1417, 868);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel4.Controls.Add(txtDrillPlunge, 1, 1);
            tableLayoutPanel4.Controls.Add(label27, 0, 0);
            tableLayoutPanel4.Controls.Add(lblDrillPlunge, 0, 1);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(728, 21);
            tableLayoutPanel4.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 7;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel4.Size = new System.Drawing.Size(665, 361);
            tableLayoutPanel4.TabIndex = 5;
            // 
            // txtDrillPlunge
            // 
            txtDrillPlunge.BorderStyle = BorderStyle.FixedSingle;
            txtDrillPlunge.Dock = DockStyle.Fill;
            txtDrillPlunge.Location = new System.Drawing.Point(270, 62);
            txtDrillPlunge.Margin = new Padding(4, 2, 4, 2);
            txtDrillPlunge.Name = "txtDrillPlunge";
            txtDrillPlunge.Size = new System.Drawing.Size(391, 39);
            txtDrillPlunge.TabIndex = 16;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label27.Location = new System.Drawing.Point(4, 0);
            label27.Margin = new Padding(4, 0, 4, 0);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(183, 37);
            label27.TabIndex = 0;
            label27.Text = "Feed / Speed";
            // 
            // lblDrillPlunge
            // 
            lblDrillPlunge.AutoSize = true;
            lblDrillPlunge.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblDrillPlunge.Location = new System.Drawing.Point(4, 60);
            lblDrillPlunge.Margin = new Padding(4, 0, 4, 0);
            lblDrillPlunge.Name = "lblDrillPlunge";
            lblDrillPlunge.Size = new System.Drawing.Size(141, 32);
            lblDrillPlunge.TabIndex = 1;
            lblDrillPlunge.Text = "Plunge Feed";
            // 
            // tblProjectFolders
            // 
            tblProjectFolders.ColumnCount = 2;
            tblProjectFolders.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblProjectFolders.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblProjectFolders.Controls.Add(label22, 0, 0);
            tblProjectFolders.Controls.Add(lblDrillExtraZ, 0, 1);
            tblProjectFolders.Controls.Add(txtDrillExtraZ, 1, 1);
            tblProjectFolders.Controls.Add(cbDrillRetract, 1, 4);
            tblProjectFolders.Controls.Add(label26, 0, 2);
            tblProjectFolders.Controls.Add(label25, 0, 4);
            tblProjectFolders.Controls.Add(lblDrillPeckDepth, 0, 3);
            tblProjectFolders.Controls.Add(txtDrillPeckDepth, 1, 3);
            tblProjectFolders.Controls.Add(cbDrillPeck, 1, 2);
            tblProjectFolders.Dock = DockStyle.Fill;
            tblProjectFolders.Location = new System.Drawing.Point(24, 21);
            tblProjectFolders.Margin = new Padding(4, 2, 20, 2);
            tblProjectFolders.Name = "tblProjectFolders";
            tblProjectFolders.RowCount = 7;
            tblProjectFolders.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblProjectFolders.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblProjectFolders.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblProjectFolders.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblProjectFolders.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblProjectFolders.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblProjectFolders.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblProjectFolders.Size = new System.Drawing.Size(664, 361);
            tblProjectFolders.TabIndex = 0;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label22.Location = new System.Drawing.Point(4, 0);
            label22.Margin = new Padding(4, 0, 4, 0);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(227, 37);
            label22.TabIndex = 0;
            label22.Text = "Z Depth / Passes";
            // 
            // lblDrillExtraZ
            // 
            lblDrillExtraZ.AutoSize = true;
            lblDrillExtraZ.Location = new System.Drawing.Point(4, 60);
            lblDrillExtraZ.Margin = new Padding(4, 0, 4, 0);
            lblDrillExtraZ.Name = "lblDrillExtraZ";
            lblDrillExtraZ.Size = new System.Drawing.Size(256, 32);
            lblDrillExtraZ.TabIndex = 1;
            lblDrillExtraZ.Text = "Extra Depth Below PCB";
            // 
            // txtDrillExtraZ
            // 
            txtDrillExtraZ.BorderStyle = BorderStyle.FixedSingle;
            txtDrillExtraZ.Dock = DockStyle.Fill;
            txtDrillExtraZ.Location = new System.Drawing.Point(336, 62);
            txtDrillExtraZ.Margin = new Padding(4, 2, 4, 2);
            txtDrillExtraZ.Name = "txtDrillExtraZ";
            txtDrillExtraZ.Size = new System.Drawing.Size(324, 39);
            txtDrillExtraZ.TabIndex = 10;
            // 
            // cbDrillRetract
            // 
            cbDrillRetract.AutoSize = true;
            cbDrillRetract.Dock = DockStyle.Fill;
            cbDrillRetract.Location = new System.Drawing.Point(336, 242);
            cbDrillRetract.Margin = new Padding(4, 2, 4, 2);
            cbDrillRetract.Name = "cbDrillRetract";
            cbDrillRetract.Size = new System.Drawing.Size(324, 56);
            cbDrillRetract.TabIndex = 14;
            cbDrillRetract.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            label26.Location = new System.Drawing.Point(4, 120);
            label26.Margin = new Padding(4, 0, 4, 0);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(139, 32);
            label26.TabIndex = 4;
            label26.Text = "Use Pecking";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            label25.Location = new System.Drawing.Point(4, 240);
            label25.Margin = new Padding(4, 0, 4, 0);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(132, 32);
            label25.TabIndex = 3;
            label25.Text = "Full Retract";
            // 
            // lblDrillPeckDepth
            // 
            lblDrillPeckDepth.AutoSize = true;
            lblDrillPeckDepth.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            lblDrillPeckDepth.Location = new System.Drawing.Point(4, 180);
            lblDrillPeckDepth.Margin = new Padding(4, 0, 4, 0);
            lblDrillPeckDepth.Name = "lblDrillPeckDepth";
            lblDrillPeckDepth.Size = new System.Drawing.Size(132, 32);
            lblDrillPeckDepth.TabIndex = 2;
            lblDrillPeckDepth.Text = "Peck Depth";
            // 
            // txtDrillPeckDepth
            // 
            txtDrillPeckDepth.BorderStyle = BorderStyle.FixedSingle;
            txtDrillPeckDepth.Dock = DockStyle.Fill;
            txtDrillPeckDepth.Location = new System.Drawing.Point(336, 182);
            txtDrillPeckDepth.Margin = new Padding(4, 2, 4, 2);
            txtDrillPeckDepth.Name = "txtDrillPeckDepth";
            txtDrillPeckDepth.Size = new System.Drawing.Size(324, 39);
            txtDrillPeckDepth.TabIndex = 11;
            // 
            // cbDrillPeck
            // 
            cbDrillPeck.AutoSize = true;
            cbDrillPeck.Dock = DockStyle.Fill;
            cbDrillPeck.Location = new System.Drawing.Point(336, 122);
            cbDrillPeck.Margin = new Padding(4, 2, 4, 2);
            cbDrillPeck.Name = "cbDrillPeck";
            cbDrillPeck.Size = new System.Drawing.Size(324, 56);
            cbDrillPeck.TabIndex = 15;
            cbDrillPeck.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            panel7.Controls.Add(lblSaveDrilling);
            panel7.Controls.Add(btnSaveDrilling);
            panel7.Dock = DockStyle.Fill;
            panel7.Location = new System.Drawing.Point(24, 751);
            panel7.Margin = new Padding(4, 2, 4, 2);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(680, 96);
            panel7.TabIndex = 4;
            // 
            // lblSaveDrilling
            // 
            lblSaveDrilling.AutoSize = true;
            lblSaveDrilling.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblSaveDrilling.ForeColor = System.Drawing.Color.LimeGreen;
            lblSaveDrilling.Location = new System.Drawing.Point(197, 32);
            lblSaveDrilling.Margin = new Padding(4, 0, 4, 0);
            lblSaveDrilling.Name = "lblSaveDrilling";
            lblSaveDrilling.Size = new System.Drawing.Size(157, 32);
            lblSaveDrilling.TabIndex = 1;
            lblSaveDrilling.Text = "Save Message";
            // 
            // btnSaveDrilling
            // 
            btnSaveDrilling.BackColor = System.Drawing.SystemColors.Control;
            btnSaveDrilling.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaveDrilling.Location = new System.Drawing.Point(13, 23);
            btnSaveDrilling.Margin = new Padding(4, 2, 4, 2);
            btnSaveDrilling.Name = "btnSaveDrilling";
            btnSaveDrilling.Size = new System.Drawing.Size(150, 47);
            btnSaveDrilling.TabIndex = 0;
            btnSaveDrilling.Text = "Save";
            btnSaveDrilling.UseVisualStyleBackColor = false;
            btnSaveDrilling.Click += btnSaveDrilling_Click;
            // 
            // tabEdgeCut
            // 
            tabEdgeCut.BackColor = System.Drawing.Color.White;
            tabEdgeCut.Controls.Add(tableLayoutPanel5);
            tabEdgeCut.Location = new System.Drawing.Point(8, 58);
            tabEdgeCut.Margin = new Padding(4, 2, 4, 2);
            tabEdgeCut.Name = "tabEdgeCut";
            tabEdgeCut.Padding = new Padding(4, 2, 4, 2);
            tabEdgeCut.Size = new System.Drawing.Size(1425, 872);
            tabEdgeCut.TabIndex = 2;
            tabEdgeCut.Text = "Edge Cut";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.Controls.Add(tableLayoutPanel19, 1, 1);
            tableLayoutPanel5.Controls.Add(tableLayoutPanel16, 0, 1);
            tableLayoutPanel5.Controls.Add(tableLayoutPanel6, 1, 0);
            tableLayoutPanel5.Controls.Add(tableLayoutPanel7, 0, 0);
            tableLayoutPanel5.Controls.Add(panel8, 0, 2);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(4, 2);
            tableLayoutPanel5.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel5.RowCount = 3;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel5.Size = new System.Drawing.Size(1417, 868);
            tableLayoutPanel5.TabIndex = 2;
            // 
            // tableLayoutPanel19
            // 
            tableLayoutPanel19.ColumnCount = 2;
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel19.Controls.Add(label29, 0, 0);
            tableLayoutPanel19.Controls.Add(label62, 0, 3);
            tableLayoutPanel19.Controls.Add(label30, 0, 2);
            tableLayoutPanel19.Controls.Add(cmbEdgeCutSide, 1, 3);
            tableLayoutPanel19.Controls.Add(cmbEdgeDirection, 1, 2);
            tableLayoutPanel19.Controls.Add(label63, 0, 1);
            tableLayoutPanel19.Controls.Add(cmbEdgeTool, 1, 1);
            tableLayoutPanel19.Dock = DockStyle.Fill;
            tableLayoutPanel19.Location = new System.Drawing.Point(728, 330);
            tableLayoutPanel19.Margin = new Padding(20, 19, 4, 2);
            tableLayoutPanel19.Name = "tableLayoutPanel19";
            tableLayoutPanel19.RowCount = 8;
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel19.Size = new System.Drawing.Size(665, 417);
            tableLayoutPanel19.TabIndex = 7;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label29.Location = new System.Drawing.Point(4, 0);
            label29.Margin = new Padding(4, 0, 4, 0);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(126, 37);
            label29.TabIndex = 0;
            label29.Text = "Strategy";
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(4, 180);
            label62.Margin = new Padding(4, 0, 4, 0);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(90, 32);
            label62.TabIndex = 3;
            label62.Text = "Cutside";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(4, 120);
            label30.Margin = new Padding(4, 0, 4, 0);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(191, 32);
            label30.TabIndex = 1;
            label30.Text = "Cutting Direction";
            // 
            // cmbEdgeCutSide
            // 
            cmbEdgeCutSide.Dock = DockStyle.Fill;
            cmbEdgeCutSide.FormattingEnabled = true;
            cmbEdgeCutSide.Items.AddRange(new object[] { "Inside", "Center", "Outside" });
            cmbEdgeCutSide.Location = new System.Drawing.Point(336, 182);
            cmbEdgeCutSide.Margin = new Padding(4, 2, 4, 2);
            cmbEdgeCutSide.Name = "cmbEdgeCutSide";
            cmbEdgeCutSide.Size = new System.Drawing.Size(325, 40);
            cmbEdgeCutSide.TabIndex = 7;
            // 
            // cmbEdgeDirection
            // 
            cmbEdgeDirection.Dock = DockStyle.Fill;
            cmbEdgeDirection.FormattingEnabled = true;
            cmbEdgeDirection.Items.AddRange(new object[] { "Clockwise", "Counter Clockwise" });
            cmbEdgeDirection.Location = new System.Drawing.Point(336, 122);
            cmbEdgeDirection.Margin = new Padding(4, 2, 4, 2);
            cmbEdgeDirection.Name = "cmbEdgeDirection";
            cmbEdgeDirection.Size = new System.Drawing.Size(325, 40);
            cmbEdgeDirection.TabIndex = 6;
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new System.Drawing.Point(4, 60);
            label63.Margin = new Padding(4, 0, 4, 0);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(142, 32);
            label63.TabIndex = 8;
            label63.Text = "Default Tool";
            // 
            // cmbEdgeTool
            // 
            cmbEdgeTool.Dock = DockStyle.Fill;
            cmbEdgeTool.FormattingEnabled = true;
            cmbEdgeTool.Location = new System.Drawing.Point(336, 62);
            cmbEdgeTool.Margin = new Padding(4, 2, 4, 2);
            cmbEdgeTool.Name = "cmbEdgeTool";
            cmbEdgeTool.Size = new System.Drawing.Size(325, 40);
            cmbEdgeTool.TabIndex = 9;
            // 
            // tableLayoutPanel16
            // 
            tableLayoutPanel16.ColumnCount = 2;
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel16.Controls.Add(cbNorth, 1, 2);
            tableLayoutPanel16.Controls.Add(txtEdgeGapSize, 1, 1);
            tableLayoutPanel16.Controls.Add(label13, 0, 0);
            tableLayoutPanel16.Controls.Add(lblEdgeGapSize, 0, 1);
            tableLayoutPanel16.Controls.Add(label34, 0, 2);
            tableLayoutPanel16.Controls.Add(label41, 0, 3);
            tableLayoutPanel16.Controls.Add(label60, 0, 4);
            tableLayoutPanel16.Controls.Add(label61, 0, 5);
            tableLayoutPanel16.Controls.Add(cbEast, 1, 3);
            tableLayoutPanel16.Controls.Add(cbSouth, 1, 4);
            tableLayoutPanel16.Controls.Add(cbWest, 1, 5);
            tableLayoutPanel16.Dock = DockStyle.Fill;
            tableLayoutPanel16.Location = new System.Drawing.Point(24, 330);
            tableLayoutPanel16.Margin = new Padding(4, 19, 20, 2);
            tableLayoutPanel16.Name = "tableLayoutPanel16";
            tableLayoutPanel16.RowCount = 8;
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel16.Size = new System.Drawing.Size(664, 417);
            tableLayoutPanel16.TabIndex = 6;
            // 
            // cbNorth
            // 
            cbNorth.AutoSize = true;
            cbNorth.Dock = DockStyle.Fill;
            cbNorth.Location = new System.Drawing.Point(336, 122);
            cbNorth.Margin = new Padding(4, 2, 4, 2);
            cbNorth.Name = "cbNorth";
            cbNorth.Size = new System.Drawing.Size(324, 56);
            cbNorth.TabIndex = 24;
            cbNorth.Text = "Enabled";
            cbNorth.UseVisualStyleBackColor = true;
            // 
            // txtEdgeGapSize
            // 
            txtEdgeGapSize.BorderStyle = BorderStyle.FixedSingle;
            txtEdgeGapSize.Dock = DockStyle.Fill;
            txtEdgeGapSize.Location = new System.Drawing.Point(336, 62);
            txtEdgeGapSize.Margin = new Padding(4, 2, 4, 2);
            txtEdgeGapSize.Name = "txtEdgeGapSize";
            txtEdgeGapSize.Size = new System.Drawing.Size(324, 39);
            txtEdgeGapSize.TabIndex = 13;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label13.Location = new System.Drawing.Point(4, 0);
            label13.Margin = new Padding(4, 0, 4, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(198, 37);
            label13.TabIndex = 0;
            label13.Text = "Tabs / Bridges";
            // 
            // lblEdgeGapSize
            // 
            lblEdgeGapSize.AutoSize = true;
            lblEdgeGapSize.Location = new System.Drawing.Point(4, 60);
            lblEdgeGapSize.Margin = new Padding(4, 0, 4, 0);
            lblEdgeGapSize.Name = "lblEdgeGapSize";
            lblEdgeGapSize.Size = new System.Drawing.Size(188, 32);
            lblEdgeGapSize.TabIndex = 1;
            lblEdgeGapSize.Text = "Default Gap Size";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(4, 120);
            label34.Margin = new Padding(4, 0, 4, 0);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(208, 32);
            label34.TabIndex = 3;
            label34.Text = "Default Gap North";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(4, 180);
            label41.Margin = new Padding(4, 0, 4, 0);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(189, 32);
            label41.TabIndex = 4;
            label41.Text = "Default Gap East";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(4, 240);
            label60.Margin = new Padding(4, 0, 4, 0);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(206, 32);
            label60.TabIndex = 5;
            label60.Text = "Default Gap South";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Location = new System.Drawing.Point(4, 300);
            label61.Margin = new Padding(4, 0, 4, 0);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(198, 32);
            label61.TabIndex = 6;
            label61.Text = "Default Gap West";
            // 
            // cbEast
            // 
            cbEast.AutoSize = true;
            cbEast.Dock = DockStyle.Fill;
            cbEast.Location = new System.Drawing.Point(336, 182);
            cbEast.Margin = new Padding(4, 2, 4, 2);
            cbEast.Name = "cbEast";
            cbEast.Size = new System.Drawing.Size(324, 56);
            cbEast.TabIndex = 25;
            cbEast.Text = "Enabled";
            cbEast.UseVisualStyleBackColor = true;
            // 
            // cbSouth
            // 
            cbSouth.AutoSize = true;
            cbSouth.Dock = DockStyle.Fill;
            cbSouth.Location = new System.Drawing.Point(336, 242);
            cbSouth.Margin = new Padding(4, 2, 4, 2);
            cbSouth.Name = "cbSouth";
            cbSouth.Size = new System.Drawing.Size(324, 56);
            cbSouth.TabIndex = 26;
            cbSouth.Text = "Enabled";
            cbSouth.UseVisualStyleBackColor = true;
            // 
            // cbWest
            // 
            cbWest.AutoSize = true;
            cbWest.Dock = DockStyle.Fill;
            cbWest.Location = new System.Drawing.Point(336, 302);
            cbWest.Margin = new Padding(4, 2, 4, 2);
            cbWest.Name = "cbWest";
            cbWest.Size = new System.Drawing.Size(324, 56);
            cbWest.TabIndex = 27;
            cbWest.Text = "Enabled";
            cbWest.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.Controls.Add(label31, 0, 0);
            tableLayoutPanel6.Controls.Add(lblEdgeFeedRate, 0, 1);
            tableLayoutPanel6.Controls.Add(lblEdgePlungeFeed, 0, 2);
            tableLayoutPanel6.Controls.Add(txtEdgeFeed, 1, 1);
            tableLayoutPanel6.Controls.Add(txtEdgePlunge, 1, 2);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new System.Drawing.Point(728, 21);
            tableLayoutPanel6.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 6;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel6.Size = new System.Drawing.Size(665, 288);
            tableLayoutPanel6.TabIndex = 5;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label31.Location = new System.Drawing.Point(4, 0);
            label31.Margin = new Padding(4, 0, 4, 0);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(183, 37);
            label31.TabIndex = 0;
            label31.Text = "Feed / Speed";
            // 
            // lblEdgeFeedRate
            // 
            lblEdgeFeedRate.AutoSize = true;
            lblEdgeFeedRate.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblEdgeFeedRate.Location = new System.Drawing.Point(4, 60);
            lblEdgeFeedRate.Margin = new Padding(4, 0, 4, 0);
            lblEdgeFeedRate.Name = "lblEdgeFeedRate";
            lblEdgeFeedRate.Size = new System.Drawing.Size(97, 32);
            lblEdgeFeedRate.TabIndex = 1;
            lblEdgeFeedRate.Text = "XY Feed";
            // 
            // lblEdgePlungeFeed
            // 
            lblEdgePlungeFeed.AutoSize = true;
            lblEdgePlungeFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblEdgePlungeFeed.Location = new System.Drawing.Point(4, 120);
            lblEdgePlungeFeed.Margin = new Padding(4, 0, 4, 0);
            lblEdgePlungeFeed.Name = "lblEdgePlungeFeed";
            lblEdgePlungeFeed.Size = new System.Drawing.Size(141, 32);
            lblEdgePlungeFeed.TabIndex = 2;
            lblEdgePlungeFeed.Text = "Plunge Feed";
            // 
            // txtEdgeFeed
            // 
            txtEdgeFeed.BorderStyle = BorderStyle.FixedSingle;
            txtEdgeFeed.Dock = DockStyle.Fill;
            txtEdgeFeed.Location = new System.Drawing.Point(336, 62);
            txtEdgeFeed.Margin = new Padding(4, 2, 4, 2);
            txtEdgeFeed.Name = "txtEdgeFeed";
            txtEdgeFeed.Size = new System.Drawing.Size(325, 39);
            txtEdgeFeed.TabIndex = 11;
            // 
            // txtEdgePlunge
            // 
            txtEdgePlunge.BorderStyle = BorderStyle.FixedSingle;
            txtEdgePlunge.Dock = DockStyle.Fill;
            txtEdgePlunge.Location = new System.Drawing.Point(336, 122);
            txtEdgePlunge.Margin = new Padding(4, 2, 4, 2);
            txtEdgePlunge.Name = "txtEdgePlunge";
            txtEdgePlunge.Size = new System.Drawing.Size(325, 39);
            txtEdgePlunge.TabIndex = 12;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(txtEdgeMDOC, 1, 3);
            tableLayoutPanel7.Controls.Add(txtEdgeExtraZ, 1, 1);
            tableLayoutPanel7.Controls.Add(label35, 0, 0);
            tableLayoutPanel7.Controls.Add(lblEdgeExtraZ, 0, 1);
            tableLayoutPanel7.Controls.Add(label54, 0, 2);
            tableLayoutPanel7.Controls.Add(lblEdgeDOC, 0, 3);
            tableLayoutPanel7.Controls.Add(cbEdgePasses, 1, 2);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Location = new System.Drawing.Point(24, 21);
            tableLayoutPanel7.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 6;
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel7.Size = new System.Drawing.Size(664, 288);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // txtEdgeMDOC
            // 
            txtEdgeMDOC.BorderStyle = BorderStyle.FixedSingle;
            txtEdgeMDOC.Dock = DockStyle.Fill;
            txtEdgeMDOC.Location = new System.Drawing.Point(336, 182);
            txtEdgeMDOC.Margin = new Padding(4, 2, 4, 2);
            txtEdgeMDOC.Name = "txtEdgeMDOC";
            txtEdgeMDOC.Size = new System.Drawing.Size(324, 39);
            txtEdgeMDOC.TabIndex = 22;
            // 
            // txtEdgeExtraZ
            // 
            txtEdgeExtraZ.BorderStyle = BorderStyle.FixedSingle;
            txtEdgeExtraZ.Dock = DockStyle.Fill;
            txtEdgeExtraZ.Location = new System.Drawing.Point(336, 62);
            txtEdgeExtraZ.Margin = new Padding(4, 2, 4, 2);
            txtEdgeExtraZ.Name = "txtEdgeExtraZ";
            txtEdgeExtraZ.Size = new System.Drawing.Size(324, 39);
            txtEdgeExtraZ.TabIndex = 17;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label35.Location = new System.Drawing.Point(4, 0);
            label35.Margin = new Padding(4, 0, 4, 0);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(204, 37);
            label35.TabIndex = 0;
            label35.Text = "Depth / Passes";
            // 
            // lblEdgeExtraZ
            // 
            lblEdgeExtraZ.AutoSize = true;
            lblEdgeExtraZ.Location = new System.Drawing.Point(4, 60);
            lblEdgeExtraZ.Margin = new Padding(4, 0, 4, 0);
            lblEdgeExtraZ.Name = "lblEdgeExtraZ";
            lblEdgeExtraZ.Size = new System.Drawing.Size(256, 32);
            lblEdgeExtraZ.TabIndex = 1;
            lblEdgeExtraZ.Text = "Extra Depth Below PCB";
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new System.Drawing.Point(4, 120);
            label54.Margin = new Padding(4, 0, 4, 0);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(132, 32);
            label54.TabIndex = 18;
            label54.Text = "Multipasses";
            // 
            // lblEdgeDOC
            // 
            lblEdgeDOC.AutoSize = true;
            lblEdgeDOC.Location = new System.Drawing.Point(4, 180);
            lblEdgeDOC.Margin = new Padding(4, 0, 4, 0);
            lblEdgeDOC.Name = "lblEdgeDOC";
            lblEdgeDOC.Size = new System.Drawing.Size(227, 32);
            lblEdgeDOC.TabIndex = 19;
            lblEdgeDOC.Text = "Max. Depth Per Pass";
            // 
            // cbEdgePasses
            // 
            cbEdgePasses.AutoSize = true;
            cbEdgePasses.Dock = DockStyle.Fill;
            cbEdgePasses.Location = new System.Drawing.Point(336, 122);
            cbEdgePasses.Margin = new Padding(4, 2, 4, 2);
            cbEdgePasses.Name = "cbEdgePasses";
            cbEdgePasses.Size = new System.Drawing.Size(324, 56);
            cbEdgePasses.TabIndex = 23;
            cbEdgePasses.Text = "Enabled";
            cbEdgePasses.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            panel8.Controls.Add(lblSaveEdgeCut);
            panel8.Controls.Add(btnSaveEdgeCut);
            panel8.Dock = DockStyle.Fill;
            panel8.Location = new System.Drawing.Point(24, 751);
            panel8.Margin = new Padding(4, 2, 4, 2);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(680, 96);
            panel8.TabIndex = 4;
            // 
            // lblSaveEdgeCut
            // 
            lblSaveEdgeCut.AutoSize = true;
            lblSaveEdgeCut.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblSaveEdgeCut.ForeColor = System.Drawing.Color.LimeGreen;
            lblSaveEdgeCut.Location = new System.Drawing.Point(197, 32);
            lblSaveEdgeCut.Margin = new Padding(4, 0, 4, 0);
            lblSaveEdgeCut.Name = "lblSaveEdgeCut";
            lblSaveEdgeCut.Size = new System.Drawing.Size(157, 32);
            lblSaveEdgeCut.TabIndex = 1;
            lblSaveEdgeCut.Text = "Save Message";
            // 
            // btnSaveEdgeCut
            // 
            btnSaveEdgeCut.BackColor = System.Drawing.SystemColors.Control;
            btnSaveEdgeCut.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaveEdgeCut.Location = new System.Drawing.Point(13, 23);
            btnSaveEdgeCut.Margin = new Padding(4, 2, 4, 2);
            btnSaveEdgeCut.Name = "btnSaveEdgeCut";
            btnSaveEdgeCut.Size = new System.Drawing.Size(150, 47);
            btnSaveEdgeCut.TabIndex = 0;
            btnSaveEdgeCut.Text = "Save";
            btnSaveEdgeCut.UseVisualStyleBackColor = false;
            btnSaveEdgeCut.Click += btnSaveEdgeCut_Click;
            // 
            // tabSolderMask
            // 
            tabSolderMask.BackColor = System.Drawing.Color.White;
            tabSolderMask.Controls.Add(tableLayoutPanel8);
            tabSolderMask.Location = new System.Drawing.Point(8, 58);
            tabSolderMask.Margin = new Padding(4, 2, 4, 2);
            tabSolderMask.Name = "tabSolderMask";
            tabSolderMask.Padding = new Padding(4, 2, 4, 2);
            tabSolderMask.Size = new System.Drawing.Size(1425, 872);
            tabSolderMask.TabIndex = 3;
            tabSolderMask.Text = "Solder Mask";
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 2;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.Controls.Add(tableLayoutPanel9, 1, 0);
            tableLayoutPanel8.Controls.Add(tableLayoutPanel10, 0, 0);
            tableLayoutPanel8.Controls.Add(panel9, 0, 2);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Location = new System.Drawing.Point(4, 2);
            tableLayoutPanel8.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel8.RowCount = 3;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel8.Size = new System.Drawing.Size(1417, 868);
            tableLayoutPanel8.TabIndex = 3;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel9.Controls.Add(txtSMCutZ, 1, 1);
            tableLayoutPanel9.Controls.Add(label37, 0, 0);
            tableLayoutPanel9.Controls.Add(lblSMCutZ, 0, 1);
            tableLayoutPanel9.Controls.Add(lblSMFeed, 0, 2);
            tableLayoutPanel9.Controls.Add(txtSMFeed, 1, 2);
            tableLayoutPanel9.Dock = DockStyle.Fill;
            tableLayoutPanel9.Location = new System.Drawing.Point(728, 21);
            tableLayoutPanel9.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 7;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel9.Size = new System.Drawing.Size(665, 361);
            tableLayoutPanel9.TabIndex = 5;
            // 
            // txtSMCutZ
            // 
            txtSMCutZ.BorderStyle = BorderStyle.FixedSingle;
            txtSMCutZ.Dock = DockStyle.Fill;
            txtSMCutZ.Location = new System.Drawing.Point(336, 62);
            txtSMCutZ.Margin = new Padding(4, 2, 4, 2);
            txtSMCutZ.Name = "txtSMCutZ";
            txtSMCutZ.Size = new System.Drawing.Size(325, 39);
            txtSMCutZ.TabIndex = 24;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label37.Location = new System.Drawing.Point(4, 0);
            label37.Margin = new Padding(4, 0, 4, 0);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(266, 37);
            label37.TabIndex = 0;
            label37.Text = "Cutting Parameters";
            // 
            // lblSMCutZ
            // 
            lblSMCutZ.AutoSize = true;
            lblSMCutZ.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblSMCutZ.Location = new System.Drawing.Point(4, 60);
            lblSMCutZ.Margin = new Padding(4, 0, 4, 0);
            lblSMCutZ.Name = "lblSMCutZ";
            lblSMCutZ.Size = new System.Drawing.Size(120, 32);
            lblSMCutZ.TabIndex = 1;
            lblSMCutZ.Text = "Cut Depth";
            // 
            // lblSMFeed
            // 
            lblSMFeed.AutoSize = true;
            lblSMFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblSMFeed.Location = new System.Drawing.Point(4, 120);
            lblSMFeed.Margin = new Padding(4, 0, 4, 0);
            lblSMFeed.Name = "lblSMFeed";
            lblSMFeed.Size = new System.Drawing.Size(97, 32);
            lblSMFeed.TabIndex = 2;
            lblSMFeed.Text = "XY Feed";
            // 
            // txtSMFeed
            // 
            txtSMFeed.BorderStyle = BorderStyle.FixedSingle;
            txtSMFeed.Dock = DockStyle.Fill;
            txtSMFeed.Location = new System.Drawing.Point(336, 122);
            txtSMFeed.Margin = new Padding(4, 2, 4, 2);
            txtSMFeed.Name = "txtSMFeed";
            txtSMFeed.Size = new System.Drawing.Size(325, 39);
            txtSMFeed.TabIndex = 25;
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.ColumnCount = 2;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel10.Controls.Add(label44, 0, 0);
            tableLayoutPanel10.Controls.Add(label45, 0, 1);
            tableLayoutPanel10.Controls.Add(label47, 0, 2);
            tableLayoutPanel10.Controls.Add(cmbSMTool, 1, 1);
            tableLayoutPanel10.Controls.Add(txtSMOverlap, 1, 2);
            tableLayoutPanel10.Controls.Add(label64, 0, 3);
            tableLayoutPanel10.Controls.Add(label65, 0, 4);
            tableLayoutPanel10.Controls.Add(cbSMPads, 1, 3);
            tableLayoutPanel10.Controls.Add(cbSMVias, 1, 4);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Location = new System.Drawing.Point(24, 21);
            tableLayoutPanel10.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 7;
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel10.Size = new System.Drawing.Size(664, 361);
            tableLayoutPanel10.TabIndex = 0;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label44.Location = new System.Drawing.Point(4, 0);
            label44.Margin = new Padding(4, 0, 4, 0);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(126, 37);
            label44.TabIndex = 0;
            label44.Text = "Strategy";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(4, 60);
            label45.Margin = new Padding(4, 0, 4, 0);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(142, 32);
            label45.TabIndex = 1;
            label45.Text = "Default Tool";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(4, 120);
            label47.Margin = new Padding(4, 0, 4, 0);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(148, 32);
            label47.TabIndex = 17;
            label47.Text = "Pass Overlap";
            // 
            // cmbSMTool
            // 
            cmbSMTool.Dock = DockStyle.Fill;
            cmbSMTool.FormattingEnabled = true;
            cmbSMTool.Location = new System.Drawing.Point(336, 62);
            cmbSMTool.Margin = new Padding(4, 2, 4, 2);
            cmbSMTool.Name = "cmbSMTool";
            cmbSMTool.Size = new System.Drawing.Size(324, 40);
            cmbSMTool.TabIndex = 18;
            // 
            // txtSMOverlap
            // 
            txtSMOverlap.BorderStyle = BorderStyle.FixedSingle;
            txtSMOverlap.Dock = DockStyle.Fill;
            txtSMOverlap.Location = new System.Drawing.Point(336, 122);
            txtSMOverlap.Margin = new Padding(4, 2, 4, 2);
            txtSMOverlap.Name = "txtSMOverlap";
            txtSMOverlap.Size = new System.Drawing.Size(324, 39);
            txtSMOverlap.TabIndex = 19;
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(4, 180);
            label64.Margin = new Padding(4, 0, 4, 0);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(292, 32);
            label64.TabIndex = 20;
            label64.Text = "Remove Solder Mask From";
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(4, 240);
            label65.Margin = new Padding(4, 0, 4, 0);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(292, 32);
            label65.TabIndex = 21;
            label65.Text = "Remove Solder Mask From";
            // 
            // cbSMPads
            // 
            cbSMPads.AutoSize = true;
            cbSMPads.Checked = true;
            cbSMPads.CheckState = CheckState.Checked;
            cbSMPads.Location = new System.Drawing.Point(336, 182);
            cbSMPads.Margin = new Padding(4, 2, 4, 2);
            cbSMPads.Name = "cbSMPads";
            cbSMPads.Size = new System.Drawing.Size(95, 36);
            cbSMPads.TabIndex = 22;
            cbSMPads.Text = "Pads";
            cbSMPads.UseVisualStyleBackColor = true;
            // 
            // cbSMVias
            // 
            cbSMVias.AutoSize = true;
            cbSMVias.Checked = true;
            cbSMVias.CheckState = CheckState.Checked;
            cbSMVias.Location = new System.Drawing.Point(336, 242);
            cbSMVias.Margin = new Padding(4, 2, 4, 2);
            cbSMVias.Name = "cbSMVias";
            cbSMVias.Size = new System.Drawing.Size(89, 36);
            cbSMVias.TabIndex = 23;
            cbSMVias.Text = "Vias";
            cbSMVias.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            panel9.Controls.Add(lblSolderMask);
            panel9.Controls.Add(btnSolderMask);
            panel9.Dock = DockStyle.Fill;
            panel9.Location = new System.Drawing.Point(24, 751);
            panel9.Margin = new Padding(4, 2, 4, 2);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(680, 96);
            panel9.TabIndex = 4;
            // 
            // lblSolderMask
            // 
            lblSolderMask.AutoSize = true;
            lblSolderMask.ForeColor = System.Drawing.Color.LimeGreen;
            lblSolderMask.Location = new System.Drawing.Point(197, 32);
            lblSolderMask.Margin = new Padding(4, 0, 4, 0);
            lblSolderMask.Name = "lblSolderMask";
            lblSolderMask.Size = new System.Drawing.Size(157, 32);
            lblSolderMask.TabIndex = 1;
            lblSolderMask.Text = "Save Message";
            // 
            // btnSolderMask
            // 
            btnSolderMask.BackColor = System.Drawing.SystemColors.Control;
            btnSolderMask.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSolderMask.Location = new System.Drawing.Point(13, 23);
            btnSolderMask.Margin = new Padding(4, 2, 4, 2);
            btnSolderMask.Name = "btnSolderMask";
            btnSolderMask.Size = new System.Drawing.Size(150, 47);
            btnSolderMask.TabIndex = 0;
            btnSolderMask.Text = "Save";
            btnSolderMask.UseVisualStyleBackColor = false;
            btnSolderMask.Click += btnSolderMask_Click;
            // 
            // tabAlignmentPins
            // 
            tabAlignmentPins.BackColor = System.Drawing.Color.White;
            tabAlignmentPins.Controls.Add(tableLayoutPanel11);
            tabAlignmentPins.Location = new System.Drawing.Point(8, 58);
            tabAlignmentPins.Margin = new Padding(4, 2, 4, 2);
            tabAlignmentPins.Name = "tabAlignmentPins";
            tabAlignmentPins.Padding = new Padding(4, 2, 4, 2);
            tabAlignmentPins.Size = new System.Drawing.Size(1425, 872);
            tabAlignmentPins.TabIndex = 4;
            tabAlignmentPins.Text = "Centering";
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.ColumnCount = 2;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.Controls.Add(tableLayoutPanel12, 0, 0);
            tableLayoutPanel11.Controls.Add(tblSupport, 1, 0);
            tableLayoutPanel11.Controls.Add(panel1, 0, 2);
            tableLayoutPanel11.Dock = DockStyle.Fill;
            tableLayoutPanel11.Location = new System.Drawing.Point(4, 2);
            tableLayoutPanel11.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel11.RowCount = 3;
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel11.Size = new System.Drawing.Size(1417, 868);
            tableLayoutPanel11.TabIndex = 2;
            // 
            // tableLayoutPanel12
            // 
            tableLayoutPanel12.ColumnCount = 2;
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel12.Controls.Add(label49, 0, 0);
            tableLayoutPanel12.Controls.Add(label50, 0, 1);
            tableLayoutPanel12.Controls.Add(lblCenterPinSize, 0, 2);
            tableLayoutPanel12.Controls.Add(cmbCenterTool, 1, 1);
            tableLayoutPanel12.Controls.Add(txtCenterPinSize, 1, 2);
            tableLayoutPanel12.Controls.Add(label52, 0, 4);
            tableLayoutPanel12.Controls.Add(cbCenterHelix, 1, 4);
            tableLayoutPanel12.Controls.Add(lblCenterPinDepth, 0, 3);
            tableLayoutPanel12.Controls.Add(txtCenterPinDepth, 1, 3);
            tableLayoutPanel12.Dock = DockStyle.Fill;
            tableLayoutPanel12.Location = new System.Drawing.Point(24, 21);
            tableLayoutPanel12.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 8;
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel12.Size = new System.Drawing.Size(664, 361);
            tableLayoutPanel12.TabIndex = 8;
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label49.Location = new System.Drawing.Point(4, 0);
            label49.Margin = new Padding(4, 0, 4, 0);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(126, 37);
            label49.TabIndex = 0;
            label49.Text = "Strategy";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new System.Drawing.Point(4, 60);
            label50.Margin = new Padding(4, 0, 4, 0);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(142, 32);
            label50.TabIndex = 1;
            label50.Text = "Default Tool";
            // 
            // lblCenterPinSize
            // 
            lblCenterPinSize.AutoSize = true;
            lblCenterPinSize.Location = new System.Drawing.Point(4, 120);
            lblCenterPinSize.Margin = new Padding(4, 0, 4, 0);
            lblCenterPinSize.Name = "lblCenterPinSize";
            lblCenterPinSize.Size = new System.Drawing.Size(95, 32);
            lblCenterPinSize.TabIndex = 17;
            lblCenterPinSize.Text = "Pin Size";
            // 
            // cmbCenterTool
            // 
            cmbCenterTool.Dock = DockStyle.Fill;
            cmbCenterTool.FormattingEnabled = true;
            cmbCenterTool.Location = new System.Drawing.Point(336, 62);
            cmbCenterTool.Margin = new Padding(4, 2, 4, 2);
            cmbCenterTool.Name = "cmbCenterTool";
            cmbCenterTool.Size = new System.Drawing.Size(324, 40);
            cmbCenterTool.TabIndex = 18;
            // 
            // txtCenterPinSize
            // 
            txtCenterPinSize.BorderStyle = BorderStyle.FixedSingle;
            txtCenterPinSize.Dock = DockStyle.Fill;
            txtCenterPinSize.Location = new System.Drawing.Point(336, 122);
            txtCenterPinSize.Margin = new Padding(4, 2, 4, 2);
            txtCenterPinSize.Name = "txtCenterPinSize";
            txtCenterPinSize.Size = new System.Drawing.Size(324, 39);
            txtCenterPinSize.TabIndex = 19;
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(4, 240);
            label52.Margin = new Padding(4, 0, 4, 0);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(109, 32);
            label52.TabIndex = 20;
            label52.Text = "Helix Cut";
            // 
            // cbCenterHelix
            // 
            cbCenterHelix.AutoSize = true;
            cbCenterHelix.Dock = DockStyle.Fill;
            cbCenterHelix.Location = new System.Drawing.Point(336, 242);
            cbCenterHelix.Margin = new Padding(4, 2, 4, 2);
            cbCenterHelix.Name = "cbCenterHelix";
            cbCenterHelix.Size = new System.Drawing.Size(324, 56);
            cbCenterHelix.TabIndex = 23;
            cbCenterHelix.Text = "Enabled";
            cbCenterHelix.UseVisualStyleBackColor = true;
            // 
            // lblCenterPinDepth
            // 
            lblCenterPinDepth.AutoSize = true;
            lblCenterPinDepth.Font = new Font("Segoe UI", 9F);
            lblCenterPinDepth.Location = new System.Drawing.Point(4, 180);
            lblCenterPinDepth.Margin = new Padding(4, 0, 4, 0);
            lblCenterPinDepth.Name = "lblCenterPinDepth";
            lblCenterPinDepth.Size = new System.Drawing.Size(170, 32);
            lblCenterPinDepth.TabIndex = 24;
            lblCenterPinDepth.Text = "Pin Drill Depth";
            // 
            // txtCenterPinDepth
            // 
            txtCenterPinDepth.BorderStyle = BorderStyle.FixedSingle;
            txtCenterPinDepth.Dock = DockStyle.Fill;
            txtCenterPinDepth.Location = new System.Drawing.Point(336, 182);
            txtCenterPinDepth.Margin = new Padding(4, 2, 4, 2);
            txtCenterPinDepth.Name = "txtCenterPinDepth";
            txtCenterPinDepth.Size = new System.Drawing.Size(324, 39);
            txtCenterPinDepth.TabIndex = 25;
            // 
            // tblSupport
            // 
            tblSupport.ColumnCount = 2;
            tblSupport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblSupport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblSupport.Controls.Add(label39, 0, 0);
            tblSupport.Controls.Add(lblCenterPlunge, 0, 2);
            tblSupport.Controls.Add(txtCenterPlunge, 1, 2);
            tblSupport.Controls.Add(label6, 0, 1);
            tblSupport.Controls.Add(txtCenterXYFeed, 1, 1);
            tblSupport.Dock = DockStyle.Fill;
            tblSupport.Location = new System.Drawing.Point(728, 21);
            tblSupport.Margin = new Padding(20, 2, 4, 2);
            tblSupport.Name = "tblSupport";
            tblSupport.RowCount = 8;
            tblSupport.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblSupport.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblSupport.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblSupport.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblSupport.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblSupport.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblSupport.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblSupport.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblSupport.Size = new System.Drawing.Size(665, 361);
            tblSupport.TabIndex = 5;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label39.Location = new System.Drawing.Point(4, 0);
            label39.Margin = new Padding(4, 0, 4, 0);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(183, 37);
            label39.TabIndex = 0;
            label39.Text = "Feed / Speed";
            // 
            // lblCenterPlunge
            // 
            lblCenterPlunge.AutoSize = true;
            lblCenterPlunge.Location = new System.Drawing.Point(4, 120);
            lblCenterPlunge.Margin = new Padding(4, 0, 4, 0);
            lblCenterPlunge.Name = "lblCenterPlunge";
            lblCenterPlunge.Size = new System.Drawing.Size(141, 32);
            lblCenterPlunge.TabIndex = 26;
            lblCenterPlunge.Text = "Plunge Feed";
            // 
            // txtCenterPlunge
            // 
            txtCenterPlunge.BorderStyle = BorderStyle.FixedSingle;
            txtCenterPlunge.Dock = DockStyle.Fill;
            txtCenterPlunge.Location = new System.Drawing.Point(336, 122);
            txtCenterPlunge.Margin = new Padding(4, 2, 4, 2);
            txtCenterPlunge.Name = "txtCenterPlunge";
            txtCenterPlunge.Size = new System.Drawing.Size(325, 39);
            txtCenterPlunge.TabIndex = 16;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(4, 60);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(97, 32);
            label6.TabIndex = 27;
            label6.Text = "XY Feed";
            // 
            // txtCenterXYFeed
            // 
            txtCenterXYFeed.BorderStyle = BorderStyle.FixedSingle;
            txtCenterXYFeed.Dock = DockStyle.Fill;
            txtCenterXYFeed.Location = new System.Drawing.Point(336, 62);
            txtCenterXYFeed.Margin = new Padding(4, 2, 4, 2);
            txtCenterXYFeed.Name = "txtCenterXYFeed";
            txtCenterXYFeed.Size = new System.Drawing.Size(325, 39);
            txtCenterXYFeed.TabIndex = 28;
            // 
            // panel1
            // 
            panel1.Controls.Add(lblCentering);
            panel1.Controls.Add(btnCentering);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(24, 751);
            panel1.Margin = new Padding(4, 2, 4, 2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(680, 96);
            panel1.TabIndex = 7;
            // 
            // lblCentering
            // 
            lblCentering.AutoSize = true;
            lblCentering.ForeColor = System.Drawing.Color.LimeGreen;
            lblCentering.Location = new System.Drawing.Point(197, 32);
            lblCentering.Margin = new Padding(4, 0, 4, 0);
            lblCentering.Name = "lblCentering";
            lblCentering.Size = new System.Drawing.Size(157, 32);
            lblCentering.TabIndex = 1;
            lblCentering.Text = "Save Message";
            // 
            // btnCentering
            // 
            btnCentering.BackColor = System.Drawing.SystemColors.Control;
            btnCentering.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCentering.Location = new System.Drawing.Point(13, 23);
            btnCentering.Margin = new Padding(4, 2, 4, 2);
            btnCentering.Name = "btnCentering";
            btnCentering.Size = new System.Drawing.Size(150, 47);
            btnCentering.TabIndex = 0;
            btnCentering.Text = "Save";
            btnCentering.UseVisualStyleBackColor = false;
            btnCentering.Click += btnCentering_Click;
            // 
            // saveLabelTimer
            // 
            saveLabelTimer.Interval = 2000;
            saveLabelTimer.Tick += saveLabelTimer_Tick;
            // 
            // CAMParametersForm
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1497, 1143);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4, 2, 4, 2);
            Name = "CAMParametersForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "CAM Parameters Window";
            tableLayoutPanel1.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            pnlContent.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tabGeneral.ResumeLayout(false);
            tableLayoutPanel13.ResumeLayout(false);
            tableLayoutPanel14.ResumeLayout(false);
            tableLayoutPanel14.PerformLayout();
            tableLayoutPanel15.ResumeLayout(false);
            tableLayoutPanel15.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            tabContouring.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel18.ResumeLayout(false);
            tableLayoutPanel18.PerformLayout();
            tableLayoutPanel17.ResumeLayout(false);
            tableLayoutPanel17.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            tabDrilling.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tblProjectFolders.ResumeLayout(false);
            tblProjectFolders.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            tabEdgeCut.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel19.ResumeLayout(false);
            tableLayoutPanel19.PerformLayout();
            tableLayoutPanel16.ResumeLayout(false);
            tableLayoutPanel16.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            tabSolderMask.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            tabAlignmentPins.ResumeLayout(false);
            tableLayoutPanel11.ResumeLayout(false);
            tableLayoutPanel12.ResumeLayout(false);
            tableLayoutPanel12.PerformLayout();
            tblSupport.ResumeLayout(false);
            tblSupport.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
