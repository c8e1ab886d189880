namespace BraleTia.Forms
{
    partial class EdgeMillingForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblPCBCutout;
        private System.Windows.Forms.Label lblCutTool;
        private System.Windows.Forms.Label lblCutSettings;
        private System.Windows.Forms.Label lblAutoGaps;
        private System.Windows.Forms.NumericUpDown numMultiPass;
        private System.Windows.Forms.ComboBox cmbCutTool;
        private System.Windows.Forms.Label lblOverlap;
        private System.Windows.Forms.NumericUpDown numOverlap;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnShowBottomLayer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_top;
        private System.Windows.Forms.Button btnShowTopLayer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_calc;
        private System.Windows.Forms.NumericUpDown numCutDepth;
        private System.Windows.Forms.Label lblCutDepth;
        private System.Windows.Forms.Label lblMultiDepth;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox cbMultiDepth;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblManualGaps;
        private System.Windows.Forms.NumericUpDown numGapSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox btnNorth;
        private System.Windows.Forms.CheckBox btnEast;
        private System.Windows.Forms.CheckBox btnSouth;
        private System.Windows.Forms.Button btnManualAddGaps;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.CheckBox btnDrawGaps;
        private System.Windows.Forms.CheckBox btnWest;
        private System.Windows.Forms.Label lblCutSide;
        private System.Windows.Forms.ComboBox cmbCutSide;
        private System.Windows.Forms.Label lblInnerCuts;
        private System.Windows.Forms.Label lblInnerCut;
        private System.Windows.Forms.CheckBox cbInnerCuts;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblInnerTool;
        private System.Windows.Forms.ComboBox cmbInnerTool;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NumericUpDown numMaxDOC;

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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(EdgeMillingForm));

            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            cmbCutSide = new System.Windows.Forms.ComboBox();
            lblCutSide = new System.Windows.Forms.Label();
            numGapSize = new System.Windows.Forms.NumericUpDown();
            label2 = new System.Windows.Forms.Label();
            lblMultiDepth = new System.Windows.Forms.Label();
            numCutDepth = new System.Windows.Forms.NumericUpDown();
            lblCutDepth = new System.Windows.Forms.Label();
            lblPCBCutout = new System.Windows.Forms.Label();
            lblCutTool = new System.Windows.Forms.Label();
            cmbCutTool = new System.Windows.Forms.ComboBox();
            panel3 = new System.Windows.Forms.Panel();
            numMaxDOC = new System.Windows.Forms.NumericUpDown();
            cbMultiDepth = new System.Windows.Forms.CheckBox();
            lblOverlap = new System.Windows.Forms.Label();
            lblManualGaps = new System.Windows.Forms.Label();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            btnNorth = new System.Windows.Forms.CheckBox();
            btnEast = new System.Windows.Forms.CheckBox();
            btnSouth = new System.Windows.Forms.CheckBox();
            btnWest = new System.Windows.Forms.CheckBox();
            btnManualAddGaps = new System.Windows.Forms.Button();
            lblAutoGaps = new System.Windows.Forms.Label();
            btnDrawGaps = new System.Windows.Forms.CheckBox();
            lblInnerCuts = new System.Windows.Forms.Label();
            lblInnerCut = new System.Windows.Forms.Label();
            cbInnerCuts = new System.Windows.Forms.CheckBox();
            lblInfo = new System.Windows.Forms.Label();
            lblInnerTool = new System.Windows.Forms.Label();
            cmbInnerTool = new System.Windows.Forms.ComboBox();
            flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            btnClose = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            btnReset = new System.Windows.Forms.Button();
            flowLayoutPanel_top = new System.Windows.Forms.FlowLayoutPanel();
            btnPreview = new System.Windows.Forms.Button();
            flowLayoutPanel_calc = new System.Windows.Forms.FlowLayoutPanel();
            btnCalculate = new System.Windows.Forms.Button();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            lblTip = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            toolTip1 = new System.Windows.Forms.ToolTip(components);

            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numGapSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numCutDepth)).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numMaxDOC)).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            panel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            flowLayoutPanel_top.SuspendLayout();
            flowLayoutPanel_calc.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();

            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(
                    System.Windows.Forms.SizeType.Percent, 65F));
            tableLayoutPanel1.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(
                    System.Windows.Forms.SizeType.Percent, 35F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel4, 1, 1);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(9, 11, 9, 11);
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(
                new System.Windows.Forms.RowStyle(
                    System.Windows.Forms.SizeType.Percent, 88.888885F));
            tableLayoutPanel1.RowStyles.Add(
                new System.Windows.Forms.RowStyle(
                    System.Windows.Forms.SizeType.Percent, 11.111111F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1181, 1419);
            tableLayoutPanel1.TabIndex = 1;

            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(
                    System.Windows.Forms.SizeType.Percent, 45F));
            tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(
                    System.Windows.Forms.SizeType.Percent, 55F));

            tableLayoutPanel2.Controls.Add(cmbCutSide, 1, 5);
            tableLayoutPanel2.Controls.Add(lblCutSide, 0, 5);
            tableLayoutPanel2.Controls.Add(numGapSize, 1, 4);
            tableLayoutPanel2.Controls.Add(label2, 0, 4);
            tableLayoutPanel2.Controls.Add(lblMultiDepth, 0, 3);
            tableLayoutPanel2.Controls.Add(numCutDepth, 1, 2);
            tableLayoutPanel2.Controls.Add(lblCutDepth, 0, 2);
            tableLayoutPanel2.Controls.Add(lblPCBCutout, 0, 0);
            tableLayoutPanel2.Controls.Add(lblCutTool, 0, 1);
            tableLayoutPanel2.Controls.Add(cmbCutTool, 1, 1);
            tableLayoutPanel2.Controls.Add(panel3, 1, 3);
            tableLayoutPanel2.Controls.Add(lblOverlap, 0, 14);
            tableLayoutPanel2.Controls.Add(lblManualGaps, 0, 13);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 8);
            tableLayoutPanel2.Controls.Add(lblAutoGaps, 0, 7);
            tableLayoutPanel2.Controls.Add(btnDrawGaps, 1, 14);
            tableLayoutPanel2.Controls.Add(lblInnerCuts, 0, 16);
            tableLayoutPanel2.Controls.Add(lblInnerCut, 0, 17);
            tableLayoutPanel2.Controls.Add(cbInnerCuts, 1, 17);
            tableLayoutPanel2.Controls.Add(lblInfo, 0, 19);
            tableLayoutPanel2.Controls.Add(lblInnerTool, 0, 18);
            tableLayoutPanel2.Controls.Add(cmbInnerTool, 1, 18);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(13, 13);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 21;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.Size = new System.Drawing.Size(747, 1237);
            tableLayoutPanel2.TabIndex = 0;

            // cmbCutSide
            cmbCutSide.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbCutSide.FormattingEnabled = true;
            cmbCutSide.Location = new System.Drawing.Point(340, 302);
            cmbCutSide.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            cmbCutSide.Name = "cmbCutSide";
            cmbCutSide.Size = new System.Drawing.Size(403, 40);
            cmbCutSide.TabIndex = 26;

            // lblCutSide
            lblCutSide.AutoSize = true;
            lblCutSide.Font = new System.Drawing.Font(
                "Segoe UI Semibold", 9F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, 0);
            lblCutSide.Location = new System.Drawing.Point(4, 300);
            lblCutSide.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCutSide.Name = "lblCutSide";
            lblCutSide.Size = new System.Drawing.Size(105, 32);
            lblCutSide.TabIndex = 25;
            lblCutSide.Text = "Cut Side";

            // numGapSize
            numGapSize.DecimalPlaces = 4;
            numGapSize.Dock = System.Windows.Forms.DockStyle.Fill;
            numGapSize.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            numGapSize.Location = new System.Drawing.Point(340, 242);
            numGapSize.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            numGapSize.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            numGapSize.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            numGapSize.Name = "numGapSize";
            numGapSize.Size = new System.Drawing.Size(403, 39);
            numGapSize.TabIndex = 23;
            numGapSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numGapSize.ValueChanged += numGapSize_ValueChanged;

            // label2
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font(
                "Segoe UI Semibold", 9F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(4, 240);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(108, 32);
            label2.TabIndex = 22;
            label2.Text = "Gap Size";

            // lblMultiDepth
            lblMultiDepth.AutoSize = true;
            lblMultiDepth.Font = new System.Drawing.Font(
                "Segoe UI Semibold", 9F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, 0);
            lblMultiDepth.Location = new System.Drawing.Point(4, 180);
            lblMultiDepth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMultiDepth.Name = "lblMultiDepth";
            lblMultiDepth.Size = new System.Drawing.Size(230, 32);
            lblMultiDepth.TabIndex = 16;
            lblMultiDepth.Text = "Max Depth Per Pass";

            // numCutDepth
            numCutDepth.DecimalPlaces = 4;
            numCutDepth.Dock = System.Windows.Forms.DockStyle.Fill;
            numCutDepth.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            numCutDepth.Location = new System.Drawing.Point(340, 122);
            numCutDepth.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            numCutDepth.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            numCutDepth.Name = "numCutDepth";
            numCutDepth.Size = new System.Drawing.Size(403, 39);
            numCutDepth.TabIndex = 15;

            // lblCutDepth
            lblCutDepth.AutoSize = true;
            lblCutDepth.Font = new System.Drawing.Font(
                "Segoe UI Semibold", 9F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, 0);
            lblCutDepth.Location = new System.Drawing.Point(4, 120);
            lblCutDepth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCutDepth.Name = "lblCutDepth";
            lblCutDepth.Size = new System.Drawing.Size(126, 32);
            lblCutDepth.TabIndex = 14;
            lblCutDepth.Text = "Cut Depth";

            // lblPCBCutout
            lblPCBCutout.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblPCBCutout, 2);
            lblPCBCutout.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPCBCutout.Font =
                new System.Drawing.Font("Segoe UI", 10.125F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, 0);
            lblPCBCutout.Location = new System.Drawing.Point(4, 0);
            lblPCBCutout.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPCBCutout.Name = "lblPCBCutout";
            lblPCBCutout.Size = new System.Drawing.Size(739, 60);
            lblPCBCutout.TabIndex = 0;
            lblPCBCutout.Text = "PCB Cutout";

            // lblCutTool
            lblCutTool.AutoSize = true;
            lblCutTool.Font = new System.Drawing.Font(
                "Segoe UI Semibold", 9F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, 0);
            lblCutTool.Location = new System.Drawing.Point(4, 60);
            lblCutTool.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCutTool.Name = "lblCutTool";
            lblCutTool.Size = new System.Drawing.Size(147, 32);
            lblCutTool.TabIndex = 3;
            lblCutTool.Text = "Cutting Tool";

            // cmbCutTool
            cmbCutTool.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbCutTool.FormattingEnabled = true;
            cmbCutTool.Location = new System.Drawing.Point(340, 62);
            cmbCutTool.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            cmbCutTool.Name = "cmbCutTool";
            cmbCutTool.Size = new System.Drawing.Size(403, 40);
            cmbCutTool.TabIndex = 1;

            // panel3
            panel3.Controls.Add(numMaxDOC);
            panel3.Controls.Add(cbMultiDepth);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(340, 182);
            panel3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(403, 56);
            panel3.TabIndex = 19;

            // numMaxDOC
            numMaxDOC.DecimalPlaces = 4;
            numMaxDOC.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            numMaxDOC.Location = new System.Drawing.Point(158, 2);
            numMaxDOC.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            numMaxDOC.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            numMaxDOC.Name = "numMaxDOC";
            numMaxDOC.Size = new System.Drawing.Size(247, 39);
            numMaxDOC.TabIndex = 104;

            // cbMultiDepth
            cbMultiDepth.AutoSize = true;
            cbMultiDepth.Location = new System.Drawing.Point(4, 2);
            cbMultiDepth.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            cbMultiDepth.Name = "cbMultiDepth";
            cbMultiDepth.Size = new System.Drawing.Size(131, 36);
            cbMultiDepth.TabIndex = 103;
            cbMultiDepth.Text = "Enabled";
            cbMultiDepth.UseVisualStyleBackColor = true;

            // lblOverlap
            lblOverlap.AutoSize = true;
            lblOverlap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblOverlap.Location = new System.Drawing.Point(4, 840);
            lblOverlap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblOverlap.Name = "lblOverlap";
            lblOverlap.Size = new System.Drawing.Size(286, 32);
            lblOverlap.TabIndex = 13;
            lblOverlap.Text = "Manual Add Bridge Gaps";

            // lblManualGaps
            lblManualGaps.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblManualGaps, 2);
            lblManualGaps.Dock = System.Windows.Forms.DockStyle.Fill;
            lblManualGaps.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblManualGaps.Location = new System.Drawing.Point(4, 780);
            lblManualGaps.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblManualGaps.Name = "lblManualGaps";
            lblManualGaps.Size = new System.Drawing.Size(739, 60);
            lblManualGaps.TabIndex = 20;
            lblManualGaps.Text = "Manual Bridge Gaps";

            // tableLayoutPanel3
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel2.SetColumnSpan(tableLayoutPanel3, 2);
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.333332F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.333332F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.333332F));
            tableLayoutPanel3.Controls.Add(btnNorth, 1, 0);
            tableLayoutPanel3.Controls.Add(btnEast, 2, 1);
            tableLayoutPanel3.Controls.Add(btnSouth, 1, 2);
            tableLayoutPanel3.Controls.Add(btnWest, 0, 1);
            tableLayoutPanel3.Controls.Add(btnManualAddGaps, 1, 1);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(4, 482);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 3;
            tableLayoutPanel2.SetRowSpan(tableLayoutPanel3, 4);
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.333332F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.333336F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.333336F));
            tableLayoutPanel3.Size = new System.Drawing.Size(739, 236);
            tableLayoutPanel3.TabIndex = 24;

            // btnNorth
            btnNorth.Appearance = System.Windows.Forms.Appearance.Button;
            btnNorth.AutoSize = true;
            btnNorth.Dock = System.Windows.Forms.DockStyle.Fill;
            btnNorth.Location = new System.Drawing.Point(255, 11);
            btnNorth.Margin = new System.Windows.Forms.Padding(9, 11, 9, 11);
            btnNorth.Name = "btnNorth";
            btnNorth.Size = new System.Drawing.Size(228, 56);
            btnNorth.TabIndex = 8;
            btnNorth.Text = "North";
            btnNorth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnNorth.UseVisualStyleBackColor = true;
            btnNorth.CheckedChanged += btnNorth_CheckedChanged;

            // btnEast
            btnEast.Appearance = System.Windows.Forms.Appearance.Button;
            btnEast.AutoSize = true;
            btnEast.Dock = System.Windows.Forms.DockStyle.Fill;
            btnEast.Location = new System.Drawing.Point(501, 89);
            btnEast.Margin = new System.Windows.Forms.Padding(9, 11, 9, 11);
            btnEast.Name = "btnEast";
            btnEast.Size = new System.Drawing.Size(229, 56);
            btnEast.TabIndex = 10;
            btnEast.Text = "East";
            btnEast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnEast.UseVisualStyleBackColor = true;
            btnEast.CheckedChanged += btnEast_CheckedChanged;

            // btnSouth
            btnSouth.Appearance = System.Windows.Forms.Appearance.Button;
            btnSouth.AutoSize = true;
            btnSouth.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSouth.Location = new System.Drawing.Point(255, 167);
            btnSouth.Margin = new System.Windows.Forms.Padding(9, 11, 9, 11);
            btnSouth.Name = "btnSouth";
            btnSouth.Size = new System.Drawing.Size(228, 58);
            btnSouth.TabIndex = 9;
            btnSouth.Text = "South";
            btnSouth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnSouth.UseVisualStyleBackColor = true;
            btnSouth.CheckedChanged += btnSouth_CheckedChanged;

            // btnWest
            btnWest.Appearance = System.Windows.Forms.Appearance.Button;
            btnWest.AutoSize = true;
            btnWest.Dock = System.Windows.Forms.DockStyle.Fill;
            btnWest.Location = new System.Drawing.Point(9, 89);
            btnWest.Margin = new System.Windows.Forms.Padding(9, 11, 9, 11);
            btnWest.Name = "btnWest";
            btnWest.Size = new System.Drawing.Size(228, 56);
            btnWest.TabIndex = 13;
            btnWest.Text = "West";
            btnWest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnWest.UseVisualStyleBackColor = true;
            btnWest.CheckedChanged += btnWest_CheckedChanged;

            // btnManualAddGaps
            btnManualAddGaps.Dock = System.Windows.Forms.DockStyle.Fill;
            btnManualAddGaps.Location = new System.Drawing.Point(255, 89);
            btnManualAddGaps.Margin = new System.Windows.Forms.Padding(9, 11, 9, 11);
            btnManualAddGaps.Name = "btnManualAddGaps";
            btnManualAddGaps.Size = new System.Drawing.Size(228, 56);
            btnManualAddGaps.TabIndex = 12;
            btnManualAddGaps.Text = "Add Gaps";
            btnManualAddGaps.UseVisualStyleBackColor = true;
            btnManualAddGaps.Click += btnManualAddGaps_Click;

            // lblAutoGaps
            lblAutoGaps.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblAutoGaps, 2);
            lblAutoGaps.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAutoGaps.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblAutoGaps.Location = new System.Drawing.Point(4, 420);
            lblAutoGaps.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblAutoGaps.Name = "lblAutoGaps";
            lblAutoGaps.Size = new System.Drawing.Size(739, 60);
            lblAutoGaps.TabIndex = 4;
            lblAutoGaps.Text = "Automatic Bridge Gaps";

            // btnDrawGaps
            btnDrawGaps.Appearance = System.Windows.Forms.Appearance.Button;
            btnDrawGaps.AutoSize = true;
            btnDrawGaps.Location = new System.Drawing.Point(340, 842);
            btnDrawGaps.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            btnDrawGaps.Name = "btnDrawGaps";
            btnDrawGaps.Size = new System.Drawing.Size(137, 42);
            btnDrawGaps.TabIndex = 27;
            btnDrawGaps.Text = "Draw Gaps";
            btnDrawGaps.UseVisualStyleBackColor = true;
            btnDrawGaps.CheckedChanged += btnDrawGaps_CheckedChanged;

            // lblInnerCuts
            lblInnerCuts.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblInnerCuts, 2);
            lblInnerCuts.Dock = System.Windows.Forms.DockStyle.Fill;
            lblInnerCuts.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblInnerCuts.Location = new System.Drawing.Point(4, 960);
            lblInnerCuts.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInnerCuts.Name = "lblInnerCuts";
            lblInnerCuts.Size = new System.Drawing.Size(739, 60);
            lblInnerCuts.TabIndex = 28;
            lblInnerCuts.Text = "PCB Inner Cuts";

            // lblInnerCut
            lblInnerCut.AutoSize = true;
            lblInnerCut.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblInnerCut.Location = new System.Drawing.Point(4, 1020);
            lblInnerCut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInnerCut.Name = "lblInnerCut";
            lblInnerCut.Size = new System.Drawing.Size(274, 32);
            lblInnerCut.TabIndex = 29;
            lblInnerCut.Text = "Include PCB Inner Cuts?";

            // cbInnerCuts
            cbInnerCuts.AutoSize = true;
            cbInnerCuts.Dock = System.Windows.Forms.DockStyle.Fill;
            cbInnerCuts.Location = new System.Drawing.Point(340, 1022);
            cbInnerCuts.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            cbInnerCuts.Name = "cbInnerCuts";
            cbInnerCuts.Size = new System.Drawing.Size(403, 56);
            cbInnerCuts.TabIndex = 104;
            cbInnerCuts.Text = "Enabled";
            cbInnerCuts.UseVisualStyleBackColor = true;

            // lblInfo
            lblInfo.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblInfo, 2);
            lblInfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            lblInfo.Location = new System.Drawing.Point(4, 1151);
            lblInfo.Margin = new System.Windows.Forms.Padding(4, 11, 4, 0);
            lblInfo.Name = "lblInfo";
            tableLayoutPanel2.SetRowSpan(lblInfo, 2);
            lblInfo.Size = new System.Drawing.Size(717, 64);
            lblInfo.TabIndex = 105;
            lblInfo.Text = "Tip : Inner Cuts, are holes in the PCB that are cut with a Flute. Only hole sizes >= then Flute Diameter are valid.";

            // lblInnerTool
            lblInnerTool.AutoSize = true;
            lblInnerTool.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblInnerTool.Location = new System.Drawing.Point(4, 1080);
            lblInnerTool.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInnerTool.Name = "lblInnerTool";
            lblInnerTool.Size = new System.Drawing.Size(216, 32);
            lblInnerTool.TabIndex = 106;
            lblInnerTool.Text = "Tool for Inner Cuts";

            // cmbInnerTool
            cmbInnerTool.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbInnerTool.FormattingEnabled = true;
            cmbInnerTool.Location = new System.Drawing.Point(340, 1082);
            cmbInnerTool.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            cmbInnerTool.Name = "cmbInnerTool";
            cmbInnerTool.Size = new System.Drawing.Size(403, 40);
            cmbInnerTool.TabIndex = 107;

            //
            // flowLayoutPanel4
            //
            flowLayoutPanel4.Controls.Add(btnClose);
            flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel4.Location = new System.Drawing.Point(768, 1254);
            flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Size = new System.Drawing.Size(400, 152);
            flowLayoutPanel4.TabIndex = 2;

            // btnClose
            btnClose.Location = new System.Drawing.Point(0, 0);
            btnClose.Margin = new System.Windows.Forms.Padding(0);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(201, 60);
            btnClose.TabIndex = 102;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;

            //
            // panel1
            //
            panel1.Controls.Add(flowLayoutPanel1);
            panel1.Controls.Add(flowLayoutPanel_top);
            panel1.Controls.Add(flowLayoutPanel_calc);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(13, 1254);
            panel1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(747, 152);
            panel1.TabIndex = 2;

            // flowLayoutPanel1
            flowLayoutPanel1.Controls.Add(btnReset);
            flowLayoutPanel1.Dock =
                System.Windows.Forms.DockStyle.Right;
            flowLayoutPanel1.Location = new System.Drawing.Point(452, 0);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(210, 152);
            flowLayoutPanel1.TabIndex = 2;

            // btnReset
            btnReset.Location = new System.Drawing.Point(0, 0);
            btnReset.Margin = new System.Windows.Forms.Padding(0);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(201, 60);
            btnReset.TabIndex = 103;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;

            // flowLayoutPanel_top
            flowLayoutPanel_top.Controls.Add(btnPreview);
            flowLayoutPanel_top.Dock =
                System.Windows.Forms.DockStyle.Right;
            flowLayoutPanel_top.Location = new System.Drawing.Point(225, 0);
            flowLayoutPanel_top.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            flowLayoutPanel_top.Name = "flowLayoutPanel_top";
            flowLayoutPanel_top.Size = new System.Drawing.Size(227, 152);
            flowLayoutPanel_top.TabIndex = 0;

            // btnPreview
            btnPreview.Location = new System.Drawing.Point(0, 0);
            btnPreview.Margin = new System.Windows.Forms.Padding(0);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new System.Drawing.Size(201, 60);
            btnPreview.TabIndex = 104;
            btnPreview.Text = "Preview";
            btnPreview.UseVisualStyleBackColor = true;
            btnPreview.Click += btnPreview_Click;

            // flowLayoutPanel_calc
            flowLayoutPanel_calc.Controls.Add(btnCalculate);
            flowLayoutPanel_calc.Dock =
                System.Windows.Forms.DockStyle.Right;
            flowLayoutPanel_calc.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel_calc.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            flowLayoutPanel_calc.Name = "flowLayoutPanel_calc";
            flowLayoutPanel_calc.Size = new System.Drawing.Size(225, 152);
            flowLayoutPanel_calc.TabIndex = 1;

            // btnCalculate
            btnCalculate.Location = new System.Drawing.Point(0, 0);
            btnCalculate.Margin = new System.Windows.Forms.Padding(0);
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Size = new System.Drawing.Size(201, 60);
            btnCalculate.TabIndex = 104;
            btnCalculate.Text = "Calculate";
            btnCalculate.UseVisualStyleBackColor = true;
            btnCalculate.Click += btnCalculate_Click;

            //
            // tableLayoutPanel4
            //
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(lblTip, 0, 1);
            tableLayoutPanel4.Controls.Add(panel2, 0, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(794, 13);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(30, 2, 4, 2);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel4.Size = new System.Drawing.Size(374, 1237);
            tableLayoutPanel4.TabIndex = 3;

            // lblTip
            lblTip.AutoSize = true;
            lblTip.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            lblTip.Location = new System.Drawing.Point(4, 742);
            lblTip.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTip.Name = "lblTip";
            lblTip.Size = new System.Drawing.Size(355, 352);
            lblTip.TabIndex = 4;
            lblTip.Text = resources.GetString("lblTip.Text");

            // panel2
            panel2.Controls.Add(pictureBox1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(4, 2);
            panel2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(366, 738);
            panel2.TabIndex = 5;

            // pictureBox1
            pictureBox1.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            pictureBox1.Location = new System.Drawing.Point(4, 47);
            pictureBox1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(360, 521);
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;

            // EdgeMillingForm
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1181, 1419);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            Name = "EdgeMillingForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Edge Cut Milling Window";

            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numGapSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numCutDepth)).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numMaxDOC)).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            flowLayoutPanel4.ResumeLayout(false);
            panel1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel_top.ResumeLayout(false);
            flowLayoutPanel_calc.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
        }
    }
}
