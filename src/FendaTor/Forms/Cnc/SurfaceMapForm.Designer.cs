using FendaTor.Controls;

namespace FendaTor.Forms.Cnc
{
    partial class SurfaceMapForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel rootLayout;
        private System.Windows.Forms.TableLayoutPanel optionsLayout;
        private System.Windows.Forms.GroupBox grpCsvMapping;
        private System.Windows.Forms.TableLayoutPanel csvLayout;
        private System.Windows.Forms.Label lblCsvFile;
        private System.Windows.Forms.TextBox txtCsvFile;
        private System.Windows.Forms.Button btnBrowseCsv;
        private System.Windows.Forms.Label lblXHeader;
        private System.Windows.Forms.TextBox txtXHeader;
        private System.Windows.Forms.Label lblYHeader;
        private System.Windows.Forms.TextBox txtYHeader;
        private System.Windows.Forms.Label lblZHeader;
        private System.Windows.Forms.TextBox txtZHeader;
        private System.Windows.Forms.GroupBox grpDisplay;
        private System.Windows.Forms.TableLayoutPanel displayLayout;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.ComboBox cmbView;
        private System.Windows.Forms.Label lblColorScale;
        private System.Windows.Forms.ComboBox cmbColorScale;
        private System.Windows.Forms.Label lblZExaggeration;
        private System.Windows.Forms.NumericUpDown numZExaggeration;
        private System.Windows.Forms.CheckBox cbShowMesh;
        private System.Windows.Forms.CheckBox cbShowWireframe;
        private System.Windows.Forms.CheckBox cbShowPoints;
        private System.Windows.Forms.Panel viewportHost;
        private SurfaceMapViewControl surfaceMapView;
        private System.Windows.Forms.TableLayoutPanel legendLayout;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.Panel pnlLow;
        private System.Windows.Forms.Panel pnlNeutral;
        private System.Windows.Forms.Panel pnlHigh;
        private System.Windows.Forms.Label lblHigh;

        private void InitializeComponent()
        {
            rootLayout = new TableLayoutPanel();
            optionsLayout = new TableLayoutPanel();
            grpCsvMapping = new GroupBox();
            csvLayout = new TableLayoutPanel();
            lblCsvFile = new Label();
            txtCsvFile = new TextBox();
            btnBrowseCsv = new Button();
            lblXHeader = new Label();
            txtXHeader = new TextBox();
            lblYHeader = new Label();
            txtYHeader = new TextBox();
            lblZHeader = new Label();
            txtZHeader = new TextBox();
            grpDisplay = new GroupBox();
            displayLayout = new TableLayoutPanel();
            lblView = new Label();
            cmbView = new ComboBox();
            lblColorScale = new Label();
            cmbColorScale = new ComboBox();
            lblZExaggeration = new Label();
            numZExaggeration = new NumericUpDown();
            cbShowMesh = new CheckBox();
            cbShowWireframe = new CheckBox();
            cbShowPoints = new CheckBox();
            viewportHost = new Panel();
            surfaceMapView = new SurfaceMapViewControl();
            legendLayout = new TableLayoutPanel();
            lblLow = new Label();
            pnlLow = new Panel();
            pnlNeutral = new Panel();
            pnlHigh = new Panel();
            lblHigh = new Label();
            rootLayout.SuspendLayout();
            optionsLayout.SuspendLayout();
            grpCsvMapping.SuspendLayout();
            csvLayout.SuspendLayout();
            grpDisplay.SuspendLayout();
            displayLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numZExaggeration).BeginInit();
            viewportHost.SuspendLayout();
            legendLayout.SuspendLayout();
            SuspendLayout();

