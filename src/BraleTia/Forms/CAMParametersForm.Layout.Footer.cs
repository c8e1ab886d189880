using System.Windows.Forms;

namespace BraleTia.Forms
{
partial class CAMParametersForm : System.Windows.Forms.Form
{
private void InitializeComponentPart6()
{
    // Alignment Pins Tab
    this.lblCenterApproachHeight.AutoSize = true;
    this.lblCenterApproachHeight.Location = new System.Drawing.Point(4, 102);
    this.lblCenterApproachHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblCenterApproachHeight.Name = "lblCenterApproachHeight";
    this.lblCenterApproachHeight.Size = new System.Drawing.Size(255, 32);
    this.lblCenterApproachHeight.TabIndex = 29;
    this.lblCenterApproachHeight.Text = "Helix Approach Height";
    // 
    // txtCenterApproachHeight
    // 
    this.txtCenterApproachHeight.BorderStyle = BorderStyle.FixedSingle;
    this.txtCenterApproachHeight.Dock = DockStyle.Fill;
    this.txtCenterApproachHeight.Location = new System.Drawing.Point(412, 108);
    this.txtCenterApproachHeight.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
    this.txtCenterApproachHeight.Name = "txtCenterApproachHeight";
    this.txtCenterApproachHeight.Size = new System.Drawing.Size(401, 39);
    this.txtCenterApproachHeight.TabIndex = 30;

    // Alignment Pins Panel1
    this.panel1.Controls.Add(this.lblCentering);
    this.panel1.Controls.Add(this.btnCentering);
    this.panel1.Dock = DockStyle.Fill;
    this.panel1.Location = new System.Drawing.Point(24, 807);
    this.panel1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
    this.panel1.Name = "panel1";
    this.panel1.Size = new System.Drawing.Size(853, 96);
    this.panel1.TabIndex = 7;

    this.lblCentering.AutoSize = true;
    this.lblCentering.ForeColor = System.Drawing.Color.LimeGreen;
    this.lblCentering.Location = new System.Drawing.Point(197, 32);
    this.lblCentering.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblCentering.Name = "lblCentering";
    this.lblCentering.Size = new System.Drawing.Size(157, 32);
    this.lblCentering.TabIndex = 1;
    this.lblCentering.Text = "Save Message";

    this.btnCentering.BackColor = System.Drawing.SystemColors.Control;
    this.btnCentering.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnCentering.Location = new System.Drawing.Point(13, 23);
    this.btnCentering.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
    this.btnCentering.Name = "btnCentering";
    this.btnCentering.Size = new System.Drawing.Size(150, 47);
    this.btnCentering.TabIndex = 0;
    this.btnCentering.Text = "Save";
    this.btnCentering.UseVisualStyleBackColor = false;
    this.btnCentering.Click += new System.EventHandler(this.btnCentering_Click);

    // 
    // label37
    // 
    this.label37.AutoSize = true;
    this.label37.Location = new System.Drawing.Point(0, 0);
    this.label37.Name = "label37";
    this.label37.Size = new System.Drawing.Size(100, 23);
    this.label37.TabIndex = 0;
    this.label37.Text = "Milling Parameters";
    
    // 
    // label44 (Strategy label)
    // 
    this.label44.AutoSize = true;
    this.label44.Font = new System.Drawing.Font("Segoe UI", 10.125f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label44.Location = new System.Drawing.Point(4, 0);
    this.label44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.label44.Name = "label44";
    this.label44.Size = new System.Drawing.Size(126, 37);
    this.label44.TabIndex = 0;
    this.label44.Text = "Strategy";
    
    // 
    // saveLabelTimer
    // 
    this.saveLabelTimer.Interval = 2000;
    this.saveLabelTimer.Tick += new System.EventHandler(this.saveLabelTimer_Tick);

    // 
    // CAMParametersForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(1842, 1199);
    this.Controls.Add(this.tableLayoutPanel1);
    this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
    this.Name = "CAMParametersForm";
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "CAM Parameters Window";
    this.tableLayoutPanel1.ResumeLayout(false);
    this.pnlHeader.ResumeLayout(false);
    this.pnlHeader.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
    this.pnlContent.ResumeLayout(false);
    this.tabControl.ResumeLayout(false);
    this.tabGeneral.ResumeLayout(false);
    this.tableLayoutPanel13.ResumeLayout(false);
    this.grpGeneralSpindle.ResumeLayout(false);
    this.tableLayoutPanel14.ResumeLayout(false);
    this.tableLayoutPanel14.PerformLayout();
    this.grpGeneralAxis.ResumeLayout(false);
    this.tableLayoutPanel15.ResumeLayout(false);
    this.tableLayoutPanel15.PerformLayout();
    this.panel2.ResumeLayout(false);
    this.panel2.PerformLayout();
    this.tabContouring.ResumeLayout(false);
    this.tableLayoutPanel2.ResumeLayout(false);
    this.grpContourCutting.ResumeLayout(false);
    this.tableLayoutPanel18.ResumeLayout(false);
    this.tableLayoutPanel18.PerformLayout();
    this.grpContourStrategy.ResumeLayout(false);
    this.tableLayoutPanel17.ResumeLayout(false);
    this.tableLayoutPanel17.PerformLayout();
    this.panel5.ResumeLayout(false);
    this.panel5.PerformLayout();
    this.tabClearing.ResumeLayout(false);
    this.tableLayoutClearing.ResumeLayout(false);
    this.grpClearingDefaults.ResumeLayout(false);
    this.tableLayoutClearingDefaults.ResumeLayout(false);
    this.tableLayoutClearingDefaults.PerformLayout();
    this.grpClearingCutting.ResumeLayout(false);
    this.tableLayoutClearingCutting.ResumeLayout(false);
    this.tableLayoutClearingCutting.PerformLayout();
    this.panelClearingSave.ResumeLayout(false);
    this.panelClearingSave.PerformLayout();
    this.tabDrilling.ResumeLayout(false);
    this.tableLayoutPanel3.ResumeLayout(false);
    this.grpDrillFeed.ResumeLayout(false);
    this.tableLayoutPanel4.ResumeLayout(false);
    this.tableLayoutPanel4.PerformLayout();
    this.grpDrillDepth.ResumeLayout(false);
    this.tblProjectFolders.ResumeLayout(false);
    this.tblProjectFolders.PerformLayout();
    this.panel7.ResumeLayout(false);
    this.panel7.PerformLayout();
    this.tabEdgeCut.ResumeLayout(false);
    this.tableLayoutPanel5.ResumeLayout(false);
    this.grpEdgeStrategy.ResumeLayout(false);
    this.tableLayoutPanel19.ResumeLayout(false);
    this.tableLayoutPanel19.PerformLayout();
    this.grpEdgeTabs.ResumeLayout(false);
    this.tableLayoutPanel16.ResumeLayout(false);
    this.tableLayoutPanel16.PerformLayout();
    this.grpEdgeFeed.ResumeLayout(false);
    this.tableLayoutPanel6.ResumeLayout(false);
    this.tableLayoutPanel6.PerformLayout();
    this.grpEdgeDepth.ResumeLayout(false);
    this.tableLayoutPanel7.ResumeLayout(false);
    this.tableLayoutPanel7.PerformLayout();
    this.panel8.ResumeLayout(false);
    this.panel8.PerformLayout();
    this.tabSolderMask.ResumeLayout(false);
    this.tableLayoutPanel8.ResumeLayout(false);
    this.tableLayoutPanel8.PerformLayout();
    this.grpSMStrategy.ResumeLayout(false);
    this.grpSMStrategy.PerformLayout();
    this.tableLayoutPanel10.ResumeLayout(false);
    this.tableLayoutPanel10.PerformLayout();
    this.grpSMMilling.ResumeLayout(false);
    this.grpSMMilling.PerformLayout();
    this.tableLayoutPanel9.ResumeLayout(false);
    this.tableLayoutPanel9.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.numSMRemovalPasses)).EndInit();
    this.panel9.ResumeLayout(false);
    this.panel9.PerformLayout();
    this.tabLaserAblation.ResumeLayout(false);
    this.tabLaserAblation.PerformLayout();
    this.tableLayoutPanelLaserAblation.ResumeLayout(false);
    this.tableLayoutPanelLaserAblation.PerformLayout();
    this.tableLock.ResumeLayout(false);
    this.tableLock.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
    this.grpSMLaserCut.ResumeLayout(false);
    this.grpSMLaserCut.PerformLayout();
    this.tableLayoutPanel21.ResumeLayout(false);
    this.tableLayoutPanel21.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.numLaserHeadOffsetX)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numLaserHeadOffsetY)).EndInit();
    this.grpLaserController.ResumeLayout(false);
    this.grpLaserController.PerformLayout();
    this.tableLayoutPanelLaserController.ResumeLayout(false);
    this.tableLayoutPanelLaserController.PerformLayout();
    this.grpSMLaserSettings.ResumeLayout(false);
    this.grpSMLaserSettings.PerformLayout();
    this.tableLayoutPanel20.ResumeLayout(false);
    this.tableLayoutPanel20.PerformLayout();
    this.grpLaserSilkscreen.ResumeLayout(false);
    this.grpLaserSilkscreen.PerformLayout();
    this.tableLayoutPanelLaserSilkscreen.ResumeLayout(false);
    this.tableLayoutPanelLaserSilkscreen.PerformLayout();
    this.panelLaserSave.ResumeLayout(false);
    this.panelLaserSave.PerformLayout();
    this.tabAlignmentPins.ResumeLayout(false);
    this.tableLayoutPanel11.ResumeLayout(false);
    this.grpCenterStrategy.ResumeLayout(false);
    this.tableLayoutPanel12.ResumeLayout(false);
    this.tableLayoutPanel12.PerformLayout();
    this.grpCenterFeed.ResumeLayout(false);
    this.tblSupport.ResumeLayout(false);
    this.tblSupport.PerformLayout();
    this.panel1.ResumeLayout(false);
    this.panel1.PerformLayout();
    this.ResumeLayout(false);
}
}
}
