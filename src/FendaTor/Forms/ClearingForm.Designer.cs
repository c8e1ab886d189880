namespace FendaTor.Forms
{
    partial class ClearingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearingForm));
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblContouringCycleInfo = new System.Windows.Forms.Label();
            this.contentLayout = new System.Windows.Forms.TableLayoutPanel();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.settingsScrollLayout = new System.Windows.Forms.TableLayoutPanel();
            this.grpToolMode = new System.Windows.Forms.GroupBox();
            this.toolModeLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rbSingleTool = new System.Windows.Forms.RadioButton();
            this.lblSingleToolHelp = new System.Windows.Forms.Label();
            this.rbMultiTool = new System.Windows.Forms.RadioButton();
            this.lblMultiToolHelp = new System.Windows.Forms.Label();
            this.singleToolPanel = new System.Windows.Forms.GroupBox();
            this.singleToolLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblSingleTool = new System.Windows.Forms.Label();
            this.cmbSingleTool = new System.Windows.Forms.ComboBox();
            this.lblSingleToolDetailsCaption = new System.Windows.Forms.Label();
            this.lblSingleToolDetails = new System.Windows.Forms.Label();
            this.multiToolPanel = new System.Windows.Forms.GroupBox();
            this.multiToolLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblRestClearingHelp = new System.Windows.Forms.Label();
            this.lblMasterTool = new System.Windows.Forms.Label();
            this.cmbMasterTool = new System.Windows.Forms.ComboBox();
            this.lblMasterToolRequired = new System.Windows.Forms.Label();
            this.lblBulkTool = new System.Windows.Forms.Label();
            this.cmbBulkTool = new System.Windows.Forms.ComboBox();
            this.lblBulkToolRequired = new System.Windows.Forms.Label();
            this.lblRestTool = new System.Windows.Forms.Label();
            this.cmbRestTool = new System.Windows.Forms.ComboBox();
            this.lblRestToolOptional = new System.Windows.Forms.Label();
            this.lblMultiToolExecutionOrder = new System.Windows.Forms.Label();
            this.grpCutSettings = new System.Windows.Forms.GroupBox();
            this.cutSettingsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblCutDepth = new System.Windows.Forms.Label();
            this.numCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lblOverlap = new System.Windows.Forms.Label();
            this.numOverlap = new System.Windows.Forms.NumericUpDown();
            this.lblExtraClearance = new System.Windows.Forms.Label();
            this.numExtraClearance = new System.Windows.Forms.NumericUpDown();
            this.lblToolTypes = new System.Windows.Forms.Label();
            this.lblToolTypesValue = new System.Windows.Forms.Label();
            this.grpLayers = new System.Windows.Forms.GroupBox();
            this.layerFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.rbAllLayers = new System.Windows.Forms.RadioButton();
            this.rbTopLayer = new System.Windows.Forms.RadioButton();
            this.rbBottomLayer = new System.Windows.Forms.RadioButton();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.previewLayout = new System.Windows.Forms.TableLayoutPanel();
            this.previewCard = new System.Windows.Forms.Panel();
            this.previewSurface = new System.Windows.Forms.Panel();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.footerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnShowTopLayer = new System.Windows.Forms.Button();
            this.btnShowBottomLayer = new System.Windows.Forms.Button();
            this.cmdHighlightTools = new System.Windows.Forms.Button();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.mainLayoutPanel.SuspendLayout();
            this.contentLayout.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.settingsScrollLayout.SuspendLayout();
            this.grpToolMode.SuspendLayout();
            this.toolModeLayout.SuspendLayout();
            this.singleToolPanel.SuspendLayout();
            this.singleToolLayout.SuspendLayout();
            this.multiToolPanel.SuspendLayout();
            this.multiToolLayout.SuspendLayout();
            this.grpCutSettings.SuspendLayout();
            this.cutSettingsLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverlap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExtraClearance)).BeginInit();
            this.grpLayers.SuspendLayout();
            this.layerFlowPanel.SuspendLayout();
            this.grpPreview.SuspendLayout();
            this.previewLayout.SuspendLayout();
            this.previewCard.SuspendLayout();
            this.previewSurface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.footerLayout.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // mainLayoutPanel
            //
            this.mainLayoutPanel.ColumnCount = 1;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.Controls.Add(this.lblContouringCycleInfo, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.contentLayout, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.footerLayout, 0, 2);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            this.mainLayoutPanel.Padding = new System.Windows.Forms.Padding(30, 34, 30, 34);
            this.mainLayoutPanel.RowCount = 3;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.Size = new System.Drawing.Size(1951, 1437);
            this.mainLayoutPanel.TabIndex = 0;
            //
            // lblContouringCycleInfo
            //
            this.lblContouringCycleInfo.AutoSize = true;
            this.lblContouringCycleInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.lblContouringCycleInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblContouringCycleInfo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblContouringCycleInfo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblContouringCycleInfo.Location = new System.Drawing.Point(30, 34);
            this.lblContouringCycleInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 14);
            this.lblContouringCycleInfo.Name = "lblContouringCycleInfo";
            this.lblContouringCycleInfo.Padding = new System.Windows.Forms.Padding(12, 9, 12, 9);
            this.lblContouringCycleInfo.Size = new System.Drawing.Size(1891, 80);
            this.lblContouringCycleInfo.TabIndex = 0;
            this.lblContouringCycleInfo.Text = resources.GetString("lblContouringCycleInfo.Text");
            this.lblContouringCycleInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // contentLayout
            //
            this.contentLayout.ColumnCount = 2;
            this.contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.contentLayout.Controls.Add(this.grpSettings, 0, 0);
            this.contentLayout.Controls.Add(this.grpPreview, 1, 0);
            this.contentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentLayout.Location = new System.Drawing.Point(30, 128);
            this.contentLayout.Margin = new System.Windows.Forms.Padding(0);
            this.contentLayout.Name = "contentLayout";
            this.contentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.contentLayout.Size = new System.Drawing.Size(1891, 1113);
            this.contentLayout.TabIndex = 0;
            //
            // grpSettings
            //
            this.grpSettings.Controls.Add(this.settingsScrollLayout);
            this.grpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSettings.Location = new System.Drawing.Point(0, 0);
            this.grpSettings.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Padding = new System.Windows.Forms.Padding(22, 26, 22, 26);
            this.grpSettings.Size = new System.Drawing.Size(1270, 1113);
            this.grpSettings.TabIndex = 0;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "Non-copper Clearing";
            //
            // settingsScrollLayout
            //
            this.settingsScrollLayout.AutoScroll = true;
            this.settingsScrollLayout.ColumnCount = 1;
            this.settingsScrollLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.settingsScrollLayout.Controls.Add(this.grpToolMode, 0, 0);
            this.settingsScrollLayout.Controls.Add(this.singleToolPanel, 0, 1);
            this.settingsScrollLayout.Controls.Add(this.multiToolPanel, 0, 2);
            this.settingsScrollLayout.Controls.Add(this.grpCutSettings, 0, 3);
            this.settingsScrollLayout.Controls.Add(this.grpLayers, 0, 4);
            this.settingsScrollLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsScrollLayout.Location = new System.Drawing.Point(22, 58);
            this.settingsScrollLayout.Name = "settingsScrollLayout";
            this.settingsScrollLayout.RowCount = 6;
            this.settingsScrollLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsScrollLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsScrollLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsScrollLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsScrollLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsScrollLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.settingsScrollLayout.Size = new System.Drawing.Size(1226, 1029);
            this.settingsScrollLayout.TabIndex = 0;
            //
            // grpToolMode
            //
            this.grpToolMode.AutoSize = true;
            this.grpToolMode.Controls.Add(this.toolModeLayout);
            this.grpToolMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpToolMode.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.grpToolMode.Location = new System.Drawing.Point(0, 0);
            this.grpToolMode.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.grpToolMode.Name = "grpToolMode";
            this.grpToolMode.Padding = new System.Windows.Forms.Padding(16, 12, 16, 16);
            this.grpToolMode.Size = new System.Drawing.Size(1226, 172);
            this.grpToolMode.TabIndex = 0;
            this.grpToolMode.TabStop = false;
            this.grpToolMode.Text = "Clearing method";
            //
            // toolModeLayout
            //
            this.toolModeLayout.AutoSize = true;
            this.toolModeLayout.ColumnCount = 2;
            this.toolModeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.toolModeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.toolModeLayout.Controls.Add(this.rbSingleTool, 0, 0);
            this.toolModeLayout.Controls.Add(this.lblSingleToolHelp, 1, 0);
            this.toolModeLayout.Controls.Add(this.rbMultiTool, 0, 1);
            this.toolModeLayout.Controls.Add(this.lblMultiToolHelp, 1, 1);
            this.toolModeLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolModeLayout.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolModeLayout.Location = new System.Drawing.Point(16, 48);
            this.toolModeLayout.Name = "toolModeLayout";
            this.toolModeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.toolModeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.toolModeLayout.Size = new System.Drawing.Size(1194, 108);
            this.toolModeLayout.TabIndex = 0;
            //
            // rbSingleTool
            //
            this.rbSingleTool.AutoSize = true;
            this.rbSingleTool.Checked = true;
            this.rbSingleTool.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.rbSingleTool.Location = new System.Drawing.Point(7, 9);
            this.rbSingleTool.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.rbSingleTool.Name = "rbSingleTool";
            this.rbSingleTool.Size = new System.Drawing.Size(163, 36);
            this.rbSingleTool.TabIndex = 0;
            this.rbSingleTool.TabStop = true;
            this.rbSingleTool.Text = "Single Tool";
            this.rbSingleTool.CheckedChanged += new System.EventHandler(this.ToolMode_CheckedChanged);
            //
            // lblSingleToolHelp
            //
            this.lblSingleToolHelp.AutoSize = true;
            this.lblSingleToolHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSingleToolHelp.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblSingleToolHelp.Location = new System.Drawing.Point(191, 0);
            this.lblSingleToolHelp.Name = "lblSingleToolHelp";
            this.lblSingleToolHelp.Size = new System.Drawing.Size(1000, 54);
            this.lblSingleToolHelp.TabIndex = 1;
            this.lblSingleToolHelp.Text = "Clear all reachable non-copper areas with one V-bit or cylindrical end mill.";
            this.lblSingleToolHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // rbMultiTool
            //
            this.rbMultiTool.AutoSize = true;
            this.rbMultiTool.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.rbMultiTool.Location = new System.Drawing.Point(7, 63);
            this.rbMultiTool.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.rbMultiTool.Name = "rbMultiTool";
            this.rbMultiTool.Size = new System.Drawing.Size(154, 36);
            this.rbMultiTool.TabIndex = 2;
            this.rbMultiTool.Text = "Multi Tool";
            this.rbMultiTool.CheckedChanged += new System.EventHandler(this.ToolMode_CheckedChanged);
            //
            // lblMultiToolHelp
            //
            this.lblMultiToolHelp.AutoSize = true;
            this.lblMultiToolHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMultiToolHelp.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblMultiToolHelp.Location = new System.Drawing.Point(191, 54);
            this.lblMultiToolHelp.Name = "lblMultiToolHelp";
            this.lblMultiToolHelp.Size = new System.Drawing.Size(1000, 54);
            this.lblMultiToolHelp.TabIndex = 3;
            this.lblMultiToolHelp.Text = "Start with a larger tool and use smaller tools only for remaining copper.";
            this.lblMultiToolHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // singleToolPanel
            //
            this.singleToolPanel.AutoSize = true;
            this.singleToolPanel.Controls.Add(this.singleToolLayout);
            this.singleToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.singleToolPanel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.singleToolPanel.Location = new System.Drawing.Point(0, 184);
            this.singleToolPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.singleToolPanel.Name = "singleToolPanel";
            this.singleToolPanel.Padding = new System.Windows.Forms.Padding(16, 12, 16, 16);
            this.singleToolPanel.Size = new System.Drawing.Size(1226, 150);
            this.singleToolPanel.TabIndex = 1;
            this.singleToolPanel.TabStop = false;
            this.singleToolPanel.Text = "Single Tool setup";
            //
            // singleToolLayout
            //
            this.singleToolLayout.AutoSize = true;
            this.singleToolLayout.ColumnCount = 2;
            this.singleToolLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.singleToolLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.singleToolLayout.Controls.Add(this.lblSingleTool, 0, 0);
            this.singleToolLayout.Controls.Add(this.cmbSingleTool, 1, 0);
            this.singleToolLayout.Controls.Add(this.lblSingleToolDetailsCaption, 0, 1);
            this.singleToolLayout.Controls.Add(this.lblSingleToolDetails, 1, 1);
            this.singleToolLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.singleToolLayout.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.singleToolLayout.Location = new System.Drawing.Point(16, 48);
            this.singleToolLayout.Name = "singleToolLayout";
            this.singleToolLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.singleToolLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.singleToolLayout.Size = new System.Drawing.Size(1194, 86);
            this.singleToolLayout.TabIndex = 0;
            //
            // lblSingleTool
            //
            this.lblSingleTool.AutoSize = true;
            this.lblSingleTool.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblSingleTool.Location = new System.Drawing.Point(7, 9);
            this.lblSingleTool.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.lblSingleTool.Name = "lblSingleTool";
            this.lblSingleTool.Size = new System.Drawing.Size(154, 32);
            this.lblSingleTool.TabIndex = 0;
            this.lblSingleTool.Text = "Clearing tool";
            //
            // cmbSingleTool
            //
            this.cmbSingleTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbSingleTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSingleTool.Items.AddRange(new object[] {"Select a V-bit or cylindrical tool"});
            this.cmbSingleTool.Location = new System.Drawing.Point(186, 7);
            this.cmbSingleTool.Margin = new System.Windows.Forms.Padding(7);
            this.cmbSingleTool.Name = "cmbSingleTool";
            this.cmbSingleTool.Size = new System.Drawing.Size(1001, 40);
            this.cmbSingleTool.TabIndex = 1;
            //
            // lblSingleToolDetailsCaption
            //
            this.lblSingleToolDetailsCaption.AutoSize = true;
            this.lblSingleToolDetailsCaption.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblSingleToolDetailsCaption.Location = new System.Drawing.Point(7, 54);
            this.lblSingleToolDetailsCaption.Margin = new System.Windows.Forms.Padding(7, 0, 18, 0);
            this.lblSingleToolDetailsCaption.Name = "lblSingleToolDetailsCaption";
            this.lblSingleToolDetailsCaption.Size = new System.Drawing.Size(137, 32);
            this.lblSingleToolDetailsCaption.TabIndex = 2;
            this.lblSingleToolDetailsCaption.Text = "Tool details";
            //
            // lblSingleToolDetails
            //
            this.lblSingleToolDetails.AutoSize = true;
            this.lblSingleToolDetails.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblSingleToolDetails.Location = new System.Drawing.Point(182, 54);
            this.lblSingleToolDetails.Name = "lblSingleToolDetails";
            this.lblSingleToolDetails.Size = new System.Drawing.Size(491, 32);
            this.lblSingleToolDetails.TabIndex = 3;
            this.lblSingleToolDetails.Text = "Diameter and cutting geometry appear here.";
            //
            // multiToolPanel
            //
            this.multiToolPanel.Controls.Add(this.multiToolLayout);
            this.multiToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.multiToolPanel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.multiToolPanel.Location = new System.Drawing.Point(0, 346);
            this.multiToolPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.multiToolPanel.Name = "multiToolPanel";
            this.multiToolPanel.Padding = new System.Windows.Forms.Padding(16, 12, 16, 16);
            this.multiToolPanel.Size = new System.Drawing.Size(1226, 364);
            this.multiToolPanel.TabIndex = 2;
            this.multiToolPanel.TabStop = false;
            this.multiToolPanel.Text = "Rest clearing tool sequence";
            //
            // multiToolLayout
            //
            this.multiToolLayout.AutoSize = true;
            this.multiToolLayout.ColumnCount = 3;
            this.multiToolLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.multiToolLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.multiToolLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.multiToolLayout.Controls.Add(this.lblRestClearingHelp, 0, 0);
            this.multiToolLayout.Controls.Add(this.lblBulkTool, 0, 1);
            this.multiToolLayout.Controls.Add(this.lblRestTool, 0, 2);
            this.multiToolLayout.Controls.Add(this.lblMasterTool, 0, 3);
            this.multiToolLayout.Controls.Add(this.cmbBulkTool, 1, 1);
            this.multiToolLayout.Controls.Add(this.lblBulkToolRequired, 2, 1);
            this.multiToolLayout.Controls.Add(this.cmbRestTool, 1, 2);
            this.multiToolLayout.Controls.Add(this.lblRestToolOptional, 2, 2);
            this.multiToolLayout.Controls.Add(this.cmbMasterTool, 1, 3);
            this.multiToolLayout.Controls.Add(this.lblMasterToolRequired, 2, 3);
            this.multiToolLayout.Controls.Add(this.lblMultiToolExecutionOrder, 0, 4);
            this.multiToolLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.multiToolLayout.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.multiToolLayout.Location = new System.Drawing.Point(16, 48);
            this.multiToolLayout.Name = "multiToolLayout";
            this.multiToolLayout.RowCount = 5;
            this.multiToolLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.multiToolLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.multiToolLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.multiToolLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.multiToolLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.multiToolLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.multiToolLayout.Size = new System.Drawing.Size(1194, 264);
            this.multiToolLayout.TabIndex = 0;
            //
            // lblRestClearingHelp
            //
            this.lblRestClearingHelp.AutoSize = true;
            this.multiToolLayout.SetColumnSpan(this.lblRestClearingHelp, 3);
            this.lblRestClearingHelp.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblRestClearingHelp.Location = new System.Drawing.Point(7, 0);
            this.lblRestClearingHelp.Margin = new System.Windows.Forms.Padding(7, 0, 7, 8);
            this.lblRestClearingHelp.Name = "lblRestClearingHelp";
            this.lblRestClearingHelp.Size = new System.Drawing.Size(1155, 32);
            this.lblRestClearingHelp.TabIndex = 0;
            this.lblRestClearingHelp.Text = "Select the tools for each clearing stage. Effective cutting diameters are evaluated at the selected cut depth.";
            //
            // lblMasterTool
            //
            this.lblMasterTool.AutoSize = true;
            this.lblMasterTool.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblMasterTool.Location = new System.Drawing.Point(7, 157);
            this.lblMasterTool.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.lblMasterTool.Name = "lblMasterTool";
            this.lblMasterTool.Size = new System.Drawing.Size(228, 32);
            this.lblMasterTool.TabIndex = 1;
            this.lblMasterTool.Text = "Master / Detail tool";
            //
            // cmbMasterTool
            //
            this.cmbMasterTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMasterTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMasterTool.FormattingEnabled = true;
            this.cmbMasterTool.Location = new System.Drawing.Point(260, 155);
            this.cmbMasterTool.Margin = new System.Windows.Forms.Padding(7);
            this.cmbMasterTool.Name = "cmbMasterTool";
            this.cmbMasterTool.Size = new System.Drawing.Size(762, 40);
            this.cmbMasterTool.TabIndex = 2;
            //
            // lblMasterToolRequired
            //
            this.lblMasterToolRequired.AutoSize = true;
            this.lblMasterToolRequired.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.lblMasterToolRequired.ForeColor = System.Drawing.Color.Firebrick;
            this.lblMasterToolRequired.Location = new System.Drawing.Point(1036, 161);
            this.lblMasterToolRequired.Margin = new System.Windows.Forms.Padding(7, 13, 7, 0);
            this.lblMasterToolRequired.Name = "lblMasterToolRequired";
            this.lblMasterToolRequired.Size = new System.Drawing.Size(151, 30);
            this.lblMasterToolRequired.TabIndex = 3;
            this.lblMasterToolRequired.Text = "MANDATORY";
            //
            // lblBulkTool
            //
            this.lblBulkTool.AutoSize = true;
            this.lblBulkTool.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblBulkTool.Location = new System.Drawing.Point(7, 49);
            this.lblBulkTool.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.lblBulkTool.Name = "lblBulkTool";
            this.lblBulkTool.Size = new System.Drawing.Size(205, 32);
            this.lblBulkTool.TabIndex = 4;
            this.lblBulkTool.Text = "Bulk clearing tool";
            //
            // cmbBulkTool
            //
            this.cmbBulkTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbBulkTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBulkTool.FormattingEnabled = true;
            this.cmbBulkTool.Location = new System.Drawing.Point(260, 47);
            this.cmbBulkTool.Margin = new System.Windows.Forms.Padding(7);
            this.cmbBulkTool.Name = "cmbBulkTool";
            this.cmbBulkTool.Size = new System.Drawing.Size(762, 40);
            this.cmbBulkTool.TabIndex = 5;
            //
            // lblBulkToolRequired
            //
            this.lblBulkToolRequired.AutoSize = true;
            this.lblBulkToolRequired.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.lblBulkToolRequired.ForeColor = System.Drawing.Color.Firebrick;
            this.lblBulkToolRequired.Location = new System.Drawing.Point(1036, 53);
            this.lblBulkToolRequired.Margin = new System.Windows.Forms.Padding(7, 13, 7, 0);
            this.lblBulkToolRequired.Name = "lblBulkToolRequired";
            this.lblBulkToolRequired.Size = new System.Drawing.Size(151, 30);
            this.lblBulkToolRequired.TabIndex = 6;
            this.lblBulkToolRequired.Text = "MANDATORY";
            //
            // lblRestTool
            //
            this.lblRestTool.AutoSize = true;
            this.lblRestTool.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblRestTool.Location = new System.Drawing.Point(7, 103);
            this.lblRestTool.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.lblRestTool.Name = "lblRestTool";
            this.lblRestTool.Size = new System.Drawing.Size(203, 32);
            this.lblRestTool.TabIndex = 7;
            this.lblRestTool.Text = "Rest clearing tool";
            //
            // cmbRestTool
            //
            this.cmbRestTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbRestTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRestTool.FormattingEnabled = true;
            this.cmbRestTool.Location = new System.Drawing.Point(260, 101);
            this.cmbRestTool.Margin = new System.Windows.Forms.Padding(7);
            this.cmbRestTool.Name = "cmbRestTool";
            this.cmbRestTool.Size = new System.Drawing.Size(762, 40);
            this.cmbRestTool.TabIndex = 8;
            //
            // lblRestToolOptional
            //
            this.lblRestToolOptional.AutoSize = true;
            this.lblRestToolOptional.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.lblRestToolOptional.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblRestToolOptional.Location = new System.Drawing.Point(1036, 107);
            this.lblRestToolOptional.Margin = new System.Windows.Forms.Padding(7, 13, 7, 0);
            this.lblRestToolOptional.Name = "lblRestToolOptional";
            this.lblRestToolOptional.Size = new System.Drawing.Size(117, 30);
            this.lblRestToolOptional.TabIndex = 9;
            this.lblRestToolOptional.Text = "OPTIONAL";
            //
            // lblMultiToolExecutionOrder
            //
            this.lblMultiToolExecutionOrder.AutoSize = true;
            this.lblMultiToolExecutionOrder.BackColor = System.Drawing.Color.AliceBlue;
            this.multiToolLayout.SetColumnSpan(this.lblMultiToolExecutionOrder, 3);
            this.lblMultiToolExecutionOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMultiToolExecutionOrder.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblMultiToolExecutionOrder.Location = new System.Drawing.Point(7, 209);
            this.lblMultiToolExecutionOrder.Margin = new System.Windows.Forms.Padding(7);
            this.lblMultiToolExecutionOrder.Name = "lblMultiToolExecutionOrder";
            this.lblMultiToolExecutionOrder.Padding = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.lblMultiToolExecutionOrder.Size = new System.Drawing.Size(1180, 48);
            this.lblMultiToolExecutionOrder.TabIndex = 10;
            this.lblMultiToolExecutionOrder.Text = "Execution order: Bulk clearing → Rest clearing (if selected) → Master contour and final detail clearing.";
            this.lblMultiToolExecutionOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // grpCutSettings
            //
            this.grpCutSettings.AutoSize = true;
            this.grpCutSettings.Controls.Add(this.cutSettingsLayout);
            this.grpCutSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCutSettings.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.grpCutSettings.Location = new System.Drawing.Point(0, 722);
            this.grpCutSettings.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.grpCutSettings.Name = "grpCutSettings";
            this.grpCutSettings.Padding = new System.Windows.Forms.Padding(16, 12, 16, 16);
            this.grpCutSettings.Size = new System.Drawing.Size(1226, 264);
            this.grpCutSettings.TabIndex = 3;
            this.grpCutSettings.TabStop = false;
            this.grpCutSettings.Text = "Cut settings";
            //
            // cutSettingsLayout
            //
            this.cutSettingsLayout.AutoSize = true;
            this.cutSettingsLayout.ColumnCount = 2;
            this.cutSettingsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cutSettingsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cutSettingsLayout.Controls.Add(this.lblCutDepth, 0, 0);
            this.cutSettingsLayout.Controls.Add(this.numCutDepth, 1, 0);
            this.cutSettingsLayout.Controls.Add(this.lblOverlap, 0, 1);
            this.cutSettingsLayout.Controls.Add(this.numOverlap, 1, 1);
            this.cutSettingsLayout.Controls.Add(this.lblExtraClearance, 0, 2);
            this.cutSettingsLayout.Controls.Add(this.numExtraClearance, 1, 2);
            this.cutSettingsLayout.Controls.Add(this.lblToolTypes, 0, 3);
            this.cutSettingsLayout.Controls.Add(this.lblToolTypesValue, 1, 3);
            this.cutSettingsLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.cutSettingsLayout.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cutSettingsLayout.Location = new System.Drawing.Point(16, 48);
            this.cutSettingsLayout.Name = "cutSettingsLayout";
            this.cutSettingsLayout.RowCount = 4;
            this.cutSettingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cutSettingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cutSettingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cutSettingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cutSettingsLayout.Size = new System.Drawing.Size(1194, 200);
            this.cutSettingsLayout.TabIndex = 0;
            //
            // lblCutDepth
            //
            this.lblCutDepth.AutoSize = true;
            this.lblCutDepth.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblCutDepth.Location = new System.Drawing.Point(7, 9);
            this.lblCutDepth.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.lblCutDepth.Name = "lblCutDepth";
            this.lblCutDepth.Size = new System.Drawing.Size(188, 32);
            this.lblCutDepth.TabIndex = 0;
            this.lblCutDepth.Text = "Cut depth (mm)";
            //
            // numCutDepth
            //
            this.numCutDepth.DecimalPlaces = 4;
            this.numCutDepth.Increment = new decimal(new int[] {1, 0, 0, 262144});
            this.numCutDepth.Location = new System.Drawing.Point(272, 3);
            this.numCutDepth.Maximum = new decimal(new int[] {2, 0, 0, 0});
            this.numCutDepth.Minimum = new decimal(new int[] {1, 0, 0, 262144});
            this.numCutDepth.Name = "numCutDepth";
            this.numCutDepth.Size = new System.Drawing.Size(120, 39);
            this.numCutDepth.TabIndex = 1;
            this.numCutDepth.Value = new decimal(new int[] {1, 0, 0, 65536});
            //
            // lblOverlap
            //
            this.lblOverlap.AutoSize = true;
            this.lblOverlap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblOverlap.Location = new System.Drawing.Point(7, 59);
            this.lblOverlap.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.lblOverlap.Name = "lblOverlap";
            this.lblOverlap.Size = new System.Drawing.Size(191, 32);
            this.lblOverlap.TabIndex = 2;
            this.lblOverlap.Text = "Pass overlap (%)";
            //
            // numOverlap
            //
            this.numOverlap.Increment = new decimal(new int[] {5, 0, 0, 0});
            this.numOverlap.Location = new System.Drawing.Point(272, 53);
            this.numOverlap.Maximum = new decimal(new int[] {90, 0, 0, 0});
            this.numOverlap.Minimum = new decimal(new int[] {10, 0, 0, 0});
            this.numOverlap.Name = "numOverlap";
            this.numOverlap.Size = new System.Drawing.Size(120, 39);
            this.numOverlap.TabIndex = 3;
            this.numOverlap.Value = new decimal(new int[] {40, 0, 0, 0});
            //
            // lblExtraClearance
            //
            this.lblExtraClearance.AutoSize = true;
            this.lblExtraClearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblExtraClearance.Location = new System.Drawing.Point(7, 109);
            this.lblExtraClearance.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.lblExtraClearance.Name = "lblExtraClearance";
            this.lblExtraClearance.Size = new System.Drawing.Size(244, 32);
            this.lblExtraClearance.TabIndex = 4;
            this.lblExtraClearance.Text = "Extra clearance (mm)";
            //
            // numExtraClearance
            //
            this.numExtraClearance.DecimalPlaces = 3;
            this.numExtraClearance.Increment = new decimal(new int[] {1, 0, 0, 131072});
            this.numExtraClearance.Location = new System.Drawing.Point(272, 103);
            this.numExtraClearance.Maximum = new decimal(new int[] {20, 0, 0, 0});
            this.numExtraClearance.Name = "numExtraClearance";
            this.numExtraClearance.Size = new System.Drawing.Size(120, 39);
            this.numExtraClearance.TabIndex = 5;
            //
            // lblToolTypes
            //
            this.lblToolTypes.AutoSize = true;
            this.lblToolTypes.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblToolTypes.Location = new System.Drawing.Point(7, 159);
            this.lblToolTypes.Margin = new System.Windows.Forms.Padding(7, 9, 18, 9);
            this.lblToolTypes.Name = "lblToolTypes";
            this.lblToolTypes.Size = new System.Drawing.Size(216, 32);
            this.lblToolTypes.TabIndex = 6;
            this.lblToolTypes.Text = "Allowed tool types";
            //
            // lblToolTypesValue
            //
            this.lblToolTypesValue.AutoSize = true;
            this.lblToolTypesValue.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblToolTypesValue.Location = new System.Drawing.Point(276, 159);
            this.lblToolTypesValue.Margin = new System.Windows.Forms.Padding(7, 9, 7, 9);
            this.lblToolTypesValue.Name = "lblToolTypesValue";
            this.lblToolTypesValue.Size = new System.Drawing.Size(231, 32);
            this.lblToolTypesValue.TabIndex = 7;
            this.lblToolTypesValue.Text = "V-bit and Cylindrical";
            //
            // grpLayers
            //
            this.grpLayers.AutoSize = true;
            this.grpLayers.Controls.Add(this.layerFlowPanel);
            this.grpLayers.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpLayers.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.grpLayers.Location = new System.Drawing.Point(0, 998);
            this.grpLayers.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.grpLayers.Name = "grpLayers";
            this.grpLayers.Padding = new System.Windows.Forms.Padding(16, 12, 16, 16);
            this.grpLayers.Size = new System.Drawing.Size(1226, 106);
            this.grpLayers.TabIndex = 4;
            this.grpLayers.TabStop = false;
            this.grpLayers.Text = "Apply clearing to";
            //
            // layerFlowPanel
            //
            this.layerFlowPanel.AutoSize = true;
            this.layerFlowPanel.Controls.Add(this.rbAllLayers);
            this.layerFlowPanel.Controls.Add(this.rbTopLayer);
            this.layerFlowPanel.Controls.Add(this.rbBottomLayer);
            this.layerFlowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.layerFlowPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.layerFlowPanel.Location = new System.Drawing.Point(16, 48);
            this.layerFlowPanel.Name = "layerFlowPanel";
            this.layerFlowPanel.Size = new System.Drawing.Size(1194, 42);
            this.layerFlowPanel.TabIndex = 0;
            //
            // rbAllLayers
            //
            this.rbAllLayers.AutoSize = true;
            this.rbAllLayers.Checked = true;
            this.rbAllLayers.Location = new System.Drawing.Point(3, 3);
            this.rbAllLayers.Name = "rbAllLayers";
            this.rbAllLayers.Size = new System.Drawing.Size(145, 36);
            this.rbAllLayers.TabIndex = 0;
            this.rbAllLayers.TabStop = true;
            this.rbAllLayers.Text = "All Layers";
            //
            // rbTopLayer
            //
            this.rbTopLayer.AutoSize = true;
            this.rbTopLayer.Location = new System.Drawing.Point(154, 3);
            this.rbTopLayer.Name = "rbTopLayer";
            this.rbTopLayer.Size = new System.Drawing.Size(147, 36);
            this.rbTopLayer.TabIndex = 1;
            this.rbTopLayer.Text = "Top Layer";
            //
            // rbBottomLayer
            //
            this.rbBottomLayer.AutoSize = true;
            this.rbBottomLayer.Location = new System.Drawing.Point(307, 3);
            this.rbBottomLayer.Name = "rbBottomLayer";
            this.rbBottomLayer.Size = new System.Drawing.Size(187, 36);
            this.rbBottomLayer.TabIndex = 2;
            this.rbBottomLayer.Text = "Bottom Layer";
            //
            // grpPreview
            //
            this.grpPreview.Controls.Add(this.previewLayout);
            this.grpPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPreview.Location = new System.Drawing.Point(1285, 0);
            this.grpPreview.Margin = new System.Windows.Forms.Padding(0);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Padding = new System.Windows.Forms.Padding(22, 26, 22, 26);
            this.grpPreview.Size = new System.Drawing.Size(606, 1113);
            this.grpPreview.TabIndex = 1;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Clearing preview";
            //
            // previewLayout
            //
            this.previewLayout.ColumnCount = 1;
            this.previewLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.previewLayout.Controls.Add(this.previewCard, 0, 0);
            this.previewLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewLayout.Location = new System.Drawing.Point(22, 58);
            this.previewLayout.Name = "previewLayout";
            this.previewLayout.RowCount = 1;
            this.previewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.previewLayout.Size = new System.Drawing.Size(562, 1029);
            this.previewLayout.TabIndex = 0;
            //
            // previewCard
            //
            this.previewCard.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.previewCard.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.previewCard.Controls.Add(this.previewSurface);
            this.previewCard.Location = new System.Drawing.Point(120, 17);
            this.previewCard.Margin = new System.Windows.Forms.Padding(15, 17, 15, 17);
            this.previewCard.Name = "previewCard";
            this.previewCard.Padding = new System.Windows.Forms.Padding(1);
            this.previewCard.Size = new System.Drawing.Size(321, 491);
            this.previewCard.TabIndex = 0;
            //
            // previewSurface
            //
            this.previewSurface.BackColor = System.Drawing.Color.White;
            this.previewSurface.Controls.Add(this.pictureBoxPreview);
            this.previewSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewSurface.Location = new System.Drawing.Point(1, 1);
            this.previewSurface.Margin = new System.Windows.Forms.Padding(0);
            this.previewSurface.Name = "previewSurface";
            this.previewSurface.Padding = new System.Windows.Forms.Padding(10);
            this.previewSurface.Size = new System.Drawing.Size(319, 489);
            this.previewSurface.TabIndex = 0;
            //
            // pictureBoxPreview
            //
            this.pictureBoxPreview.BackColor = System.Drawing.Color.White;
            this.pictureBoxPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxPreview.BackgroundImage")));
            this.pictureBoxPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxPreview.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(299, 469);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabIndex = 0;
            this.pictureBoxPreview.TabStop = false;
            //
            // footerLayout
            //
            this.footerLayout.AutoSize = true;
            this.footerLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.footerLayout.ColumnCount = 1;
            this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.footerLayout.Controls.Add(this.lblStatus, 0, 0);
            this.footerLayout.Controls.Add(this.buttonPanel, 0, 1);
            this.footerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerLayout.Location = new System.Drawing.Point(33, 1244);
            this.footerLayout.Name = "footerLayout";
            this.footerLayout.Padding = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.footerLayout.RowCount = 2;
            this.footerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.footerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.footerLayout.Size = new System.Drawing.Size(1885, 156);
            this.footerLayout.TabIndex = 1;
            //
            // lblStatus
            //
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.lblStatus.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lblStatus.Location = new System.Drawing.Point(0, 25);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(0, 7, 15, 7);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            this.lblStatus.Size = new System.Drawing.Size(1870, 42);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "UI PREVIEW — Clearing calculation and rest-machining logic are not connected yet.";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // buttonPanel
            //
            this.buttonPanel.AutoScroll = true;
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Controls.Add(this.btnShowTopLayer);
            this.buttonPanel.Controls.Add(this.btnShowBottomLayer);
            this.buttonPanel.Controls.Add(this.cmdHighlightTools);
            this.buttonPanel.Controls.Add(this.btnCalculate);
            this.buttonPanel.Controls.Add(this.btnClose);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.Location = new System.Drawing.Point(3, 77);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.buttonPanel.Size = new System.Drawing.Size(1879, 76);
            this.buttonPanel.TabIndex = 1;
            this.buttonPanel.WrapContents = false;
            //
            // btnShowTopLayer
            //
            this.btnShowTopLayer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnShowTopLayer.ForeColor = System.Drawing.Color.IndianRed;
            this.btnShowTopLayer.Location = new System.Drawing.Point(0, 7);
            this.btnShowTopLayer.Margin = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnShowTopLayer.Name = "btnShowTopLayer";
            this.btnShowTopLayer.Size = new System.Drawing.Size(210, 68);
            this.btnShowTopLayer.TabIndex = 0;
            this.btnShowTopLayer.Text = "Show top layer";
            this.btnShowTopLayer.UseVisualStyleBackColor = true;
            this.btnShowTopLayer.Click += new System.EventHandler(this.btnShowTopLayer_Click);
            //
            // btnShowBottomLayer
            //
            this.btnShowBottomLayer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnShowBottomLayer.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnShowBottomLayer.Location = new System.Drawing.Point(221, 7);
            this.btnShowBottomLayer.Margin = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnShowBottomLayer.Name = "btnShowBottomLayer";
            this.btnShowBottomLayer.Size = new System.Drawing.Size(240, 68);
            this.btnShowBottomLayer.TabIndex = 1;
            this.btnShowBottomLayer.Text = "Show bottom layer";
            this.btnShowBottomLayer.UseVisualStyleBackColor = true;
            this.btnShowBottomLayer.Click += new System.EventHandler(this.btnShowBottomLayer_Click);
            //
            // cmdHighlightTools
            //
            this.cmdHighlightTools.Enabled = false;
            this.cmdHighlightTools.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHighlightTools.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.cmdHighlightTools.Location = new System.Drawing.Point(472, 7);
            this.cmdHighlightTools.Margin = new System.Windows.Forms.Padding(0, 0, 100, 0);
            this.cmdHighlightTools.Name = "cmdHighlightTools";
            this.cmdHighlightTools.Size = new System.Drawing.Size(250, 68);
            this.cmdHighlightTools.TabIndex = 4;
            this.cmdHighlightTools.Text = "Highlight Tools";
            //
            // btnCalculate
            //
            this.btnCalculate.Enabled = false;
            this.btnCalculate.Location = new System.Drawing.Point(822, 7);
            this.btnCalculate.Margin = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(250, 68);
            this.btnCalculate.TabIndex = 2;
            this.btnCalculate.Text = "Calculate Clearing";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            //
            // btnClose
            //
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(1083, 7);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(163, 68);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // ClearingForm
            //
            this.AcceptButton = this.btnCalculate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1951, 1437);
            this.Controls.Add(this.mainLayoutPanel);
            this.MinimizeBox = false;
            this.Name = "ClearingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Non-copper Clearing";
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            this.contentLayout.ResumeLayout(false);
            this.grpSettings.ResumeLayout(false);
            this.settingsScrollLayout.ResumeLayout(false);
            this.settingsScrollLayout.PerformLayout();
            this.grpToolMode.ResumeLayout(false);
            this.grpToolMode.PerformLayout();
            this.toolModeLayout.ResumeLayout(false);
            this.toolModeLayout.PerformLayout();
            this.singleToolPanel.ResumeLayout(false);
            this.singleToolPanel.PerformLayout();
            this.singleToolLayout.ResumeLayout(false);
            this.singleToolLayout.PerformLayout();
            this.multiToolPanel.ResumeLayout(false);
            this.multiToolPanel.PerformLayout();
            this.multiToolLayout.ResumeLayout(false);
            this.multiToolLayout.PerformLayout();
            this.grpCutSettings.ResumeLayout(false);
            this.grpCutSettings.PerformLayout();
            this.cutSettingsLayout.ResumeLayout(false);
            this.cutSettingsLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverlap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExtraClearance)).EndInit();
            this.grpLayers.ResumeLayout(false);
            this.grpLayers.PerformLayout();
            this.layerFlowPanel.ResumeLayout(false);
            this.layerFlowPanel.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            this.previewLayout.ResumeLayout(false);
            this.previewCard.ResumeLayout(false);
            this.previewSurface.ResumeLayout(false);
            this.previewLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.footerLayout.ResumeLayout(false);
            this.footerLayout.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        private System.Windows.Forms.Label lblContouringCycleInfo;
        private System.Windows.Forms.TableLayoutPanel contentLayout;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.TableLayoutPanel settingsScrollLayout;
        private System.Windows.Forms.GroupBox grpToolMode;
        private System.Windows.Forms.TableLayoutPanel toolModeLayout;
        private System.Windows.Forms.RadioButton rbSingleTool;
        private System.Windows.Forms.Label lblSingleToolHelp;
        private System.Windows.Forms.RadioButton rbMultiTool;
        private System.Windows.Forms.Label lblMultiToolHelp;
        private System.Windows.Forms.GroupBox singleToolPanel;
        private System.Windows.Forms.TableLayoutPanel singleToolLayout;
        private System.Windows.Forms.Label lblSingleTool;
        private System.Windows.Forms.ComboBox cmbSingleTool;
        private System.Windows.Forms.Label lblSingleToolDetailsCaption;
        private System.Windows.Forms.Label lblSingleToolDetails;
        private System.Windows.Forms.GroupBox multiToolPanel;
        private System.Windows.Forms.TableLayoutPanel multiToolLayout;
        private System.Windows.Forms.Label lblRestClearingHelp;
        private System.Windows.Forms.Label lblMasterTool;
        private System.Windows.Forms.ComboBox cmbMasterTool;
        private System.Windows.Forms.Label lblMasterToolRequired;
        private System.Windows.Forms.Label lblBulkTool;
        private System.Windows.Forms.ComboBox cmbBulkTool;
        private System.Windows.Forms.Label lblBulkToolRequired;
        private System.Windows.Forms.Label lblRestTool;
        private System.Windows.Forms.ComboBox cmbRestTool;
        private System.Windows.Forms.Label lblRestToolOptional;
        private System.Windows.Forms.Label lblMultiToolExecutionOrder;
        private System.Windows.Forms.GroupBox grpCutSettings;
        private System.Windows.Forms.TableLayoutPanel cutSettingsLayout;
        private System.Windows.Forms.Label lblCutDepth;
        private System.Windows.Forms.NumericUpDown numCutDepth;
        private System.Windows.Forms.Label lblOverlap;
        private System.Windows.Forms.NumericUpDown numOverlap;
        private System.Windows.Forms.Label lblExtraClearance;
        private System.Windows.Forms.NumericUpDown numExtraClearance;
        private System.Windows.Forms.Label lblToolTypes;
        private System.Windows.Forms.Label lblToolTypesValue;
        private System.Windows.Forms.GroupBox grpLayers;
        private System.Windows.Forms.FlowLayoutPanel layerFlowPanel;
        private System.Windows.Forms.RadioButton rbAllLayers;
        private System.Windows.Forms.RadioButton rbTopLayer;
        private System.Windows.Forms.RadioButton rbBottomLayer;
        private System.Windows.Forms.GroupBox grpPreview;
        private System.Windows.Forms.TableLayoutPanel previewLayout;
        private System.Windows.Forms.Panel previewCard;
        private System.Windows.Forms.Panel previewSurface;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.TableLayoutPanel footerLayout;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnShowTopLayer;
        private System.Windows.Forms.Button btnShowBottomLayer;
        private System.Windows.Forms.Button cmdHighlightTools;
    }
}