            rootLayout.ColumnCount = 1;
            rootLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            rootLayout.Controls.Add(optionsLayout, 0, 0);
            rootLayout.Controls.Add(viewportHost, 0, 1);
            rootLayout.Controls.Add(legendLayout, 0, 2);
            rootLayout.Dock = DockStyle.Fill;
            rootLayout.Location = new Point(0, 0);
            rootLayout.Name = "rootLayout";
            rootLayout.Padding = new Padding(14);
            rootLayout.RowCount = 3;
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 245F));
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            rootLayout.Size = new Size(1684, 1254);
            rootLayout.TabIndex = 0;

            optionsLayout.ColumnCount = 2;
            optionsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            optionsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            optionsLayout.Controls.Add(grpCsvMapping, 0, 0);
            optionsLayout.Controls.Add(grpDisplay, 1, 0);
            optionsLayout.Dock = DockStyle.Fill;
            optionsLayout.Location = new Point(17, 17);
            optionsLayout.Name = "optionsLayout";
            optionsLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            optionsLayout.Size = new Size(1650, 239);
            optionsLayout.TabIndex = 0;

            grpCsvMapping.Controls.Add(csvLayout);
            grpCsvMapping.Dock = DockStyle.Fill;
            grpCsvMapping.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpCsvMapping.Location = new Point(4, 4);
            grpCsvMapping.Margin = new Padding(4, 4, 8, 8);
            grpCsvMapping.Name = "grpCsvMapping";
            grpCsvMapping.Padding = new Padding(14, 10, 14, 14);
            grpCsvMapping.Size = new Size(813, 227);
            grpCsvMapping.TabIndex = 0;
            grpCsvMapping.TabStop = false;
            grpCsvMapping.Text = "PlanetCNC Surface Import";

            csvLayout.ColumnCount = 4;
            csvLayout.ColumnStyles.Add(new ColumnStyle());
            csvLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            csvLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            csvLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            csvLayout.Controls.Add(lblCsvFile, 0, 0);
            csvLayout.Controls.Add(txtCsvFile, 1, 0);
            csvLayout.Controls.Add(btnBrowseCsv, 3, 0);
            csvLayout.Controls.Add(lblXHeader, 0, 1);
            csvLayout.Controls.Add(txtXHeader, 1, 1);
            csvLayout.Controls.Add(lblYHeader, 0, 2);
            csvLayout.Controls.Add(txtYHeader, 1, 2);
            csvLayout.Controls.Add(lblZHeader, 0, 3);
            csvLayout.Controls.Add(txtZHeader, 1, 3);
            csvLayout.Dock = DockStyle.Fill;
            csvLayout.Font = new Font("Segoe UI", 9F);
            csvLayout.Location = new Point(14, 46);
            csvLayout.Name = "csvLayout";
            csvLayout.RowStyles.Add(new RowStyle());
            csvLayout.RowStyles.Add(new RowStyle());
            csvLayout.RowStyles.Add(new RowStyle());
            csvLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            csvLayout.Size = new Size(785, 167);
            csvLayout.TabIndex = 0;

            lblCsvFile.Anchor = AnchorStyles.Left;
            lblCsvFile.AutoSize = true;
            lblCsvFile.Location = new Point(3, 8);
            lblCsvFile.Name = "lblCsvFile";
            lblCsvFile.Size = new Size(97, 32);
            lblCsvFile.TabIndex = 0;
            lblCsvFile.Text = "CSV file";

            txtCsvFile.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            csvLayout.SetColumnSpan(txtCsvFile, 2);
            txtCsvFile.Location = new Point(118, 4);
            txtCsvFile.Name = "txtCsvFile";
            txtCsvFile.ReadOnly = true;
            txtCsvFile.Size = new Size(462, 39);
            txtCsvFile.TabIndex = 1;

            btnBrowseCsv.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnBrowseCsv.AutoSize = true;
            btnBrowseCsv.Location = new Point(586, 3);
            btnBrowseCsv.Name = "btnBrowseCsv";
            btnBrowseCsv.Size = new Size(196, 42);
            btnBrowseCsv.TabIndex = 2;
            btnBrowseCsv.Text = "Browse...";
            btnBrowseCsv.UseVisualStyleBackColor = true;

            lblXHeader.Anchor = AnchorStyles.Left;
            lblXHeader.AutoSize = true;
            lblXHeader.Location = new Point(3, 54);
            lblXHeader.Name = "lblXHeader";
            lblXHeader.Size = new Size(78, 32);
            lblXHeader.TabIndex = 3;
            lblXHeader.Text = "Points";

            txtXHeader.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            csvLayout.SetColumnSpan(txtXHeader, 3);
            txtXHeader.Location = new Point(118, 51);
            txtXHeader.Name = "txtXHeader";
            txtXHeader.ReadOnly = true;
            txtXHeader.Size = new Size(664, 39);
            txtXHeader.TabIndex = 4;
            txtXHeader.Text = "-";

            lblYHeader.Anchor = AnchorStyles.Left;
            lblYHeader.AutoSize = true;
            lblYHeader.Location = new Point(3, 99);
            lblYHeader.Name = "lblYHeader";
            lblYHeader.Size = new Size(109, 32);
            lblYHeader.TabIndex = 5;
            lblYHeader.Text = "XY range";

            txtYHeader.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            csvLayout.SetColumnSpan(txtYHeader, 3);
            txtYHeader.Location = new Point(118, 96);
            txtYHeader.Name = "txtYHeader";
            txtYHeader.ReadOnly = true;
            txtYHeader.Size = new Size(664, 39);
            txtYHeader.TabIndex = 6;
            txtYHeader.Text = "-";

            lblZHeader.Anchor = AnchorStyles.Left;
            lblZHeader.AutoSize = true;
            lblZHeader.Location = new Point(3, 138);
            lblZHeader.Name = "lblZHeader";
            lblZHeader.Size = new Size(96, 29);
            lblZHeader.TabIndex = 7;
            lblZHeader.Text = "Z range";

            txtZHeader.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            csvLayout.SetColumnSpan(txtZHeader, 3);
            txtZHeader.Location = new Point(118, 141);
            txtZHeader.Name = "txtZHeader";
            txtZHeader.ReadOnly = true;
            txtZHeader.Size = new Size(664, 39);
            txtZHeader.TabIndex = 8;
            txtZHeader.Text = "-";

            grpDisplay.Controls.Add(displayLayout);
            grpDisplay.Dock = DockStyle.Fill;
            grpDisplay.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpDisplay.Location = new Point(833, 4);
            grpDisplay.Margin = new Padding(8, 4, 4, 8);
            grpDisplay.Name = "grpDisplay";
            grpDisplay.Padding = new Padding(14, 10, 14, 14);
            grpDisplay.Size = new Size(813, 227);
            grpDisplay.TabIndex = 1;
            grpDisplay.TabStop = false;
            grpDisplay.Text = "Display Options";

            displayLayout.ColumnCount = 4;
            displayLayout.ColumnStyles.Add(new ColumnStyle());
            displayLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            displayLayout.ColumnStyles.Add(new ColumnStyle());
            displayLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            displayLayout.Controls.Add(lblView, 0, 0);
            displayLayout.Controls.Add(cmbView, 1, 0);
            displayLayout.Controls.Add(lblColorScale, 2, 0);
            displayLayout.Controls.Add(cmbColorScale, 3, 0);
            displayLayout.Controls.Add(lblZExaggeration, 0, 1);
            displayLayout.Controls.Add(numZExaggeration, 1, 1);
            displayLayout.Controls.Add(cbShowMesh, 0, 2);
            displayLayout.Controls.Add(cbShowWireframe, 1, 2);
            displayLayout.Controls.Add(cbShowPoints, 2, 2);
            displayLayout.Dock = DockStyle.Fill;
            displayLayout.Font = new Font("Segoe UI", 9F);
            displayLayout.Location = new Point(14, 46);
            displayLayout.Name = "displayLayout";
            displayLayout.RowCount = 4;
            displayLayout.RowStyles.Add(new RowStyle());
            displayLayout.RowStyles.Add(new RowStyle());
            displayLayout.RowStyles.Add(new RowStyle());
            displayLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            displayLayout.Size = new Size(785, 167);
            displayLayout.TabIndex = 0;

            lblView.Anchor = AnchorStyles.Left;
            lblView.AutoSize = true;
            lblView.Location = new Point(3, 7);
            lblView.Name = "lblView";
            lblView.Size = new Size(65, 32);
            lblView.TabIndex = 0;
            lblView.Text = "View";

            cmbView.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbView.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbView.FormattingEnabled = true;
            cmbView.Items.AddRange(new object[] { "Top", "Isometric" });
            cmbView.Location = new Point(114, 3);
            cmbView.Name = "cmbView";
            cmbView.Size = new Size(263, 40);
            cmbView.TabIndex = 1;

            lblColorScale.Anchor = AnchorStyles.Left;
            lblColorScale.AutoSize = true;
            lblColorScale.Location = new Point(383, 7);
            lblColorScale.Name = "lblColorScale";
            lblColorScale.Size = new Size(130, 32);
            lblColorScale.TabIndex = 2;
            lblColorScale.Text = "Color scale";

            cmbColorScale.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbColorScale.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbColorScale.Enabled = false;
            cmbColorScale.FormattingEnabled = true;
            cmbColorScale.Items.AddRange(new object[] { "Auto range" });
            cmbColorScale.Location = new Point(519, 3);
            cmbColorScale.Name = "cmbColorScale";
            cmbColorScale.Size = new Size(263, 40);
            cmbColorScale.TabIndex = 3;

            lblZExaggeration.Anchor = AnchorStyles.Left;
            lblZExaggeration.AutoSize = true;
            lblZExaggeration.Location = new Point(3, 52);
            lblZExaggeration.Name = "lblZExaggeration";
            lblZExaggeration.Size = new Size(87, 32);
            lblZExaggeration.TabIndex = 4;
            lblZExaggeration.Text = "Z scale";

            numZExaggeration.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            numZExaggeration.Location = new Point(114, 49);
            numZExaggeration.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            numZExaggeration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numZExaggeration.Name = "numZExaggeration";
            numZExaggeration.Size = new Size(263, 39);
            numZExaggeration.TabIndex = 5;
            numZExaggeration.Value = new decimal(new int[] { 10, 0, 0, 0 });

            cbShowMesh.Anchor = AnchorStyles.Left;
            cbShowMesh.AutoSize = true;
            cbShowMesh.Checked = true;
            cbShowMesh.CheckState = CheckState.Checked;
            cbShowMesh.Location = new Point(3, 94);
            cbShowMesh.Name = "cbShowMesh";
            cbShowMesh.Size = new Size(105, 36);
            cbShowMesh.TabIndex = 6;
            cbShowMesh.Text = "Mesh";
            cbShowMesh.UseVisualStyleBackColor = true;

            cbShowWireframe.Anchor = AnchorStyles.Left;
            cbShowWireframe.AutoSize = true;
            cbShowWireframe.Checked = true;
            cbShowWireframe.CheckState = CheckState.Checked;
            cbShowWireframe.Location = new Point(114, 94);
            cbShowWireframe.Name = "cbShowWireframe";
            cbShowWireframe.Size = new Size(157, 36);
            cbShowWireframe.TabIndex = 7;
            cbShowWireframe.Text = "Wireframe";
            cbShowWireframe.UseVisualStyleBackColor = true;

            cbShowPoints.Anchor = AnchorStyles.Left;
            cbShowPoints.AutoSize = true;
            cbShowPoints.Checked = true;
            cbShowPoints.CheckState = CheckState.Checked;
            displayLayout.SetColumnSpan(cbShowPoints, 2);
            cbShowPoints.Location = new Point(383, 94);
            cbShowPoints.Name = "cbShowPoints";
            cbShowPoints.Size = new Size(181, 36);
            cbShowPoints.TabIndex = 8;
            cbShowPoints.Text = "Probe points";
            cbShowPoints.UseVisualStyleBackColor = true;

            viewportHost.Controls.Add(surfaceMapView);
            viewportHost.Dock = DockStyle.Fill;
            viewportHost.Location = new Point(18, 263);
            viewportHost.Margin = new Padding(4, 4, 4, 0);
            viewportHost.Name = "viewportHost";
            viewportHost.Size = new Size(1648, 929);
            viewportHost.TabIndex = 1;

            surfaceMapView.BackColor = Color.FromArgb(24, 27, 31);
            surfaceMapView.Font = new Font("Segoe UI", 10F);
            surfaceMapView.ForeColor = Color.Gainsboro;
            surfaceMapView.Location = new Point(0, 1);
            surfaceMapView.MinimumSize = new Size(320, 180);
            surfaceMapView.Name = "surfaceMapView";
            surfaceMapView.Size = new Size(1648, 927);
            surfaceMapView.TabIndex = 0;

            legendLayout.ColumnCount = 5;
            legendLayout.ColumnStyles.Add(new ColumnStyle());
            legendLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            legendLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            legendLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            legendLayout.ColumnStyles.Add(new ColumnStyle());
            legendLayout.Controls.Add(lblLow, 0, 0);
            legendLayout.Controls.Add(pnlLow, 1, 0);
            legendLayout.Controls.Add(pnlNeutral, 2, 0);
            legendLayout.Controls.Add(pnlHigh, 3, 0);
            legendLayout.Controls.Add(lblHigh, 4, 0);
            legendLayout.Dock = DockStyle.Fill;
            legendLayout.Location = new Point(17, 1195);
            legendLayout.Name = "legendLayout";
            legendLayout.Padding = new Padding(8, 7, 8, 7);
            legendLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            legendLayout.Size = new Size(1650, 42);
            legendLayout.TabIndex = 2;

            lblLow.Anchor = AnchorStyles.Left;
            lblLow.AutoSize = true;
            lblLow.Location = new Point(11, 7);
            lblLow.Name = "lblLow";
            lblLow.Size = new Size(56, 28);
            lblLow.TabIndex = 0;
            lblLow.Text = "Low";

            pnlLow.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pnlLow.BackColor = Color.Firebrick;
            pnlLow.Location = new Point(70, 11);
            pnlLow.Margin = new Padding(0);
            pnlLow.Name = "pnlLow";
            pnlLow.Size = new Size(500, 20);
            pnlLow.TabIndex = 1;

            pnlNeutral.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pnlNeutral.BackColor = Color.WhiteSmoke;
            pnlNeutral.Location = new Point(570, 11);
            pnlNeutral.Margin = new Padding(0);
            pnlNeutral.Name = "pnlNeutral";
            pnlNeutral.Size = new Size(500, 20);
            pnlNeutral.TabIndex = 2;

            pnlHigh.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pnlHigh.BackColor = Color.SeaGreen;
            pnlHigh.Location = new Point(1070, 11);
            pnlHigh.Margin = new Padding(0);
            pnlHigh.Name = "pnlHigh";
            pnlHigh.Size = new Size(500, 20);
            pnlHigh.TabIndex = 3;

            lblHigh.Anchor = AnchorStyles.Left;
            lblHigh.AutoSize = true;
            lblHigh.Location = new Point(1573, 7);
            lblHigh.Name = "lblHigh";
            lblHigh.Size = new Size(65, 28);
            lblHigh.TabIndex = 4;
            lblHigh.Text = "High";

            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1684, 1254);
            Controls.Add(rootLayout);
            MinimumSize = new Size(1000, 760);
            Name = "SurfaceMapForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Surface Map";

            rootLayout.ResumeLayout(false);
            optionsLayout.ResumeLayout(false);
            grpCsvMapping.ResumeLayout(false);
            csvLayout.ResumeLayout(false);
            csvLayout.PerformLayout();
            grpDisplay.ResumeLayout(false);
            displayLayout.ResumeLayout(false);
            displayLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numZExaggeration).EndInit();
            viewportHost.ResumeLayout(false);
            legendLayout.ResumeLayout(false);
            legendLayout.PerformLayout();
            ResumeLayout(false);
        }
    }
}
