using System.Drawing;
using System.Windows.Forms;

namespace BraleTia.Forms
{
    public partial class CAMParametersForm : Form
    {
        private void InitializeComponentPart3()
        {
            grpDrillDepth.Font = new Font("Segoe UI", 10.125f, FontStyle.Bold);
            grpDrillDepth.Location = new Point(28, 27);
            grpDrillDepth.Margin = new Padding(8);
            grpDrillDepth.Name = "grpDrillDepth";
            grpDrillDepth.Padding = new Padding(14, 10, 14, 14);
            grpDrillDepth.Size = new Size(845, 770);
            grpDrillDepth.TabIndex = 0;
            grpDrillDepth.TabStop = false;
            grpDrillDepth.Text = "Z Depth / Passes";
            // 
            // tblProjectFolders
            // 
            tblProjectFolders.ColumnCount = 2;
            tblProjectFolders.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblProjectFolders.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblProjectFolders.Controls.Add(lblDrillExtraZ, 0, 0);
            tblProjectFolders.Controls.Add(txtDrillExtraZ, 1, 0);
            tblProjectFolders.Controls.Add(cbDrillRetract, 1, 3);
            tblProjectFolders.Controls.Add(label26, 0, 1);
            tblProjectFolders.Controls.Add(label25, 0, 3);
            tblProjectFolders.Controls.Add(lblDrillPeckDepth, 0, 2);
            tblProjectFolders.Controls.Add(txtDrillPeckDepth, 1, 2);
            tblProjectFolders.Controls.Add(cbDrillPeck, 1, 1);
            tblProjectFolders.Dock = DockStyle.Fill;
            tblProjectFolders.Font = new Font("Segoe UI", 9F);
            tblProjectFolders.Location = new Point(14, 46);
            tblProjectFolders.Margin = new Padding(4, 2, 20, 2);
            tblProjectFolders.Name = "tblProjectFolders";
            tblProjectFolders.RowCount = 5;
            tblProjectFolders.RowStyles.Add(new RowStyle());
            tblProjectFolders.RowStyles.Add(new RowStyle());
            tblProjectFolders.RowStyles.Add(new RowStyle());
            tblProjectFolders.RowStyles.Add(new RowStyle());
            tblProjectFolders.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblProjectFolders.Size = new Size(817, 710);
            tblProjectFolders.TabIndex = 0;
            // 
            // lblDrillExtraZ
            // 
            lblDrillExtraZ.AutoSize = true;
            lblDrillExtraZ.Location = new Point(4, 0);
            lblDrillExtraZ.Margin = new Padding(4, 0, 4, 0);
            lblDrillExtraZ.Name = "lblDrillExtraZ";
            lblDrillExtraZ.Size = new Size(258, 32);
            lblDrillExtraZ.TabIndex = 1;
            lblDrillExtraZ.Text = "Extra Depth Below PCB";
            // 
            // txtDrillExtraZ
            // 
            txtDrillExtraZ.BorderStyle = BorderStyle.FixedSingle;
            txtDrillExtraZ.Dock = DockStyle.Fill;
            txtDrillExtraZ.Location = new Point(412, 6);
            txtDrillExtraZ.Margin = new Padding(4, 6, 4, 6);
            txtDrillExtraZ.Name = "txtDrillExtraZ";
            txtDrillExtraZ.Size = new Size(401, 39);
            txtDrillExtraZ.TabIndex = 10;
            // 
            // cbDrillRetract
            // 
            cbDrillRetract.AutoSize = true;
            cbDrillRetract.Dock = DockStyle.Fill;
            cbDrillRetract.Location = new Point(412, 147);
            cbDrillRetract.Margin = new Padding(4, 6, 4, 6);
            cbDrillRetract.Name = "cbDrillRetract";
            cbDrillRetract.Size = new Size(401, 27);
            cbDrillRetract.TabIndex = 14;
            cbDrillRetract.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            label26.Location = new Point(4, 51);
            label26.Margin = new Padding(4, 0, 4, 0);
            label26.Name = "label26";
            label26.Size = new Size(139, 32);
            label26.TabIndex = 4;
            label26.Text = "Use Pecking";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            label25.Location = new Point(4, 141);
            label25.Margin = new Padding(4, 0, 4, 0);
            label25.Name = "label25";
            label25.Size = new Size(132, 32);
            label25.TabIndex = 3;
            label25.Text = "Full Retract";
            // 
            // lblDrillPeckDepth
            // 
            lblDrillPeckDepth.AutoSize = true;
            lblDrillPeckDepth.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            lblDrillPeckDepth.Location = new Point(4, 90);
            lblDrillPeckDepth.Margin = new Padding(4, 0, 4, 0);
            lblDrillPeckDepth.Name = "lblDrillPeckDepth";
            lblDrillPeckDepth.Size = new Size(132, 32);
            lblDrillPeckDepth.TabIndex = 2;
            lblDrillPeckDepth.Text = "Peck Depth";
            // 
            // txtDrillPeckDepth
            // 
            txtDrillPeckDepth.BorderStyle = BorderStyle.FixedSingle;
            txtDrillPeckDepth.Dock = DockStyle.Fill;
            txtDrillPeckDepth.Location = new Point(412, 96);
            txtDrillPeckDepth.Margin = new Padding(4, 6, 4, 6);
            txtDrillPeckDepth.Name = "txtDrillPeckDepth";
            txtDrillPeckDepth.Size = new Size(401, 39);
            txtDrillPeckDepth.TabIndex = 11;
            // 
            // cbDrillPeck
            // 
            cbDrillPeck.AutoSize = true;
            cbDrillPeck.Dock = DockStyle.Fill;
            cbDrillPeck.Location = new Point(412, 57);
            cbDrillPeck.Margin = new Padding(4, 6, 4, 6);
            cbDrillPeck.Name = "cbDrillPeck";
            cbDrillPeck.Size = new Size(401, 27);
            cbDrillPeck.TabIndex = 15;
            cbDrillPeck.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            panel7.Controls.Add(lblSaveDrilling);
            panel7.Controls.Add(btnSaveDrilling);
            panel7.Dock = DockStyle.Fill;
            panel7.Location = new Point(24, 807);
            panel7.Margin = new Padding(4, 2, 4, 2);
            panel7.Name = "panel7";
            panel7.Size = new Size(853, 96);
            panel7.TabIndex = 4;
            // 
            // lblSaveDrilling
            // 
            lblSaveDrilling.AutoSize = true;
            lblSaveDrilling.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblSaveDrilling.ForeColor = Color.LimeGreen;
            lblSaveDrilling.Location = new Point(197, 32);
            lblSaveDrilling.Margin = new Padding(4, 0, 4, 0);
            lblSaveDrilling.Name = "lblSaveDrilling";
            lblSaveDrilling.Size = new Size(157, 32);
            lblSaveDrilling.TabIndex = 1;
            lblSaveDrilling.Text = "Save Message";
            // 
            // btnSaveDrilling
            // 
            btnSaveDrilling.BackColor = SystemColors.Control;
            btnSaveDrilling.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaveDrilling.Location = new Point(13, 23);
            btnSaveDrilling.Margin = new Padding(4, 2, 4, 2);
            btnSaveDrilling.Name = "btnSaveDrilling";
            btnSaveDrilling.Size = new Size(150, 47);
            btnSaveDrilling.TabIndex = 0;
            btnSaveDrilling.Text = "Save";
            btnSaveDrilling.UseVisualStyleBackColor = false;
            btnSaveDrilling.Click += btnSaveDrilling_Click;
            // 
            // tabEdgeCut
            // 
            tabEdgeCut.BackColor = Color.White;
            tabEdgeCut.Controls.Add(tableLayoutPanel5);
            tabEdgeCut.Location = new Point(8, 58);
            tabEdgeCut.Margin = new Padding(4, 2, 4, 2);
            tabEdgeCut.Name = "tabEdgeCut";
            tabEdgeCut.Padding = new Padding(4, 2, 4, 2);
            tabEdgeCut.Size = new Size(1770, 928);
            tabEdgeCut.TabIndex = 2;
            tabEdgeCut.Text = "Edge Cut";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.Controls.Add(grpEdgeStrategy, 1, 1);
            tableLayoutPanel5.Controls.Add(grpEdgeTabs, 0, 1);
            tableLayoutPanel5.Controls.Add(grpEdgeFeed, 1, 0);
            tableLayoutPanel5.Controls.Add(grpEdgeDepth, 0, 0);
            tableLayoutPanel5.Controls.Add(panel8, 0, 2);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(4, 2);
            tableLayoutPanel5.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel5.RowCount = 3;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel5.Size = new Size(1762, 924);
            tableLayoutPanel5.TabIndex = 2;
            // 
            // grpEdgeStrategy
            // 
            grpEdgeStrategy.Controls.Add(tableLayoutPanel19);
            grpEdgeStrategy.Dock = DockStyle.Fill;
            grpEdgeStrategy.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpEdgeStrategy.Location = new Point(889, 341);
            grpEdgeStrategy.Margin = new Padding(8);
            grpEdgeStrategy.Name = "grpEdgeStrategy";
            grpEdgeStrategy.Padding = new Padding(14, 10, 14, 14);
            grpEdgeStrategy.Size = new Size(845, 455);
            grpEdgeStrategy.TabIndex = 7;
            grpEdgeStrategy.TabStop = false;
            grpEdgeStrategy.Text = "Strategy";
            // 
            // tableLayoutPanel19
            // 
            tableLayoutPanel19.ColumnCount = 2;
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel19.Controls.Add(label62, 0, 2);
            tableLayoutPanel19.Controls.Add(label30, 0, 1);
            tableLayoutPanel19.Controls.Add(cmbEdgeCutSide, 1, 2);
            tableLayoutPanel19.Controls.Add(cmbEdgeDirection, 1, 1);
            tableLayoutPanel19.Controls.Add(label63, 0, 0);
            tableLayoutPanel19.Controls.Add(cmbEdgeTool, 1, 0);
            tableLayoutPanel19.Dock = DockStyle.Fill;
            tableLayoutPanel19.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel19.Location = new Point(14, 46);
            tableLayoutPanel19.Margin = new Padding(20, 19, 4, 2);
            tableLayoutPanel19.Name = "tableLayoutPanel19";
            tableLayoutPanel19.RowCount = 4;
            tableLayoutPanel19.RowStyles.Add(new RowStyle());
            tableLayoutPanel19.RowStyles.Add(new RowStyle());
            tableLayoutPanel19.RowStyles.Add(new RowStyle());
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel19.Size = new Size(817, 395);
            tableLayoutPanel19.TabIndex = 7;
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new Point(4, 104);
            label62.Margin = new Padding(4, 0, 4, 0);
            label62.Name = "label62";
            label62.Size = new Size(94, 32);
            label62.TabIndex = 3;
            label62.Text = "Cutside";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(4, 52);
            label30.Margin = new Padding(4, 0, 4, 0);
            label30.Name = "label30";
            label30.Size = new Size(197, 32);
            label30.TabIndex = 1;
            label30.Text = "Cutting Direction";
            // 
            // cmbEdgeCutSide
            // 
            cmbEdgeCutSide.Dock = DockStyle.Fill;
            cmbEdgeCutSide.FormattingEnabled = true;
            cmbEdgeCutSide.Items.AddRange(new object[] { "Inside", "Center", "Outside" });
            cmbEdgeCutSide.Location = new Point(412, 110);
            cmbEdgeCutSide.Margin = new Padding(4, 6, 4, 6);
            cmbEdgeCutSide.Name = "cmbEdgeCutSide";
            cmbEdgeCutSide.Size = new Size(401, 40);
            cmbEdgeCutSide.TabIndex = 7;
            // 
            // cmbEdgeDirection
            // 
            cmbEdgeDirection.Dock = DockStyle.Fill;
            cmbEdgeDirection.FormattingEnabled = true;
            cmbEdgeDirection.Items.AddRange(new object[] { "Clockwise", "Counter Clockwise" });
            cmbEdgeDirection.Location = new Point(412, 58);
            cmbEdgeDirection.Margin = new Padding(4, 6, 4, 6);
            cmbEdgeDirection.Name = "cmbEdgeDirection";
            cmbEdgeDirection.Size = new Size(401, 40);
            cmbEdgeDirection.TabIndex = 6;
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new Point(4, 0);
            label63.Margin = new Padding(4, 0, 4, 0);
            label63.Name = "label63";
            label63.Size = new Size(144, 32);
            label63.TabIndex = 8;
            label63.Text = "Default Tool";
            // 
            // cmbEdgeTool
            // 
            cmbEdgeTool.Dock = DockStyle.Fill;
            cmbEdgeTool.FormattingEnabled = true;
            cmbEdgeTool.Location = new Point(412, 6);
            cmbEdgeTool.Margin = new Padding(4, 6, 4, 6);
            cmbEdgeTool.Name = "cmbEdgeTool";
            cmbEdgeTool.Size = new Size(401, 40);
            cmbEdgeTool.TabIndex = 9;
            // 
            // grpEdgeTabs
            // 
            grpEdgeTabs.Controls.Add(tableLayoutPanel16);
            grpEdgeTabs.Dock = DockStyle.Fill;
            grpEdgeTabs.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpEdgeTabs.Location = new Point(28, 341);
            grpEdgeTabs.Margin = new Padding(8);
            grpEdgeTabs.Name = "grpEdgeTabs";
            grpEdgeTabs.Padding = new Padding(14, 10, 14, 14);
            grpEdgeTabs.Size = new Size(845, 455);
            grpEdgeTabs.TabIndex = 0;
            grpEdgeTabs.TabStop = false;
            grpEdgeTabs.Text = "Tabs / Bridges";
            // 
            // tableLayoutPanel16
            // 
            tableLayoutPanel16.ColumnCount = 2;
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel16.Controls.Add(cbNorth, 1, 1);
            tableLayoutPanel16.Controls.Add(txtEdgeGapSize, 1, 0);
            tableLayoutPanel16.Controls.Add(lblEdgeGapSize, 0, 0);
            tableLayoutPanel16.Controls.Add(label34, 0, 1);
            tableLayoutPanel16.Controls.Add(label41, 0, 2);
            tableLayoutPanel16.Controls.Add(label60, 0, 3);
            tableLayoutPanel16.Controls.Add(label61, 0, 4);
            tableLayoutPanel16.Controls.Add(cbEast, 1, 2);
            tableLayoutPanel16.Controls.Add(cbSouth, 1, 3);
            tableLayoutPanel16.Controls.Add(cbWest, 1, 4);
            tableLayoutPanel16.Dock = DockStyle.Fill;
            tableLayoutPanel16.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel16.Location = new Point(14, 46);
            tableLayoutPanel16.Margin = new Padding(4, 19, 20, 2);
            tableLayoutPanel16.Name = "tableLayoutPanel16";
            tableLayoutPanel16.RowCount = 6;
            tableLayoutPanel16.RowStyles.Add(new RowStyle());
            tableLayoutPanel16.RowStyles.Add(new RowStyle());
            tableLayoutPanel16.RowStyles.Add(new RowStyle());
            tableLayoutPanel16.RowStyles.Add(new RowStyle());
            tableLayoutPanel16.RowStyles.Add(new RowStyle());
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel16.Size = new Size(817, 395);
            tableLayoutPanel16.TabIndex = 6;
            // 
            // cbNorth
            // 
            cbNorth.AutoSize = true;
            cbNorth.Dock = DockStyle.Fill;
            cbNorth.Location = new Point(412, 57);
            cbNorth.Margin = new Padding(4, 6, 4, 6);
            cbNorth.Name = "cbNorth";
            cbNorth.Size = new Size(401, 36);
            cbNorth.TabIndex = 24;
            cbNorth.Text = "Enabled";
            cbNorth.UseVisualStyleBackColor = true;
            // 
            // txtEdgeGapSize
            // 
            txtEdgeGapSize.BorderStyle = BorderStyle.FixedSingle;
            txtEdgeGapSize.Dock = DockStyle.Fill;
            txtEdgeGapSize.Location = new Point(412, 6);
            txtEdgeGapSize.Margin = new Padding(4, 6, 4, 6);
            txtEdgeGapSize.Name = "txtEdgeGapSize";
            txtEdgeGapSize.Size = new Size(401, 39);
            txtEdgeGapSize.TabIndex = 13;
            // 
            // lblEdgeGapSize
            // 
            lblEdgeGapSize.AutoSize = true;
            lblEdgeGapSize.Location = new Point(4, 0);
            lblEdgeGapSize.Margin = new Padding(4, 0, 4, 0);
            lblEdgeGapSize.Name = "lblEdgeGapSize";
            lblEdgeGapSize.Size = new Size(191, 32);
            lblEdgeGapSize.TabIndex = 1;
            lblEdgeGapSize.Text = "Default Gap Size";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new Point(4, 51);
            label34.Margin = new Padding(4, 0, 4, 0);
            label34.Name = "label34";
            label34.Size = new Size(210, 32);
            label34.TabIndex = 3;
            label34.Text = "Default Gap North";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new Point(4, 99);
            label41.Margin = new Padding(4, 0, 4, 0);
            label41.Name = "label41";
            label41.Size = new Size(190, 32);
            label41.TabIndex = 4;
            label41.Text = "Default Gap East";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new Point(4, 147);
            label60.Margin = new Padding(4, 0, 4, 0);
            label60.Name = "label60";
            label60.Size = new Size(211, 32);
            label60.TabIndex = 5;
            label60.Text = "Default Gap South";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Location = new Point(4, 195);
            label61.Margin = new Padding(4, 0, 4, 0);
            label61.Name = "label61";
            label61.Size = new Size(200, 32);
            label61.TabIndex = 6;
            label61.Text = "Default Gap West";
            // 
            // cbEast
            // 
            cbEast.AutoSize = true;
            cbEast.Dock = DockStyle.Fill;
            cbEast.Location = new Point(412, 105);
            cbEast.Margin = new Padding(4, 6, 4, 6);
            cbEast.Name = "cbEast";
            cbEast.Size = new Size(401, 36);
            cbEast.TabIndex = 25;
            cbEast.Text = "Enabled";
            cbEast.UseVisualStyleBackColor = true;
            // 
            // cbSouth
            // 
            cbSouth.AutoSize = true;
            cbSouth.Dock = DockStyle.Fill;
            cbSouth.Location = new Point(412, 153);
            cbSouth.Margin = new Padding(4, 6, 4, 6);
            cbSouth.Name = "cbSouth";
            cbSouth.Size = new Size(401, 36);
            cbSouth.TabIndex = 26;
            cbSouth.Text = "Enabled";
            cbSouth.UseVisualStyleBackColor = true;
            // 
            // cbWest
            // 
            cbWest.AutoSize = true;
            cbWest.Dock = DockStyle.Fill;
            cbWest.Location = new Point(412, 201);
            cbWest.Margin = new Padding(4, 6, 4, 6);
            cbWest.Name = "cbWest";
            cbWest.Size = new Size(401, 36);
            cbWest.TabIndex = 27;
            cbWest.Text = "Enabled";
            cbWest.UseVisualStyleBackColor = true;
            // 
            // grpEdgeFeed
            // 
            grpEdgeFeed.Controls.Add(tableLayoutPanel6);
            grpEdgeFeed.Dock = DockStyle.Fill;
            grpEdgeFeed.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpEdgeFeed.Location = new Point(889, 27);
            grpEdgeFeed.Margin = new Padding(8);
            grpEdgeFeed.Name = "grpEdgeFeed";
            grpEdgeFeed.Padding = new Padding(14, 10, 14, 14);
            grpEdgeFeed.Size = new Size(845, 298);
            grpEdgeFeed.TabIndex = 5;
            grpEdgeFeed.TabStop = false;
            grpEdgeFeed.Text = "Feed / Speed";
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.Controls.Add(lblEdgeFeedRate, 0, 0);
            tableLayoutPanel6.Controls.Add(lblEdgePlungeFeed, 0, 1);
            tableLayoutPanel6.Controls.Add(txtEdgeFeed, 1, 0);
            tableLayoutPanel6.Controls.Add(txtEdgePlunge, 1, 1);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel6.Location = new Point(14, 46);
            tableLayoutPanel6.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 3;
            tableLayoutPanel6.RowStyles.Add(new RowStyle());
            tableLayoutPanel6.RowStyles.Add(new RowStyle());
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.Size = new Size(817, 238);
            tableLayoutPanel6.TabIndex = 5;
            // 
            // lblEdgeFeedRate
            // 
            lblEdgeFeedRate.AutoSize = true;
            lblEdgeFeedRate.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblEdgeFeedRate.Location = new Point(4, 0);
            lblEdgeFeedRate.Margin = new Padding(4, 0, 4, 0);
            lblEdgeFeedRate.Name = "lblEdgeFeedRate";
            lblEdgeFeedRate.Size = new Size(97, 32);
            lblEdgeFeedRate.TabIndex = 1;
            lblEdgeFeedRate.Text = "XY Feed";
            // 
            // lblEdgePlungeFeed
            // 
            lblEdgePlungeFeed.AutoSize = true;
            lblEdgePlungeFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblEdgePlungeFeed.Location = new Point(4, 51);
            lblEdgePlungeFeed.Margin = new Padding(4, 0, 4, 0);
            lblEdgePlungeFeed.Name = "lblEdgePlungeFeed";
            lblEdgePlungeFeed.Size = new Size(141, 32);
            lblEdgePlungeFeed.TabIndex = 2;
            lblEdgePlungeFeed.Text = "Plunge Feed";
            // 
            // txtEdgeFeed
            // 
            txtEdgeFeed.BorderStyle = BorderStyle.FixedSingle;
            txtEdgeFeed.Dock = DockStyle.Fill;
            txtEdgeFeed.Location = new Point(412, 6);
            txtEdgeFeed.Margin = new Padding(4, 6, 4, 6);
            txtEdgeFeed.Name = "txtEdgeFeed";
            txtEdgeFeed.Size = new Size(401, 39);
            txtEdgeFeed.TabIndex = 11;
            // 
            // txtEdgePlunge
            // 
            txtEdgePlunge.BorderStyle = BorderStyle.FixedSingle;
            txtEdgePlunge.Dock = DockStyle.Fill;
            txtEdgePlunge.Location = new Point(412, 57);
            txtEdgePlunge.Margin = new Padding(4, 6, 4, 6);
            txtEdgePlunge.Name = "txtEdgePlunge";
            txtEdgePlunge.Size = new Size(401, 39);
            txtEdgePlunge.TabIndex = 12;
            // 
            // grpEdgeDepth
            // 
            grpEdgeDepth.Controls.Add(tableLayoutPanel7);
            grpEdgeDepth.Dock = DockStyle.Fill;
            grpEdgeDepth.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpEdgeDepth.Location = new Point(28, 27);
            grpEdgeDepth.Margin = new Padding(8);
            grpEdgeDepth.Name = "grpEdgeDepth";
            grpEdgeDepth.Padding = new Padding(14, 10, 14, 14);
            grpEdgeDepth.Size = new Size(845, 298);
            grpEdgeDepth.TabIndex = 0;
            grpEdgeDepth.TabStop = false;
            grpEdgeDepth.Text = "Depth / Passes";
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(txtEdgeMDOC, 1, 2);
            tableLayoutPanel7.Controls.Add(txtEdgeExtraZ, 1, 0);
            tableLayoutPanel7.Controls.Add(lblEdgeExtraZ, 0, 0);
            tableLayoutPanel7.Controls.Add(label54, 0, 1);
            tableLayoutPanel7.Controls.Add(lblEdgeDOC, 0, 2);
            tableLayoutPanel7.Controls.Add(cbEdgePasses, 1, 1);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel7.Location = new Point(14, 46);
            tableLayoutPanel7.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 4;
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.Size = new Size(817, 238);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // txtEdgeMDOC
            // 
            txtEdgeMDOC.BorderStyle = BorderStyle.FixedSingle;
            txtEdgeMDOC.Dock = DockStyle.Fill;
            txtEdgeMDOC.Location = new Point(412, 105);
            txtEdgeMDOC.Margin = new Padding(4, 6, 4, 6);
            txtEdgeMDOC.Name = "txtEdgeMDOC";
            txtEdgeMDOC.Size = new Size(401, 39);
            txtEdgeMDOC.TabIndex = 22;
            // 
            // txtEdgeExtraZ
            // 
            txtEdgeExtraZ.BorderStyle = BorderStyle.FixedSingle;
            txtEdgeExtraZ.Dock = DockStyle.Fill;
            txtEdgeExtraZ.Location = new Point(412, 6);
            txtEdgeExtraZ.Margin = new Padding(4, 6, 4, 6);
            txtEdgeExtraZ.Name = "txtEdgeExtraZ";
            txtEdgeExtraZ.Size = new Size(401, 39);
            txtEdgeExtraZ.TabIndex = 17;
            // 
            // lblEdgeExtraZ
            // 
            lblEdgeExtraZ.AutoSize = true;
            lblEdgeExtraZ.Location = new Point(4, 0);
            lblEdgeExtraZ.Margin = new Padding(4, 0, 4, 0);
            lblEdgeExtraZ.Name = "lblEdgeExtraZ";
            lblEdgeExtraZ.Size = new Size(258, 32);
            lblEdgeExtraZ.TabIndex = 1;
            lblEdgeExtraZ.Text = "Extra Depth Below PCB";
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new Point(4, 51);
            label54.Margin = new Padding(4, 0, 4, 0);
            label54.Name = "label54";
            label54.Size = new Size(139, 32);
            label54.TabIndex = 18;
            label54.Text = "Multipasses";
            // 
            // lblEdgeDOC
            // 
            lblEdgeDOC.AutoSize = true;
            lblEdgeDOC.Location = new Point(4, 99);
            lblEdgeDOC.Margin = new Padding(4, 0, 4, 0);
            lblEdgeDOC.Name = "lblEdgeDOC";
            lblEdgeDOC.Size = new Size(228, 32);
            lblEdgeDOC.TabIndex = 19;
            lblEdgeDOC.Text = "Max. Depth Per Pass";
            // 
            // cbEdgePasses
            // 
            cbEdgePasses.AutoSize = true;
            cbEdgePasses.Dock = DockStyle.Fill;
            cbEdgePasses.Location = new Point(412, 57);
            cbEdgePasses.Margin = new Padding(4, 6, 4, 6);
            cbEdgePasses.Name = "cbEdgePasses";
            cbEdgePasses.Size = new Size(401, 36);
            cbEdgePasses.TabIndex = 23;
            cbEdgePasses.Text = "Enabled";
            cbEdgePasses.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            panel8.Controls.Add(lblSaveEdgeCut);
            panel8.Controls.Add(btnSaveEdgeCut);
            panel8.Dock = DockStyle.Fill;
            panel8.Location = new Point(24, 806);
            panel8.Margin = new Padding(4, 2, 4, 2);
            panel8.Name = "panel8";
            panel8.Size = new Size(853, 97);
            panel8.TabIndex = 4;
            // 
            // lblSaveEdgeCut
            // 
            lblSaveEdgeCut.AutoSize = true;
            lblSaveEdgeCut.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblSaveEdgeCut.ForeColor = Color.LimeGreen;
            lblSaveEdgeCut.Location = new Point(197, 32);
            lblSaveEdgeCut.Margin = new Padding(4, 0, 4, 0);
            lblSaveEdgeCut.Name = "lblSaveEdgeCut";
            lblSaveEdgeCut.Size = new Size(157, 32);
            lblSaveEdgeCut.TabIndex = 1;
            lblSaveEdgeCut.Text = "Save Message";
            // 
            // btnSaveEdgeCut
            // 
            btnSaveEdgeCut.BackColor = SystemColors.Control;
            btnSaveEdgeCut.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaveEdgeCut.Location = new Point(13, 23);
            btnSaveEdgeCut.Margin = new Padding(4, 2, 4, 2);
            btnSaveEdgeCut.Name = "btnSaveEdgeCut";
            btnSaveEdgeCut.Size = new Size(150, 47);
            btnSaveEdgeCut.TabIndex = 0;
            btnSaveEdgeCut.Text = "Save";
            btnSaveEdgeCut.UseVisualStyleBackColor = false;
            btnSaveEdgeCut.Click += btnSaveEdgeCut_Click;
            // 
            // tabSolderMask
            // 
            tabSolderMask.BackColor = Color.White;
            tabSolderMask.Controls.Add(tableLayoutPanel8);
            tabSolderMask.Location = new Point(8, 58);
            tabSolderMask.Margin = new Padding(4, 2, 4, 2);
            tabSolderMask.Name = "tabSolderMask";
            tabSolderMask.Padding = new Padding(4, 2, 4, 2);
            tabSolderMask.Size = new Size(1770, 928);
            tabSolderMask.TabIndex = 3;
            tabSolderMask.Text = "Solder Mask";
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 2;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.Controls.Add(grpSMStrategy, 0, 0);
            tableLayoutPanel8.Controls.Add(grpSMMilling, 1, 0);
            tableLayoutPanel8.Controls.Add(panel9, 0, 1);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Location = new Point(4, 2);
            tableLayoutPanel8.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.Padding = new Padding(20);
            tableLayoutPanel8.RowCount = 2;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel8.Size = new Size(1762, 924);
            tableLayoutPanel8.TabIndex = 3;
            // 
            // grpSMStrategy
            // 
            grpSMStrategy.AutoSize = true;
            grpSMStrategy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            grpSMStrategy.Controls.Add(tableLayoutPanel10);
            grpSMStrategy.Dock = DockStyle.Fill;
            grpSMStrategy.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            grpSMStrategy.Location = new Point(28, 28);
            grpSMStrategy.Margin = new Padding(8);
            grpSMStrategy.Name = "grpSMStrategy";
            grpSMStrategy.Padding = new Padding(14, 10, 14, 14);
            grpSMStrategy.Size = new Size(845, 768);
            grpSMStrategy.TabIndex = 0;
            grpSMStrategy.TabStop = false;
            grpSMStrategy.Text = "Strategy";
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.AutoSize = true;
            tableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel10.ColumnCount = 2;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel10.Controls.Add(label64, 0, 0);
            tableLayoutPanel10.Controls.Add(cbSMPads, 1, 0);
            tableLayoutPanel10.Controls.Add(label65, 0, 1);
            tableLayoutPanel10.Controls.Add(cbSMVias, 1, 1);
            tableLayoutPanel10.Controls.Add(cbSMLaserAblation, 0, 2);
            tableLayoutPanel10.Dock = DockStyle.Top;
            tableLayoutPanel10.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tableLayoutPanel10.Location = new Point(14, 46);
            tableLayoutPanel10.Margin = new Padding(0);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 4;
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.Size = new Size(817, 144);
            tableLayoutPanel10.TabIndex = 0;
            // 
            // label64
            // 
            label64.Anchor = AnchorStyles.Left;
            label64.AutoSize = true;
            label64.Location = new Point(4, 8);
            label64.Margin = new Padding(4, 6, 4, 6);
            label64.Name = "label64";
            label64.Size = new Size(158, 32);
            label64.TabIndex = 20;
            label64.Text = "Remove from";
            // 
            // cbSMPads
            // 
            cbSMPads.Anchor = AnchorStyles.Left;
            cbSMPads.AutoSize = true;
            cbSMPads.Checked = true;
            cbSMPads.CheckState = CheckState.Checked;
            cbSMPads.Location = new Point(412, 6);
            cbSMPads.Margin = new Padding(4, 6, 4, 6);
            cbSMPads.Name = "cbSMPads";
            cbSMPads.Size = new Size(94, 36);
            cbSMPads.TabIndex = 22;
            cbSMPads.Text = "Pads";
            cbSMPads.UseVisualStyleBackColor = true;
            // 
            // label65
            // 
            label65.Anchor = AnchorStyles.Left;
            label65.AutoSize = true;
            label65.Location = new Point(4, 56);
            label65.Margin = new Padding(4, 6, 4, 6);
            label65.Name = "label65";
            label65.Size = new Size(158, 32);
            label65.TabIndex = 21;
            label65.Text = "Remove from";
            // 
            // cbSMVias
            // 
            cbSMVias.Anchor = AnchorStyles.Left;
            cbSMVias.AutoSize = true;
            cbSMVias.Checked = true;
            cbSMVias.CheckState = CheckState.Checked;
            cbSMVias.Location = new Point(412, 54);
            cbSMVias.Margin = new Padding(4, 6, 4, 6);
            cbSMVias.Name = "cbSMVias";
            cbSMVias.Size = new Size(89, 36);
            cbSMVias.TabIndex = 23;
            cbSMVias.Text = "Vias";
            cbSMVias.UseVisualStyleBackColor = true;
            // 
            // cbSMLaserAblation
            // 
            cbSMLaserAblation.AutoSize = true;
            cbSMLaserAblation.Checked = true;
            cbSMLaserAblation.CheckState = CheckState.Checked;
            tableLayoutPanel10.SetColumnSpan(cbSMLaserAblation, 2);
            cbSMLaserAblation.Location = new Point(4, 102);
            cbSMLaserAblation.Margin = new Padding(4, 6, 4, 6);
            cbSMLaserAblation.Name = "cbSMLaserAblation";
            cbSMLaserAblation.Size = new Size(490, 36);
            cbSMLaserAblation.TabIndex = 1;
            cbSMLaserAblation.Text = "Use Laser Ablation instead of CNC milling";
            cbSMLaserAblation.UseVisualStyleBackColor = true;
            // 
            // grpSMMilling
            // 
            grpSMMilling.AutoSize = true;
            grpSMMilling.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            grpSMMilling.Controls.Add(tableLayoutPanel9);
            grpSMMilling.Dock = DockStyle.Fill;
            grpSMMilling.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            grpSMMilling.Location = new Point(889, 28);
            grpSMMilling.Margin = new Padding(8);
            grpSMMilling.Name = "grpSMMilling";
            grpSMMilling.Padding = new Padding(14, 10, 14, 14);
            grpSMMilling.Size = new Size(845, 768);
            grpSMMilling.TabIndex = 1;
            grpSMMilling.TabStop = false;
            grpSMMilling.Text = "Milling Parameters";
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.AutoSize = true;
            tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel9.Controls.Add(label45, 0, 0);
            tableLayoutPanel9.Controls.Add(cmbSMTool, 1, 0);
            tableLayoutPanel9.Controls.Add(label47, 0, 1);
            tableLayoutPanel9.Controls.Add(txtSMOverlap, 1, 1);
            tableLayoutPanel9.Controls.Add(lblSMCutZ, 0, 2);
            tableLayoutPanel9.Controls.Add(txtSMCutZ, 1, 2);
            tableLayoutPanel9.Controls.Add(lblSMFeed, 0, 3);
            tableLayoutPanel9.Controls.Add(txtSMFeed, 1, 3);
            tableLayoutPanel9.Controls.Add(lblSMInnerOffset, 0, 4);
            tableLayoutPanel9.Controls.Add(txtSMInnerOffset, 1, 4);
            tableLayoutPanel9.Controls.Add(lblSMRemovalPasses, 0, 5);
            tableLayoutPanel9.Controls.Add(numSMRemovalPasses, 1, 5);
            tableLayoutPanel9.Dock = DockStyle.Top;
            tableLayoutPanel9.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        }
    }
}
