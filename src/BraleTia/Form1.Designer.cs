namespace BraleTia
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenKicad;
        private System.Windows.Forms.ToolStripMenuItem mnuImportGerber;
        private System.Windows.Forms.ToolStripMenuItem mnuNewProject;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuTopLayer;
        private System.Windows.Forms.ToolStripMenuItem mnuBottomLayer;
        private System.Windows.Forms.ToolStripMenuItem mnuZones;
        private System.Windows.Forms.ToolStripMenuItem mnuResetView;
        private System.Windows.Forms.ToolStripMenuItem mnuCam;
        private System.Windows.Forms.ToolStripMenuItem mnuContours;
        private System.Windows.Forms.ToolStripMenuItem mnuClearing;
        private System.Windows.Forms.ToolStripMenuItem mnuDrilling;
        private System.Windows.Forms.ToolStripMenuItem mnuEdgeCut;
        private System.Windows.Forms.ToolStripMenuItem mnuAlignmentPins;
        private System.Windows.Forms.ToolStripMenuItem mnuSolderMask;
        private System.Windows.Forms.ToolStripMenuItem mnuSilkscreen;
        private System.Windows.Forms.ToolStripMenuItem mnuManufacturing;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuCamParameters;
        private System.Windows.Forms.ToolStripMenuItem mnuProgramSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuLaserCalibration;
        private System.Windows.Forms.ToolStripMenuItem mnuSurfaceMap;
        private System.Windows.Forms.ToolStripMenuItem mnuCamera;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuActivation;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblValidation;
        private System.Windows.Forms.ToolStripStatusLabel lblLicense;
        private FendaTor.Controls.BoardViewControl boardView;
        private System.Windows.Forms.Panel newsPanel;
        private System.Windows.Forms.Label lblNewsHeader;
        private System.Windows.Forms.FlowLayoutPanel flpNewsBody;
        private System.Windows.Forms.Button btnNewsToggle;
        private System.Windows.Forms.Timer newsTimer;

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
            menuStrip = new MenuStrip();
            mnuFile = new ToolStripMenuItem();
            mnuOpenKicad = new ToolStripMenuItem();
            mnuImportGerber = new ToolStripMenuItem();
            mnuNewProject = new ToolStripMenuItem();
            mnuExit = new ToolStripMenuItem();
            mnuView = new ToolStripMenuItem();
            mnuTopLayer = new ToolStripMenuItem();
            mnuBottomLayer = new ToolStripMenuItem();
            mnuZones = new ToolStripMenuItem();
            mnuResetView = new ToolStripMenuItem();
            mnuCam = new ToolStripMenuItem();
            mnuContours = new ToolStripMenuItem();
            mnuClearing = new ToolStripMenuItem();
            mnuDrilling = new ToolStripMenuItem();
            mnuEdgeCut = new ToolStripMenuItem();
            mnuAlignmentPins = new ToolStripMenuItem();
            mnuSolderMask = new ToolStripMenuItem();
            mnuSilkscreen = new ToolStripMenuItem();
            mnuManufacturing = new ToolStripMenuItem();
            mnuSettings = new ToolStripMenuItem();
            mnuCamParameters = new ToolStripMenuItem();
            mnuProgramSettings = new ToolStripMenuItem();
            mnuTools = new ToolStripMenuItem();
            mnuLaserCalibration = new ToolStripMenuItem();
            mnuSurfaceMap = new ToolStripMenuItem();
            mnuCamera = new ToolStripMenuItem();
            mnuHelp = new ToolStripMenuItem();
            mnuActivation = new ToolStripMenuItem();
            statusStrip = new StatusStrip();
            lblStatus = new ToolStripStatusLabel();
            lblValidation = new ToolStripStatusLabel();
            lblLicense = new ToolStripStatusLabel();
            boardView = new FendaTor.Controls.BoardViewControl();
            newsPanel = new Panel();
            lblNewsHeader = new Label();
            flpNewsBody = new FlowLayoutPanel();
            btnNewsToggle = new Button();
            newsTimer = new System.Windows.Forms.Timer(components);
            menuStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            newsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new ToolStripItem[] { mnuFile, mnuView, mnuCam, mnuSettings, mnuTools, mnuHelp });
            menuStrip.Location = new Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Size = new Size(1200, 24);
            // 
            // mnuFile
            // 
            mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuOpenKicad, mnuImportGerber, mnuNewProject, new ToolStripSeparator(), mnuExit });
            mnuFile.Name = "mnuFile";
            mnuFile.Text = "&File";
            // 
            // mnuOpenKicad
            // 
            mnuOpenKicad.Name = "mnuOpenKicad";
            mnuOpenKicad.Text = "&Open KiCad board...";
            mnuOpenKicad.Click += mnuOpenKicad_Click;
            // 
            // mnuImportGerber
            // 
            mnuImportGerber.Name = "mnuImportGerber";
            mnuImportGerber.Text = "&Import Gerber set...";
            mnuImportGerber.Click += mnuImportGerber_Click;
            // 
            // mnuNewProject
            // 
            mnuNewProject.Name = "mnuNewProject";
            mnuNewProject.Text = "&New project";
            mnuNewProject.Click += mnuNewProject_Click;
            // 
            // mnuExit
            // 
            mnuExit.Name = "mnuExit";
            mnuExit.Text = "E&xit";
            mnuExit.Click += mnuExit_Click;
            // 
            // mnuView
            // 
            mnuView.DropDownItems.AddRange(new ToolStripItem[] { mnuTopLayer, mnuBottomLayer, mnuZones, new ToolStripSeparator(), mnuResetView });
            mnuView.Name = "mnuView";
            mnuView.Text = "&View";
            // 
            // mnuTopLayer
            // 
            mnuTopLayer.Checked = true;
            mnuTopLayer.CheckOnClick = true;
            mnuTopLayer.Name = "mnuTopLayer";
            mnuTopLayer.Text = "&Top layer";
            mnuTopLayer.Click += mnuTopLayer_Click;
            // 
            // mnuBottomLayer
            // 
            mnuBottomLayer.Checked = true;
            mnuBottomLayer.CheckOnClick = true;
            mnuBottomLayer.Name = "mnuBottomLayer";
            mnuBottomLayer.Text = "&Bottom layer";
            mnuBottomLayer.Click += mnuBottomLayer_Click;
            // 
            // mnuZones
            // 
            mnuZones.Checked = true;
            mnuZones.CheckOnClick = true;
            mnuZones.Name = "mnuZones";
            mnuZones.Text = "&Zones";
            mnuZones.Click += mnuZones_Click;
            // 
            // mnuResetView
            // 
            mnuResetView.Name = "mnuResetView";
            mnuResetView.Text = "&Reset view";
            mnuResetView.Click += mnuResetView_Click;
            // 
            // mnuCam
            // 
            mnuCam.DropDownItems.AddRange(new ToolStripItem[] { mnuContours, mnuClearing, mnuDrilling, mnuEdgeCut, mnuAlignmentPins, mnuSolderMask, mnuSilkscreen, mnuManufacturing });
            mnuCam.Name = "mnuCam";
            mnuCam.Text = "&CAM";
            // 
            // mnuContours
            // 
            mnuContours.Name = "mnuContours";
            mnuContours.Text = "Isolation &contours...";
            mnuContours.Click += mnuContours_Click;
            // 
            // mnuClearing
            // 
            mnuClearing.Name = "mnuClearing";
            mnuClearing.Text = "Copper c&learing...";
            mnuClearing.Click += mnuClearing_Click;
            // 
            // mnuDrilling
            // 
            mnuDrilling.Name = "mnuDrilling";
            mnuDrilling.Text = "&Drilling...";
            mnuDrilling.Click += mnuDrilling_Click;
            // 
            // mnuEdgeCut
            // 
            mnuEdgeCut.Name = "mnuEdgeCut";
            mnuEdgeCut.Text = "&Edge cut...";
            mnuEdgeCut.Click += mnuEdgeCut_Click;
            // 
            // mnuAlignmentPins
            // 
            mnuAlignmentPins.Name = "mnuAlignmentPins";
            mnuAlignmentPins.Text = "&Alignment pins...";
            mnuAlignmentPins.Click += mnuAlignmentPins_Click;
            // 
            // mnuSolderMask
            // 
            mnuSolderMask.Name = "mnuSolderMask";
            mnuSolderMask.Text = "Solder &mask removal...";
            mnuSolderMask.Click += mnuSolderMask_Click;
            // 
            // mnuSilkscreen
            // 
            mnuSilkscreen.Name = "mnuSilkscreen";
            mnuSilkscreen.Text = "&Silkscreen marking...";
            mnuSilkscreen.Click += mnuSilkscreen_Click;
            // 
            // mnuManufacturing
            // 
            mnuManufacturing.Name = "mnuManufacturing";
            mnuManufacturing.Text = "&G-code export...";
            mnuManufacturing.Click += mnuManufacturing_Click;
            // 
            // mnuSettings
            // 
            mnuSettings.DropDownItems.AddRange(new ToolStripItem[] { mnuCamParameters, mnuProgramSettings });
            mnuSettings.Name = "mnuSettings";
            mnuSettings.Text = "&Settings";
            // 
            // mnuCamParameters
            // 
            mnuCamParameters.Name = "mnuCamParameters";
            mnuCamParameters.Text = "&CAM parameters...";
            mnuCamParameters.Click += mnuCamParameters_Click;
            // 
            // mnuProgramSettings
            // 
            mnuProgramSettings.Name = "mnuProgramSettings";
            mnuProgramSettings.Text = "&Program settings...";
            mnuProgramSettings.Click += mnuProgramSettings_Click;
            // 
            // mnuTools
            // 
            mnuTools.DropDownItems.AddRange(new ToolStripItem[] { mnuLaserCalibration, mnuSurfaceMap, mnuCamera });
            mnuTools.Name = "mnuTools";
            mnuTools.Text = "&Tools";
            // 
            // mnuLaserCalibration
            // 
            mnuLaserCalibration.Name = "mnuLaserCalibration";
            mnuLaserCalibration.Text = "&Laser calibration...";
            mnuLaserCalibration.Click += mnuLaserCalibration_Click;
            // 
            // mnuSurfaceMap
            // 
            mnuSurfaceMap.Name = "mnuSurfaceMap";
            mnuSurfaceMap.Text = "&Surface map...";
            mnuSurfaceMap.Click += mnuSurfaceMap_Click;
            // 
            // mnuCamera
            // 
            mnuCamera.Name = "mnuCamera";
            mnuCamera.Text = "&Camera...";
            mnuCamera.Click += mnuCamera_Click;
            // 
            // mnuHelp
            // 
            mnuHelp.DropDownItems.AddRange(new ToolStripItem[] { mnuActivation });
            mnuHelp.Name = "mnuHelp";
            mnuHelp.Text = "&Help";
            // 
            // mnuActivation
            // 
            mnuActivation.Name = "mnuActivation";
            mnuActivation.Text = "Licence &activation...";
            mnuActivation.Click += mnuActivation_Click;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { lblStatus, lblValidation, lblLicense });
            statusStrip.Location = new Point(0, 778);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(1200, 22);
            // 
            // lblStatus
            // 
            lblStatus.Name = "lblStatus";
            lblStatus.Text = "No board loaded";
            // 
            // lblValidation
            // 
            lblValidation.Name = "lblValidation";
            lblValidation.Spring = true;
            lblValidation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLicense
            // 
            lblLicense.Name = "lblLicense";
            // 
            // boardView
            // 
            boardView.Dock = DockStyle.Fill;
            boardView.Name = "boardView";
            // 
            // newsPanel
            // 
            newsPanel.BackColor = Color.WhiteSmoke;
            newsPanel.Controls.Add(flpNewsBody);
            newsPanel.Controls.Add(lblNewsHeader);
            newsPanel.Controls.Add(btnNewsToggle);
            newsPanel.Dock = DockStyle.Right;
            newsPanel.Name = "newsPanel";
            // 
            // lblNewsHeader
            // 
            lblNewsHeader.Dock = DockStyle.Top;
            lblNewsHeader.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            lblNewsHeader.Height = 32;
            lblNewsHeader.Name = "lblNewsHeader";
            lblNewsHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flpNewsBody
            // 
            flpNewsBody.Dock = DockStyle.Fill;
            flpNewsBody.Name = "flpNewsBody";
            // 
            // btnNewsToggle
            // 
            btnNewsToggle.Dock = DockStyle.Left;
            btnNewsToggle.Name = "btnNewsToggle";
            btnNewsToggle.Width = 24;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1200, 800);
            Controls.Add(boardView);
            Controls.Add(newsPanel);
            Controls.Add(statusStrip);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = FendaTor.Core.AppCore.ProgramName;
            Shown += Form1_Shown;
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            newsPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
