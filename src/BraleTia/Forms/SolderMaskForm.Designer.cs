namespace BraleTia.Forms
{
    partial class SolderMaskForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolderMaskForm));
            System.ComponentModel.ComponentResourceManager camParametersResources = new System.ComponentModel.ComponentResourceManager(typeof(CAMParametersForm));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            contentLayout = new System.Windows.Forms.TableLayoutPanel();
            grpSettings = new System.Windows.Forms.GroupBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            grpMilling = new System.Windows.Forms.GroupBox();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            lblToolSelect = new System.Windows.Forms.Label();
            cmbTool = new System.Windows.Forms.ComboBox();
            lblToolParams = new System.Windows.Forms.Label();
            lblCutSettings = new System.Windows.Forms.Label();
            lblCutDepth = new System.Windows.Forms.Label();
            numericCutDepth = new System.Windows.Forms.NumericUpDown();
            lblOverlap = new System.Windows.Forms.Label();
            numOverlap = new System.Windows.Forms.NumericUpDown();
            lblMillingPasses = new System.Windows.Forms.Label();
            numMillingPasses = new System.Windows.Forms.NumericUpDown();
            grpLaser = new System.Windows.Forms.GroupBox();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            tableLaserLock = new System.Windows.Forms.TableLayoutPanel();
            picLaserLock = new System.Windows.Forms.PictureBox();
            lblLaserProMessage = new System.Windows.Forms.Label();
            lnkLaserProOnly = new System.Windows.Forms.LinkLabel();
            lblLaserStatus = new System.Windows.Forms.Label();
            cbUseLaserAblation = new System.Windows.Forms.CheckBox();
            lblLaserPattern = new System.Windows.Forms.Label();
            cmbLaserPattern = new System.Windows.Forms.ComboBox();
            lblLaserDirection = new System.Windows.Forms.Label();
            cmbLaserDirection = new System.Windows.Forms.ComboBox();
            lblLaserBeamDiameter = new System.Windows.Forms.Label();
            numLaserBeamDiameter = new System.Windows.Forms.NumericUpDown();
            lblLaserPassOverlap = new System.Windows.Forms.Label();
            numLaserPassOverlap = new System.Windows.Forms.NumericUpDown();
            lblLaserPasses = new System.Windows.Forms.Label();
            numLaserPasses = new System.Windows.Forms.NumericUpDown();
            lblLaserPower = new System.Windows.Forms.Label();
            numLaserPower = new System.Windows.Forms.NumericUpDown();
            lblLaserFeed = new System.Windows.Forms.Label();
            numLaserFeed = new System.Windows.Forms.NumericUpDown();
            cbApplyLaserHeadOffset = new System.Windows.Forms.CheckBox();
            grpStrategy = new System.Windows.Forms.GroupBox();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            lblLayers = new System.Windows.Forms.Label();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            rbAllLayers = new System.Windows.Forms.RadioButton();
            rbTopLayer = new System.Windows.Forms.RadioButton();
            rbBottomLayer = new System.Windows.Forms.RadioButton();
            label1 = new System.Windows.Forms.Label();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            cbPads = new System.Windows.Forms.CheckBox();
            cbVias = new System.Windows.Forms.CheckBox();
            grpPreview = new System.Windows.Forms.GroupBox();
            footerLayout = new System.Windows.Forms.TableLayoutPanel();
            btnCalculate = new System.Windows.Forms.Button();
            btnReset = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            previewLayout = new System.Windows.Forms.TableLayoutPanel();
            previewCard = new System.Windows.Forms.Panel();
            previewSurface = new System.Windows.Forms.Panel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lblTip = new System.Windows.Forms.Label();
            tableLayoutPanel1.SuspendLayout();
            contentLayout.SuspendLayout();
            grpSettings.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            grpMilling.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericCutDepth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numOverlap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numMillingPasses).BeginInit();
            grpLaser.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            tableLaserLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLaserLock).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLaserBeamDiameter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLaserPassOverlap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLaserPasses).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLaserPower).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLaserFeed).BeginInit();
            grpStrategy.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            grpPreview.SuspendLayout();
            footerLayout.SuspendLayout();
            previewLayout.SuspendLayout();
            previewCard.SuspendLayout();
            previewSurface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(contentLayout, 0, 0);
            tableLayoutPanel1.Controls.Add(footerLayout, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(30, 34, 30, 34);
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(1857, 1294);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // contentLayout
            // 
            contentLayout.ColumnCount = 2;
            contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68F));
            contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            contentLayout.Controls.Add(grpSettings, 0, 0);
            contentLayout.Controls.Add(grpPreview, 1, 0);
            contentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            contentLayout.Location = new System.Drawing.Point(30, 34);
            contentLayout.Margin = new System.Windows.Forms.Padding(0);
            contentLayout.Name = "contentLayout";
            contentLayout.RowCount = 1;
            contentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            contentLayout.Size = new System.Drawing.Size(1797, 1104);
            contentLayout.TabIndex = 0;
            // 
            // grpSettings
            // 
            grpSettings.Controls.Add(tableLayoutPanel2);
            grpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            grpSettings.Location = new System.Drawing.Point(0, 0);
            grpSettings.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
            grpSettings.Name = "grpSettings";
            grpSettings.Padding = new System.Windows.Forms.Padding(22, 26, 22, 26);
            grpSettings.Size = new System.Drawing.Size(1206, 1104);
            grpSettings.TabIndex = 0;
            grpSettings.TabStop = false;
            grpSettings.Text = "Solder Mask Removal";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoScroll = true;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(grpMilling, 0, 0);
            tableLayoutPanel2.Controls.Add(grpLaser, 0, 1);
            tableLayoutPanel2.Controls.Add(grpStrategy, 0, 2);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanel2.Location = new System.Drawing.Point(22, 58);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(1162, 1020);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // grpMilling
            // 
            grpMilling.AutoSize = true;
            grpMilling.Controls.Add(tableLayoutPanel5);
            grpMilling.Dock = System.Windows.Forms.DockStyle.Top;
            grpMilling.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            grpMilling.Location = new System.Drawing.Point(0, 0);
            grpMilling.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            grpMilling.Name = "grpMilling";
            grpMilling.Padding = new System.Windows.Forms.Padding(16, 12, 16, 16);
            grpMilling.Size = new System.Drawing.Size(1162, 270);
            grpMilling.TabIndex = 0;
            grpMilling.TabStop = false;
            grpMilling.Text = "Solder Mask Milling";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(lblToolSelect, 0, 0);
            tableLayoutPanel5.Controls.Add(cmbTool, 1, 0);
            tableLayoutPanel5.Controls.Add(lblToolParams, 0, 1);
            tableLayoutPanel5.Controls.Add(lblCutSettings, 1, 1);
            tableLayoutPanel5.Controls.Add(lblCutDepth, 0, 2);
            tableLayoutPanel5.Controls.Add(numericCutDepth, 1, 2);
            tableLayoutPanel5.Controls.Add(lblOverlap, 0, 3);
            tableLayoutPanel5.Controls.Add(numOverlap, 1, 3);
            tableLayoutPanel5.Controls.Add(lblMillingPasses, 0, 4);
            tableLayoutPanel5.Controls.Add(numMillingPasses, 1, 4);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tableLayoutPanel5.Location = new System.Drawing.Point(16, 48);
            tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 5;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.Size = new System.Drawing.Size(1130, 206);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // lblToolSelect
            // 
            lblToolSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblToolSelect.AutoSize = true;
            lblToolSelect.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lblToolSelect.Location = new System.Drawing.Point(7, 11);
            lblToolSelect.Margin = new System.Windows.Forms.Padding(7, 9, 7, 9);
            lblToolSelect.Name = "lblToolSelect";
            lblToolSelect.Size = new System.Drawing.Size(146, 32);
            lblToolSelect.TabIndex = 0;
            lblToolSelect.Text = "Default Tool";
            // 
            // cmbTool
            // 
            cmbTool.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbTool.FormattingEnabled = true;
            cmbTool.Location = new System.Drawing.Point(231, 7);
            cmbTool.Margin = new System.Windows.Forms.Padding(7);
            cmbTool.Name = "cmbTool";
            cmbTool.Size = new System.Drawing.Size(892, 40);
            cmbTool.TabIndex = 1;
            cmbTool.SelectedIndexChanged += cmbTool_SelectedIndexChanged;
            // 
            // lblToolParams
            // 
            lblToolParams.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblToolParams.AutoSize = true;
            lblToolParams.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lblToolParams.Location = new System.Drawing.Point(7, 61);
            lblToolParams.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblToolParams.Name = "lblToolParams";
            lblToolParams.Size = new System.Drawing.Size(147, 32);
            lblToolParams.TabIndex = 2;
            lblToolParams.Text = "Cut Settings";
            // 
            // lblCutSettings
            // 
            lblCutSettings.AutoEllipsis = true;
            lblCutSettings.AutoSize = true;
            lblCutSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCutSettings.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Italic);
            lblCutSettings.Location = new System.Drawing.Point(231, 61);
            lblCutSettings.Margin = new System.Windows.Forms.Padding(7);
            lblCutSettings.Name = "lblCutSettings";
            lblCutSettings.Size = new System.Drawing.Size(892, 32);
            lblCutSettings.TabIndex = 3;
            lblCutSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCutDepth
            // 
            lblCutDepth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCutDepth.AutoSize = true;
            lblCutDepth.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lblCutDepth.Location = new System.Drawing.Point(7, 110);
            lblCutDepth.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblCutDepth.Name = "lblCutDepth";
            lblCutDepth.Size = new System.Drawing.Size(191, 32);
            lblCutDepth.TabIndex = 4;
            lblCutDepth.Text = "Cut Depth (mm)";
            // 
            // numericCutDepth
            // 
            numericCutDepth.DecimalPlaces = 4;
            numericCutDepth.Dock = System.Windows.Forms.DockStyle.Fill;
            numericCutDepth.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            numericCutDepth.Location = new System.Drawing.Point(231, 107);
            numericCutDepth.Margin = new System.Windows.Forms.Padding(7);
            numericCutDepth.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            numericCutDepth.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            numericCutDepth.Name = "numericCutDepth";
            numericCutDepth.Size = new System.Drawing.Size(892, 39);
            numericCutDepth.TabIndex = 5;
            numericCutDepth.Value = new decimal(new int[] { 1, 0, 0, 262144 });
            // 
            // lblOverlap
            // 
            lblOverlap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblOverlap.AutoSize = true;
            lblOverlap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lblOverlap.Location = new System.Drawing.Point(7, 163);
            lblOverlap.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblOverlap.Name = "lblOverlap";
            lblOverlap.Size = new System.Drawing.Size(195, 32);
            lblOverlap.TabIndex = 6;
            lblOverlap.Text = "Pass Overlap (%)";
            // 
            // numOverlap
            // 
            numOverlap.Dock = System.Windows.Forms.DockStyle.Fill;
            numOverlap.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            numOverlap.Location = new System.Drawing.Point(231, 160);
            numOverlap.Margin = new System.Windows.Forms.Padding(7);
            numOverlap.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            numOverlap.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            numOverlap.Name = "numOverlap";
            numOverlap.Size = new System.Drawing.Size(892, 39);
            numOverlap.TabIndex = 7;
            numOverlap.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // lblMillingPasses
            // 
            lblMillingPasses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMillingPasses.AutoSize = true;
            lblMillingPasses.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblMillingPasses.Margin = new System.Windows.Forms.Padding(7);
            lblMillingPasses.Name = "lblMillingPasses";
            lblMillingPasses.Size = new System.Drawing.Size(142, 32);
            lblMillingPasses.TabIndex = 8;
            lblMillingPasses.Text = "Total Passes";
            // 
            // numMillingPasses
            // 
            numMillingPasses.Dock = System.Windows.Forms.DockStyle.Fill;
            numMillingPasses.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            numMillingPasses.Margin = new System.Windows.Forms.Padding(7);
            numMillingPasses.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numMillingPasses.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numMillingPasses.Name = "numMillingPasses";
            numMillingPasses.Size = new System.Drawing.Size(892, 39);
            numMillingPasses.TabIndex = 9;
            numMillingPasses.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // grpLaser
            // 
            grpLaser.AutoSize = true;
            grpLaser.Controls.Add(tableLayoutPanel6);
            grpLaser.Dock = System.Windows.Forms.DockStyle.Top;
            grpLaser.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            grpLaser.Location = new System.Drawing.Point(0, 282);
            grpLaser.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            grpLaser.Name = "grpLaser";
            grpLaser.Padding = new System.Windows.Forms.Padding(16, 12, 16, 16);
            grpLaser.Size = new System.Drawing.Size(1162, 475);
            grpLaser.TabIndex = 1;
            grpLaser.TabStop = false;
            grpLaser.Text = "Solder Mask Laser Ablation";
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.AutoSize = true;
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel6.Controls.Add(tableLaserLock, 0, 0);
            tableLayoutPanel6.Controls.Add(lblLaserStatus, 0, 1);
            tableLayoutPanel6.Controls.Add(cbUseLaserAblation, 0, 2);
            tableLayoutPanel6.Controls.Add(lblLaserPattern, 0, 3);
            tableLayoutPanel6.Controls.Add(cmbLaserPattern, 1, 3);
            tableLayoutPanel6.Controls.Add(lblLaserDirection, 0, 4);
            tableLayoutPanel6.Controls.Add(cmbLaserDirection, 1, 4);
            tableLayoutPanel6.Controls.Add(lblLaserBeamDiameter, 0, 5);
            tableLayoutPanel6.Controls.Add(numLaserBeamDiameter, 1, 5);
            tableLayoutPanel6.Controls.Add(lblLaserPassOverlap, 0, 6);
            tableLayoutPanel6.Controls.Add(numLaserPassOverlap, 1, 6);
            tableLayoutPanel6.Controls.Add(lblLaserPasses, 0, 9);
            tableLayoutPanel6.Controls.Add(numLaserPasses, 1, 9);
            tableLayoutPanel6.Controls.Add(lblLaserPower, 0, 7);
            tableLayoutPanel6.Controls.Add(numLaserPower, 1, 7);
            tableLayoutPanel6.Controls.Add(lblLaserFeed, 0, 8);
            tableLayoutPanel6.Controls.Add(numLaserFeed, 1, 8);
            tableLayoutPanel6.Controls.Add(cbApplyLaserHeadOffset, 0, 10);
            tableLayoutPanel6.SetColumnSpan(cbApplyLaserHeadOffset, 2);
            tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tableLayoutPanel6.Location = new System.Drawing.Point(16, 48);
            tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 11;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.Size = new System.Drawing.Size(1130, 464);
            tableLayoutPanel6.TabIndex = 0;
            // 
            // tableLaserLock
            // 
            tableLaserLock.AutoSize = true;
            tableLaserLock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLaserLock.ColumnCount = 3;
            tableLayoutPanel6.SetColumnSpan(tableLaserLock, 2);
            tableLaserLock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLaserLock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLaserLock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLaserLock.Controls.Add(picLaserLock, 0, 0);
            tableLaserLock.Controls.Add(lblLaserProMessage, 1, 0);
            tableLaserLock.Controls.Add(lnkLaserProOnly, 2, 0);
            tableLaserLock.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLaserLock.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            tableLaserLock.Name = "tableLaserLock";
            tableLaserLock.RowCount = 1;
            tableLaserLock.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLaserLock.Size = new System.Drawing.Size(1130, 68);
            tableLaserLock.TabIndex = 0;
            tableLaserLock.Visible = false;
            // 
            // picLaserLock
            // 
            picLaserLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            picLaserLock.Dock = System.Windows.Forms.DockStyle.Fill;
            picLaserLock.Image = (System.Drawing.Image)camParametersResources.GetObject("picLock.Image");
            picLaserLock.InitialImage = null;
            picLaserLock.Location = new System.Drawing.Point(3, 3);
            picLaserLock.Name = "picLaserLock";
            picLaserLock.Padding = new System.Windows.Forms.Padding(0, 2, 6, 2);
            picLaserLock.Size = new System.Drawing.Size(73, 62);
            picLaserLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picLaserLock.TabIndex = 0;
            picLaserLock.TabStop = false;
            // 
            // lblLaserProMessage
            // 
            lblLaserProMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLaserProMessage.AutoSize = true;
            lblLaserProMessage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            lblLaserProMessage.Location = new System.Drawing.Point(87, 15);
            lblLaserProMessage.Margin = new System.Windows.Forms.Padding(8, 0, 4, 8);
            lblLaserProMessage.Name = "lblLaserProMessage";
            lblLaserProMessage.Size = new System.Drawing.Size(558, 32);
            lblLaserProMessage.TabIndex = 1;
            lblLaserProMessage.Text = "Laser Ablation is available only in FendaTor Pro.";
            lblLaserProMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnkLaserProOnly
            // 
            lnkLaserProOnly.ActiveLinkColor = System.Drawing.Color.OrangeRed;
            lnkLaserProOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lnkLaserProOnly.AutoSize = true;
            lnkLaserProOnly.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            lnkLaserProOnly.LinkArea = new System.Windows.Forms.LinkArea(0, 29);
            lnkLaserProOnly.LinkColor = System.Drawing.Color.DarkOrange;
            lnkLaserProOnly.Location = new System.Drawing.Point(87, 11);
            lnkLaserProOnly.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            lnkLaserProOnly.Name = "lnkLaserProOnly";
            lnkLaserProOnly.Size = new System.Drawing.Size(940, 38);
            lnkLaserProOnly.TabIndex = 1;
            lnkLaserProOnly.TabStop = true;
            lnkLaserProOnly.Text = "Learn more about FendaTor Pro";
            lnkLaserProOnly.UseCompatibleTextRendering = true;
            lnkLaserProOnly.VisitedLinkColor = System.Drawing.Color.DarkOrange;
            lnkLaserProOnly.LinkClicked += lnkLaserProOnly_LinkClicked;
            // 
            // lblLaserStatus
            // 
            lblLaserStatus.AutoSize = true;
            tableLayoutPanel6.SetColumnSpan(lblLaserStatus, 2);
            lblLaserStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLaserStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            lblLaserStatus.ForeColor = System.Drawing.Color.DarkOrange;
            lblLaserStatus.Location = new System.Drawing.Point(7, 0);
            lblLaserStatus.Margin = new System.Windows.Forms.Padding(7, 0, 7, 9);
            lblLaserStatus.Name = "lblLaserStatus";
            lblLaserStatus.Size = new System.Drawing.Size(1116, 32);
            lblLaserStatus.TabIndex = 13;
            lblLaserStatus.Text = "Concentric laser toolpaths can be calculated, previewed, and exported through Manufacturing.";
            // 
            // cbUseLaserAblation
            // 
            cbUseLaserAblation.AutoSize = true;
            tableLayoutPanel6.SetColumnSpan(cbUseLaserAblation, 2);
            cbUseLaserAblation.Font = new System.Drawing.Font("Segoe UI", 9F);
            cbUseLaserAblation.Location = new System.Drawing.Point(7, 48);
            cbUseLaserAblation.Margin = new System.Windows.Forms.Padding(7);
            cbUseLaserAblation.Name = "cbUseLaserAblation";
            cbUseLaserAblation.Size = new System.Drawing.Size(242, 36);
            cbUseLaserAblation.TabIndex = 14;
            cbUseLaserAblation.Text = "Use Laser Ablation";
            cbUseLaserAblation.UseVisualStyleBackColor = true;
            cbUseLaserAblation.CheckedChanged += cbUseLaserAblation_CheckedChanged;
            // 
            // lblLaserPattern
            // 
            lblLaserPattern.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLaserPattern.AutoSize = true;
            lblLaserPattern.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLaserPattern.Location = new System.Drawing.Point(7, 102);
            lblLaserPattern.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblLaserPattern.Name = "lblLaserPattern";
            lblLaserPattern.Size = new System.Drawing.Size(89, 32);
            lblLaserPattern.TabIndex = 15;
            lblLaserPattern.Text = "Pattern";
            // 
            // cmbLaserPattern
            // 
            cmbLaserPattern.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbLaserPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLaserPattern.Items.AddRange(new object[] { "Concentric", "Horizontal Raster", "Vertical Raster" });
            cmbLaserPattern.Location = new System.Drawing.Point(249, 98);
            cmbLaserPattern.Margin = new System.Windows.Forms.Padding(7);
            cmbLaserPattern.Name = "cmbLaserPattern";
            cmbLaserPattern.Size = new System.Drawing.Size(874, 40);
            cmbLaserPattern.TabIndex = 16;
            // 
            // lblLaserDirection
            // 
            lblLaserDirection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLaserDirection.AutoSize = true;
            lblLaserDirection.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLaserDirection.Location = new System.Drawing.Point(7, 156);
            lblLaserDirection.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblLaserDirection.Name = "lblLaserDirection";
            lblLaserDirection.Size = new System.Drawing.Size(111, 32);
            lblLaserDirection.TabIndex = 17;
            lblLaserDirection.Text = "Direction";
            // 
            // cmbLaserDirection
            // 
            cmbLaserDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbLaserDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLaserDirection.Items.AddRange(new object[] { "Clockwise", "Counterclockwise" });
            cmbLaserDirection.Location = new System.Drawing.Point(249, 152);
            cmbLaserDirection.Margin = new System.Windows.Forms.Padding(7);
            cmbLaserDirection.Name = "cmbLaserDirection";
            cmbLaserDirection.Size = new System.Drawing.Size(874, 40);
            cmbLaserDirection.TabIndex = 18;
            // 
            // lblLaserBeamDiameter
            // 
            lblLaserBeamDiameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLaserBeamDiameter.AutoSize = true;
            lblLaserBeamDiameter.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLaserBeamDiameter.Location = new System.Drawing.Point(7, 209);
            lblLaserBeamDiameter.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblLaserBeamDiameter.Name = "lblLaserBeamDiameter";
            lblLaserBeamDiameter.Size = new System.Drawing.Size(246, 32);
            lblLaserBeamDiameter.TabIndex = 19;
            lblLaserBeamDiameter.Text = "Beam Diameter (mm)";
            // 
            // numLaserBeamDiameter
            // 
            numLaserBeamDiameter.DecimalPlaces = 3;
            numLaserBeamDiameter.Dock = System.Windows.Forms.DockStyle.Fill;
            numLaserBeamDiameter.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            numLaserBeamDiameter.Location = new System.Drawing.Point(249, 206);
            numLaserBeamDiameter.Margin = new System.Windows.Forms.Padding(7);
            numLaserBeamDiameter.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numLaserBeamDiameter.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            numLaserBeamDiameter.Name = "numLaserBeamDiameter";
            numLaserBeamDiameter.Size = new System.Drawing.Size(874, 39);
            numLaserBeamDiameter.TabIndex = 20;
            numLaserBeamDiameter.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // lblLaserPassOverlap
            // 
            lblLaserPassOverlap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLaserPassOverlap.AutoSize = true;
            lblLaserPassOverlap.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLaserPassOverlap.Location = new System.Drawing.Point(7, 209);
            lblLaserPassOverlap.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblLaserPassOverlap.Name = "lblLaserPassOverlap";
            lblLaserPassOverlap.Size = new System.Drawing.Size(203, 32);
            lblLaserPassOverlap.TabIndex = 19;
            lblLaserPassOverlap.Text = "Pass Overlap (%)";
            // 
            // numLaserPassOverlap
            // 
            numLaserPassOverlap.DecimalPlaces = 1;
            numLaserPassOverlap.Dock = System.Windows.Forms.DockStyle.Fill;
            numLaserPassOverlap.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            numLaserPassOverlap.Location = new System.Drawing.Point(249, 206);
            numLaserPassOverlap.Margin = new System.Windows.Forms.Padding(7);
            numLaserPassOverlap.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            numLaserPassOverlap.Name = "numLaserPassOverlap";
            numLaserPassOverlap.Size = new System.Drawing.Size(874, 39);
            numLaserPassOverlap.TabIndex = 20;
            numLaserPassOverlap.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // lblLaserPasses
            // 
            lblLaserPasses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLaserPasses.AutoSize = true;
            lblLaserPasses.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLaserPasses.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblLaserPasses.Name = "lblLaserPasses";
            lblLaserPasses.Size = new System.Drawing.Size(142, 32);
            lblLaserPasses.TabIndex = 21;
            lblLaserPasses.Text = "Total Passes";
            // 
            // numLaserPasses
            // 
            numLaserPasses.Dock = System.Windows.Forms.DockStyle.Fill;
            numLaserPasses.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            numLaserPasses.Margin = new System.Windows.Forms.Padding(7);
            numLaserPasses.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            numLaserPasses.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numLaserPasses.Name = "numLaserPasses";
            numLaserPasses.Size = new System.Drawing.Size(874, 39);
            numLaserPasses.TabIndex = 22;
            numLaserPasses.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblLaserPower
            // 
            lblLaserPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLaserPower.AutoSize = true;
            lblLaserPower.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLaserPower.Location = new System.Drawing.Point(7, 315);
            lblLaserPower.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblLaserPower.Name = "lblLaserPower";
            lblLaserPower.Size = new System.Drawing.Size(180, 32);
            lblLaserPower.TabIndex = 23;
            lblLaserPower.Text = "Laser Power";
            // 
            // numLaserPower
            // 
            numLaserPower.Dock = System.Windows.Forms.DockStyle.Fill;
            numLaserPower.Location = new System.Drawing.Point(249, 312);
            numLaserPower.Margin = new System.Windows.Forms.Padding(7);
            numLaserPower.Name = "numLaserPower";
            numLaserPower.Size = new System.Drawing.Size(874, 39);
            numLaserPower.TabIndex = 24;
            numLaserPower.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // lblLaserFeed
            // 
            lblLaserFeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLaserFeed.AutoSize = true;
            lblLaserFeed.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLaserFeed.Location = new System.Drawing.Point(7, 368);
            lblLaserFeed.Margin = new System.Windows.Forms.Padding(7, 7, 22, 7);
            lblLaserFeed.Name = "lblLaserFeed";
            lblLaserFeed.Size = new System.Drawing.Size(213, 32);
            lblLaserFeed.TabIndex = 25;
            lblLaserFeed.Text = "XY Feed (mm/min)";
            // 
            // numLaserFeed
            // 
            numLaserFeed.DecimalPlaces = 1;
            numLaserFeed.Dock = System.Windows.Forms.DockStyle.Fill;
            numLaserFeed.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            numLaserFeed.Location = new System.Drawing.Point(249, 365);
            numLaserFeed.Margin = new System.Windows.Forms.Padding(7);
            numLaserFeed.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numLaserFeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numLaserFeed.Name = "numLaserFeed";
            numLaserFeed.Size = new System.Drawing.Size(874, 39);
            numLaserFeed.TabIndex = 26;
            numLaserFeed.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // cbApplyLaserHeadOffset
            // 
            cbApplyLaserHeadOffset.AutoSize = true;
            cbApplyLaserHeadOffset.Enabled = false;
            cbApplyLaserHeadOffset.Font = new System.Drawing.Font("Segoe UI", 9F);
            cbApplyLaserHeadOffset.Location = new System.Drawing.Point(7, 418);
            cbApplyLaserHeadOffset.Margin = new System.Windows.Forms.Padding(7, 7, 7, 14);
            cbApplyLaserHeadOffset.Name = "cbApplyLaserHeadOffset";
            cbApplyLaserHeadOffset.Size = new System.Drawing.Size(321, 36);
            cbApplyLaserHeadOffset.TabIndex = 27;
            cbApplyLaserHeadOffset.Text = "Apply Laser Head Offset";
            cbApplyLaserHeadOffset.UseVisualStyleBackColor = true;
            // 
            // grpStrategy
            // 
            grpStrategy.AutoSize = true;
            grpStrategy.Controls.Add(tableLayoutPanel7);
            grpStrategy.Dock = System.Windows.Forms.DockStyle.Top;
            grpStrategy.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            grpStrategy.Location = new System.Drawing.Point(0, 769);
            grpStrategy.Margin = new System.Windows.Forms.Padding(0);
            grpStrategy.Name = "grpStrategy";
            grpStrategy.Padding = new System.Windows.Forms.Padding(16, 12, 16, 16);
            grpStrategy.Size = new System.Drawing.Size(1162, 239);
            grpStrategy.TabIndex = 2;
            grpStrategy.TabStop = false;
            grpStrategy.Text = "Strategy";
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.AutoSize = true;
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(lblLayers, 0, 0);
            tableLayoutPanel7.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel7.Controls.Add(label1, 1, 0);
            tableLayoutPanel7.Controls.Add(tableLayoutPanel4, 1, 1);
            tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tableLayoutPanel7.Location = new System.Drawing.Point(16, 48);
            tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 2;
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.Size = new System.Drawing.Size(1130, 175);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // lblLayers
            // 
            lblLayers.AutoSize = true;
            lblLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLayers.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lblLayers.Location = new System.Drawing.Point(7, 20);
            lblLayers.Margin = new System.Windows.Forms.Padding(7, 20, 7, 9);
            lblLayers.Name = "lblLayers";
            lblLayers.Size = new System.Drawing.Size(551, 37);
            lblLayers.TabIndex = 8;
            lblLayers.Text = "Apply Solder Mask Removal To";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(rbAllLayers, 0, 0);
            tableLayoutPanel3.Controls.Add(rbTopLayer, 1, 0);
            tableLayoutPanel3.Controls.Add(rbBottomLayer, 0, 1);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel3.Location = new System.Drawing.Point(7, 66);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(7, 0, 7, 9);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.Size = new System.Drawing.Size(551, 100);
            tableLayoutPanel3.TabIndex = 9;
            // 
            // rbAllLayers
            // 
            rbAllLayers.AutoSize = true;
            rbAllLayers.Checked = true;
            rbAllLayers.Location = new System.Drawing.Point(7, 7);
            rbAllLayers.Margin = new System.Windows.Forms.Padding(7);
            rbAllLayers.Name = "rbAllLayers";
            rbAllLayers.Size = new System.Drawing.Size(145, 36);
            rbAllLayers.TabIndex = 0;
            rbAllLayers.TabStop = true;
            rbAllLayers.Text = "All Layers";
            rbAllLayers.UseVisualStyleBackColor = true;
            // 
            // rbTopLayer
            // 
            rbTopLayer.AutoSize = true;
            rbTopLayer.Location = new System.Drawing.Point(282, 7);
            rbTopLayer.Margin = new System.Windows.Forms.Padding(7);
            rbTopLayer.Name = "rbTopLayer";
            rbTopLayer.Size = new System.Drawing.Size(147, 36);
            rbTopLayer.TabIndex = 1;
            rbTopLayer.Text = "Top Layer";
            rbTopLayer.UseVisualStyleBackColor = true;
            // 
            // rbBottomLayer
            // 
            rbBottomLayer.AutoSize = true;
            rbBottomLayer.Location = new System.Drawing.Point(7, 57);
            rbBottomLayer.Margin = new System.Windows.Forms.Padding(7);
            rbBottomLayer.Name = "rbBottomLayer";
            rbBottomLayer.Size = new System.Drawing.Size(187, 36);
            rbBottomLayer.TabIndex = 2;
            rbBottomLayer.Text = "Bottom Layer";
            rbBottomLayer.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            label1.Location = new System.Drawing.Point(572, 20);
            label1.Margin = new System.Windows.Forms.Padding(7, 20, 7, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(551, 37);
            label1.TabIndex = 10;
            label1.Text = "Remove Solder Mask On";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel4.Controls.Add(cbPads, 0, 0);
            tableLayoutPanel4.Controls.Add(cbVias, 1, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel4.Location = new System.Drawing.Point(572, 66);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(7, 0, 7, 9);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.Size = new System.Drawing.Size(551, 50);
            tableLayoutPanel4.TabIndex = 11;
            // 
            // cbPads
            // 
            cbPads.AutoSize = true;
            cbPads.Location = new System.Drawing.Point(7, 7);
            cbPads.Margin = new System.Windows.Forms.Padding(7);
            cbPads.Name = "cbPads";
            cbPads.Size = new System.Drawing.Size(94, 36);
            cbPads.TabIndex = 0;
            cbPads.Text = "Pads";
            cbPads.UseVisualStyleBackColor = true;
            // 
            // cbVias
            // 
            cbVias.AutoSize = true;
            cbVias.Location = new System.Drawing.Point(282, 7);
            cbVias.Margin = new System.Windows.Forms.Padding(7);
            cbVias.Name = "cbVias";
            cbVias.Size = new System.Drawing.Size(89, 36);
            cbVias.TabIndex = 1;
            cbVias.Text = "Vias";
            cbVias.UseVisualStyleBackColor = true;
            // 
            // grpPreview
            // 
            grpPreview.Controls.Add(previewLayout);
            grpPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            grpPreview.Location = new System.Drawing.Point(1236, 0);
            grpPreview.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            grpPreview.Name = "grpPreview";
            grpPreview.Padding = new System.Windows.Forms.Padding(22, 26, 22, 26);
            grpPreview.Size = new System.Drawing.Size(561, 1104);
            grpPreview.TabIndex = 1;
            grpPreview.TabStop = false;
            grpPreview.Text = "Preview";
            // 
            // footerLayout
            // 
            footerLayout.AutoSize = true;
            footerLayout.ColumnCount = 4;
            footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            footerLayout.Controls.Add(btnCalculate, 1, 0);
            footerLayout.Controls.Add(btnReset, 2, 0);
            footerLayout.Controls.Add(btnClose, 3, 0);
            footerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            footerLayout.Location = new System.Drawing.Point(30, 1172);
            footerLayout.Margin = new System.Windows.Forms.Padding(0, 34, 0, 0);
            footerLayout.Name = "footerLayout";
            footerLayout.RowCount = 1;
            footerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            footerLayout.Size = new System.Drawing.Size(1797, 88);
            footerLayout.TabIndex = 1;
            // 
            // btnCalculate
            // 
            btnCalculate.AutoSize = true;
            btnCalculate.Location = new System.Drawing.Point(1115, 4);
            btnCalculate.Margin = new System.Windows.Forms.Padding(11, 4, 0, 4);
            btnCalculate.MinimumSize = new System.Drawing.Size(220, 80);
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Size = new System.Drawing.Size(220, 80);
            btnCalculate.TabIndex = 0;
            btnCalculate.Text = "Calculate";
            btnCalculate.UseVisualStyleBackColor = true;
            btnCalculate.Click += btnCalculate_Click;
            // 
            // btnReset
            // 
            btnReset.AutoSize = true;
            btnReset.Location = new System.Drawing.Point(1346, 4);
            btnReset.Margin = new System.Windows.Forms.Padding(11, 4, 0, 4);
            btnReset.MinimumSize = new System.Drawing.Size(220, 80);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(220, 80);
            btnReset.TabIndex = 1;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // btnClose
            // 
            btnClose.AutoSize = true;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(1577, 4);
            btnClose.Margin = new System.Windows.Forms.Padding(11, 4, 0, 4);
            btnClose.MinimumSize = new System.Drawing.Size(220, 80);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(220, 80);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // previewLayout
            // 
            previewLayout.ColumnCount = 1;
            previewLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            previewLayout.Controls.Add(previewCard, 0, 0);
            previewLayout.Controls.Add(lblTip, 0, 1);
            previewLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            previewLayout.Location = new System.Drawing.Point(22, 58);
            previewLayout.Margin = new System.Windows.Forms.Padding(0);
            previewLayout.Name = "previewLayout";
            previewLayout.RowCount = 2;
            previewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            previewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            previewLayout.Size = new System.Drawing.Size(517, 1020);
            previewLayout.TabIndex = 1;
            // 
            // previewCard
            // 
            previewCard.Anchor = System.Windows.Forms.AnchorStyles.Top;
            previewCard.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            previewCard.Controls.Add(previewSurface);
            previewCard.Location = new System.Drawing.Point(98, 17);
            previewCard.Margin = new System.Windows.Forms.Padding(15, 17, 15, 17);
            previewCard.Name = "previewCard";
            previewCard.Padding = new System.Windows.Forms.Padding(1);
            previewCard.Size = new System.Drawing.Size(321, 491);
            previewCard.TabIndex = 0;
            // 
            // previewSurface
            // 
            previewSurface.BackColor = System.Drawing.Color.White;
            previewSurface.Controls.Add(pictureBox1);
            previewSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            previewSurface.Location = new System.Drawing.Point(1, 1);
            previewSurface.Margin = new System.Windows.Forms.Padding(0);
            previewSurface.Name = "previewSurface";
            previewSurface.Padding = new System.Windows.Forms.Padding(10);
            previewSurface.Size = new System.Drawing.Size(319, 489);
            previewSurface.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox1.ImageLocation = "";
            pictureBox1.Location = new System.Drawing.Point(10, 10);
            pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            pictureBox1.MinimumSize = System.Drawing.Size.Empty;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(299, 469);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // lblTip
            // 
            lblTip.AutoSize = true;
            lblTip.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTip.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            lblTip.Location = new System.Drawing.Point(7, 842);
            lblTip.Margin = new System.Windows.Forms.Padding(7, 17, 7, 9);
            lblTip.Name = "lblTip";
            lblTip.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            lblTip.Size = new System.Drawing.Size(503, 169);
            lblTip.TabIndex = 1;
            lblTip.Text = "Tip: Enabling Laser Ablation, will disable the normal CNC milling process and uses unique machining parameters. Check the CAM parameters menu, to set cutting defaults for your CNC operations.";
            // 
            // SolderMaskForm
            // 
            AcceptButton = btnCalculate;
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(1857, 1294);
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new System.Drawing.Size(1500, 1300);
            Name = "SolderMaskForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Solder Mask Removal Window";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            contentLayout.ResumeLayout(false);
            grpSettings.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            grpMilling.ResumeLayout(false);
            grpMilling.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericCutDepth).EndInit();
            ((System.ComponentModel.ISupportInitialize)numOverlap).EndInit();
            ((System.ComponentModel.ISupportInitialize)numMillingPasses).EndInit();
            grpLaser.ResumeLayout(false);
            grpLaser.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            tableLaserLock.ResumeLayout(false);
            tableLaserLock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picLaserLock).EndInit();
            ((System.ComponentModel.ISupportInitialize)numLaserBeamDiameter).EndInit();
            ((System.ComponentModel.ISupportInitialize)numLaserPassOverlap).EndInit();
            ((System.ComponentModel.ISupportInitialize)numLaserPasses).EndInit();
            ((System.ComponentModel.ISupportInitialize)numLaserPower).EndInit();
            ((System.ComponentModel.ISupportInitialize)numLaserFeed).EndInit();
            grpStrategy.ResumeLayout(false);
            grpStrategy.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            grpPreview.ResumeLayout(false);
            footerLayout.ResumeLayout(false);
            footerLayout.PerformLayout();
            previewLayout.ResumeLayout(false);
            previewLayout.PerformLayout();
            previewCard.ResumeLayout(false);
            previewSurface.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel contentLayout;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox grpMilling;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label lblToolSelect;
        private System.Windows.Forms.ComboBox cmbTool;
        private System.Windows.Forms.Label lblToolParams;
        private System.Windows.Forms.Label lblCutSettings;
        private System.Windows.Forms.Label lblCutDepth;
        private System.Windows.Forms.NumericUpDown numericCutDepth;
        private System.Windows.Forms.Label lblOverlap;
        private System.Windows.Forms.NumericUpDown numOverlap;
        private System.Windows.Forms.Label lblMillingPasses;
        private System.Windows.Forms.NumericUpDown numMillingPasses;
        private System.Windows.Forms.GroupBox grpLaser;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLaserLock;
        private System.Windows.Forms.PictureBox picLaserLock;
        private System.Windows.Forms.Label lblLaserProMessage;
        private System.Windows.Forms.LinkLabel lnkLaserProOnly;
        private System.Windows.Forms.GroupBox grpStrategy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label lblLayers;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.RadioButton rbAllLayers;
        private System.Windows.Forms.RadioButton rbTopLayer;
        private System.Windows.Forms.RadioButton rbBottomLayer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.CheckBox cbPads;
        private System.Windows.Forms.CheckBox cbVias;
        private System.Windows.Forms.Label lblLaserStatus;
        private System.Windows.Forms.CheckBox cbUseLaserAblation;
        private System.Windows.Forms.Label lblLaserPattern;
        private System.Windows.Forms.ComboBox cmbLaserPattern;
        private System.Windows.Forms.Label lblLaserDirection;
        private System.Windows.Forms.ComboBox cmbLaserDirection;
        private System.Windows.Forms.Label lblLaserBeamDiameter;
        private System.Windows.Forms.NumericUpDown numLaserBeamDiameter;
        private System.Windows.Forms.Label lblLaserPassOverlap;
        private System.Windows.Forms.NumericUpDown numLaserPassOverlap;
        private System.Windows.Forms.Label lblLaserPasses;
        private System.Windows.Forms.NumericUpDown numLaserPasses;
        private System.Windows.Forms.Label lblLaserPower;
        private System.Windows.Forms.NumericUpDown numLaserPower;
        private System.Windows.Forms.Label lblLaserFeed;
        private System.Windows.Forms.NumericUpDown numLaserFeed;
        private System.Windows.Forms.CheckBox cbApplyLaserHeadOffset;
        private System.Windows.Forms.GroupBox grpPreview;
        private System.Windows.Forms.TableLayoutPanel footerLayout;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel previewLayout;
        private System.Windows.Forms.Panel previewCard;
        private System.Windows.Forms.Panel previewSurface;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTip;
    }
}
