/*
 * Lays out the contour, clearing and drilling tab controls and hooks up the click handlers for
 * both Save buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BraleTia.Forms
{
    public partial class CAMParametersForm : Form
    {
        private void InitializeComponentPart2()
        {
            tableLayoutPanel18.Controls.Add(txtContourDepth, 1, 0);
            tableLayoutPanel18.Controls.Add(lblContourMax, 0, 1);
            tableLayoutPanel18.Controls.Add(lblContourFeedRate, 0, 2);
            tableLayoutPanel18.Controls.Add(txtContourFeed, 1, 2);
            tableLayoutPanel18.Controls.Add(lblContourPlungeFeed, 0, 3);
            tableLayoutPanel18.Controls.Add(txtContourPlunge, 1, 3);
            tableLayoutPanel18.Dock = DockStyle.Fill;
            tableLayoutPanel18.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel18.Location = new Point(14, 46);
            tableLayoutPanel18.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel18.Name = "tableLayoutPanel18";
            tableLayoutPanel18.RowCount = 5;
            tableLayoutPanel18.RowStyles.Add(new RowStyle());
            tableLayoutPanel18.RowStyles.Add(new RowStyle());
            tableLayoutPanel18.RowStyles.Add(new RowStyle());
            tableLayoutPanel18.RowStyles.Add(new RowStyle());
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel18.Size = new Size(817, 710);
            tableLayoutPanel18.TabIndex = 6;
            // 
            // txtContourMaxDepth
            // 
            txtContourMaxDepth.BorderStyle = BorderStyle.FixedSingle;
            txtContourMaxDepth.Dock = DockStyle.Fill;
            txtContourMaxDepth.Location = new Point(412, 57);
            txtContourMaxDepth.Margin = new Padding(4, 6, 4, 6);
            txtContourMaxDepth.Name = "txtContourMaxDepth";
            txtContourMaxDepth.Size = new Size(401, 39);
            txtContourMaxDepth.TabIndex = 17;
            // 
            // lblContourDepth
            // 
            lblContourDepth.AutoSize = true;
            lblContourDepth.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblContourDepth.Location = new Point(4, 0);
            lblContourDepth.Margin = new Padding(4, 0, 4, 0);
            lblContourDepth.Name = "lblContourDepth";
            lblContourDepth.Size = new Size(120, 32);
            lblContourDepth.TabIndex = 1;
            lblContourDepth.Text = "Cut Depth";
            // 
            // txtContourDepth
            // 
            txtContourDepth.BorderStyle = BorderStyle.FixedSingle;
            txtContourDepth.Dock = DockStyle.Fill;
            txtContourDepth.Location = new Point(412, 6);
            txtContourDepth.Margin = new Padding(4, 6, 4, 6);
            txtContourDepth.Name = "txtContourDepth";
            txtContourDepth.Size = new Size(401, 39);
            txtContourDepth.TabIndex = 13;
            // 
            // lblContourMax
            // 
            lblContourMax.AutoSize = true;
            lblContourMax.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point, 0);
            lblContourMax.Location = new Point(4, 51);
            lblContourMax.Margin = new Padding(4, 0, 4, 0);
            lblContourMax.Name = "lblContourMax";
            lblContourMax.Size = new Size(133, 32);
            lblContourMax.TabIndex = 14;
            lblContourMax.Text = "Max. Depth";
            // 
            // lblContourFeedRate
            // 
            lblContourFeedRate.AutoSize = true;
            lblContourFeedRate.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblContourFeedRate.Location = new Point(4, 102);
            lblContourFeedRate.Margin = new Padding(4, 0, 4, 0);
            lblContourFeedRate.Name = "lblContourFeedRate";
            lblContourFeedRate.Size = new Size(97, 32);
            lblContourFeedRate.TabIndex = 15;
            lblContourFeedRate.Text = "XY Feed";
            // 
            // txtContourFeed
            // 
            txtContourFeed.BorderStyle = BorderStyle.FixedSingle;
            txtContourFeed.Dock = DockStyle.Fill;
            txtContourFeed.Location = new Point(412, 108);
            txtContourFeed.Margin = new Padding(4, 6, 4, 6);
            txtContourFeed.Name = "txtContourFeed";
            txtContourFeed.Size = new Size(401, 39);
            txtContourFeed.TabIndex = 16;
            // 
            // lblContourPlungeFeed
            // 
            lblContourPlungeFeed.AutoSize = true;
            lblContourPlungeFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblContourPlungeFeed.Location = new Point(4, 153);
            lblContourPlungeFeed.Margin = new Padding(4, 0, 4, 0);
            lblContourPlungeFeed.Name = "lblContourPlungeFeed";
            lblContourPlungeFeed.Size = new Size(141, 32);
            lblContourPlungeFeed.TabIndex = 18;
            lblContourPlungeFeed.Text = "Plunge Feed";
            // 
            // txtContourPlunge
            // 
            txtContourPlunge.BorderStyle = BorderStyle.FixedSingle;
            txtContourPlunge.Dock = DockStyle.Fill;
            txtContourPlunge.Location = new Point(412, 159);
            txtContourPlunge.Margin = new Padding(4, 6, 4, 6);
            txtContourPlunge.Name = "txtContourPlunge";
            txtContourPlunge.Size = new Size(401, 39);
            txtContourPlunge.TabIndex = 19;
            // 
            // grpContourStrategy
            // 
            grpContourStrategy.Controls.Add(tableLayoutPanel17);
            grpContourStrategy.Dock = DockStyle.Fill;
            grpContourStrategy.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpContourStrategy.Location = new Point(28, 27);
            grpContourStrategy.Margin = new Padding(8);
            grpContourStrategy.Name = "grpContourStrategy";
            grpContourStrategy.Padding = new Padding(14, 10, 14, 14);
            grpContourStrategy.Size = new Size(845, 770);
            grpContourStrategy.TabIndex = 0;
            grpContourStrategy.TabStop = false;
            grpContourStrategy.Text = "Strategy";
            // 
            // tableLayoutPanel17
            // 
            tableLayoutPanel17.ColumnCount = 2;
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel17.Controls.Add(label2, 0, 0);
            tableLayoutPanel17.Controls.Add(label3, 0, 1);
            tableLayoutPanel17.Controls.Add(label4, 0, 2);
            tableLayoutPanel17.Controls.Add(label5, 0, 3);
            tableLayoutPanel17.Controls.Add(txtContourPasses, 1, 1);
            tableLayoutPanel17.Controls.Add(txtContourOverlap, 1, 2);
            tableLayoutPanel17.Controls.Add(cmbContourTool, 1, 0);
            tableLayoutPanel17.Controls.Add(cmbContourCutside, 1, 3);
            tableLayoutPanel17.Controls.Add(lblExtraOffset, 0, 4);
            tableLayoutPanel17.Controls.Add(txtExtraOffset, 1, 4);
            tableLayoutPanel17.Dock = DockStyle.Fill;
            tableLayoutPanel17.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel17.Location = new Point(14, 46);
            tableLayoutPanel17.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel17.Name = "tableLayoutPanel17";
            tableLayoutPanel17.RowCount = 6;
            tableLayoutPanel17.RowStyles.Add(new RowStyle());
            tableLayoutPanel17.RowStyles.Add(new RowStyle());
            tableLayoutPanel17.RowStyles.Add(new RowStyle());
            tableLayoutPanel17.RowStyles.Add(new RowStyle());
            tableLayoutPanel17.RowStyles.Add(new RowStyle());
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel17.Size = new Size(817, 710);
            tableLayoutPanel17.TabIndex = 4;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(4, 0);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(144, 32);
            label2.TabIndex = 1;
            label2.Text = "Default Tool";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(4, 52);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(205, 32);
            label3.TabIndex = 2;
            label3.Text = "Number of Passes";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(4, 103);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(189, 32);
            label4.TabIndex = 3;
            label4.Text = "Pass Overlap (%)";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label5.Location = new Point(4, 154);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(100, 32);
            label5.TabIndex = 4;
            label5.Text = "Cut Side";
            // 
            // txtContourPasses
            // 
            txtContourPasses.BorderStyle = BorderStyle.FixedSingle;
            txtContourPasses.Dock = DockStyle.Fill;
            txtContourPasses.Location = new Point(412, 58);
            txtContourPasses.Margin = new Padding(4, 6, 4, 6);
            txtContourPasses.Name = "txtContourPasses";
            txtContourPasses.Size = new Size(401, 39);
            txtContourPasses.TabIndex = 11;
            // 
            // txtContourOverlap
            // 
            txtContourOverlap.BorderStyle = BorderStyle.FixedSingle;
            txtContourOverlap.Dock = DockStyle.Fill;
            txtContourOverlap.Location = new Point(412, 109);
            txtContourOverlap.Margin = new Padding(4, 6, 4, 6);
            txtContourOverlap.Name = "txtContourOverlap";
            txtContourOverlap.Size = new Size(401, 39);
            txtContourOverlap.TabIndex = 12;
            // 
            // cmbContourTool
            // 
            cmbContourTool.Dock = DockStyle.Fill;
            cmbContourTool.FormattingEnabled = true;
            cmbContourTool.Items.AddRange(new object[] { "mm/min", "m/min", "inch/min" });
            cmbContourTool.Location = new Point(412, 6);
            cmbContourTool.Margin = new Padding(4, 6, 4, 6);
            cmbContourTool.Name = "cmbContourTool";
            cmbContourTool.Size = new Size(401, 40);
            cmbContourTool.TabIndex = 16;
            // 
            // cmbContourCutside
            // 
            cmbContourCutside.Dock = DockStyle.Fill;
            cmbContourCutside.FormattingEnabled = true;
            cmbContourCutside.Items.AddRange(new object[] { "Inside", "Center", "Outside" });
            cmbContourCutside.Location = new Point(412, 160);
            cmbContourCutside.Margin = new Padding(4, 6, 4, 6);
            cmbContourCutside.Name = "cmbContourCutside";
            cmbContourCutside.Size = new Size(401, 40);
            cmbContourCutside.TabIndex = 17;
            // 
            // lblExtraOffset
            // 
            lblExtraOffset.AutoSize = true;
            lblExtraOffset.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblExtraOffset.Location = new Point(4, 206);
            lblExtraOffset.Margin = new Padding(4, 0, 4, 0);
            lblExtraOffset.Name = "lblExtraOffset";
            lblExtraOffset.Size = new Size(135, 32);
            lblExtraOffset.TabIndex = 18;
            lblExtraOffset.Text = "Extra Offset";
            // 
            // txtExtraOffset
            // 
            txtExtraOffset.BorderStyle = BorderStyle.FixedSingle;
            txtExtraOffset.Dock = DockStyle.Fill;
            txtExtraOffset.Location = new Point(412, 212);
            txtExtraOffset.Margin = new Padding(4, 6, 4, 6);
            txtExtraOffset.Name = "txtExtraOffset";
            txtExtraOffset.Size = new Size(401, 39);
            txtExtraOffset.TabIndex = 19;
            // 
            // panel5
            // 
            panel5.Controls.Add(lblSaveContouring);
            panel5.Controls.Add(btnContouring);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(24, 807);
            panel5.Margin = new Padding(4, 2, 4, 2);
            panel5.Name = "panel5";
            panel5.Size = new Size(853, 96);
            panel5.TabIndex = 3;
            // 
            // lblSaveContouring
            // 
            lblSaveContouring.AutoSize = true;
            lblSaveContouring.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblSaveContouring.ForeColor = Color.LimeGreen;
            lblSaveContouring.Location = new Point(197, 32);
            lblSaveContouring.Margin = new Padding(4, 0, 4, 0);
            lblSaveContouring.Name = "lblSaveContouring";
            lblSaveContouring.Size = new Size(157, 32);
            lblSaveContouring.TabIndex = 1;
            lblSaveContouring.Text = "Save Message";
            // 
            // btnContouring
            // 
            btnContouring.BackColor = SystemColors.Control;
            btnContouring.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnContouring.Location = new Point(13, 23);
            btnContouring.Margin = new Padding(4, 2, 4, 2);
            btnContouring.Name = "btnContouring";
            btnContouring.Size = new Size(150, 47);
            btnContouring.TabIndex = 0;
            btnContouring.Text = "Save";
            btnContouring.UseVisualStyleBackColor = false;
            btnContouring.Click += btnContouring_Click;
            // 
            // tabClearing
            // 
            tabClearing.BackColor = Color.White;
            tabClearing.Controls.Add(tableLayoutClearing);
            tabClearing.Location = new Point(8, 58);
            tabClearing.Margin = new Padding(4, 2, 4, 2);
            tabClearing.Name = "tabClearing";
            tabClearing.Padding = new Padding(4, 2, 4, 2);
            tabClearing.Size = new Size(1770, 928);
            tabClearing.TabIndex = 7;
            tabClearing.Text = "NCC";
            // 
            // tableLayoutClearing
            //
            tableLayoutClearing.ColumnCount = 2;
            tableLayoutClearing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutClearing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutClearing.Controls.Add(grpClearingDefaults, 0, 0);
            tableLayoutClearing.Controls.Add(grpClearingCutting, 1, 0);
            tableLayoutClearing.Controls.Add(panelClearingSave, 0, 1);
            tableLayoutClearing.Dock = DockStyle.Fill;
            tableLayoutClearing.Location = new Point(4, 2);
            tableLayoutClearing.Name = "tableLayoutClearing";
            tableLayoutClearing.Padding = new Padding(20, 19, 20, 19);
            tableLayoutClearing.RowCount = 2;
            tableLayoutClearing.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutClearing.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutClearing.Size = new Size(1762, 924);
            tableLayoutClearing.TabIndex = 0;
            //
            // grpClearingDefaults
            //
            grpClearingDefaults.Controls.Add(tableLayoutClearingDefaults);
            grpClearingDefaults.Dock = DockStyle.Fill;
            grpClearingDefaults.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpClearingDefaults.Location = new Point(28, 27);
            grpClearingDefaults.Margin = new Padding(8);
            grpClearingDefaults.Name = "grpClearingDefaults";
            grpClearingDefaults.Padding = new Padding(14, 10, 14, 14);
            grpClearingDefaults.Size = new Size(845, 770);
            grpClearingDefaults.TabIndex = 0;
            grpClearingDefaults.TabStop = false;
            grpClearingDefaults.Text = "Clearing Tools";
            //
            // tableLayoutClearingDefaults
            //
            tableLayoutClearingDefaults.ColumnCount = 2;
            tableLayoutClearingDefaults.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutClearingDefaults.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutClearingDefaults.Controls.Add(label8, 0, 7);
            tableLayoutClearingDefaults.Controls.Add(lblClearingTool, 0, 0);
            tableLayoutClearingDefaults.Controls.Add(cmbClearingTool, 1, 0);
            tableLayoutClearingDefaults.Controls.Add(lblClearingMasterTool, 0, 1);
            tableLayoutClearingDefaults.Controls.Add(cmbClearingMasterTool, 1, 1);
            tableLayoutClearingDefaults.Controls.Add(lblClearingBulkTool, 0, 2);
            tableLayoutClearingDefaults.Controls.Add(cmbClearingBulkTool, 1, 2);
            tableLayoutClearingDefaults.Controls.Add(lblClearingRestTool, 0, 3);
            tableLayoutClearingDefaults.Controls.Add(cmbClearingRestTool, 1, 3);
            tableLayoutClearingDefaults.Controls.Add(lblClearingLayer, 0, 4);
            tableLayoutClearingDefaults.Controls.Add(cmbClearingLayer, 1, 4);
            tableLayoutClearingDefaults.Controls.Add(lblClearingOverlap, 0, 5);
            tableLayoutClearingDefaults.Controls.Add(txtClearingOverlap, 1, 5);
            tableLayoutClearingDefaults.Controls.Add(lblClearingExtraClearance, 0, 6);
            tableLayoutClearingDefaults.Controls.Add(txtClearingExtraClearance, 1, 6);
            tableLayoutClearingDefaults.Controls.Add(lblClearingValidationTolerance, 0, 8);
            tableLayoutClearingDefaults.Controls.Add(txtClearingValidationTolerance, 1, 8);
            tableLayoutClearingDefaults.Controls.Add(lblClearingToleranceHelp, 0, 9);
            tableLayoutClearingDefaults.Dock = DockStyle.Fill;
            tableLayoutClearingDefaults.Font = new Font("Segoe UI", 9F);
            tableLayoutClearingDefaults.Location = new Point(14, 46);
            tableLayoutClearingDefaults.Name = "tableLayoutClearingDefaults";
            tableLayoutClearingDefaults.RowCount = 11;
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutClearingDefaults.Size = new Size(817, 710);
            tableLayoutClearingDefaults.TabIndex = 0;
            //
            // label8
            //
            label8.AutoSize = true;
            tableLayoutClearingDefaults.SetColumnSpan(label8, 2);
            label8.ForeColor = SystemColors.GrayText;
            label8.Location = new Point(3, 362);
            label8.Name = "label8";
            label8.Padding = new Padding(0, 10, 0, 0);
            label8.Size = new Size(746, 74);
            label8.TabIndex = 17;
            label8.Text = "Adds an extra milling offset outside copper tracks and pads. Positive values increase electrical isolation; negative values reduce it.";
            //
            // lblClearingTool
            //
            lblClearingTool.AutoSize = true;
            lblClearingTool.Location = new Point(4, 8);
            lblClearingTool.Margin = new Padding(4, 8, 4, 0);
            lblClearingTool.Name = "lblClearingTool";
            lblClearingTool.Size = new Size(132, 32);
            lblClearingTool.TabIndex = 0;
            lblClearingTool.Text = "Single Tool";
            //
            // cmbClearingTool
            //
            cmbClearingTool.Dock = DockStyle.Fill;
            cmbClearingTool.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbClearingTool.Location = new Point(412, 6);
            cmbClearingTool.Margin = new Padding(4, 6, 4, 6);
            cmbClearingTool.Name = "cmbClearingTool";
            cmbClearingTool.Size = new Size(401, 40);
            cmbClearingTool.TabIndex = 1;
            //
            // lblClearingMasterTool
            //
            lblClearingMasterTool.AutoSize = true;
            lblClearingMasterTool.Location = new Point(4, 60);
            lblClearingMasterTool.Margin = new Padding(4, 8, 4, 0);
            lblClearingMasterTool.Name = "lblClearingMasterTool";
            lblClearingMasterTool.Size = new Size(221, 32);
            lblClearingMasterTool.TabIndex = 2;
            lblClearingMasterTool.Text = "Master / Detail tool";
            //
            // cmbClearingMasterTool
            //
            cmbClearingMasterTool.Dock = DockStyle.Fill;
            cmbClearingMasterTool.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbClearingMasterTool.Location = new Point(412, 58);
            cmbClearingMasterTool.Margin = new Padding(4, 6, 4, 6);
            cmbClearingMasterTool.Name = "cmbClearingMasterTool";
            cmbClearingMasterTool.Size = new Size(401, 40);
            cmbClearingMasterTool.TabIndex = 3;
            //
            // lblClearingBulkTool
            //
            lblClearingBulkTool.AutoSize = true;
            lblClearingBulkTool.Location = new Point(4, 112);
            lblClearingBulkTool.Margin = new Padding(4, 8, 4, 0);
            lblClearingBulkTool.Name = "lblClearingBulkTool";
            lblClearingBulkTool.Size = new Size(200, 32);
            lblClearingBulkTool.TabIndex = 4;
            lblClearingBulkTool.Text = "Bulk clearing tool";
            //
            // cmbClearingBulkTool
            //
            cmbClearingBulkTool.Dock = DockStyle.Fill;
            cmbClearingBulkTool.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbClearingBulkTool.Location = new Point(412, 110);
            cmbClearingBulkTool.Margin = new Padding(4, 6, 4, 6);
            cmbClearingBulkTool.Name = "cmbClearingBulkTool";
            cmbClearingBulkTool.Size = new Size(401, 40);
            cmbClearingBulkTool.TabIndex = 5;
            //
            // lblClearingRestTool
            //
            lblClearingRestTool.AutoSize = true;
            lblClearingRestTool.Location = new Point(4, 164);
            lblClearingRestTool.Margin = new Padding(4, 8, 4, 0);
            lblClearingRestTool.Name = "lblClearingRestTool";
            lblClearingRestTool.Size = new Size(307, 32);
            lblClearingRestTool.TabIndex = 6;
            lblClearingRestTool.Text = "Rest clearing tool (optional)";
            //
            // cmbClearingRestTool
            //
            cmbClearingRestTool.Dock = DockStyle.Fill;
            cmbClearingRestTool.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbClearingRestTool.Location = new Point(412, 162);
            cmbClearingRestTool.Margin = new Padding(4, 6, 4, 6);
            cmbClearingRestTool.Name = "cmbClearingRestTool";
            cmbClearingRestTool.Size = new Size(401, 40);
            cmbClearingRestTool.TabIndex = 7;
            //
            // lblClearingLayer
            //
            lblClearingLayer.AutoSize = true;
            lblClearingLayer.Location = new Point(4, 216);
            lblClearingLayer.Margin = new Padding(4, 8, 4, 0);
            lblClearingLayer.Name = "lblClearingLayer";
            lblClearingLayer.Size = new Size(150, 32);
            lblClearingLayer.TabIndex = 8;
            lblClearingLayer.Text = "Default layer";
            //
            // cmbClearingLayer
            //
            cmbClearingLayer.Dock = DockStyle.Fill;
            cmbClearingLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbClearingLayer.Location = new Point(412, 214);
            cmbClearingLayer.Margin = new Padding(4, 6, 4, 6);
            cmbClearingLayer.Name = "cmbClearingLayer";
            cmbClearingLayer.Size = new Size(401, 40);
            cmbClearingLayer.TabIndex = 9;
            //
            // lblClearingOverlap
            //
            lblClearingOverlap.AutoSize = true;
            lblClearingOverlap.Location = new Point(4, 268);
            lblClearingOverlap.Margin = new Padding(4, 8, 4, 0);
            lblClearingOverlap.Name = "lblClearingOverlap";
            lblClearingOverlap.Size = new Size(185, 32);
            lblClearingOverlap.TabIndex = 10;
            lblClearingOverlap.Text = "Pass overlap (%)";
            //
            // txtClearingOverlap
            //
            txtClearingOverlap.BorderStyle = BorderStyle.FixedSingle;
            txtClearingOverlap.Dock = DockStyle.Fill;
            txtClearingOverlap.Location = new Point(412, 266);
            txtClearingOverlap.Margin = new Padding(4, 6, 4, 6);
            txtClearingOverlap.Name = "txtClearingOverlap";
            txtClearingOverlap.Size = new Size(401, 39);
            txtClearingOverlap.TabIndex = 11;
            //
            // lblClearingExtraClearance
            //
            lblClearingExtraClearance.AutoSize = true;
            lblClearingExtraClearance.Location = new Point(4, 319);
            lblClearingExtraClearance.Margin = new Padding(4, 8, 4, 0);
            lblClearingExtraClearance.Name = "lblClearingExtraClearance";
            lblClearingExtraClearance.Size = new Size(214, 32);
            lblClearingExtraClearance.TabIndex = 12;
            lblClearingExtraClearance.Text = "Extra copper offset";
            //
            // txtClearingExtraClearance
            //
            txtClearingExtraClearance.BorderStyle = BorderStyle.FixedSingle;
            txtClearingExtraClearance.Dock = DockStyle.Fill;
            txtClearingExtraClearance.Location = new Point(412, 317);
            txtClearingExtraClearance.Margin = new Padding(4, 6, 4, 6);
            txtClearingExtraClearance.Name = "txtClearingExtraClearance";
            txtClearingExtraClearance.Size = new Size(401, 39);
            txtClearingExtraClearance.TabIndex = 13;
            //
            // lblClearingValidationTolerance
            //
            lblClearingValidationTolerance.AutoSize = true;
            lblClearingValidationTolerance.Location = new Point(4, 444);
            lblClearingValidationTolerance.Margin = new Padding(4, 8, 4, 0);
            lblClearingValidationTolerance.Name = "lblClearingValidationTolerance";
            lblClearingValidationTolerance.Size = new Size(341, 32);
            lblClearingValidationTolerance.TabIndex = 14;
            lblClearingValidationTolerance.Text = "Advanced: validation tolerance";
            //
            // txtClearingValidationTolerance
            //
            txtClearingValidationTolerance.BorderStyle = BorderStyle.FixedSingle;
            txtClearingValidationTolerance.Dock = DockStyle.Fill;
            txtClearingValidationTolerance.Location = new Point(412, 442);
            txtClearingValidationTolerance.Margin = new Padding(4, 6, 4, 6);
            txtClearingValidationTolerance.Name = "txtClearingValidationTolerance";
            txtClearingValidationTolerance.Size = new Size(401, 39);
            txtClearingValidationTolerance.TabIndex = 15;
            //
            // lblClearingToleranceHelp
            //
            lblClearingToleranceHelp.AutoSize = true;
            tableLayoutClearingDefaults.SetColumnSpan(lblClearingToleranceHelp, 2);
            lblClearingToleranceHelp.ForeColor = SystemColors.GrayText;
            lblClearingToleranceHelp.Location = new Point(3, 487);
            lblClearingToleranceHelp.Name = "lblClearingToleranceHelp";
            lblClearingToleranceHelp.Padding = new Padding(0, 10, 0, 0);
            lblClearingToleranceHelp.Size = new Size(807, 106);
            lblClearingToleranceHelp.TabIndex = 16;
            lblClearingToleranceHelp.Text = "Default 0.01 mm. Used only during safety validation to ignore tiny numerical rounding differences. This does not change toolpaths or copper clearance.";
            //
            // grpClearingCutting
            //
            grpClearingCutting.Controls.Add(tableLayoutClearingCutting);
            grpClearingCutting.Dock = DockStyle.Fill;
            grpClearingCutting.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpClearingCutting.Location = new Point(889, 27);
            grpClearingCutting.Margin = new Padding(8);
            grpClearingCutting.Name = "grpClearingCutting";
            grpClearingCutting.Padding = new Padding(14, 10, 14, 14);
            grpClearingCutting.Size = new Size(845, 770);
            grpClearingCutting.TabIndex = 1;
            grpClearingCutting.TabStop = false;
            grpClearingCutting.Text = "Cutting parameters";
            //
            // tableLayoutClearingCutting
            //
            tableLayoutClearingCutting.ColumnCount = 2;
            tableLayoutClearingCutting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutClearingCutting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutClearingCutting.Controls.Add(lblClearingDepth, 0, 0);
            tableLayoutClearingCutting.Controls.Add(txtClearingDepth, 1, 0);
            tableLayoutClearingCutting.Controls.Add(lblClearingFeed, 0, 1);
            tableLayoutClearingCutting.Controls.Add(txtClearingFeed, 1, 1);
            tableLayoutClearingCutting.Controls.Add(lblClearingPlunge, 0, 2);
            tableLayoutClearingCutting.Controls.Add(txtClearingPlunge, 1, 2);
            tableLayoutClearingCutting.Controls.Add(lblClearingInnerLoopSafeZ, 0, 3);
            tableLayoutClearingCutting.Controls.Add(txtClearingInnerLoopSafeZ, 1, 3);
            tableLayoutClearingCutting.Dock = DockStyle.Fill;
            tableLayoutClearingCutting.Font = new Font("Segoe UI", 9F);
            tableLayoutClearingCutting.Location = new Point(14, 46);
            tableLayoutClearingCutting.Name = "tableLayoutClearingCutting";
            tableLayoutClearingCutting.RowCount = 5;
            tableLayoutClearingCutting.RowStyles.Add(new RowStyle());
            tableLayoutClearingCutting.RowStyles.Add(new RowStyle());
            tableLayoutClearingCutting.RowStyles.Add(new RowStyle());
            tableLayoutClearingCutting.RowStyles.Add(new RowStyle());
            tableLayoutClearingCutting.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutClearingCutting.Size = new Size(817, 710);
            tableLayoutClearingCutting.TabIndex = 0;
            //
            // lblClearingDepth
            //
            lblClearingDepth.AutoSize = true;
            lblClearingDepth.Location = new Point(4, 8);
            lblClearingDepth.Margin = new Padding(4, 8, 4, 0);
            lblClearingDepth.Name = "lblClearingDepth";
            lblClearingDepth.Size = new Size(121, 32);
            lblClearingDepth.TabIndex = 0;
            lblClearingDepth.Text = "Cut depth";
            //
            // txtClearingDepth
            //
            txtClearingDepth.BorderStyle = BorderStyle.FixedSingle;
            txtClearingDepth.Dock = DockStyle.Fill;
            txtClearingDepth.Location = new Point(412, 6);
            txtClearingDepth.Margin = new Padding(4, 6, 4, 6);
            txtClearingDepth.Name = "txtClearingDepth";
            txtClearingDepth.Size = new Size(401, 39);
            txtClearingDepth.TabIndex = 1;
            //
            // lblClearingFeed
            //
            lblClearingFeed.AutoSize = true;
            lblClearingFeed.Location = new Point(4, 59);
            lblClearingFeed.Margin = new Padding(4, 8, 4, 0);
            lblClearingFeed.Name = "lblClearingFeed";
            lblClearingFeed.Size = new Size(96, 32);
            lblClearingFeed.TabIndex = 2;
            lblClearingFeed.Text = "XY feed";
            //
            // txtClearingFeed
            //
            txtClearingFeed.BorderStyle = BorderStyle.FixedSingle;
            txtClearingFeed.Dock = DockStyle.Fill;
            txtClearingFeed.Location = new Point(412, 57);
            txtClearingFeed.Margin = new Padding(4, 6, 4, 6);
            txtClearingFeed.Name = "txtClearingFeed";
            txtClearingFeed.Size = new Size(401, 39);
            txtClearingFeed.TabIndex = 3;
            //
            // lblClearingPlunge
            //
            lblClearingPlunge.AutoSize = true;
            lblClearingPlunge.Location = new Point(4, 110);
            lblClearingPlunge.Margin = new Padding(4, 8, 4, 0);
            lblClearingPlunge.Name = "lblClearingPlunge";
            lblClearingPlunge.Size = new Size(143, 32);
            lblClearingPlunge.TabIndex = 4;
            lblClearingPlunge.Text = "Plunge feed";
            //
            // txtClearingPlunge
            //
            txtClearingPlunge.BorderStyle = BorderStyle.FixedSingle;
            txtClearingPlunge.Dock = DockStyle.Fill;
            txtClearingPlunge.Location = new Point(412, 108);
            txtClearingPlunge.Margin = new Padding(4, 6, 4, 6);
            txtClearingPlunge.Name = "txtClearingPlunge";
            txtClearingPlunge.Size = new Size(401, 39);
            txtClearingPlunge.TabIndex = 5;
            //
            // lblClearingInnerLoopSafeZ
            //
            lblClearingInnerLoopSafeZ.AutoSize = true;
            lblClearingInnerLoopSafeZ.Location = new Point(4, 161);
            lblClearingInnerLoopSafeZ.Margin = new Padding(4, 8, 4, 0);
            lblClearingInnerLoopSafeZ.Name = "lblClearingInnerLoopSafeZ";
            lblClearingInnerLoopSafeZ.Size = new Size(195, 32);
            lblClearingInnerLoopSafeZ.TabIndex = 6;
            lblClearingInnerLoopSafeZ.Text = "Inner loop safe Z";
            //
            // txtClearingInnerLoopSafeZ
            //
            txtClearingInnerLoopSafeZ.BorderStyle = BorderStyle.FixedSingle;
            txtClearingInnerLoopSafeZ.Dock = DockStyle.Fill;
            txtClearingInnerLoopSafeZ.Location = new Point(412, 159);
            txtClearingInnerLoopSafeZ.Margin = new Padding(4, 6, 4, 6);
            txtClearingInnerLoopSafeZ.Name = "txtClearingInnerLoopSafeZ";
            txtClearingInnerLoopSafeZ.Size = new Size(401, 39);
            txtClearingInnerLoopSafeZ.TabIndex = 7;
            //
            // panelClearingSave
            //
            tableLayoutClearing.SetColumnSpan(panelClearingSave, 2);
            panelClearingSave.Controls.Add(lblSaveClearing);
            panelClearingSave.Controls.Add(btnSaveClearing);
            panelClearingSave.Dock = DockStyle.Fill;
            panelClearingSave.Location = new Point(23, 808);
            panelClearingSave.Name = "panelClearingSave";
            panelClearingSave.Size = new Size(1716, 94);
            panelClearingSave.TabIndex = 2;
            //
            // lblSaveClearing
            //
            lblSaveClearing.AutoSize = true;
            lblSaveClearing.ForeColor = Color.LimeGreen;
            lblSaveClearing.Location = new Point(197, 32);
            lblSaveClearing.Name = "lblSaveClearing";
            lblSaveClearing.Size = new Size(157, 32);
            lblSaveClearing.TabIndex = 0;
            lblSaveClearing.Text = "Save Message";
            //
            // btnSaveClearing
            //
            btnSaveClearing.BackColor = SystemColors.Control;
            btnSaveClearing.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnSaveClearing.Location = new Point(13, 23);
            btnSaveClearing.Name = "btnSaveClearing";
            btnSaveClearing.Size = new Size(150, 47);
            btnSaveClearing.TabIndex = 1;
            btnSaveClearing.Text = "Save";
            btnSaveClearing.UseVisualStyleBackColor = false;
            btnSaveClearing.Click += btnSaveClearing_Click;
            // 
            // tabDrilling
            // 
            tabDrilling.BackColor = Color.White;
            tabDrilling.Controls.Add(tableLayoutPanel3);
            tabDrilling.Location = new Point(8, 58);
            tabDrilling.Margin = new Padding(4, 2, 4, 2);
            tabDrilling.Name = "tabDrilling";
            tabDrilling.Padding = new Padding(4, 2, 4, 2);
            tabDrilling.Size = new Size(1770, 928);
            tabDrilling.TabIndex = 1;
            tabDrilling.Text = "Drilling";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(grpDrillFeed, 1, 0);
            tableLayoutPanel3.Controls.Add(grpDrillDepth, 0, 0);
            tableLayoutPanel3.Controls.Add(panel7, 0, 1);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(4, 2);
            tableLayoutPanel3.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.Size = new Size(1762, 924);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // grpDrillFeed
            // 
            grpDrillFeed.Controls.Add(tableLayoutPanel4);
            grpDrillFeed.Dock = DockStyle.Fill;
            grpDrillFeed.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpDrillFeed.Location = new Point(889, 27);
            grpDrillFeed.Margin = new Padding(8);
            grpDrillFeed.Name = "grpDrillFeed";
            grpDrillFeed.Padding = new Padding(14, 10, 14, 14);
            grpDrillFeed.Size = new Size(845, 770);
            grpDrillFeed.TabIndex = 5;
            grpDrillFeed.TabStop = false;
            grpDrillFeed.Text = "Feed / Speed";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel4.Controls.Add(txtDrillPlunge, 1, 0);
            tableLayoutPanel4.Controls.Add(lblDrillPlunge, 0, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel4.Location = new Point(14, 46);
            tableLayoutPanel4.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(817, 710);
            tableLayoutPanel4.TabIndex = 5;
            // 
            // txtDrillPlunge
            // 
            txtDrillPlunge.BorderStyle = BorderStyle.FixedSingle;
            txtDrillPlunge.Dock = DockStyle.Fill;
            txtDrillPlunge.Location = new Point(330, 6);
            txtDrillPlunge.Margin = new Padding(4, 6, 4, 6);
            txtDrillPlunge.Name = "txtDrillPlunge";
            txtDrillPlunge.Size = new Size(483, 39);
            txtDrillPlunge.TabIndex = 16;
            // 
            // lblDrillPlunge
            // 
            lblDrillPlunge.AutoSize = true;
            lblDrillPlunge.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblDrillPlunge.Location = new Point(4, 0);
            lblDrillPlunge.Margin = new Padding(4, 0, 4, 0);
            lblDrillPlunge.Name = "lblDrillPlunge";
            lblDrillPlunge.Size = new Size(141, 32);
            lblDrillPlunge.TabIndex = 1;
            lblDrillPlunge.Text = "Plunge Feed";
            // 
            // grpDrillDepth
            // 
            grpDrillDepth.Controls.Add(tblProjectFolders);
            grpDrillDepth.Dock = DockStyle.Fill;
        }
    }
}
