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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            lblToolSelect = new System.Windows.Forms.Label();
            lblToolParams = new System.Windows.Forms.Label();
            lblCutSettings = new System.Windows.Forms.Label();
            lblContours = new System.Windows.Forms.Label();
            lblPass = new System.Windows.Forms.Label();
            lblMultiPass = new System.Windows.Forms.Label();
            numMultiPass = new System.Windows.Forms.NumericUpDown();
            txtPass = new System.Windows.Forms.TextBox();
            cmbTool = new System.Windows.Forms.ComboBox();
            lblLayers = new System.Windows.Forms.Label();
            lblOverlap = new System.Windows.Forms.Label();
            numOverlap = new System.Windows.Forms.NumericUpDown();
            lblCutSide = new System.Windows.Forms.Label();
            lblExtraOffset = new System.Windows.Forms.Label();
            numExtraOffset = new System.Windows.Forms.NumericUpDown();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            rbInside = new System.Windows.Forms.RadioButton();
            rbCenter = new System.Windows.Forms.RadioButton();
            rbOutside = new System.Windows.Forms.RadioButton();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            rbAllLayers = new System.Windows.Forms.RadioButton();
            rbTopLayer = new System.Windows.Forms.RadioButton();
            rbBottomLayer = new System.Windows.Forms.RadioButton();
            flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            panel5 = new System.Windows.Forms.Panel();
            btnClose = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            btnShowBottomLayer = new System.Windows.Forms.Button();
            flowLayoutPanel_top = new System.Windows.Forms.FlowLayoutPanel();
            btnShowTopLayer = new System.Windows.Forms.Button();
            flowLayoutPanel_calc = new System.Windows.Forms.FlowLayoutPanel();
            btnCalculate = new System.Windows.Forms.Button();
            panel3 = new System.Windows.Forms.Panel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numMultiPass).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numOverlap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numExtraOffset).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            panel5.SuspendLayout();
            panel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            flowLayoutPanel_top.SuspendLayout();
            flowLayoutPanel_calc.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel4, 1, 1);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Controls.Add(panel3, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 82.35294F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.647058F));
            tableLayoutPanel1.Size = new System.Drawing.Size(678, 524);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Controls.Add(lblToolSelect, 0, 0);
            tableLayoutPanel2.Controls.Add(lblToolParams, 0, 2);
            tableLayoutPanel2.Controls.Add(lblCutSettings, 1, 2);
            tableLayoutPanel2.Controls.Add(lblContours, 0, 4);
            tableLayoutPanel2.Controls.Add(lblPass, 0, 5);
            tableLayoutPanel2.Controls.Add(lblMultiPass, 0, 6);
            tableLayoutPanel2.Controls.Add(numMultiPass, 1, 6);
            tableLayoutPanel2.Controls.Add(txtPass, 1, 5);
            tableLayoutPanel2.Controls.Add(cmbTool, 0, 1);
            tableLayoutPanel2.Controls.Add(lblLayers, 0, 8);
            tableLayoutPanel2.Controls.Add(lblOverlap, 0, 7);
            tableLayoutPanel2.Controls.Add(numOverlap, 1, 7);
            tableLayoutPanel2.Controls.Add(lblCutSide, 0, 10);
            tableLayoutPanel2.Controls.Add(lblExtraOffset, 0, 12);
            tableLayoutPanel2.Controls.Add(numExtraOffset, 1, 12);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 11);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 0, 9);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(7, 6);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 15;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel2.Size = new System.Drawing.Size(430, 421);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // lblToolSelect
            // 
            lblToolSelect.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblToolSelect, 2);
            lblToolSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            lblToolSelect.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblToolSelect.Location = new System.Drawing.Point(2, 0);
            lblToolSelect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblToolSelect.Name = "lblToolSelect";
            lblToolSelect.Size = new System.Drawing.Size(426, 28);
            lblToolSelect.TabIndex = 0;
            lblToolSelect.Text = "Tool Selection";
            // 
            // lblToolParams
            // 
            lblToolParams.AutoSize = true;
            lblToolParams.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblToolParams.Location = new System.Drawing.Point(2, 56);
            lblToolParams.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblToolParams.Name = "lblToolParams";
            lblToolParams.Size = new System.Drawing.Size(71, 15);
            lblToolParams.TabIndex = 3;
            lblToolParams.Text = "Cut Settings";
            // 
            // lblCutSettings
            // 
            lblCutSettings.AutoSize = true;
            lblCutSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCutSettings.Font = new System.Drawing.Font("Segoe UI", 7.875F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            lblCutSettings.Location = new System.Drawing.Point(174, 56);
            lblCutSettings.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblCutSettings.Name = "lblCutSettings";
            lblCutSettings.Size = new System.Drawing.Size(254, 28);
            lblCutSettings.TabIndex = 11;
            // 
            // lblContours
            // 
            lblContours.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblContours, 2);
            lblContours.Dock = System.Windows.Forms.DockStyle.Fill;
            lblContours.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblContours.Location = new System.Drawing.Point(2, 112);
            lblContours.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblContours.Name = "lblContours";
            lblContours.Size = new System.Drawing.Size(426, 28);
            lblContours.TabIndex = 4;
            lblContours.Text = "Contour Passes";
            // 
            // lblPass
            // 
            lblPass.AutoSize = true;
            lblPass.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblPass.Location = new System.Drawing.Point(2, 140);
            lblPass.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblPass.Name = "lblPass";
            lblPass.Size = new System.Drawing.Size(69, 15);
            lblPass.TabIndex = 5;
            lblPass.Text = "Master Pass";
            // 
            // lblMultiPass
            // 
            lblMultiPass.AutoSize = true;
            lblMultiPass.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblMultiPass.Location = new System.Drawing.Point(2, 168);
            lblMultiPass.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblMultiPass.Name = "lblMultiPass";
            lblMultiPass.Size = new System.Drawing.Size(70, 15);
            lblMultiPass.TabIndex = 6;
            lblMultiPass.Text = "Extra Passes";
            // 
            // numMultiPass
            // 
            numMultiPass.Dock = System.Windows.Forms.DockStyle.Fill;
            numMultiPass.Location = new System.Drawing.Point(174, 169);
            numMultiPass.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            numMultiPass.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numMultiPass.Name = "numMultiPass";
            numMultiPass.Size = new System.Drawing.Size(254, 23);
            numMultiPass.TabIndex = 3;
            // 
            // txtPass
            // 
            txtPass.Dock = System.Windows.Forms.DockStyle.Fill;
            txtPass.Location = new System.Drawing.Point(174, 141);
            txtPass.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            txtPass.Name = "txtPass";
            txtPass.Size = new System.Drawing.Size(254, 23);
            txtPass.TabIndex = 2;
            txtPass.Text = "1";
            // 
            // cmbTool
            // 
            tableLayoutPanel2.SetColumnSpan(cmbTool, 2);
            cmbTool.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbTool.FormattingEnabled = true;
            cmbTool.Location = new System.Drawing.Point(2, 29);
            cmbTool.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            cmbTool.Name = "cmbTool";
            cmbTool.Size = new System.Drawing.Size(426, 23);
            cmbTool.TabIndex = 1;
            cmbTool.SelectedIndexChanged += cmbTool_SelectedIndexChanged;
            // 
            // lblLayers
            // 
            lblLayers.AutoSize = true;
            lblLayers.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLayers.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblLayers.Location = new System.Drawing.Point(2, 224);
            lblLayers.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLayers.Name = "lblLayers";
            lblLayers.Size = new System.Drawing.Size(123, 15);
            lblLayers.TabIndex = 8;
            lblLayers.Text = "Apply Contouring To :";
            lblLayers.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblOverlap
            // 
            lblOverlap.AutoSize = true;
            lblOverlap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblOverlap.Location = new System.Drawing.Point(2, 196);
            lblOverlap.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblOverlap.Name = "lblOverlap";
            lblOverlap.Size = new System.Drawing.Size(95, 15);
            lblOverlap.TabIndex = 13;
            lblOverlap.Text = "Pass Overlap (%)";
            // 
            // numOverlap
            // 
            numOverlap.Dock = System.Windows.Forms.DockStyle.Fill;
            numOverlap.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            numOverlap.Location = new System.Drawing.Point(174, 197);
            numOverlap.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            numOverlap.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            numOverlap.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            numOverlap.Name = "numOverlap";
            numOverlap.Size = new System.Drawing.Size(254, 23);
            numOverlap.TabIndex = 5;
            numOverlap.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblCutSide
            // 
            lblCutSide.AutoSize = true;
            lblCutSide.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCutSide.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblCutSide.Location = new System.Drawing.Point(2, 294);
            lblCutSide.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblCutSide.Name = "lblCutSide";
            lblCutSide.Size = new System.Drawing.Size(57, 15);
            lblCutSide.TabIndex = 14;
            lblCutSide.Text = "Cut Side :";
            lblCutSide.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblExtraOffset
            // 
            lblExtraOffset.AutoSize = true;
            lblExtraOffset.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblExtraOffset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblExtraOffset.Location = new System.Drawing.Point(2, 364);
            lblExtraOffset.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblExtraOffset.Name = "lblExtraOffset";
            lblExtraOffset.Size = new System.Drawing.Size(71, 15);
            lblExtraOffset.TabIndex = 16;
            lblExtraOffset.Text = "Extra Offset:";
            lblExtraOffset.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // numExtraOffset
            // 
            numExtraOffset.DecimalPlaces = 4;
            numExtraOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            numExtraOffset.Location = new System.Drawing.Point(174, 365);
            numExtraOffset.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            numExtraOffset.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numExtraOffset.Name = "numExtraOffset";
            numExtraOffset.Size = new System.Drawing.Size(254, 23);
            numExtraOffset.TabIndex = 17;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel2.SetColumnSpan(tableLayoutPanel3, 2);
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            tableLayoutPanel3.Controls.Add(rbInside, 0, 0);
            tableLayoutPanel3.Controls.Add(rbCenter, 1, 0);
            tableLayoutPanel3.Controls.Add(rbOutside, 2, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 325);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel3.Size = new System.Drawing.Size(424, 36);
            tableLayoutPanel3.TabIndex = 102;
            // 
            // rbInside
            // 
            rbInside.AutoSize = true;
            rbInside.Location = new System.Drawing.Point(2, 1);
            rbInside.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            rbInside.Name = "rbInside";
            rbInside.Size = new System.Drawing.Size(56, 19);
            rbInside.TabIndex = 6;
            rbInside.TabStop = true;
            rbInside.Text = "Inside";
            rbInside.UseVisualStyleBackColor = true;
            // 
            // rbCenter
            // 
            rbCenter.AutoSize = true;
            rbCenter.Location = new System.Drawing.Point(141, 1);
            rbCenter.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            rbCenter.Name = "rbCenter";
            rbCenter.Size = new System.Drawing.Size(60, 19);
            rbCenter.TabIndex = 100;
            rbCenter.TabStop = true;
            rbCenter.Text = "Center";
            rbCenter.UseVisualStyleBackColor = true;
            // 
            // rbOutside
            // 
            rbOutside.AutoSize = true;
            rbOutside.Location = new System.Drawing.Point(280, 1);
            rbOutside.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            rbOutside.Name = "rbOutside";
            rbOutside.Size = new System.Drawing.Size(66, 19);
            rbOutside.TabIndex = 101;
            rbOutside.TabStop = true;
            rbOutside.Text = "Outside";
            rbOutside.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel2.SetColumnSpan(tableLayoutPanel4, 2);
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            tableLayoutPanel4.Controls.Add(rbAllLayers, 0, 0);
            tableLayoutPanel4.Controls.Add(rbTopLayer, 1, 0);
            tableLayoutPanel4.Controls.Add(rbBottomLayer, 2, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 255);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel4.Size = new System.Drawing.Size(424, 36);
            tableLayoutPanel4.TabIndex = 103;
            // 
            // rbAllLayers
            // 
            rbAllLayers.AutoSize = true;
            rbAllLayers.Location = new System.Drawing.Point(2, 1);
            rbAllLayers.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            rbAllLayers.Name = "rbAllLayers";
            rbAllLayers.Size = new System.Drawing.Size(75, 19);
            rbAllLayers.TabIndex = 6;
            rbAllLayers.TabStop = true;
            rbAllLayers.Text = "All Layers";
            rbAllLayers.UseVisualStyleBackColor = true;
            // 
            // rbTopLayer
            // 
            rbTopLayer.AutoSize = true;
            rbTopLayer.Location = new System.Drawing.Point(141, 1);
            rbTopLayer.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            rbTopLayer.Name = "rbTopLayer";
            rbTopLayer.Size = new System.Drawing.Size(76, 19);
            rbTopLayer.TabIndex = 100;
            rbTopLayer.TabStop = true;
            rbTopLayer.Text = "Top Layer";
            rbTopLayer.UseVisualStyleBackColor = true;
            // 
            // rbBottomLayer
            // 
            rbBottomLayer.AutoSize = true;
            rbBottomLayer.Location = new System.Drawing.Point(280, 1);
            rbBottomLayer.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            rbBottomLayer.Name = "rbBottomLayer";
            rbBottomLayer.Size = new System.Drawing.Size(96, 19);
            rbBottomLayer.TabIndex = 101;
            rbBottomLayer.TabStop = true;
            rbBottomLayer.Text = "Bottom Layer";
            rbBottomLayer.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel4
            // 
            flowLayoutPanel4.Controls.Add(panel5);
            flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel4.Location = new System.Drawing.Point(441, 429);
            flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Size = new System.Drawing.Size(230, 89);
            flowLayoutPanel4.TabIndex = 2;
            // 
            // panel5
            // 
            panel5.Controls.Add(btnClose);
            panel5.Location = new System.Drawing.Point(3, 3);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(227, 86);
            panel5.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(10, 0);
            btnClose.Margin = new System.Windows.Forms.Padding(0);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(108, 28);
            btnClose.TabIndex = 103;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click_1;
            // 
            // panel1
            // 
            panel1.Controls.Add(flowLayoutPanel1);
            panel1.Controls.Add(flowLayoutPanel_top);
            panel1.Controls.Add(flowLayoutPanel_calc);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(7, 429);
            panel1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(430, 89);
            panel1.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(btnShowBottomLayer);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            flowLayoutPanel1.Location = new System.Drawing.Point(243, 0);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(113, 89);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // btnShowBottomLayer
            // 
            btnShowBottomLayer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnShowBottomLayer.ForeColor = System.Drawing.Color.DodgerBlue;
            btnShowBottomLayer.Location = new System.Drawing.Point(0, 0);
            btnShowBottomLayer.Margin = new System.Windows.Forms.Padding(0);
            btnShowBottomLayer.Name = "btnShowBottomLayer";
            btnShowBottomLayer.Size = new System.Drawing.Size(97, 38);
            btnShowBottomLayer.TabIndex = 9;
            btnShowBottomLayer.Text = "Show Bottom Layer";
            btnShowBottomLayer.UseVisualStyleBackColor = true;
            btnShowBottomLayer.Click += btnShowBottomLayer_Click;
            // 
            // flowLayoutPanel_top
            // 
            flowLayoutPanel_top.Controls.Add(btnShowTopLayer);
            flowLayoutPanel_top.Dock = System.Windows.Forms.DockStyle.Left;
            flowLayoutPanel_top.Location = new System.Drawing.Point(121, 0);
            flowLayoutPanel_top.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            flowLayoutPanel_top.Name = "flowLayoutPanel_top";
            flowLayoutPanel_top.Size = new System.Drawing.Size(122, 89);
            flowLayoutPanel_top.TabIndex = 0;
            // 
            // btnShowTopLayer
            // 
            btnShowTopLayer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnShowTopLayer.ForeColor = System.Drawing.Color.IndianRed;
            btnShowTopLayer.Location = new System.Drawing.Point(0, 0);
            btnShowTopLayer.Margin = new System.Windows.Forms.Padding(0);
            btnShowTopLayer.Name = "btnShowTopLayer";
            btnShowTopLayer.Size = new System.Drawing.Size(97, 38);
            btnShowTopLayer.TabIndex = 8;
            btnShowTopLayer.Text = "Show Top Layer";
            btnShowTopLayer.UseVisualStyleBackColor = true;
            btnShowTopLayer.Click += btnShowTopLayer_Click;
            // 
            // flowLayoutPanel_calc
            // 
            flowLayoutPanel_calc.Controls.Add(btnCalculate);
            flowLayoutPanel_calc.Dock = System.Windows.Forms.DockStyle.Left;
            flowLayoutPanel_calc.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel_calc.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            flowLayoutPanel_calc.Name = "flowLayoutPanel_calc";
            flowLayoutPanel_calc.Size = new System.Drawing.Size(121, 89);
            flowLayoutPanel_calc.TabIndex = 1;
            // 
            // btnCalculate
            // 
            btnCalculate.Location = new System.Drawing.Point(0, 0);
            btnCalculate.Margin = new System.Windows.Forms.Padding(0);
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Size = new System.Drawing.Size(108, 28);
            btnCalculate.TabIndex = 7;
            btnCalculate.Text = "Calculate";
            btnCalculate.UseVisualStyleBackColor = true;
            btnCalculate.Click += btnCalculate_Click;
            // 
            // panel3
            // 
            panel3.Controls.Add(pictureBox1);
            panel3.Location = new System.Drawing.Point(441, 6);
            panel3.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(230, 259);
            panel3.TabIndex = 3;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBox1.Location = new System.Drawing.Point(13, 25);
            pictureBox1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(213, 141);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // CalcContoursForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(678, 524);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            Name = "CalcContoursForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Calculate Contours Window";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numMultiPass).EndInit();
            ((System.ComponentModel.ISupportInitialize)numOverlap).EndInit();
            ((System.ComponentModel.ISupportInitialize)numExtraOffset).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            flowLayoutPanel4.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel_top.ResumeLayout(false);
            flowLayoutPanel_calc.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblToolSelect;
        private System.Windows.Forms.ComboBox cmbTool;
        private System.Windows.Forms.Label lblToolParams;
        private System.Windows.Forms.Label lblContours;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.Label lblMultiPass;
        private System.Windows.Forms.NumericUpDown numMultiPass;
        private System.Windows.Forms.Label lblLayers;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_top;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_calc;
        private System.Windows.Forms.Label lblCutSettings;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.RadioButton rbBottomLayer;
        private System.Windows.Forms.RadioButton rbTopLayer;
        private System.Windows.Forms.RadioButton rbAllLayers;
        private System.Windows.Forms.Label lblOverlap;
        private System.Windows.Forms.NumericUpDown numOverlap;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Button btnShowTopLayer;
        private System.Windows.Forms.Button btnShowBottomLayer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblCutSide;
        private System.Windows.Forms.RadioButton rbInside;
        private System.Windows.Forms.RadioButton rbCenter;
        private System.Windows.Forms.RadioButton rbOutside;
        private System.Windows.Forms.Label lblExtraOffset;
        private System.Windows.Forms.NumericUpDown numExtraOffset;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    }
}
