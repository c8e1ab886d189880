using System.Drawing;
using System.Windows.Forms;

namespace BraleTia.Forms
{
    public partial class ProgramSettingsForm : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramSettingsForm));
            tableLayoutPanel1 = new TableLayoutPanel();
            pnlHeader = new Panel();
            lblTitle = new Label();
            pictureBox1 = new PictureBox();
            pnlContent = new Panel();
            tabControl1 = new TabControl();
            tabUI = new TabPage();
            tableLayoutPanel2 = new TableLayoutPanel();
            grpPcbColors = new GroupBox();
            tblPCBColors = new TableLayoutPanel();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            pnlCopper = new Panel();
            pnlPCB = new Panel();
            pnlVias = new Panel();
            pnlPads = new Panel();
            pnlTopLayer = new Panel();
            pnlBottomLayer = new Panel();
            txtTopLayer = new TextBox();
            txtBottomLayer = new TextBox();
            txtPads = new TextBox();
            txtVias = new TextBox();
            txtPCB = new TextBox();
            txtCopper = new TextBox();
            grpPreviewColors = new GroupBox();
            tblPreviewColors = new TableLayoutPanel();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            label19 = new Label();
            label20 = new Label();
            label21 = new Label();
            pnlSolderMask = new Panel();
            pnlEdgeCut = new Panel();
            pnlLabels = new Panel();
            pnlContours = new Panel();
            pnlDrills = new Panel();
            pnlPins = new Panel();
            txtContours = new TextBox();
            txtDrills = new TextBox();
            txtLabels = new TextBox();
            txtEdgeCut = new TextBox();
            txtSoldermask = new TextBox();
            txtPins = new TextBox();
            grpViewportColors = new GroupBox();
            tblViewportColors = new TableLayoutPanel();
            label9 = new Label();
            pnlBackground = new Panel();
            txtBackground = new TextBox();
            lblDrillHolesColor = new Label();
            pnlDrillHoles = new Panel();
            txtDrillHoles = new TextBox();
            lblTopZonesColor = new Label();
            pnlTopZones = new Panel();
            txtTopZones = new TextBox();
            lblBottomZonesColor = new Label();
            pnlBottomZones = new Panel();
            txtBottomZones = new TextBox();
            panel5 = new Panel();
            lblSaveUI = new Label();
            btnSaveUI = new Button();
            lblUiUnderConstruction = new Label();
            tabFile = new TabPage();
            tableLayoutPanel3 = new TableLayoutPanel();
            lblFileUnderConstruction = new Label();
            grpSaveBehavior = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            label28 = new Label();
            label29 = new Label();
            label30 = new Label();
            txtSaveInterval = new TextBox();
            txtSaveLocation = new TextBox();
            cbAutoSave = new CheckBox();
            grpProjectFolders = new GroupBox();
            tblProjectFolders = new TableLayoutPanel();
            label23 = new Label();
            label24 = new Label();
            label25 = new Label();
            label26 = new Label();
            txtProjectFolder = new TextBox();
            txtGcodeExportFolder = new TextBox();
            txtImportFolder = new TextBox();
            txtBackupFolder = new TextBox();
            btnBrowseGcodeExportFolder = new Button();
            btnBrowseImportFolder = new Button();
            grpFilenameFormatter = new GroupBox();
            tblFilenameFormatter = new TableLayoutPanel();
            lblFilenameTemplate = new Label();
            txtFilenameTemplate = new TextBox();
            lblFilenameDelimiter = new Label();
            txtFilenameDelimiter = new TextBox();
            lblFilenamePlaceholder = new Label();
            cmbFilenamePlaceholder = new ComboBox();
            btnInsertFilenamePlaceholder = new Button();
            lblFilenameExample = new Label();
            txtFilenameExample = new TextBox();
            lblFilenameHint = new Label();
            panel7 = new Panel();
            lblSaveFile = new Label();
            btnSaveFile = new Button();
            tabImport = new TabPage();
            tableLayoutPanel5 = new TableLayoutPanel();
            lblImportUnderConstruction = new Label();
            grpGerberImport = new GroupBox();
            tableLayoutPanel6 = new TableLayoutPanel();
            label32 = new Label();
            label33 = new Label();
            label34 = new Label();
            txtArcTolerance = new TextBox();
            txtSegmentResolution = new TextBox();
            label41 = new Label();
            cbAutoMatch = new CheckBox();
            cmbUnits = new ComboBox();
            grpKicadImport = new GroupBox();
            tableLayoutPanel7 = new TableLayoutPanel();
            label36 = new Label();
            numEPS = new NumericUpDown();
            panel8 = new Panel();
            lblSaveImport = new Label();
            btnSaveImport = new Button();
            tabUser = new TabPage();
            tableLayoutPanel8 = new TableLayoutPanel();
            grpViewportBehavior = new GroupBox();
            tableLayoutPanel9 = new TableLayoutPanel();
            label38 = new Label();
            cbInvertWheel = new CheckBox();
            grpSession = new GroupBox();
            tableLayoutPanel10 = new TableLayoutPanel();
            label45 = new Label();
            label47 = new Label();
            cbReopenProject = new CheckBox();
            cbWelcomePanel = new CheckBox();
            grpManufacturingPreferences = new GroupBox();
            tableManufacturingPreferences = new TableLayoutPanel();
            label1 = new Label();
            lblFavoriteAlignmentPin = new Label();
            cmbFavoriteAlignmentPin = new ComboBox();
            cbSplitManufacturingProgram = new CheckBox();
            lblDefaultMirrorXBehavior = new Label();
            cmbDefaultMirrorXCoordinateMode = new ComboBox();
            lblMirrorXGenerationWarning = new Label();
            cbWarnBeforeMirroredGCode = new CheckBox();
            panel9 = new Panel();
            lblUser = new Label();
            btnUser = new Button();
            tabLogging = new TabPage();
            tableLayoutPanel11 = new TableLayoutPanel();
            lblLoggingUnderConstruction = new Label();
            grpDumpFiles = new GroupBox();
            tableLayoutPanel12 = new TableLayoutPanel();
            label56 = new Label();
            label57 = new Label();
            btnDumpTools = new Button();
            btnDumpLicense = new Button();
            grpSupportDiagnostics = new GroupBox();
            tblSupport = new TableLayoutPanel();
            txtNrDrills = new TextBox();
            txtNrVias = new TextBox();
            txtNrPads = new TextBox();
            label55 = new Label();
            label42 = new Label();
            label43 = new Label();
            label48 = new Label();
            txtNrLayers = new TextBox();
            grpLoggingSettings = new GroupBox();
            tblLogging = new TableLayoutPanel();
            label50 = new Label();
            label51 = new Label();
            label52 = new Label();
            cbLogging = new CheckBox();
            btnOpenLog = new Button();
            txtLogFolder = new TextBox();
            panel1 = new Panel();
            lblLogging = new Label();
            btnLogging = new Button();
            label10 = new Label();
            colorDialog1 = new ColorDialog();
            tableLayoutPanel1.SuspendLayout();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pnlContent.SuspendLayout();
            tabControl1.SuspendLayout();
            tabUI.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            grpPcbColors.SuspendLayout();
            tblPCBColors.SuspendLayout();
            grpPreviewColors.SuspendLayout();
            tblPreviewColors.SuspendLayout();
            grpViewportColors.SuspendLayout();
            tblViewportColors.SuspendLayout();
            panel5.SuspendLayout();
            tabFile.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            grpSaveBehavior.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            grpProjectFolders.SuspendLayout();
            tblProjectFolders.SuspendLayout();
            grpFilenameFormatter.SuspendLayout();
            tblFilenameFormatter.SuspendLayout();
            panel7.SuspendLayout();
            tabImport.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            grpGerberImport.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            grpKicadImport.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numEPS).BeginInit();
            panel8.SuspendLayout();
            tabUser.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            grpViewportBehavior.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            grpSession.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            grpManufacturingPreferences.SuspendLayout();
            tableManufacturingPreferences.SuspendLayout();
            panel9.SuspendLayout();
            tabLogging.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            grpDumpFiles.SuspendLayout();
            tableLayoutPanel12.SuspendLayout();
            grpSupportDiagnostics.SuspendLayout();
            tblSupport.SuspendLayout();
            grpLoggingSettings.SuspendLayout();
            tblLogging.SuspendLayout();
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
            tableLayoutPanel1.Size = new Size(1861, 1318);
            tableLayoutPanel1.TabIndex = 0;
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
            pnlHeader.Size = new Size(1861, 149);
            pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 16.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.Location = new Point(271, 41);
            lblTitle.Margin = new Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(377, 59);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Program Settings";
            // 
            // pictureBox1
            // 
            pictureBox1.ErrorImage = (Image)resources.GetObject("pictureBox1.ErrorImage");
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(154, 21);
            pictureBox1.Margin = new Padding(4, 2, 4, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(100, 100);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // pnlContent
            // 
            pnlContent.BackColor = SystemColors.ControlLight;
            pnlContent.Controls.Add(tabControl1);
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Location = new Point(4, 151);
            pnlContent.Margin = new Padding(4, 2, 4, 2);
            pnlContent.Name = "pnlContent";
            pnlContent.Padding = new Padding(24, 26, 24, 26);
            pnlContent.Size = new Size(1853, 1165);
            pnlContent.TabIndex = 1;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabUI);
            tabControl1.Controls.Add(tabFile);
            tabControl1.Controls.Add(tabImport);
            tabControl1.Controls.Add(tabUser);
            tabControl1.Controls.Add(tabLogging);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(24, 26);
            tabControl1.Margin = new Padding(4, 2, 4, 2);
            tabControl1.Name = "tabControl1";
            tabControl1.Padding = new Point(40, 10);
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1805, 1113);
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.TabIndex = 0;
            // 
            // tabUI
            // 
            tabUI.BackColor = Color.White;
            tabUI.Controls.Add(tableLayoutPanel2);
            tabUI.Location = new Point(8, 58);
            tabUI.Margin = new Padding(4, 2, 4, 2);
            tabUI.Name = "tabUI";
            tabUI.Padding = new Padding(4, 2, 4, 2);
            tabUI.Size = new Size(1789, 1047);
            tabUI.TabIndex = 0;
            tabUI.Text = "UI / Viewport";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(grpPcbColors, 0, 0);
            tableLayoutPanel2.Controls.Add(grpPreviewColors, 0, 1);
            tableLayoutPanel2.Controls.Add(grpViewportColors, 1, 0);
            tableLayoutPanel2.Controls.Add(panel5, 0, 2);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(4, 2);
            tableLayoutPanel2.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel2.Size = new Size(1781, 1043);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // grpPcbColors
            // 
            grpPcbColors.Controls.Add(tblPCBColors);
            grpPcbColors.Dock = DockStyle.Fill;
            grpPcbColors.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpPcbColors.Location = new Point(35, 36);
            grpPcbColors.Margin = new Padding(15, 17, 15, 17);
            grpPcbColors.Name = "grpPcbColors";
            grpPcbColors.Padding = new Padding(22, 21, 22, 26);
            grpPcbColors.Size = new Size(840, 418);
            grpPcbColors.TabIndex = 0;
            grpPcbColors.TabStop = false;
            grpPcbColors.Text = "PCB Colors";
            // 
            // tblPCBColors
            // 
            tblPCBColors.ColumnCount = 3;
            tblPCBColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tblPCBColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tblPCBColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblPCBColors.Controls.Add(label2, 0, 0);
            tblPCBColors.Controls.Add(label3, 0, 1);
            tblPCBColors.Controls.Add(label4, 0, 2);
            tblPCBColors.Controls.Add(label5, 0, 3);
            tblPCBColors.Controls.Add(label6, 0, 4);
            tblPCBColors.Controls.Add(label7, 0, 5);
            tblPCBColors.Controls.Add(pnlCopper, 1, 5);
            tblPCBColors.Controls.Add(pnlPCB, 1, 4);
            tblPCBColors.Controls.Add(pnlVias, 1, 3);
            tblPCBColors.Controls.Add(pnlPads, 1, 2);
            tblPCBColors.Controls.Add(pnlTopLayer, 1, 0);
            tblPCBColors.Controls.Add(pnlBottomLayer, 1, 1);
            tblPCBColors.Controls.Add(txtTopLayer, 2, 0);
            tblPCBColors.Controls.Add(txtBottomLayer, 2, 1);
            tblPCBColors.Controls.Add(txtPads, 2, 2);
            tblPCBColors.Controls.Add(txtVias, 2, 3);
            tblPCBColors.Controls.Add(txtPCB, 2, 4);
            tblPCBColors.Controls.Add(txtCopper, 2, 5);
            tblPCBColors.Dock = DockStyle.Fill;
            tblPCBColors.Font = new Font("Segoe UI", 9F);
            tblPCBColors.Location = new Point(22, 57);
            tblPCBColors.Margin = new Padding(4, 2, 20, 2);
            tblPCBColors.Name = "tblPCBColors";
            tblPCBColors.RowCount = 7;
            tblPCBColors.RowStyles.Add(new RowStyle());
            tblPCBColors.RowStyles.Add(new RowStyle());
            tblPCBColors.RowStyles.Add(new RowStyle());
            tblPCBColors.RowStyles.Add(new RowStyle());
            tblPCBColors.RowStyles.Add(new RowStyle());
            tblPCBColors.RowStyles.Add(new RowStyle());
            tblPCBColors.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblPCBColors.Size = new Size(796, 335);
            tblPCBColors.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(6, 6);
            label2.Margin = new Padding(6);
            label2.Name = "label2";
            label2.Size = new Size(116, 32);
            label2.TabIndex = 1;
            label2.Text = "Top Layer";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(6, 50);
            label3.Margin = new Padding(6);
            label3.Name = "label3";
            label3.Size = new Size(156, 32);
            label3.TabIndex = 2;
            label3.Text = "Bottom Layer";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(6, 94);
            label4.Margin = new Padding(6);
            label4.Name = "label4";
            label4.Size = new Size(62, 32);
            label4.TabIndex = 3;
            label4.Text = "Pads";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 138);
            label5.Margin = new Padding(6);
            label5.Name = "label5";
            label5.Size = new Size(57, 32);
            label5.TabIndex = 4;
            label5.Text = "Vias";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(6, 182);
            label6.Margin = new Padding(6);
            label6.Name = "label6";
            label6.Size = new Size(160, 32);
            label6.TabIndex = 5;
            label6.Text = "PCB substrate";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(6, 226);
            label7.Margin = new Padding(6);
            label7.Name = "label7";
            label7.Size = new Size(199, 32);
            label7.TabIndex = 6;
            label7.Text = "Copper Substrate";
            // 
            // pnlCopper
            // 
            pnlCopper.BackColor = Color.Goldenrod;
            pnlCopper.BorderStyle = BorderStyle.FixedSingle;
            pnlCopper.Location = new Point(282, 222);
            pnlCopper.Margin = new Padding(4, 2, 4, 2);
            pnlCopper.Name = "pnlCopper";
            pnlCopper.Size = new Size(35, 34);
            pnlCopper.TabIndex = 9;
            // 
            // pnlPCB
            // 
            pnlPCB.BackColor = Color.LawnGreen;
            pnlPCB.BorderStyle = BorderStyle.FixedSingle;
            pnlPCB.Location = new Point(282, 178);
            pnlPCB.Margin = new Padding(4, 2, 4, 2);
            pnlPCB.Name = "pnlPCB";
            pnlPCB.Size = new Size(35, 34);
            pnlPCB.TabIndex = 9;
            // 
            // pnlVias
            // 
            pnlVias.BackColor = Color.Gold;
            pnlVias.BorderStyle = BorderStyle.FixedSingle;
            pnlVias.Location = new Point(282, 134);
            pnlVias.Margin = new Padding(4, 2, 4, 2);
            pnlVias.Name = "pnlVias";
            pnlVias.Size = new Size(35, 34);
            pnlVias.TabIndex = 9;
            // 
            // pnlPads
            // 
            pnlPads.BackColor = Color.Peru;
            pnlPads.BorderStyle = BorderStyle.FixedSingle;
            pnlPads.Location = new Point(282, 90);
            pnlPads.Margin = new Padding(4, 2, 4, 2);
            pnlPads.Name = "pnlPads";
            pnlPads.Size = new Size(35, 34);
            pnlPads.TabIndex = 8;
            // 
            // pnlTopLayer
            // 
            pnlTopLayer.BackColor = Color.IndianRed;
            pnlTopLayer.BorderStyle = BorderStyle.FixedSingle;
            pnlTopLayer.Location = new Point(282, 2);
            pnlTopLayer.Margin = new Padding(4, 2, 4, 2);
            pnlTopLayer.Name = "pnlTopLayer";
            pnlTopLayer.Size = new Size(35, 34);
            pnlTopLayer.TabIndex = 7;
            // 
            // pnlBottomLayer
            // 
            pnlBottomLayer.BackColor = SystemColors.ActiveCaption;
            pnlBottomLayer.BorderStyle = BorderStyle.FixedSingle;
            pnlBottomLayer.Location = new Point(282, 46);
            pnlBottomLayer.Margin = new Padding(4, 2, 4, 2);
            pnlBottomLayer.Name = "pnlBottomLayer";
            pnlBottomLayer.Size = new Size(35, 34);
            pnlBottomLayer.TabIndex = 8;
            // 
            // txtTopLayer
            // 
            txtTopLayer.BorderStyle = BorderStyle.FixedSingle;
            txtTopLayer.Location = new Point(401, 2);
            txtTopLayer.Margin = new Padding(4, 2, 4, 2);
            txtTopLayer.Name = "txtTopLayer";
            txtTopLayer.Size = new Size(299, 39);
            txtTopLayer.TabIndex = 10;
            // 
            // txtBottomLayer
            // 
            txtBottomLayer.BorderStyle = BorderStyle.FixedSingle;
            txtBottomLayer.Location = new Point(401, 46);
            txtBottomLayer.Margin = new Padding(4, 2, 4, 2);
            txtBottomLayer.Name = "txtBottomLayer";
            txtBottomLayer.Size = new Size(299, 39);
            txtBottomLayer.TabIndex = 11;
            // 
            // txtPads
            // 
            txtPads.BorderStyle = BorderStyle.FixedSingle;
            txtPads.Location = new Point(401, 90);
            txtPads.Margin = new Padding(4, 2, 4, 2);
            txtPads.Name = "txtPads";
            txtPads.Size = new Size(299, 39);
            txtPads.TabIndex = 12;
            // 
            // txtVias
            // 
            txtVias.BorderStyle = BorderStyle.FixedSingle;
            txtVias.Location = new Point(401, 134);
            txtVias.Margin = new Padding(4, 2, 4, 2);
            txtVias.Name = "txtVias";
            txtVias.Size = new Size(299, 39);
            txtVias.TabIndex = 13;
            // 
            // txtPCB
            // 
            txtPCB.BorderStyle = BorderStyle.FixedSingle;
            txtPCB.Location = new Point(401, 178);
            txtPCB.Margin = new Padding(4, 2, 4, 2);
            txtPCB.Name = "txtPCB";
            txtPCB.Size = new Size(299, 39);
            txtPCB.TabIndex = 14;
            // 
            // txtCopper
            // 
            txtCopper.BorderStyle = BorderStyle.FixedSingle;
            txtCopper.Location = new Point(401, 222);
            txtCopper.Margin = new Padding(4, 2, 4, 2);
            txtCopper.Name = "txtCopper";
            txtCopper.Size = new Size(299, 39);
            txtCopper.TabIndex = 15;
            // 
            // grpPreviewColors
            // 
            grpPreviewColors.Controls.Add(tblPreviewColors);
            grpPreviewColors.Dock = DockStyle.Fill;
            grpPreviewColors.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpPreviewColors.Location = new Point(35, 488);
            grpPreviewColors.Margin = new Padding(15, 17, 15, 17);
            grpPreviewColors.Name = "grpPreviewColors";
            grpPreviewColors.Padding = new Padding(22, 21, 22, 26);
            grpPreviewColors.Size = new Size(840, 418);
            grpPreviewColors.TabIndex = 1;
            grpPreviewColors.TabStop = false;
            grpPreviewColors.Text = "Preview Colors";
            // 
            // tblPreviewColors
            // 
            tblPreviewColors.ColumnCount = 3;
            tblPreviewColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tblPreviewColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tblPreviewColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblPreviewColors.Controls.Add(label16, 0, 0);
            tblPreviewColors.Controls.Add(label17, 0, 1);
            tblPreviewColors.Controls.Add(label18, 0, 2);
            tblPreviewColors.Controls.Add(label19, 0, 3);
            tblPreviewColors.Controls.Add(label20, 0, 4);
            tblPreviewColors.Controls.Add(label21, 0, 5);
            tblPreviewColors.Controls.Add(pnlSolderMask, 1, 4);
            tblPreviewColors.Controls.Add(pnlEdgeCut, 1, 3);
            tblPreviewColors.Controls.Add(pnlLabels, 1, 2);
            tblPreviewColors.Controls.Add(pnlContours, 1, 0);
            tblPreviewColors.Controls.Add(pnlDrills, 1, 1);
            tblPreviewColors.Controls.Add(pnlPins, 1, 5);
            tblPreviewColors.Controls.Add(txtContours, 2, 0);
            tblPreviewColors.Controls.Add(txtDrills, 2, 1);
            tblPreviewColors.Controls.Add(txtLabels, 2, 2);
            tblPreviewColors.Controls.Add(txtEdgeCut, 2, 3);
            tblPreviewColors.Controls.Add(txtSoldermask, 2, 4);
            tblPreviewColors.Controls.Add(txtPins, 2, 5);
            tblPreviewColors.Dock = DockStyle.Fill;
            tblPreviewColors.Font = new Font("Segoe UI", 9F);
            tblPreviewColors.Location = new Point(22, 57);
            tblPreviewColors.Margin = new Padding(4, 19, 20, 2);
            tblPreviewColors.Name = "tblPreviewColors";
            tblPreviewColors.RowCount = 7;
            tblPreviewColors.RowStyles.Add(new RowStyle());
            tblPreviewColors.RowStyles.Add(new RowStyle());
            tblPreviewColors.RowStyles.Add(new RowStyle());
            tblPreviewColors.RowStyles.Add(new RowStyle());
            tblPreviewColors.RowStyles.Add(new RowStyle());
            tblPreviewColors.RowStyles.Add(new RowStyle());
            tblPreviewColors.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblPreviewColors.Size = new Size(796, 335);
            tblPreviewColors.TabIndex = 2;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(6, 6);
            label16.Margin = new Padding(6);
            label16.Name = "label16";
            label16.Size = new Size(111, 32);
            label16.TabIndex = 1;
            label16.Text = "Contours";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(6, 50);
            label17.Margin = new Padding(6);
            label17.Name = "label17";
            label17.Size = new Size(168, 32);
            label17.TabIndex = 2;
            label17.Text = "Excellon Holes";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(6, 94);
            label18.Margin = new Padding(6);
            label18.Name = "label18";
            label18.Size = new Size(174, 32);
            label18.TabIndex = 3;
            label18.Text = "Excellon Labels";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(6, 138);
            label19.Margin = new Padding(6);
            label19.Name = "label19";
            label19.Size = new Size(169, 32);
            label19.TabIndex = 4;
            label19.Text = "Edge Cut Slots";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(6, 182);
            label20.Margin = new Padding(6);
            label20.Name = "label20";
            label20.Size = new Size(235, 32);
            label20.TabIndex = 5;
            label20.Text = "Soldermask Removal";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(6, 226);
            label21.Margin = new Padding(6);
            label21.Name = "label21";
            label21.Size = new Size(175, 32);
            label21.TabIndex = 15;
            label21.Text = "Alignment Pins";
            // 
            // pnlSolderMask
            // 
            pnlSolderMask.BackColor = Color.MediumOrchid;
            pnlSolderMask.BorderStyle = BorderStyle.FixedSingle;
            pnlSolderMask.Location = new Point(282, 178);
            pnlSolderMask.Margin = new Padding(4, 2, 4, 2);
            pnlSolderMask.Name = "pnlSolderMask";
            pnlSolderMask.Size = new Size(35, 34);
            pnlSolderMask.TabIndex = 9;
            // 
            // pnlEdgeCut
            // 
            pnlEdgeCut.BackColor = Color.DimGray;
            pnlEdgeCut.BorderStyle = BorderStyle.FixedSingle;
            pnlEdgeCut.Location = new Point(282, 134);
            pnlEdgeCut.Margin = new Padding(4, 2, 4, 2);
            pnlEdgeCut.Name = "pnlEdgeCut";
            pnlEdgeCut.Size = new Size(35, 34);
            pnlEdgeCut.TabIndex = 9;
            // 
            // pnlLabels
            // 
            pnlLabels.BackColor = Color.IndianRed;
            pnlLabels.BorderStyle = BorderStyle.FixedSingle;
            pnlLabels.Location = new Point(282, 90);
            pnlLabels.Margin = new Padding(4, 2, 4, 2);
            pnlLabels.Name = "pnlLabels";
            pnlLabels.Size = new Size(35, 34);
            pnlLabels.TabIndex = 8;
            // 
            // pnlContours
            // 
            pnlContours.BackColor = Color.Black;
            pnlContours.BorderStyle = BorderStyle.FixedSingle;
            pnlContours.Location = new Point(282, 2);
            pnlContours.Margin = new Padding(4, 2, 4, 2);
            pnlContours.Name = "pnlContours";
            pnlContours.Size = new Size(35, 34);
            pnlContours.TabIndex = 7;
            // 
            // pnlDrills
            // 
            pnlDrills.BackColor = Color.MediumOrchid;
            pnlDrills.BorderStyle = BorderStyle.FixedSingle;
            pnlDrills.Location = new Point(282, 46);
            pnlDrills.Margin = new Padding(4, 2, 4, 2);
            pnlDrills.Name = "pnlDrills";
            pnlDrills.Size = new Size(35, 34);
            pnlDrills.TabIndex = 8;
            // 
            // pnlPins
            // 
            pnlPins.BackColor = Color.White;
            pnlPins.BorderStyle = BorderStyle.FixedSingle;
            pnlPins.Location = new Point(282, 222);
            pnlPins.Margin = new Padding(4, 2, 4, 2);
            pnlPins.Name = "pnlPins";
            pnlPins.Size = new Size(35, 34);
            pnlPins.TabIndex = 16;
            // 
            // txtContours
            // 
            txtContours.BorderStyle = BorderStyle.FixedSingle;
            txtContours.Location = new Point(401, 2);
            txtContours.Margin = new Padding(4, 2, 4, 2);
            txtContours.Name = "txtContours";
            txtContours.Size = new Size(299, 39);
            txtContours.TabIndex = 10;
            // 
            // txtDrills
            // 
            txtDrills.BorderStyle = BorderStyle.FixedSingle;
            txtDrills.Location = new Point(401, 46);
            txtDrills.Margin = new Padding(4, 2, 4, 2);
            txtDrills.Name = "txtDrills";
            txtDrills.Size = new Size(299, 39);
            txtDrills.TabIndex = 11;
            // 
            // txtLabels
            // 
            txtLabels.BorderStyle = BorderStyle.FixedSingle;
            txtLabels.Location = new Point(401, 90);
            txtLabels.Margin = new Padding(4, 2, 4, 2);
            txtLabels.Name = "txtLabels";
            txtLabels.Size = new Size(299, 39);
            txtLabels.TabIndex = 12;
            // 
            // txtEdgeCut
            // 
            txtEdgeCut.BorderStyle = BorderStyle.FixedSingle;
            txtEdgeCut.Location = new Point(401, 134);
            txtEdgeCut.Margin = new Padding(4, 2, 4, 2);
            txtEdgeCut.Name = "txtEdgeCut";
            txtEdgeCut.Size = new Size(299, 39);
            txtEdgeCut.TabIndex = 13;
            // 
            // txtSoldermask
            // 
            txtSoldermask.BorderStyle = BorderStyle.FixedSingle;
            txtSoldermask.Location = new Point(401, 178);
            txtSoldermask.Margin = new Padding(4, 2, 4, 2);
            txtSoldermask.Name = "txtSoldermask";
            txtSoldermask.Size = new Size(299, 39);
            txtSoldermask.TabIndex = 14;
            // 
            // txtPins
            // 
            txtPins.BorderStyle = BorderStyle.FixedSingle;
            txtPins.Location = new Point(401, 222);
            txtPins.Margin = new Padding(4, 2, 4, 2);
            txtPins.Name = "txtPins";
            txtPins.Size = new Size(299, 39);
            txtPins.TabIndex = 17;
            // 
            // grpViewportColors
            // 
            grpViewportColors.Controls.Add(tblViewportColors);
            grpViewportColors.Dock = DockStyle.Fill;
            grpViewportColors.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpViewportColors.Location = new Point(905, 36);
            grpViewportColors.Margin = new Padding(15, 17, 15, 17);
            grpViewportColors.Name = "grpViewportColors";
            grpViewportColors.Padding = new Padding(22, 21, 22, 26);
            grpViewportColors.Size = new Size(841, 418);
            grpViewportColors.TabIndex = 2;
            grpViewportColors.TabStop = false;
            grpViewportColors.Text = "Viewport Colors";
            // 
            // tblViewportColors
            // 
            tblViewportColors.ColumnCount = 3;
            tblViewportColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tblViewportColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tblViewportColors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblViewportColors.Controls.Add(label9, 0, 0);
            tblViewportColors.Controls.Add(pnlBackground, 1, 0);
            tblViewportColors.Controls.Add(txtBackground, 2, 0);
            tblViewportColors.Controls.Add(lblDrillHolesColor, 0, 1);
            tblViewportColors.Controls.Add(pnlDrillHoles, 1, 1);
            tblViewportColors.Controls.Add(txtDrillHoles, 2, 1);
            tblViewportColors.Controls.Add(lblTopZonesColor, 0, 2);
            tblViewportColors.Controls.Add(pnlTopZones, 1, 2);
            tblViewportColors.Controls.Add(txtTopZones, 2, 2);
            tblViewportColors.Controls.Add(lblBottomZonesColor, 0, 3);
            tblViewportColors.Controls.Add(pnlBottomZones, 1, 3);
            tblViewportColors.Controls.Add(txtBottomZones, 2, 3);
            tblViewportColors.Dock = DockStyle.Fill;
            tblViewportColors.Font = new Font("Segoe UI", 9F);
            tblViewportColors.Location = new Point(22, 57);
            tblViewportColors.Margin = new Padding(20, 2, 4, 2);
            tblViewportColors.Name = "tblViewportColors";
            tblViewportColors.RowCount = 5;
            tblViewportColors.RowStyles.Add(new RowStyle());
            tblViewportColors.RowStyles.Add(new RowStyle());
            tblViewportColors.RowStyles.Add(new RowStyle());
            tblViewportColors.RowStyles.Add(new RowStyle());
            tblViewportColors.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblViewportColors.Size = new Size(797, 335);
            tblViewportColors.TabIndex = 1;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(6, 6);
            label9.Margin = new Padding(6);
            label9.Name = "label9";
            label9.Size = new Size(141, 32);
            label9.TabIndex = 1;
            label9.Text = "Background";
            // 
            // pnlBackground
            // 
            pnlBackground.BackColor = Color.Black;
            pnlBackground.BorderStyle = BorderStyle.FixedSingle;
            pnlBackground.Location = new Point(282, 2);
            pnlBackground.Margin = new Padding(4, 2, 4, 2);
            pnlBackground.Name = "pnlBackground";
            pnlBackground.Size = new Size(35, 34);
            pnlBackground.TabIndex = 7;
            // 
            // txtBackground
            // 
            txtBackground.BorderStyle = BorderStyle.FixedSingle;
            txtBackground.Location = new Point(401, 2);
            txtBackground.Margin = new Padding(4, 2, 4, 2);
            txtBackground.Name = "txtBackground";
            txtBackground.Size = new Size(299, 39);
            txtBackground.TabIndex = 10;
            // 
            // lblDrillHolesColor
            // 
            lblDrillHolesColor.AutoSize = true;
            lblDrillHolesColor.Location = new Point(6, 50);
            lblDrillHolesColor.Margin = new Padding(6);
            lblDrillHolesColor.Name = "lblDrillHolesColor";
            lblDrillHolesColor.Size = new Size(120, 32);
            lblDrillHolesColor.TabIndex = 11;
            lblDrillHolesColor.Text = "Drill holes";
            // 
            // pnlDrillHoles
            // 
            pnlDrillHoles.BackColor = Color.Black;
            pnlDrillHoles.BorderStyle = BorderStyle.FixedSingle;
            pnlDrillHoles.Location = new Point(282, 46);
            pnlDrillHoles.Margin = new Padding(4, 2, 4, 2);
            pnlDrillHoles.Name = "pnlDrillHoles";
            pnlDrillHoles.Size = new Size(35, 34);
            pnlDrillHoles.TabIndex = 12;
            // 
            // txtDrillHoles
            // 
            txtDrillHoles.BorderStyle = BorderStyle.FixedSingle;
            txtDrillHoles.Location = new Point(401, 46);
            txtDrillHoles.Margin = new Padding(4, 2, 4, 2);
            txtDrillHoles.Name = "txtDrillHoles";
            txtDrillHoles.Size = new Size(299, 39);
            txtDrillHoles.TabIndex = 13;
            // 
            // lblTopZonesColor
            // 
            lblTopZonesColor.AutoSize = true;
            lblTopZonesColor.Location = new Point(6, 94);
            lblTopZonesColor.Margin = new Padding(6);
            lblTopZonesColor.Name = "lblTopZonesColor";
            lblTopZonesColor.Size = new Size(123, 32);
            lblTopZonesColor.TabIndex = 14;
            lblTopZonesColor.Text = "Top zones";
            // 
            // pnlTopZones
            // 
            pnlTopZones.BackColor = Color.DarkRed;
            pnlTopZones.BorderStyle = BorderStyle.FixedSingle;
            pnlTopZones.Location = new Point(282, 90);
            pnlTopZones.Margin = new Padding(4, 2, 4, 2);
            pnlTopZones.Name = "pnlTopZones";
            pnlTopZones.Size = new Size(35, 34);
            pnlTopZones.TabIndex = 15;
            // 
            // txtTopZones
            // 
            txtTopZones.BorderStyle = BorderStyle.FixedSingle;
            txtTopZones.Location = new Point(401, 90);
            txtTopZones.Margin = new Padding(4, 2, 4, 2);
            txtTopZones.Name = "txtTopZones";
            txtTopZones.Size = new Size(299, 39);
            txtTopZones.TabIndex = 16;
            // 
            // lblBottomZonesColor
            // 
            lblBottomZonesColor.AutoSize = true;
            lblBottomZonesColor.Location = new Point(6, 138);
            lblBottomZonesColor.Margin = new Padding(6);
            lblBottomZonesColor.Name = "lblBottomZonesColor";
            lblBottomZonesColor.Size = new Size(166, 32);
            lblBottomZonesColor.TabIndex = 17;
            lblBottomZonesColor.Text = "Bottom zones";
            // 
            // pnlBottomZones
            // 
            pnlBottomZones.BackColor = Color.DarkBlue;
            pnlBottomZones.BorderStyle = BorderStyle.FixedSingle;
            pnlBottomZones.Location = new Point(282, 134);
            pnlBottomZones.Margin = new Padding(4, 2, 4, 2);
            pnlBottomZones.Name = "pnlBottomZones";
            pnlBottomZones.Size = new Size(35, 34);
            pnlBottomZones.TabIndex = 18;
            // 
            // txtBottomZones
            // 
            txtBottomZones.BorderStyle = BorderStyle.FixedSingle;
            txtBottomZones.Location = new Point(401, 134);
            txtBottomZones.Margin = new Padding(4, 2, 4, 2);
            txtBottomZones.Name = "txtBottomZones";
            txtBottomZones.Size = new Size(299, 39);
            txtBottomZones.TabIndex = 19;
            // 
            // panel5
            // 
            panel5.Controls.Add(lblSaveUI);
            panel5.Controls.Add(btnSaveUI);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(24, 925);
            panel5.Margin = new Padding(4, 2, 4, 2);
            panel5.Name = "panel5";
            panel5.Size = new Size(862, 97);
            panel5.TabIndex = 3;
            // 
            // lblSaveUI
            // 
            lblSaveUI.AutoSize = true;
            lblSaveUI.Location = new Point(197, 32);
            lblSaveUI.Margin = new Padding(4, 0, 4, 0);
            lblSaveUI.Name = "lblSaveUI";
            lblSaveUI.Size = new Size(165, 32);
            lblSaveUI.TabIndex = 1;
            lblSaveUI.Text = "Save Message";
            // 
            // btnSaveUI
            // 
            btnSaveUI.BackColor = SystemColors.Control;
            btnSaveUI.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaveUI.Location = new Point(13, 23);
            btnSaveUI.Margin = new Padding(4, 2, 4, 2);
            btnSaveUI.Name = "btnSaveUI";
            btnSaveUI.Size = new Size(150, 47);
            btnSaveUI.TabIndex = 0;
            btnSaveUI.Text = "Save";
            btnSaveUI.UseVisualStyleBackColor = false;
            btnSaveUI.Click += btnSaveUI_Click;
            // 
            // lblUiUnderConstruction
            // 
            lblUiUnderConstruction.AutoSize = true;
            lblUiUnderConstruction.Dock = DockStyle.Fill;
            lblUiUnderConstruction.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblUiUnderConstruction.ForeColor = Color.DarkOrange;
            lblUiUnderConstruction.Location = new Point(28, 21);
            lblUiUnderConstruction.Margin = new Padding(8, 2, 8, 4);
            lblUiUnderConstruction.Name = "lblUiUnderConstruction";
            lblUiUnderConstruction.Size = new Size(1725, 32);
            lblUiUnderConstruction.TabIndex = 0;
            lblUiUnderConstruction.Text = "Under construction — these settings are saved, but are not yet applied by FendaTor.";
            // 
            // tabFile
            // 
            tabFile.BackColor = Color.White;
            tabFile.Controls.Add(tableLayoutPanel3);
            tabFile.Location = new Point(8, 58);
            tabFile.Margin = new Padding(4, 2, 4, 2);
            tabFile.Name = "tabFile";
            tabFile.Padding = new Padding(4, 2, 4, 2);
            tabFile.Size = new Size(1789, 1047);
            tabFile.TabIndex = 1;
            tabFile.Text = "File / Project";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(grpSaveBehavior, 1, 1);
            tableLayoutPanel3.Controls.Add(grpProjectFolders, 0, 1);
            tableLayoutPanel3.Controls.Add(grpFilenameFormatter, 0, 2);
            tableLayoutPanel3.Controls.Add(panel7, 0, 3);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(4, 2);
            tableLayoutPanel3.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel3.RowCount = 4;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 46F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 54F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.Size = new Size(1781, 1043);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // lblFileUnderConstruction
            // 
            lblFileUnderConstruction.AutoSize = true;
            tableLayoutPanel3.SetColumnSpan(lblFileUnderConstruction, 2);
            lblFileUnderConstruction.Dock = DockStyle.Fill;
            lblFileUnderConstruction.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblFileUnderConstruction.ForeColor = Color.DarkOrange;
            lblFileUnderConstruction.Location = new Point(28, 21);
            lblFileUnderConstruction.Margin = new Padding(8, 2, 8, 4);
            lblFileUnderConstruction.Name = "lblFileUnderConstruction";
            lblFileUnderConstruction.Size = new Size(1725, 32);
            lblFileUnderConstruction.TabIndex = 0;
            lblFileUnderConstruction.Text = "Project saving will be available in a later FendaTor version.";
            // 
            // grpSaveBehavior
            // 
            grpSaveBehavior.Controls.Add(tableLayoutPanel4);
            grpSaveBehavior.Dock = DockStyle.Fill;
            grpSaveBehavior.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpSaveBehavior.Location = new Point(905, 74);
            grpSaveBehavior.Margin = new Padding(15, 17, 15, 17);
            grpSaveBehavior.Name = "grpSaveBehavior";
            grpSaveBehavior.Padding = new Padding(22, 21, 22, 26);
            grpSaveBehavior.Size = new Size(841, 364);
            grpSaveBehavior.TabIndex = 1;
            grpSaveBehavior.TabStop = false;
            grpSaveBehavior.Text = "Save Behavior";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel4.Controls.Add(lblFileUnderConstruction, 0, 0);
            tableLayoutPanel4.SetColumnSpan(lblFileUnderConstruction, 2);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel4.Location = new Point(22, 57);
            tableLayoutPanel4.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 4;
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(797, 281);
            tableLayoutPanel4.TabIndex = 5;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label28.Location = new Point(6, 6);
            label28.Margin = new Padding(6);
            label28.Name = "label28";
            label28.Size = new Size(125, 32);
            label28.TabIndex = 1;
            label28.Text = "Auto-Save";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label29.Location = new Point(6, 50);
            label29.Margin = new Padding(6);
            label29.Name = "label29";
            label29.Size = new Size(273, 32);
            label29.TabIndex = 2;
            label29.Text = "Auto-Save Interval (min)";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label30.Location = new Point(6, 94);
            label30.Margin = new Padding(6);
            label30.Name = "label30";
            label30.Size = new Size(246, 32);
            label30.TabIndex = 3;
            label30.Text = "Default Save Location";
            // 
            // txtSaveInterval
            // 
            txtSaveInterval.BorderStyle = BorderStyle.FixedSingle;
            txtSaveInterval.Dock = DockStyle.Fill;
            txtSaveInterval.Location = new Point(322, 46);
            txtSaveInterval.Margin = new Padding(4, 2, 4, 2);
            txtSaveInterval.Name = "txtSaveInterval";
            txtSaveInterval.Size = new Size(471, 39);
            txtSaveInterval.TabIndex = 11;
            // 
            // txtSaveLocation
            // 
            txtSaveLocation.BorderStyle = BorderStyle.FixedSingle;
            txtSaveLocation.Dock = DockStyle.Fill;
            txtSaveLocation.Location = new Point(322, 90);
            txtSaveLocation.Margin = new Padding(4, 2, 4, 2);
            txtSaveLocation.Name = "txtSaveLocation";
            txtSaveLocation.Size = new Size(471, 39);
            txtSaveLocation.TabIndex = 12;
            // 
            // cbAutoSave
            // 
            cbAutoSave.AutoSize = true;
            cbAutoSave.Dock = DockStyle.Fill;
            cbAutoSave.Location = new Point(322, 2);
            cbAutoSave.Margin = new Padding(4, 2, 4, 2);
            cbAutoSave.Name = "cbAutoSave";
            cbAutoSave.Size = new Size(471, 40);
            cbAutoSave.TabIndex = 13;
            cbAutoSave.UseVisualStyleBackColor = true;
            // 
            // grpProjectFolders
            // 
            grpProjectFolders.Controls.Add(tblProjectFolders);
            grpProjectFolders.Dock = DockStyle.Fill;
            grpProjectFolders.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpProjectFolders.Location = new Point(35, 74);
            grpProjectFolders.Margin = new Padding(15, 17, 15, 17);
            grpProjectFolders.Name = "grpProjectFolders";
            grpProjectFolders.Padding = new Padding(22, 21, 22, 26);
            grpProjectFolders.Size = new Size(840, 364);
            grpProjectFolders.TabIndex = 0;
            grpProjectFolders.TabStop = false;
            grpProjectFolders.Text = "Project Folders";
            // 
            // tblProjectFolders
            // 
            tblProjectFolders.ColumnCount = 3;
            tblProjectFolders.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tblProjectFolders.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tblProjectFolders.ColumnStyles.Add(new ColumnStyle());
            tblProjectFolders.Controls.Add(label24, 0, 0);
            tblProjectFolders.Controls.Add(label25, 0, 1);
            tblProjectFolders.Controls.Add(txtGcodeExportFolder, 1, 0);
            tblProjectFolders.Controls.Add(txtImportFolder, 1, 1);
            tblProjectFolders.Controls.Add(btnBrowseGcodeExportFolder, 2, 0);
            tblProjectFolders.Controls.Add(btnBrowseImportFolder, 2, 1);
            tblProjectFolders.Dock = DockStyle.Fill;
            tblProjectFolders.Font = new Font("Segoe UI", 9F);
            tblProjectFolders.Location = new Point(22, 57);
            tblProjectFolders.Margin = new Padding(4, 2, 20, 2);
            tblProjectFolders.Name = "tblProjectFolders";
            tblProjectFolders.RowCount = 3;
            tblProjectFolders.RowStyles.Add(new RowStyle());
            tblProjectFolders.RowStyles.Add(new RowStyle());
            tblProjectFolders.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblProjectFolders.Size = new Size(796, 281);
            tblProjectFolders.TabIndex = 0;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label23.ForeColor = Color.DimGray;
            label23.Location = new Point(6, 6);
            label23.Margin = new Padding(6);
            label23.Name = "label23";
            label23.Size = new Size(246, 32);
            label23.TabIndex = 1;
            label23.Text = "Default Project Folder";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(6, 50);
            label24.Margin = new Padding(6);
            label24.Name = "label24";
            label24.Size = new Size(258, 64);
            label24.TabIndex = 2;
            label24.Text = "Default G-code Export Folder";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(6, 126);
            label25.Margin = new Padding(6);
            label25.Name = "label25";
            label25.Size = new Size(244, 32);
            label25.TabIndex = 3;
            label25.Text = "Default Import Folder";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label26.ForeColor = Color.DimGray;
            label26.Location = new Point(6, 170);
            label26.Margin = new Padding(6);
            label26.Name = "label26";
            label26.Size = new Size(250, 32);
            label26.TabIndex = 4;
            label26.Text = "Default Backup Folder";
            // 
            // txtProjectFolder
            // 
            txtProjectFolder.BorderStyle = BorderStyle.FixedSingle;
            txtProjectFolder.Dock = DockStyle.Fill;
            txtProjectFolder.Enabled = false;
            txtProjectFolder.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            txtProjectFolder.Location = new Point(286, 2);
            txtProjectFolder.Margin = new Padding(4, 2, 4, 2);
            txtProjectFolder.Name = "txtProjectFolder";
            txtProjectFolder.Size = new Size(415, 39);
            txtProjectFolder.TabIndex = 10;
            txtProjectFolder.TabStop = false;
            // 
            // txtGcodeExportFolder
            // 
            txtGcodeExportFolder.BorderStyle = BorderStyle.FixedSingle;
            txtGcodeExportFolder.Dock = DockStyle.Fill;
            txtGcodeExportFolder.Location = new Point(286, 46);
            txtGcodeExportFolder.Margin = new Padding(4, 2, 4, 2);
            txtGcodeExportFolder.Name = "txtGcodeExportFolder";
            txtGcodeExportFolder.Size = new Size(415, 39);
            txtGcodeExportFolder.TabIndex = 11;
            // 
            // txtImportFolder
            // 
            txtImportFolder.BorderStyle = BorderStyle.FixedSingle;
            txtImportFolder.Dock = DockStyle.Fill;
            txtImportFolder.Location = new Point(286, 122);
            txtImportFolder.Margin = new Padding(4, 2, 4, 2);
            txtImportFolder.Name = "txtImportFolder";
            txtImportFolder.Size = new Size(415, 39);
            txtImportFolder.TabIndex = 12;
            // 
            // txtBackupFolder
            // 
            txtBackupFolder.BorderStyle = BorderStyle.FixedSingle;
            txtBackupFolder.Dock = DockStyle.Fill;
            txtBackupFolder.Enabled = false;
            txtBackupFolder.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            txtBackupFolder.Location = new Point(286, 166);
            txtBackupFolder.Margin = new Padding(4, 2, 4, 2);
            txtBackupFolder.Name = "txtBackupFolder";
            txtBackupFolder.Size = new Size(415, 39);
            txtBackupFolder.TabIndex = 13;
            txtBackupFolder.TabStop = false;
            // 
            // btnBrowseGcodeExportFolder
            // 
            btnBrowseGcodeExportFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBrowseGcodeExportFolder.Location = new Point(714, 46);
            btnBrowseGcodeExportFolder.Margin = new Padding(8, 2, 4, 2);
            btnBrowseGcodeExportFolder.MinimumSize = new Size(78, 39);
            btnBrowseGcodeExportFolder.Name = "btnBrowseGcodeExportFolder";
            btnBrowseGcodeExportFolder.Size = new Size(78, 39);
            btnBrowseGcodeExportFolder.TabIndex = 14;
            btnBrowseGcodeExportFolder.Text = "...";
            btnBrowseGcodeExportFolder.UseVisualStyleBackColor = true;
            btnBrowseGcodeExportFolder.Click += btnBrowseGcodeExportFolder_Click;
            // 
            // btnBrowseImportFolder
            // 
            btnBrowseImportFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBrowseImportFolder.Location = new Point(714, 122);
            btnBrowseImportFolder.Margin = new Padding(8, 2, 4, 2);
            btnBrowseImportFolder.MinimumSize = new Size(78, 39);
            btnBrowseImportFolder.Name = "btnBrowseImportFolder";
            btnBrowseImportFolder.Size = new Size(78, 39);
            btnBrowseImportFolder.TabIndex = 15;
            btnBrowseImportFolder.Text = "...";
            btnBrowseImportFolder.UseVisualStyleBackColor = true;
            btnBrowseImportFolder.Click += btnBrowseImportFolder_Click;
            // 
            // grpFilenameFormatter
            // 
            tableLayoutPanel3.SetColumnSpan(grpFilenameFormatter, 2);
            grpFilenameFormatter.Controls.Add(tblFilenameFormatter);
            grpFilenameFormatter.Dock = DockStyle.Fill;
            grpFilenameFormatter.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpFilenameFormatter.Location = new Point(35, 472);
            grpFilenameFormatter.Margin = new Padding(15, 17, 15, 17);
            grpFilenameFormatter.Name = "grpFilenameFormatter";
            grpFilenameFormatter.Padding = new Padding(22, 21, 22, 26);
            grpFilenameFormatter.Size = new Size(1711, 434);
            grpFilenameFormatter.TabIndex = 2;
            grpFilenameFormatter.TabStop = false;
            grpFilenameFormatter.Text = "Filename Formatter";
            // 
            // tblFilenameFormatter
            // 
            tblFilenameFormatter.ColumnCount = 3;
            tblFilenameFormatter.ColumnStyles.Add(new ColumnStyle());
            tblFilenameFormatter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblFilenameFormatter.ColumnStyles.Add(new ColumnStyle());
            tblFilenameFormatter.Controls.Add(lblFilenameTemplate, 0, 0);
            tblFilenameFormatter.Controls.Add(txtFilenameTemplate, 1, 0);
            tblFilenameFormatter.Controls.Add(lblFilenameDelimiter, 0, 1);
            tblFilenameFormatter.Controls.Add(txtFilenameDelimiter, 1, 1);
            tblFilenameFormatter.Controls.Add(lblFilenamePlaceholder, 0, 2);
            tblFilenameFormatter.Controls.Add(cmbFilenamePlaceholder, 1, 2);
            tblFilenameFormatter.Controls.Add(btnInsertFilenamePlaceholder, 2, 2);
            tblFilenameFormatter.Controls.Add(lblFilenameExample, 0, 3);
            tblFilenameFormatter.Controls.Add(txtFilenameExample, 1, 3);
            tblFilenameFormatter.Controls.Add(lblFilenameHint, 0, 4);
            tblFilenameFormatter.Dock = DockStyle.Fill;
            tblFilenameFormatter.Font = new Font("Segoe UI", 9F);
            tblFilenameFormatter.Location = new Point(22, 57);
            tblFilenameFormatter.Margin = new Padding(4, 2, 4, 2);
            tblFilenameFormatter.Name = "tblFilenameFormatter";
            tblFilenameFormatter.RowCount = 6;
            tblFilenameFormatter.RowStyles.Add(new RowStyle());
            tblFilenameFormatter.RowStyles.Add(new RowStyle());
            tblFilenameFormatter.RowStyles.Add(new RowStyle());
            tblFilenameFormatter.RowStyles.Add(new RowStyle());
            tblFilenameFormatter.RowStyles.Add(new RowStyle());
            tblFilenameFormatter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblFilenameFormatter.Size = new Size(1667, 351);
            tblFilenameFormatter.TabIndex = 0;
            // 
            // lblFilenameTemplate
            // 
            lblFilenameTemplate.Anchor = AnchorStyles.Left;
            lblFilenameTemplate.AutoSize = true;
            lblFilenameTemplate.Location = new Point(6, 6);
            lblFilenameTemplate.Margin = new Padding(6);
            lblFilenameTemplate.Name = "lblFilenameTemplate";
            lblFilenameTemplate.Size = new Size(111, 32);
            lblFilenameTemplate.TabIndex = 0;
            lblFilenameTemplate.Text = "Filename";
            // 
            // txtFilenameTemplate
            // 
            txtFilenameTemplate.BorderStyle = BorderStyle.FixedSingle;
            tblFilenameFormatter.SetColumnSpan(txtFilenameTemplate, 2);
            txtFilenameTemplate.Dock = DockStyle.Fill;
            txtFilenameTemplate.Location = new Point(128, 2);
            txtFilenameTemplate.Margin = new Padding(4, 2, 4, 2);
            txtFilenameTemplate.Name = "txtFilenameTemplate";
            txtFilenameTemplate.Size = new Size(1535, 39);
            txtFilenameTemplate.TabIndex = 1;
            txtFilenameTemplate.TextChanged += FilenameFormatter_TextChanged;
            // 
            // lblFilenameDelimiter
            // 
            lblFilenameDelimiter.Anchor = AnchorStyles.Left;
            lblFilenameDelimiter.AutoSize = true;
            lblFilenameDelimiter.Location = new Point(6, 50);
            lblFilenameDelimiter.Margin = new Padding(6);
            lblFilenameDelimiter.Name = "lblFilenameDelimiter";
            lblFilenameDelimiter.Size = new Size(112, 32);
            lblFilenameDelimiter.TabIndex = 2;
            lblFilenameDelimiter.Text = "Delimiter";
            // 
            // txtFilenameDelimiter
            // 
            txtFilenameDelimiter.BorderStyle = BorderStyle.FixedSingle;
            txtFilenameDelimiter.Location = new Point(128, 46);
            txtFilenameDelimiter.Margin = new Padding(4, 2, 4, 2);
            txtFilenameDelimiter.MaxLength = 8;
            txtFilenameDelimiter.Name = "txtFilenameDelimiter";
            txtFilenameDelimiter.Size = new Size(180, 39);
            txtFilenameDelimiter.TabIndex = 3;
            txtFilenameDelimiter.TextChanged += FilenameFormatter_TextChanged;
            // 
            // lblFilenamePlaceholder
            // 
            lblFilenamePlaceholder.Anchor = AnchorStyles.Left;
            lblFilenamePlaceholder.AutoSize = true;
            lblFilenamePlaceholder.Location = new Point(6, 94);
            lblFilenamePlaceholder.Margin = new Padding(6);
            lblFilenamePlaceholder.Name = "lblFilenamePlaceholder";
            lblFilenamePlaceholder.Size = new Size(98, 32);
            lblFilenamePlaceholder.TabIndex = 4;
            lblFilenamePlaceholder.Text = "Options";
            // 
            // cmbFilenamePlaceholder
            // 
            cmbFilenamePlaceholder.Dock = DockStyle.Fill;
            cmbFilenamePlaceholder.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFilenamePlaceholder.FormattingEnabled = true;
            cmbFilenamePlaceholder.Location = new Point(128, 90);
            cmbFilenamePlaceholder.Margin = new Padding(4, 2, 12, 2);
            cmbFilenamePlaceholder.Name = "cmbFilenamePlaceholder";
            cmbFilenamePlaceholder.Size = new Size(1269, 40);
            cmbFilenamePlaceholder.TabIndex = 5;
            // 
            // btnInsertFilenamePlaceholder
            // 
            btnInsertFilenamePlaceholder.AutoSize = true;
            btnInsertFilenamePlaceholder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnInsertFilenamePlaceholder.Location = new Point(1413, 89);
            btnInsertFilenamePlaceholder.Margin = new Padding(4, 1, 4, 1);
            btnInsertFilenamePlaceholder.MinimumSize = new Size(250, 43);
            btnInsertFilenamePlaceholder.Name = "btnInsertFilenamePlaceholder";
            btnInsertFilenamePlaceholder.Padding = new Padding(8, 0, 8, 0);
            btnInsertFilenamePlaceholder.Size = new Size(250, 43);
            btnInsertFilenamePlaceholder.TabIndex = 6;
            btnInsertFilenamePlaceholder.Text = "Insert Placeholder";
            btnInsertFilenamePlaceholder.UseVisualStyleBackColor = true;
            btnInsertFilenamePlaceholder.Click += btnInsertFilenamePlaceholder_Click;
            // 
            // lblFilenameExample
            // 
            lblFilenameExample.Anchor = AnchorStyles.Left;
            lblFilenameExample.AutoSize = true;
            lblFilenameExample.Location = new Point(6, 139);
            lblFilenameExample.Margin = new Padding(6);
            lblFilenameExample.Name = "lblFilenameExample";
            lblFilenameExample.Size = new Size(103, 32);
            lblFilenameExample.TabIndex = 7;
            lblFilenameExample.Text = "Example";
            // 
            // txtFilenameExample
            // 
            txtFilenameExample.BackColor = SystemColors.Control;
            txtFilenameExample.BorderStyle = BorderStyle.FixedSingle;
            tblFilenameFormatter.SetColumnSpan(txtFilenameExample, 2);
            txtFilenameExample.Dock = DockStyle.Fill;
            txtFilenameExample.Location = new Point(128, 135);
            txtFilenameExample.Margin = new Padding(4, 2, 4, 2);
            txtFilenameExample.Name = "txtFilenameExample";
            txtFilenameExample.ReadOnly = true;
            txtFilenameExample.Size = new Size(1535, 39);
            txtFilenameExample.TabIndex = 8;
            txtFilenameExample.TabStop = false;
            // 
            // lblFilenameHint
            // 
            lblFilenameHint.AutoSize = true;
            tblFilenameFormatter.SetColumnSpan(lblFilenameHint, 3);
            lblFilenameHint.Dock = DockStyle.Top;
            lblFilenameHint.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblFilenameHint.ForeColor = Color.DimGray;
            lblFilenameHint.Location = new Point(6, 185);
            lblFilenameHint.Margin = new Padding(6, 8, 6, 4);
            lblFilenameHint.Name = "lblFilenameHint";
            lblFilenameHint.Size = new Size(1655, 32);
            lblFilenameHint.TabIndex = 9;
            lblFilenameHint.Text = "The active postprocessor adds the final file extension. This preview uses pseudo manufacturing data.";
            // 
            // panel7
            // 
            panel7.Controls.Add(lblSaveFile);
            panel7.Controls.Add(btnSaveFile);
            panel7.Dock = DockStyle.Fill;
            panel7.Location = new Point(24, 925);
            panel7.Margin = new Padding(4, 2, 4, 2);
            panel7.Name = "panel7";
            panel7.Size = new Size(862, 97);
            panel7.TabIndex = 4;
            // 
            // lblSaveFile
            // 
            lblSaveFile.AutoSize = true;
            lblSaveFile.Location = new Point(197, 32);
            lblSaveFile.Margin = new Padding(4, 0, 4, 0);
            lblSaveFile.Name = "lblSaveFile";
            lblSaveFile.Size = new Size(165, 32);
            lblSaveFile.TabIndex = 1;
            lblSaveFile.Text = "Save Message";
            // 
            // btnSaveFile
            // 
            btnSaveFile.BackColor = SystemColors.Control;
            btnSaveFile.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaveFile.Location = new Point(13, 23);
            btnSaveFile.Margin = new Padding(4, 2, 4, 2);
            btnSaveFile.Name = "btnSaveFile";
            btnSaveFile.Size = new Size(150, 47);
            btnSaveFile.TabIndex = 0;
            btnSaveFile.Text = "Save";
            btnSaveFile.UseVisualStyleBackColor = false;
            btnSaveFile.Click += btnSaveFile_Click;
            // 
            // tabImport
            // 
            tabImport.BackColor = Color.White;
            tabImport.Controls.Add(tableLayoutPanel5);
            tabImport.Location = new Point(8, 58);
            tabImport.Margin = new Padding(4, 2, 4, 2);
            tabImport.Name = "tabImport";
            tabImport.Padding = new Padding(4, 2, 4, 2);
            tabImport.Size = new Size(1789, 1047);
            tabImport.TabIndex = 2;
            tabImport.Text = "Import";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.Controls.Add(lblImportUnderConstruction, 0, 0);
            tableLayoutPanel5.Controls.Add(grpGerberImport, 1, 1);
            tableLayoutPanel5.Controls.Add(grpKicadImport, 0, 1);
            tableLayoutPanel5.Controls.Add(panel8, 0, 3);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(4, 2);
            tableLayoutPanel5.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel5.RowCount = 4;
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel5.Size = new Size(1781, 1043);
            tableLayoutPanel5.TabIndex = 2;
            // 
            // lblImportUnderConstruction
            // 
            lblImportUnderConstruction.AutoSize = true;
            tableLayoutPanel5.SetColumnSpan(lblImportUnderConstruction, 2);
            lblImportUnderConstruction.Dock = DockStyle.Fill;
            lblImportUnderConstruction.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblImportUnderConstruction.ForeColor = Color.DarkOrange;
            lblImportUnderConstruction.Location = new Point(28, 21);
            lblImportUnderConstruction.Margin = new Padding(8, 2, 8, 4);
            lblImportUnderConstruction.Name = "lblImportUnderConstruction";
            lblImportUnderConstruction.Size = new Size(1725, 32);
            lblImportUnderConstruction.TabIndex = 0;
            lblImportUnderConstruction.Text = "Under construction — these settings are saved, but are not yet applied by FendaTor.";
            // 
            // grpGerberImport
            // 
            grpGerberImport.Controls.Add(tableLayoutPanel6);
            grpGerberImport.Dock = DockStyle.Fill;
            grpGerberImport.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpGerberImport.Location = new Point(905, 74);
            grpGerberImport.Margin = new Padding(15, 17, 15, 17);
            grpGerberImport.Name = "grpGerberImport";
            grpGerberImport.Padding = new Padding(22, 21, 22, 26);
            grpGerberImport.Size = new Size(841, 399);
            grpGerberImport.TabIndex = 1;
            grpGerberImport.TabStop = false;
            grpGerberImport.Text = "Gerber Import";
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel6.Controls.Add(label32, 0, 0);
            tableLayoutPanel6.Controls.Add(label33, 0, 1);
            tableLayoutPanel6.Controls.Add(label34, 0, 2);
            tableLayoutPanel6.Controls.Add(txtArcTolerance, 1, 1);
            tableLayoutPanel6.Controls.Add(txtSegmentResolution, 1, 2);
            tableLayoutPanel6.Controls.Add(label41, 0, 3);
            tableLayoutPanel6.Controls.Add(cbAutoMatch, 1, 3);
            tableLayoutPanel6.Controls.Add(cmbUnits, 1, 0);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel6.Location = new Point(22, 57);
            tableLayoutPanel6.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 5;
            tableLayoutPanel6.RowStyles.Add(new RowStyle());
            tableLayoutPanel6.RowStyles.Add(new RowStyle());
            tableLayoutPanel6.RowStyles.Add(new RowStyle());
            tableLayoutPanel6.RowStyles.Add(new RowStyle());
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.Size = new Size(797, 316);
            tableLayoutPanel6.TabIndex = 5;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label32.Location = new Point(6, 6);
            label32.Margin = new Padding(6);
            label32.Name = "label32";
            label32.Size = new Size(153, 32);
            label32.TabIndex = 1;
            label32.Text = "Default Units";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label33.Location = new Point(6, 50);
            label33.Margin = new Padding(6);
            label33.Name = "label33";
            label33.Size = new Size(157, 32);
            label33.TabIndex = 2;
            label33.Text = "Arc Tolerance";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label34.Location = new Point(6, 94);
            label34.Margin = new Padding(6);
            label34.Name = "label34";
            label34.Size = new Size(229, 32);
            label34.TabIndex = 3;
            label34.Text = "Segment Resolution";
            // 
            // txtArcTolerance
            // 
            txtArcTolerance.BorderStyle = BorderStyle.FixedSingle;
            txtArcTolerance.Dock = DockStyle.Fill;
            txtArcTolerance.Location = new Point(322, 46);
            txtArcTolerance.Margin = new Padding(4, 2, 4, 2);
            txtArcTolerance.Name = "txtArcTolerance";
            txtArcTolerance.Size = new Size(471, 39);
            txtArcTolerance.TabIndex = 11;
            // 
            // txtSegmentResolution
            // 
            txtSegmentResolution.BorderStyle = BorderStyle.FixedSingle;
            txtSegmentResolution.Dock = DockStyle.Fill;
            txtSegmentResolution.Location = new Point(322, 90);
            txtSegmentResolution.Margin = new Padding(4, 2, 4, 2);
            txtSegmentResolution.Name = "txtSegmentResolution";
            txtSegmentResolution.Size = new Size(471, 39);
            txtSegmentResolution.TabIndex = 12;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label41.Location = new Point(6, 138);
            label41.Margin = new Padding(6);
            label41.Name = "label41";
            label41.Size = new Size(280, 32);
            label41.TabIndex = 14;
            label41.Text = "Auto-Match Excellon File";
            // 
            // cbAutoMatch
            // 
            cbAutoMatch.AutoSize = true;
            cbAutoMatch.Dock = DockStyle.Fill;
            cbAutoMatch.Location = new Point(322, 134);
            cbAutoMatch.Margin = new Padding(4, 2, 4, 2);
            cbAutoMatch.Name = "cbAutoMatch";
            cbAutoMatch.Size = new Size(471, 40);
            cbAutoMatch.TabIndex = 15;
            cbAutoMatch.UseVisualStyleBackColor = true;
            // 
            // cmbUnits
            // 
            cmbUnits.Dock = DockStyle.Fill;
            cmbUnits.FormattingEnabled = true;
            cmbUnits.Items.AddRange(new object[] { "mm", "Inch" });
            cmbUnits.Location = new Point(322, 2);
            cmbUnits.Margin = new Padding(4, 2, 4, 2);
            cmbUnits.Name = "cmbUnits";
            cmbUnits.Size = new Size(471, 40);
            cmbUnits.TabIndex = 16;
            // 
            // grpKicadImport
            // 
            grpKicadImport.Controls.Add(tableLayoutPanel7);
            grpKicadImport.Dock = DockStyle.Fill;
            grpKicadImport.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpKicadImport.Location = new Point(35, 74);
            grpKicadImport.Margin = new Padding(15, 17, 15, 17);
            grpKicadImport.Name = "grpKicadImport";
            grpKicadImport.Padding = new Padding(22, 21, 22, 26);
            grpKicadImport.Size = new Size(840, 399);
            grpKicadImport.TabIndex = 0;
            grpKicadImport.TabStop = false;
            grpKicadImport.Text = "KiCad Import";
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(label36, 0, 0);
            tableLayoutPanel7.Controls.Add(numEPS, 1, 0);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel7.Location = new Point(22, 57);
            tableLayoutPanel7.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 2;
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.Size = new Size(796, 316);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new Point(6, 6);
            label36.Margin = new Padding(6);
            label36.Name = "label36";
            label36.Size = new Size(365, 32);
            label36.TabIndex = 1;
            label36.Text = "Geometry Match Tolerance (mm)";
            // 
            // numEPS
            // 
            numEPS.DecimalPlaces = 4;
            numEPS.Dock = DockStyle.Fill;
            numEPS.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            numEPS.Location = new Point(402, 2);
            numEPS.Margin = new Padding(4, 2, 4, 2);
            numEPS.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            numEPS.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            numEPS.Name = "numEPS";
            numEPS.Size = new Size(390, 39);
            numEPS.TabIndex = 2;
            numEPS.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // panel8
            // 
            panel8.Controls.Add(lblSaveImport);
            panel8.Controls.Add(btnSaveImport);
            panel8.Dock = DockStyle.Fill;
            panel8.Location = new Point(24, 925);
            panel8.Margin = new Padding(4, 2, 4, 2);
            panel8.Name = "panel8";
            panel8.Size = new Size(862, 97);
            panel8.TabIndex = 4;
            // 
            // lblSaveImport
            // 
            lblSaveImport.AutoSize = true;
            lblSaveImport.Location = new Point(197, 32);
            lblSaveImport.Margin = new Padding(4, 0, 4, 0);
            lblSaveImport.Name = "lblSaveImport";
            lblSaveImport.Size = new Size(165, 32);
            lblSaveImport.TabIndex = 1;
            lblSaveImport.Text = "Save Message";
            // 
            // btnSaveImport
            // 
            btnSaveImport.BackColor = SystemColors.Control;
            btnSaveImport.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaveImport.Location = new Point(13, 23);
            btnSaveImport.Margin = new Padding(4, 2, 4, 2);
            btnSaveImport.Name = "btnSaveImport";
            btnSaveImport.Size = new Size(150, 47);
            btnSaveImport.TabIndex = 0;
            btnSaveImport.Text = "Save";
            btnSaveImport.UseVisualStyleBackColor = false;
            btnSaveImport.Click += btnSaveImport_Click;
            // 
            // tabUser
            // 
            tabUser.BackColor = Color.White;
            tabUser.Controls.Add(tableLayoutPanel8);
            tabUser.Location = new Point(8, 58);
            tabUser.Margin = new Padding(4, 2, 4, 2);
            tabUser.Name = "tabUser";
            tabUser.Padding = new Padding(4, 2, 4, 2);
            tabUser.Size = new Size(1789, 1047);
            tabUser.TabIndex = 3;
            tabUser.Text = "User Experience";
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 2;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.Controls.Add(grpViewportBehavior, 1, 0);
            tableLayoutPanel8.Controls.Add(grpManufacturingPreferences, 0, 0);
            tableLayoutPanel8.Controls.Add(grpSession, 0, 1);
            tableLayoutPanel8.Controls.Add(panel9, 0, 2);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Location = new Point(4, 2);
            tableLayoutPanel8.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel8.RowCount = 3;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel8.Size = new Size(1781, 1043);
            tableLayoutPanel8.TabIndex = 3;
            // 
            // grpViewportBehavior
            // 
            grpViewportBehavior.Controls.Add(tableLayoutPanel9);
            grpViewportBehavior.Dock = DockStyle.Fill;
            grpViewportBehavior.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpViewportBehavior.Location = new Point(905, 36);
            grpViewportBehavior.Margin = new Padding(15, 17, 15, 17);
            grpViewportBehavior.Name = "grpViewportBehavior";
            grpViewportBehavior.Padding = new Padding(22, 21, 22, 26);
            grpViewportBehavior.Size = new Size(841, 418);
            grpViewportBehavior.TabIndex = 1;
            grpViewportBehavior.TabStop = false;
            grpViewportBehavior.Text = "Viewport Behavior";
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel9.Controls.Add(label38, 0, 0);
            tableLayoutPanel9.Controls.Add(cbInvertWheel, 1, 0);
            tableLayoutPanel9.Dock = DockStyle.Fill;
            tableLayoutPanel9.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel9.Location = new Point(22, 57);
            tableLayoutPanel9.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new RowStyle());
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Size = new Size(797, 335);
            tableLayoutPanel9.TabIndex = 5;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label38.Location = new Point(6, 6);
            label38.Margin = new Padding(6);
            label38.Name = "label38";
            label38.Size = new Size(300, 32);
            label38.TabIndex = 1;
            label38.Text = "Invert Mouse Wheel Zoom";
            // 
            // cbInvertWheel
            // 
            cbInvertWheel.AutoSize = true;
            cbInvertWheel.Location = new Point(324, 6);
            cbInvertWheel.Margin = new Padding(6);
            cbInvertWheel.Name = "cbInvertWheel";
            cbInvertWheel.Size = new Size(28, 27);
            cbInvertWheel.TabIndex = 15;
            cbInvertWheel.UseVisualStyleBackColor = true;
            // 
            // grpSession
            // 
            grpSession.Controls.Add(tableLayoutPanel10);
            grpSession.Dock = DockStyle.Fill;
            grpSession.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpSession.Location = new Point(35, 36);
            grpSession.Margin = new Padding(15, 17, 15, 17);
            grpSession.Name = "grpSession";
            grpSession.Padding = new Padding(22, 21, 22, 26);
            grpSession.Size = new Size(840, 418);
            grpSession.TabIndex = 0;
            grpSession.TabStop = false;
            grpSession.Text = "Session";
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.ColumnCount = 2;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel10.Controls.Add(label45, 0, 0);
            tableLayoutPanel10.Controls.Add(label47, 0, 1);
            tableLayoutPanel10.Controls.Add(cbReopenProject, 1, 0);
            tableLayoutPanel10.Controls.Add(cbWelcomePanel, 1, 1);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel10.Location = new Point(22, 57);
            tableLayoutPanel10.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 3;
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.Size = new Size(796, 335);
            tableLayoutPanel10.TabIndex = 0;
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Enabled = false;
            label45.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label45.Location = new Point(6, 6);
            label45.Margin = new Padding(6);
            label45.Name = "label45";
            label45.Size = new Size(345, 32);
            label45.TabIndex = 1;
            label45.Text = "Reopen Last Project On Startup";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Enabled = false;
            label47.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label47.Location = new Point(6, 50);
            label47.Margin = new Padding(6);
            label47.Name = "label47";
            label47.Size = new Size(242, 32);
            label47.TabIndex = 17;
            label47.Text = "Show Welcome Panel";
            // 
            // cbReopenProject
            // 
            cbReopenProject.AutoSize = true;
            cbReopenProject.Enabled = false;
            cbReopenProject.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            cbReopenProject.Location = new Point(404, 6);
            cbReopenProject.Margin = new Padding(6);
            cbReopenProject.Name = "cbReopenProject";
            cbReopenProject.Size = new Size(28, 27);
            cbReopenProject.TabIndex = 16;
            cbReopenProject.UseVisualStyleBackColor = true;
            // 
            // cbWelcomePanel
            // 
            cbWelcomePanel.AutoSize = true;
            cbWelcomePanel.Enabled = false;
            cbWelcomePanel.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            cbWelcomePanel.Location = new Point(404, 50);
            cbWelcomePanel.Margin = new Padding(6);
            cbWelcomePanel.Name = "cbWelcomePanel";
            cbWelcomePanel.Size = new Size(28, 27);
            cbWelcomePanel.TabIndex = 18;
            cbWelcomePanel.UseVisualStyleBackColor = true;
            // 
            // grpManufacturingPreferences
            // 
            grpManufacturingPreferences.Controls.Add(tableManufacturingPreferences);
            grpManufacturingPreferences.Dock = DockStyle.Fill;
            grpManufacturingPreferences.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpManufacturingPreferences.Location = new Point(35, 488);
            grpManufacturingPreferences.Margin = new Padding(15, 17, 15, 17);
            grpManufacturingPreferences.Name = "grpManufacturingPreferences";
            grpManufacturingPreferences.Padding = new Padding(22, 21, 22, 26);
            grpManufacturingPreferences.Size = new Size(840, 418);
            grpManufacturingPreferences.TabIndex = 2;
            grpManufacturingPreferences.TabStop = false;
            grpManufacturingPreferences.Text = "Manufacturing Preferences";
            // 
            // tableManufacturingPreferences
            // 
            tableManufacturingPreferences.ColumnCount = 2;
            tableManufacturingPreferences.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableManufacturingPreferences.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableManufacturingPreferences.Controls.Add(label1, 0, 1);
            tableManufacturingPreferences.Controls.Add(lblFavoriteAlignmentPin, 0, 0);
            tableManufacturingPreferences.Controls.Add(cmbFavoriteAlignmentPin, 1, 0);
            tableManufacturingPreferences.Controls.Add(cbSplitManufacturingProgram, 1, 1);
            tableManufacturingPreferences.Controls.Add(lblDefaultMirrorXBehavior, 0, 2);
            tableManufacturingPreferences.Controls.Add(cmbDefaultMirrorXCoordinateMode, 1, 2);
            tableManufacturingPreferences.Controls.Add(lblMirrorXGenerationWarning, 0, 3);
            tableManufacturingPreferences.Controls.Add(cbWarnBeforeMirroredGCode, 1, 3);
            tableManufacturingPreferences.Dock = DockStyle.Fill;
            tableManufacturingPreferences.Font = new Font("Segoe UI", 9F);
            tableManufacturingPreferences.Location = new Point(22, 57);
            tableManufacturingPreferences.Margin = new Padding(6);
            tableManufacturingPreferences.Name = "tableManufacturingPreferences";
            tableManufacturingPreferences.RowCount = 5;
            tableManufacturingPreferences.RowStyles.Add(new RowStyle());
            tableManufacturingPreferences.RowStyles.Add(new RowStyle());
            tableManufacturingPreferences.RowStyles.Add(new RowStyle());
            tableManufacturingPreferences.RowStyles.Add(new RowStyle());
            tableManufacturingPreferences.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableManufacturingPreferences.Size = new Size(796, 335);
            tableManufacturingPreferences.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Segoe UI", 9F);
            label1.Location = new Point(6, 58);
            label1.Margin = new Padding(6);
            label1.Name = "label1";
            label1.Size = new Size(386, 32);
            label1.TabIndex = 2;
            label1.Text = "Split Program into separate files";
            // 
            // lblFavoriteAlignmentPin
            // 
            lblFavoriteAlignmentPin.AutoSize = true;
            lblFavoriteAlignmentPin.Dock = DockStyle.Fill;
            lblFavoriteAlignmentPin.Font = new Font("Segoe UI", 9F);
            lblFavoriteAlignmentPin.Location = new Point(6, 6);
            lblFavoriteAlignmentPin.Margin = new Padding(6);
            lblFavoriteAlignmentPin.Name = "lblFavoriteAlignmentPin";
            lblFavoriteAlignmentPin.Size = new Size(386, 40);
            lblFavoriteAlignmentPin.TabIndex = 0;
            lblFavoriteAlignmentPin.Text = "Favorite alignment pin";
            // 
            // cmbFavoriteAlignmentPin
            // 
            cmbFavoriteAlignmentPin.Dock = DockStyle.Fill;
            cmbFavoriteAlignmentPin.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFavoriteAlignmentPin.Font = new Font("Segoe UI", 9F);
            cmbFavoriteAlignmentPin.FormattingEnabled = true;
            cmbFavoriteAlignmentPin.Location = new Point(404, 6);
            cmbFavoriteAlignmentPin.Margin = new Padding(6);
            cmbFavoriteAlignmentPin.Name = "cmbFavoriteAlignmentPin";
            cmbFavoriteAlignmentPin.Size = new Size(386, 40);
            cmbFavoriteAlignmentPin.TabIndex = 0;
            // 
            // cbSplitManufacturingProgram
            // 
            cbSplitManufacturingProgram.AutoSize = true;
            cbSplitManufacturingProgram.Dock = DockStyle.Fill;
            cbSplitManufacturingProgram.Font = new Font("Segoe UI", 9F);
            cbSplitManufacturingProgram.Location = new Point(404, 58);
            cbSplitManufacturingProgram.Margin = new Padding(6);
            cbSplitManufacturingProgram.Name = "cbSplitManufacturingProgram";
            cbSplitManufacturingProgram.Size = new Size(386, 32);
            cbSplitManufacturingProgram.TabIndex = 1;
            cbSplitManufacturingProgram.UseVisualStyleBackColor = true;
            // 
            // lblDefaultMirrorXBehavior
            // 
            lblDefaultMirrorXBehavior.AutoSize = true;
            lblDefaultMirrorXBehavior.Dock = DockStyle.Fill;
            lblDefaultMirrorXBehavior.Font = new Font("Segoe UI", 9F);
            lblDefaultMirrorXBehavior.Location = new Point(6, 102);
            lblDefaultMirrorXBehavior.Margin = new Padding(6);
            lblDefaultMirrorXBehavior.Name = "lblDefaultMirrorXBehavior";
            lblDefaultMirrorXBehavior.Size = new Size(386, 40);
            lblDefaultMirrorXBehavior.TabIndex = 3;
            lblDefaultMirrorXBehavior.Text = "Default Mirror X behavior";
            // 
            // cmbDefaultMirrorXCoordinateMode
            // 
            cmbDefaultMirrorXCoordinateMode.Dock = DockStyle.Fill;
            cmbDefaultMirrorXCoordinateMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDefaultMirrorXCoordinateMode.Font = new Font("Segoe UI", 9F);
            cmbDefaultMirrorXCoordinateMode.FormattingEnabled = true;
            cmbDefaultMirrorXCoordinateMode.Items.AddRange(new object[] { "Cartesian mirror around PCB reference", "PCB board flip within bounds" });
            cmbDefaultMirrorXCoordinateMode.Location = new Point(404, 102);
            cmbDefaultMirrorXCoordinateMode.Margin = new Padding(6);
            cmbDefaultMirrorXCoordinateMode.Name = "cmbDefaultMirrorXCoordinateMode";
            cmbDefaultMirrorXCoordinateMode.Size = new Size(386, 40);
            cmbDefaultMirrorXCoordinateMode.TabIndex = 3;
            // 
            // lblMirrorXGenerationWarning
            // 
            lblMirrorXGenerationWarning.AutoSize = true;
            lblMirrorXGenerationWarning.Dock = DockStyle.Fill;
            lblMirrorXGenerationWarning.Font = new Font("Segoe UI", 9F);
            lblMirrorXGenerationWarning.Location = new Point(6, 154);
            lblMirrorXGenerationWarning.Margin = new Padding(6);
            lblMirrorXGenerationWarning.Name = "lblMirrorXGenerationWarning";
            lblMirrorXGenerationWarning.Size = new Size(386, 36);
            lblMirrorXGenerationWarning.TabIndex = 4;
            lblMirrorXGenerationWarning.Text = "Mirror X generation warning";
            // 
            // cbWarnBeforeMirroredGCode
            // 
            cbWarnBeforeMirroredGCode.AutoSize = true;
            cbWarnBeforeMirroredGCode.Dock = DockStyle.Fill;
            cbWarnBeforeMirroredGCode.Font = new Font("Segoe UI", 9F);
            cbWarnBeforeMirroredGCode.Location = new Point(404, 154);
            cbWarnBeforeMirroredGCode.Margin = new Padding(6);
            cbWarnBeforeMirroredGCode.Name = "cbWarnBeforeMirroredGCode";
            cbWarnBeforeMirroredGCode.Size = new Size(386, 36);
            cbWarnBeforeMirroredGCode.TabIndex = 4;
            cbWarnBeforeMirroredGCode.Text = "Confirm before generating mirrored G-code";
            cbWarnBeforeMirroredGCode.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            panel9.Controls.Add(lblUser);
            panel9.Controls.Add(btnUser);
            panel9.Dock = DockStyle.Fill;
            panel9.Location = new Point(24, 925);
            panel9.Margin = new Padding(4, 2, 4, 2);
            panel9.Name = "panel9";
            panel9.Size = new Size(862, 97);
            panel9.TabIndex = 4;
            // 
            // lblUser
            // 
            lblUser.AutoSize = true;
            lblUser.Location = new Point(197, 32);
            lblUser.Margin = new Padding(4, 0, 4, 0);
            lblUser.Name = "lblUser";
            lblUser.Size = new Size(165, 32);
            lblUser.TabIndex = 1;
            lblUser.Text = "Save Message";
            // 
            // btnUser
            // 
            btnUser.BackColor = SystemColors.Control;
            btnUser.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnUser.Location = new Point(13, 23);
            btnUser.Margin = new Padding(4, 2, 4, 2);
            btnUser.Name = "btnUser";
            btnUser.Size = new Size(150, 47);
            btnUser.TabIndex = 0;
            btnUser.Text = "Save";
            btnUser.UseVisualStyleBackColor = false;
            btnUser.Click += btnUser_Click;
            // 
            // tabLogging
            // 
            tabLogging.BackColor = Color.White;
            tabLogging.Controls.Add(tableLayoutPanel11);
            tabLogging.Location = new Point(8, 58);
            tabLogging.Margin = new Padding(4, 2, 4, 2);
            tabLogging.Name = "tabLogging";
            tabLogging.Padding = new Padding(4, 2, 4, 2);
            tabLogging.Size = new Size(1789, 1047);
            tabLogging.TabIndex = 4;
            tabLogging.Text = "Logging";
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.ColumnCount = 2;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.Controls.Add(lblLoggingUnderConstruction, 0, 0);
            tableLayoutPanel11.Controls.Add(grpDumpFiles, 0, 2);
            tableLayoutPanel11.Controls.Add(grpSupportDiagnostics, 1, 1);
            tableLayoutPanel11.Controls.Add(grpLoggingSettings, 0, 1);
            tableLayoutPanel11.Controls.Add(panel1, 0, 3);
            tableLayoutPanel11.Dock = DockStyle.Fill;
            tableLayoutPanel11.Location = new Point(4, 2);
            tableLayoutPanel11.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel11.RowCount = 4;
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel11.Size = new Size(1781, 1043);
            tableLayoutPanel11.TabIndex = 2;
            // 
            // lblLoggingUnderConstruction
            // 
            lblLoggingUnderConstruction.AutoSize = true;
            tableLayoutPanel11.SetColumnSpan(lblLoggingUnderConstruction, 2);
            lblLoggingUnderConstruction.Dock = DockStyle.Fill;
            lblLoggingUnderConstruction.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblLoggingUnderConstruction.ForeColor = Color.DarkOrange;
            lblLoggingUnderConstruction.Location = new Point(28, 21);
            lblLoggingUnderConstruction.Margin = new Padding(8, 2, 8, 4);
            lblLoggingUnderConstruction.Name = "lblLoggingUnderConstruction";
            lblLoggingUnderConstruction.Size = new Size(1725, 32);
            lblLoggingUnderConstruction.TabIndex = 0;
            lblLoggingUnderConstruction.Text = "Under construction — these settings are saved, but are not yet applied by FendaTor.";
            // 
            // grpDumpFiles
            // 
            grpDumpFiles.Controls.Add(tableLayoutPanel12);
            grpDumpFiles.Dock = DockStyle.Fill;
            grpDumpFiles.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpDumpFiles.Location = new Point(35, 507);
            grpDumpFiles.Margin = new Padding(15, 17, 15, 17);
            grpDumpFiles.Name = "grpDumpFiles";
            grpDumpFiles.Padding = new Padding(22, 21, 22, 26);
            grpDumpFiles.Size = new Size(840, 399);
            grpDumpFiles.TabIndex = 2;
            grpDumpFiles.TabStop = false;
            grpDumpFiles.Text = "Dump Files";
            // 
            // tableLayoutPanel12
            // 
            tableLayoutPanel12.ColumnCount = 2;
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel12.Controls.Add(label56, 0, 0);
            tableLayoutPanel12.Controls.Add(label57, 0, 1);
            tableLayoutPanel12.Controls.Add(btnDumpTools, 1, 1);
            tableLayoutPanel12.Controls.Add(btnDumpLicense, 1, 0);
            tableLayoutPanel12.Dock = DockStyle.Fill;
            tableLayoutPanel12.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel12.Location = new Point(22, 57);
            tableLayoutPanel12.Margin = new Padding(4, 19, 20, 2);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 3;
            tableLayoutPanel12.RowStyles.Add(new RowStyle());
            tableLayoutPanel12.RowStyles.Add(new RowStyle());
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.Size = new Size(796, 316);
            tableLayoutPanel12.TabIndex = 6;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new Point(6, 6);
            label56.Margin = new Padding(6);
            label56.Name = "label56";
            label56.Size = new Size(209, 32);
            label56.TabIndex = 1;
            label56.Text = "Dump license info\n";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new Point(6, 55);
            label57.Margin = new Padding(6);
            label57.Name = "label57";
            label57.Size = new Size(202, 32);
            label57.TabIndex = 2;
            label57.Text = "Dump tool library\n";
            // 
            // btnDumpTools
            // 
            btnDumpTools.BackColor = SystemColors.Control;
            btnDumpTools.Location = new Point(322, 51);
            btnDumpTools.Margin = new Padding(4, 2, 4, 2);
            btnDumpTools.Name = "btnDumpTools";
            btnDumpTools.Size = new Size(251, 45);
            btnDumpTools.TabIndex = 4;
            btnDumpTools.Text = "Dump Tool Library";
            btnDumpTools.UseVisualStyleBackColor = false;
            // 
            // btnDumpLicense
            // 
            btnDumpLicense.BackColor = SystemColors.Control;
            btnDumpLicense.Location = new Point(322, 2);
            btnDumpLicense.Margin = new Padding(4, 2, 4, 2);
            btnDumpLicense.Name = "btnDumpLicense";
            btnDumpLicense.Size = new Size(251, 45);
            btnDumpLicense.TabIndex = 5;
            btnDumpLicense.Text = "Dump License";
            btnDumpLicense.UseVisualStyleBackColor = false;
            // 
            // grpSupportDiagnostics
            // 
            grpSupportDiagnostics.Controls.Add(tblSupport);
            grpSupportDiagnostics.Dock = DockStyle.Fill;
            grpSupportDiagnostics.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpSupportDiagnostics.Location = new Point(905, 74);
            grpSupportDiagnostics.Margin = new Padding(15, 17, 15, 17);
            grpSupportDiagnostics.Name = "grpSupportDiagnostics";
            grpSupportDiagnostics.Padding = new Padding(22, 21, 22, 26);
            grpSupportDiagnostics.Size = new Size(841, 399);
            grpSupportDiagnostics.TabIndex = 1;
            grpSupportDiagnostics.TabStop = false;
            grpSupportDiagnostics.Text = "Support / Diagnostics";
            // 
            // tblSupport
            // 
            tblSupport.ColumnCount = 2;
            tblSupport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tblSupport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tblSupport.Controls.Add(txtNrDrills, 1, 3);
            tblSupport.Controls.Add(txtNrVias, 1, 2);
            tblSupport.Controls.Add(txtNrPads, 1, 1);
            tblSupport.Controls.Add(label55, 0, 3);
            tblSupport.Controls.Add(label42, 0, 0);
            tblSupport.Controls.Add(label43, 0, 1);
            tblSupport.Controls.Add(label48, 0, 2);
            tblSupport.Controls.Add(txtNrLayers, 1, 0);
            tblSupport.Dock = DockStyle.Fill;
            tblSupport.Font = new Font("Segoe UI", 9F);
            tblSupport.Location = new Point(22, 57);
            tblSupport.Margin = new Padding(20, 2, 4, 2);
            tblSupport.Name = "tblSupport";
            tblSupport.RowCount = 5;
            tblSupport.RowStyles.Add(new RowStyle());
            tblSupport.RowStyles.Add(new RowStyle());
            tblSupport.RowStyles.Add(new RowStyle());
            tblSupport.RowStyles.Add(new RowStyle());
            tblSupport.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblSupport.Size = new Size(797, 316);
            tblSupport.TabIndex = 5;
            // 
            // txtNrDrills
            // 
            txtNrDrills.Dock = DockStyle.Fill;
            txtNrDrills.Location = new Point(322, 134);
            txtNrDrills.Margin = new Padding(4, 2, 4, 2);
            txtNrDrills.Name = "txtNrDrills";
            txtNrDrills.ReadOnly = true;
            txtNrDrills.Size = new Size(471, 39);
            txtNrDrills.TabIndex = 20;
            // 
            // txtNrVias
            // 
            txtNrVias.Dock = DockStyle.Fill;
            txtNrVias.Location = new Point(322, 90);
            txtNrVias.Margin = new Padding(4, 2, 4, 2);
            txtNrVias.Name = "txtNrVias";
            txtNrVias.ReadOnly = true;
            txtNrVias.Size = new Size(471, 39);
            txtNrVias.TabIndex = 19;
            // 
            // txtNrPads
            // 
            txtNrPads.Dock = DockStyle.Fill;
            txtNrPads.Location = new Point(322, 46);
            txtNrPads.Margin = new Padding(4, 2, 4, 2);
            txtNrPads.Name = "txtNrPads";
            txtNrPads.ReadOnly = true;
            txtNrPads.Size = new Size(471, 39);
            txtNrPads.TabIndex = 18;
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Font = new Font("Segoe UI", 9F);
            label55.Location = new Point(6, 138);
            label55.Margin = new Padding(6);
            label55.Name = "label55";
            label55.Size = new Size(67, 32);
            label55.TabIndex = 15;
            label55.Text = "Drills";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new Font("Segoe UI", 9F);
            label42.Location = new Point(6, 6);
            label42.Margin = new Padding(6);
            label42.Name = "label42";
            label42.Size = new Size(152, 32);
            label42.TabIndex = 1;
            label42.Text = "Active Layers";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Font = new Font("Segoe UI", 9F);
            label43.Location = new Point(6, 50);
            label43.Margin = new Padding(6);
            label43.Name = "label43";
            label43.Size = new Size(62, 32);
            label43.TabIndex = 2;
            label43.Text = "Pads";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Font = new Font("Segoe UI", 9F);
            label48.Location = new Point(6, 94);
            label48.Margin = new Padding(6);
            label48.Name = "label48";
            label48.Size = new Size(57, 32);
            label48.TabIndex = 3;
            label48.Text = "Vias";
            // 
            // txtNrLayers
            // 
            txtNrLayers.Dock = DockStyle.Fill;
            txtNrLayers.Location = new Point(322, 2);
            txtNrLayers.Margin = new Padding(4, 2, 4, 2);
            txtNrLayers.Name = "txtNrLayers";
            txtNrLayers.ReadOnly = true;
            txtNrLayers.Size = new Size(471, 39);
            txtNrLayers.TabIndex = 16;
            // 
            // grpLoggingSettings
            // 
            grpLoggingSettings.Controls.Add(tblLogging);
            grpLoggingSettings.Dock = DockStyle.Fill;
            grpLoggingSettings.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpLoggingSettings.Location = new Point(35, 74);
            grpLoggingSettings.Margin = new Padding(15, 17, 15, 17);
            grpLoggingSettings.Name = "grpLoggingSettings";
            grpLoggingSettings.Padding = new Padding(22, 21, 22, 26);
            grpLoggingSettings.Size = new Size(840, 399);
            grpLoggingSettings.TabIndex = 0;
            grpLoggingSettings.TabStop = false;
            grpLoggingSettings.Text = "Logging Settings";
            // 
            // tblLogging
            // 
            tblLogging.ColumnCount = 2;
            tblLogging.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tblLogging.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tblLogging.Controls.Add(label50, 0, 0);
            tblLogging.Controls.Add(label51, 0, 1);
            tblLogging.Controls.Add(label52, 0, 2);
            tblLogging.Controls.Add(cbLogging, 1, 0);
            tblLogging.Controls.Add(btnOpenLog, 1, 2);
            tblLogging.Controls.Add(txtLogFolder, 1, 1);
            tblLogging.Dock = DockStyle.Fill;
            tblLogging.Font = new Font("Segoe UI", 9F);
            tblLogging.Location = new Point(22, 57);
            tblLogging.Margin = new Padding(4, 2, 20, 2);
            tblLogging.Name = "tblLogging";
            tblLogging.RowCount = 4;
            tblLogging.RowStyles.Add(new RowStyle());
            tblLogging.RowStyles.Add(new RowStyle());
            tblLogging.RowStyles.Add(new RowStyle());
            tblLogging.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblLogging.Size = new Size(796, 316);
            tblLogging.TabIndex = 0;
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new Point(6, 6);
            label50.Margin = new Padding(6);
            label50.Name = "label50";
            label50.Size = new Size(179, 32);
            label50.TabIndex = 1;
            label50.Text = "Enable Logging";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new Point(6, 50);
            label51.Margin = new Padding(6);
            label51.Name = "label51";
            label51.Size = new Size(180, 32);
            label51.TabIndex = 2;
            label51.Text = "Log Folder Path";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new Point(6, 94);
            label52.Margin = new Padding(6);
            label52.Name = "label52";
            label52.Size = new Size(119, 32);
            label52.TabIndex = 3;
            label52.Text = "Open Log";
            // 
            // cbLogging
            // 
            cbLogging.AutoSize = true;
            cbLogging.Dock = DockStyle.Fill;
            cbLogging.Location = new Point(322, 2);
            cbLogging.Margin = new Padding(4, 2, 4, 2);
            cbLogging.Name = "cbLogging";
            cbLogging.Size = new Size(470, 40);
            cbLogging.TabIndex = 13;
            cbLogging.UseVisualStyleBackColor = true;
            // 
            // btnOpenLog
            // 
            btnOpenLog.BackColor = SystemColors.Control;
            btnOpenLog.Location = new Point(322, 90);
            btnOpenLog.Margin = new Padding(4, 2, 4, 2);
            btnOpenLog.Name = "btnOpenLog";
            btnOpenLog.Size = new Size(150, 45);
            btnOpenLog.TabIndex = 14;
            btnOpenLog.Text = "Open Log";
            btnOpenLog.UseVisualStyleBackColor = false;
            // 
            // txtLogFolder
            // 
            txtLogFolder.Dock = DockStyle.Fill;
            txtLogFolder.Location = new Point(322, 46);
            txtLogFolder.Margin = new Padding(4, 2, 4, 2);
            txtLogFolder.Name = "txtLogFolder";
            txtLogFolder.Size = new Size(470, 39);
            txtLogFolder.TabIndex = 15;
            // 
            // panel1
            // 
            panel1.Controls.Add(lblLogging);
            panel1.Controls.Add(btnLogging);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(24, 925);
            panel1.Margin = new Padding(4, 2, 4, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(862, 97);
            panel1.TabIndex = 7;
            // 
            // lblLogging
            // 
            lblLogging.AutoSize = true;
            lblLogging.Location = new Point(197, 32);
            lblLogging.Margin = new Padding(4, 0, 4, 0);
            lblLogging.Name = "lblLogging";
            lblLogging.Size = new Size(165, 32);
            lblLogging.TabIndex = 1;
            lblLogging.Text = "Save Message";
            // 
            // btnLogging
            // 
            btnLogging.BackColor = SystemColors.Control;
            btnLogging.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnLogging.Location = new Point(13, 23);
            btnLogging.Margin = new Padding(4, 2, 4, 2);
            btnLogging.Name = "btnLogging";
            btnLogging.Size = new Size(150, 47);
            btnLogging.TabIndex = 0;
            btnLogging.Text = "Save";
            btnLogging.UseVisualStyleBackColor = false;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label10.ForeColor = Color.LightCoral;
            label10.Location = new Point(381, 29);
            label10.Margin = new Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new Size(208, 15);
            label10.TabIndex = 2;
            label10.Text = "( This feature is not implemented yet. )";
            // 
            // ProgramSettingsForm
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1861, 1318);
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(4, 2, 4, 2);
            Name = "ProgramSettingsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Program Settings Window";
            tableLayoutPanel1.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            pnlContent.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabUI.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            grpPcbColors.ResumeLayout(false);
            tblPCBColors.ResumeLayout(false);
            tblPCBColors.PerformLayout();
            grpPreviewColors.ResumeLayout(false);
            tblPreviewColors.ResumeLayout(false);
            tblPreviewColors.PerformLayout();
            grpViewportColors.ResumeLayout(false);
            tblViewportColors.ResumeLayout(false);
            tblViewportColors.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            tabFile.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            grpSaveBehavior.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            grpProjectFolders.ResumeLayout(false);
            tblProjectFolders.ResumeLayout(false);
            tblProjectFolders.PerformLayout();
            grpFilenameFormatter.ResumeLayout(false);
            tblFilenameFormatter.ResumeLayout(false);
            tblFilenameFormatter.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            tabImport.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            grpGerberImport.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            grpKicadImport.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numEPS).EndInit();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            tabUser.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            grpViewportBehavior.ResumeLayout(false);
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            grpSession.ResumeLayout(false);
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            grpManufacturingPreferences.ResumeLayout(false);
            tableManufacturingPreferences.ResumeLayout(false);
            tableManufacturingPreferences.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            tabLogging.ResumeLayout(false);
            tableLayoutPanel11.ResumeLayout(false);
            tableLayoutPanel11.PerformLayout();
            grpDumpFiles.ResumeLayout(false);
            tableLayoutPanel12.ResumeLayout(false);
            tableLayoutPanel12.PerformLayout();
            grpSupportDiagnostics.ResumeLayout(false);
            tblSupport.ResumeLayout(false);
            tblSupport.PerformLayout();
            grpLoggingSettings.ResumeLayout(false);
            tblLogging.ResumeLayout(false);
            tblLogging.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
