/*
 * Shows the stored CAM cutting defaults in six tabs (general, contouring, drilling, edge cut,
 * solder mask and centering) and saves them one tab at a time. The constructor loads the tool
 * library. The Load handler then fills the combo boxes and unit labels, creates one helper per tab
 * and has each helper copy the shared CuttingDefaults object into its controls. Each tab's save
 * button has that tab's helper write its controls back into the same shared object. The button
 * then persists the whole object through CuttingDefaultsService and shows a status label, which
 * one shared timer later clears. Internal read-only properties expose the private designer
 * controls to other code in the same assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Cam.Tools;
using FendaTor.Forms.FormHelpers;

namespace BraleTia.Forms
{
    public partial class CAMParametersForm : Form
    {
        /// <summary>
        /// Its CuttingDefaults property is the single settings instance that every tab loads from
        /// and writes back into. The same instance goes to CuttingDefaultsService after each tab's
        /// save.
        /// </summary>
        ApexClass _apex;
        /// <summary>
        /// Read once in the constructor and used only to fill the four tool combo boxes.
        /// LoadUIelements also copes with this library, or its Tools list, being null.
        /// </summary>
        ToolLibrary _library;
        /// <summary>
        /// One helper per tab. All six stay null until the Load event runs, so the save-button
        /// handlers depend on the form having loaded first.
        /// </summary>
        CAMParametersGeneralHelper _generalHelper;
        CAMParametersContouringHelper _contouringHelper;
        CAMParametersDrillingHelper _drillingHelper;
        CAMParametersEdgeCutHelper _edgeCutHelper;
        CAMParametersSolderMaskHelper _solderMaskHelper;
        CAMParametersCenteringHelper _centeringHelper;
      
       

        public CAMParametersForm(ApexClass apex)
        {
            InitializeComponent();
            _apex = apex;
            // Loaded before Load fires because LoadUIelements reads it to fill the tool combo
            // boxes.
            _library = ToolLibraryService.Load();
            // Combo binding and helper creation wait for Load, when InitializeComponent has
            // already created every control that the helpers are given access to.
            Load += CAMParametersForm_Load;


        }

        private void CAMParametersForm_Load(object sender, EventArgs e)
        {
            // Runs before any helper loads settings. The combo boxes already hold their item
            // lists, and the value labels already carry unit suffixes, when values are written
            // into them.
            LoadUIelements();

            // Create all the helper classes to manage the tabs

            _generalHelper = new CAMParametersGeneralHelper(this);
            // Each helper receives this form. Nothing else connects a helper to the tab controls
            // it works with.
            _contouringHelper = new CAMParametersContouringHelper(this);
            _drillingHelper = new CAMParametersDrillingHelper(this);
            _edgeCutHelper = new CAMParametersEdgeCutHelper(this);
            _solderMaskHelper = new CAMParametersSolderMaskHelper(this);
            _centeringHelper = new CAMParametersCenteringHelper(this);


            // Load all the tabs from the current settings
            _generalHelper.LoadFromSettings(_apex.CuttingDefaults);
            // All six helpers read the same CuttingDefaults instance, so every tab starts from one
            // consistent set of stored values.
            _contouringHelper.LoadFromSettings(_apex.CuttingDefaults);
            _drillingHelper.LoadFromSettings(_apex.CuttingDefaults);
            _edgeCutHelper.LoadFromSettings(_apex.CuttingDefaults);
            _solderMaskHelper.LoadFromSettings(_apex.CuttingDefaults);
            _centeringHelper.LoadFromSettings(_apex.CuttingDefaults);

            
        }

        /// <summary>
        /// Each save handler follows the same three steps. The tab's helper copies its controls
        /// into the shared CuttingDefaults, the service persists the whole object, and the tab's
        /// status label reads Saved until the timer clears it. Only the clicked tab's controls are
        /// copied. The persisted object still includes values written by earlier saves from other
        /// tabs, but unsaved edits on other tabs are not included.
        /// </summary>
        private void btnGeneral_Click(object sender, EventArgs e)
        {
           _generalHelper.SaveToSettings(_apex.CuttingDefaults);

           // The whole settings object is written, not just its general section.
           CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblGeneral.Text = "Saved";
            // Stopping before starting restarts the countdown. A second save made soon after the
            // first keeps its label visible for a full interval measured from the latest click.
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        private void btnContouring_Click(object sender, EventArgs e)
        {
            // Writes the contouring controls into the shared object, then persists it exactly like
            // the general tab.
            _contouringHelper.SaveToSettings(_apex.CuttingDefaults);

            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblSaveContouring.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        private void btnSaveDrilling_Click(object sender, EventArgs e)
        {
            // Drilling values go into the same shared object before the whole object is saved.
            _drillingHelper.SaveToSettings(_apex.CuttingDefaults);

            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblSaveDrilling.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();

        }

        private void btnSaveEdgeCut_Click(object sender, EventArgs e)
        {
            // Edge-cut values are copied into the shared object, then saved with everything
            // already in it.
            _edgeCutHelper.SaveToSettings(_apex.CuttingDefaults);

            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblSaveEdgeCut.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        private void btnSolderMask_Click(object sender, EventArgs e)
        {
            // Solder-mask values are copied into the shared object, then the full object is saved.
            _solderMaskHelper.SaveToSettings(_apex.CuttingDefaults);

            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblSolderMask.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        private void btnCentering_Click(object sender, EventArgs e)
        {
            // Centering values are copied into the shared object, then the full object is saved.
            _centeringHelper.SaveToSettings(_apex.CuttingDefaults);

            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblCentering.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        /// <summary>
        /// Binds every combo box's item list, then appends unit suffixes to the value labels. It
        /// must run before the helpers load settings, which the Load handler ensures by calling it
        /// first.
        /// </summary>
        private void LoadUIelements()
        {
            /// Load the drop downs for long and speed unit
            cmbSpeedUnits.DataSource = Enum.GetValues(typeof(SpeedUnit));
            // Enum.GetValues returns the members ordered by their underlying values, so both unit
            // lists follow the enums' numeric order, not their display text.
            cmbLengthUnits.DataSource = Enum.GetValues(typeof(LengthUnits));

            // Get the list of tools

            List<Tool> tools = _library?.Tools ?? new List<Tool>();

            ///// Load the drop downs for tools
            cmbContourTool.DataSource = tools.ToList();
            // DisplayMember and ValueMember name properties of Tool by string. Renaming
            // DisplayName or ToolId on Tool is therefore not caught at compile time.
            cmbContourTool.DisplayMember = "DisplayName";
            // Binding ToolId as the value member makes SelectedValue return the chosen tool's
            // ToolId instead of the Tool object.
            cmbContourTool.ValueMember = "ToolId";

            cmbEdgeTool.DataSource = tools.ToList();
            cmbEdgeTool.DisplayMember = "DisplayName";
            cmbEdgeTool.ValueMember = "ToolId";

            cmbSMTool.DataSource = tools.ToList();
            cmbSMTool.DisplayMember = "DisplayName";
            cmbSMTool.ValueMember = "ToolId";

            cmbCenterTool.DataSource = tools.ToList();
            cmbCenterTool.DisplayMember = "DisplayName";
            cmbCenterTool.ValueMember = "ToolId";

           
            // Load the enums for the cut sides and the edge cut direction
            cmbContourCutside.DataSource = Enum.GetValues(typeof(CutSide));

            cmbEdgeCutSide.DataSource = Enum.GetValues(typeof(CutSide));
            // The edge direction combo lists every PathDirection member, in the same numeric order
            // as the other enum-bound combos.
            cmbEdgeDirection.DataSource = Enum.GetValues(typeof(PathDirection));

            // Called last, after every list is bound, so the labels describe the units stored in
            // settings at load time.
            LoadUiLabels();
        }

        /// <summary>
        /// Clears all six status labels at once, not only the one set most recently. It also stops
        /// the timer, so each save produces exactly one tick.
        /// </summary>
        private void saveLabelTimer_Tick(object sender, EventArgs e)
        {
            saveLabelTimer.Stop();
            lblGeneral.Text = "";
            lblSaveContouring.Text = "";
            lblSaveDrilling.Text = "";
            lblSaveEdgeCut.Text = "";
            lblSolderMask.Text = "";
            lblCentering.Text = "";
        }

        /// <summary>
        /// Builds two suffix strings from the stored general settings, one for lengths and one for
        /// speeds, and attaches the matching one to each value label. For example, Units = Inch
        /// with SpeedUnits = InchPerSec gives height and depth labels the suffix (inch) and feed
        /// labels the suffix (inch/sec).
        /// </summary>
        private void LoadUiLabels()
        {
            // Any LengthUnits value other than Inch is shown as mm.
            string sUnit = (_apex.CuttingDefaults.General.Units == LengthUnits.Inch) ? "inch" : "mm";
            // A SpeedUnit value not listed below falls back to the mm/min text.
            string sSpeed = _apex.CuttingDefaults.General.SpeedUnits switch
            {
                SpeedUnit.MPerMin => "m/min",
                SpeedUnit.MmPerMin => "mm/min",
                SpeedUnit.MmPerSec => "mm/sec",
                SpeedUnit.InchPerMin => "inch/min",
                SpeedUnit.InchPerSec => "inch/sec",
                _ => "mm/min"
            };


            // Suffixes come from the stored settings, not from cmbLengthUnits or cmbSpeedUnits.
            // Because this method runs only from LoadUIelements, changing those combos does not
            // relabel the fields while the form stays open.
            SetLabelWithUnit(lblSafeZHeight, sUnit);
            SetLabelWithUnit(lblSafeZSpeed, sSpeed);
            SetLabelWithUnit(lblPlungeFeed, sSpeed);
            SetLabelWithUnit(lblRetractFeed, sSpeed);
            SetLabelWithUnit(lblContourDepth, sUnit);
            SetLabelWithUnit(lblContourMax, sUnit);
            SetLabelWithUnit(lblContourFeedRate, sSpeed);
            SetLabelWithUnit(lblContourPlungeFeed, sSpeed);
            SetLabelWithUnit(lblExtraOffset, sUnit);
            SetLabelWithUnit(lblDrillExtraZ, sUnit);
            SetLabelWithUnit(lblDrillPeckDepth, sUnit);
            SetLabelWithUnit(lblDrillPlunge, sSpeed);
            SetLabelWithUnit(lblEdgeExtraZ, sUnit);
            // Labels not listed here, such as the RPM and overlap labels, keep their designer text
            // without a suffix.
            SetLabelWithUnit(lblEdgeDOC, sUnit);  
            SetLabelWithUnit(lblEdgeFeedRate, sSpeed);
            SetLabelWithUnit(lblEdgePlungeFeed, sSpeed);
            SetLabelWithUnit(lblEdgeGapSize, sUnit);
            SetLabelWithUnit(lblSMCutZ, sUnit);
            SetLabelWithUnit(lblSMFeed, sSpeed);
            SetLabelWithUnit(lblCenterPinSize, sUnit);
            SetLabelWithUnit(lblCenterPinDepth, sUnit);
            SetLabelWithUnit(lblCenterPlunge, sSpeed);
        }


        /// <summary>
        /// Uses the label's Tag to keep its designer text, so repeated calls replace the suffix
        /// instead of stacking them. For a label first reading Depth, a call with mm gives Depth
        /// (mm), and a later call with inch gives Depth (inch), not Depth (mm) (inch).
        /// </summary>
        private void SetLabelWithUnit(Label label, string unit)
        {
            // The base text is captured only while Tag is null. If something else already set Tag,
            // its ToString result becomes the base text instead.
            if (label.Tag == null)
            {
                // Store the original label text once
                label.Tag = label.Text;
            }

            var baseText = label.Tag.ToString();

            // Builds the text from the cached base each time, so the label's current text never
            // feeds into the result.
            label.Text = $"{baseText} ({unit})";
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on the explicit dispose path. On
            // the finalizer path, the managed members are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both paths so the Form base class can release the window and its child
            // controls.
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created layout panels, tabs and controls follow. The ones the tab helpers need
        /// are reached through the internal properties further down.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabContouring;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tblPreviewColors;
        private System.Windows.Forms.Label lblSpeedUnits;
        private System.Windows.Forms.Panel pnlSolderMask;
        private System.Windows.Forms.Panel pnlEdgeCut;
        private System.Windows.Forms.Panel pnlLabels;
        private System.Windows.Forms.Panel pnlContours;
        private System.Windows.Forms.Panel pnlDrills;
        private System.Windows.Forms.Panel pnlPins;
        private System.Windows.Forms.TextBox txtContours;
        private System.Windows.Forms.TextBox txtDrills;
        private System.Windows.Forms.TextBox txtLabels;
        private System.Windows.Forms.TextBox txtEdgeCut;
        private System.Windows.Forms.TextBox txtSoldermask;
        private System.Windows.Forms.TextBox txtPins;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblSaveUI;
        private System.Windows.Forms.Button btnSaveUI;

        /// <summary>
        /// These read-only internal properties let code in the same assembly reach the private
        /// designer controls without being able to replace them.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtGeneralZHeight { get => txtGeneralZHeight; }
        internal System.Windows.Forms.TextBox TxtGeneralZSpeed { get => txtGeneralZSpeed; }
        internal System.Windows.Forms.TextBox TxtPlungeFeed { get => txtPlungeFeed; }
        internal System.Windows.Forms.TextBox TxtRetractFeed { get => txtRetractFeed; }
        /// <summary>
        /// Bound in LoadUIelements to an array of SpeedUnit values, so SelectedItem holds a boxed
        /// SpeedUnit.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbSpeedUnits { get => cmbSpeedUnits; }
        /// <summary>
        /// Bound to LengthUnits values in the same way, so SelectedItem holds a boxed LengthUnits.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbLengthUnits => cmbLengthUnits;
        internal System.Windows.Forms.TextBox TxtDefaultSpindleRPM { get => txtDefaultSpindleRPM; }
        internal System.Windows.Forms.TextBox TxtGeneralMinRPM { get => txtGeneralMinRPM; }
        internal System.Windows.Forms.TextBox TxtGeneralMaxRPM { get => txtGeneralMaxRPM; }
        internal System.Windows.Forms.Button BtnGeneral { get => btnGeneral; }
        internal System.Windows.Forms.Label LblGeneral { get => lblGeneral; }
        /// <summary>
        /// Like the other three tool combos, it is bound to a copy of the tool list. DisplayName is
        /// shown, and ToolId is returned as SelectedValue.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbContourTool { get => cmbContourTool; }
        internal System.Windows.Forms.TextBox TxtContourPasses { get => txtContourPasses; }
        internal System.Windows.Forms.TextBox TxtContourOverlap { get => txtContourOverlap; }
        /// <summary>
        /// Bound to its own CutSide array, separate from the edge-cut side combo's array.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbContourCutside { get => cmbContourCutside; }
        internal System.Windows.Forms.TextBox TxtExtraOffset { get => txtExtraOffset; }
        internal System.Windows.Forms.TextBox TxtContourDepth { get => txtContourDepth; }
        internal System.Windows.Forms.TextBox TxtContourMaxDepth { get => txtContourMaxDepth; }
        internal System.Windows.Forms.TextBox TxtContourFeed { get => txtContourFeed; }
        internal System.Windows.Forms.TextBox TxtContourPlunge { get => txtContourPlunge; }
        internal System.Windows.Forms.Label LblSaveContouring => lblSaveContouring;
        internal System.Windows.Forms.TextBox TxtDrillExtraZ { get => txtDrillExtraZ; }
        internal System.Windows.Forms.CheckBox CbDrillPeck { get => cbDrillPeck; }
        internal System.Windows.Forms.TextBox TxtDrillPeckDepth { get => txtDrillPeckDepth; }
        internal System.Windows.Forms.CheckBox CbDrillRetract { get => cbDrillRetract; }
        internal System.Windows.Forms.TextBox TxtDrillPlunge { get => txtDrillPlunge; }
        internal System.Windows.Forms.Label LblSaveDrilling => lblSaveDrilling;
        internal System.Windows.Forms.ComboBox CmbEdgeTool { get => cmbEdgeTool; }
        internal System.Windows.Forms.ComboBox CmbEdgeCutSide { get => cmbEdgeCutSide; }
        /// <summary>
        /// Bound to a PathDirection array, so SelectedItem holds a boxed PathDirection.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbEdgeDirection { get => cmbEdgeDirection; }
        internal System.Windows.Forms.TextBox TxtEdgeExtraZ { get => txtEdgeExtraZ; }
        internal System.Windows.Forms.CheckBox CbEdgePasses { get => cbEdgePasses; }
        internal System.Windows.Forms.TextBox TxtEdgeMDOC { get => txtEdgeMDOC; }
        internal System.Windows.Forms.TextBox TxtEdgeFeed { get => txtEdgeFeed; }
        internal System.Windows.Forms.TextBox TxtEdgePlunge { get => txtEdgePlunge; }
        internal System.Windows.Forms.TextBox TxtEdgeGapSize { get => txtEdgeGapSize; }
        internal System.Windows.Forms.CheckBox CbNorth { get => cbNorth; }
        internal System.Windows.Forms.CheckBox CbEast { get => cbEast; }
        internal System.Windows.Forms.CheckBox CbSouth { get => cbSouth; }
        internal System.Windows.Forms.CheckBox CbWest { get => cbWest; }
        internal System.Windows.Forms.Label LblSaveEdgeCut => lblSaveEdgeCut;
        internal System.Windows.Forms.ComboBox CmbSMTool { get => cmbSMTool; }
        internal System.Windows.Forms.TextBox TxtSMCutZ { get => txtSMCutZ; }
        internal System.Windows.Forms.TextBox TxtSMFeed { get => txtSMFeed; }
        internal System.Windows.Forms.TextBox TxtSMOverlap { get => txtSMOverlap; }
        internal System.Windows.Forms.CheckBox CbSMPads { get => cbSMPads; }
        internal System.Windows.Forms.CheckBox CbSMVias { get => cbSMVias; }
        internal System.Windows.Forms.Label LblSolderMask => lblSolderMask;
        internal System.Windows.Forms.ComboBox CmbCenterTool { get => cmbCenterTool; }
        internal System.Windows.Forms.TextBox TxtCenterPinSize { get => txtCenterPinSize; }
        internal System.Windows.Forms.TextBox TxtCenterPinDepth { get => txtCenterPinDepth; }
        internal System.Windows.Forms.CheckBox CbCenterHelix { get => cbCenterHelix; }
        internal System.Windows.Forms.TextBox TxtCenterXYFeed { get => txtCenterXYFeed; }
        internal System.Windows.Forms.TextBox TxtCenterPlunge { get => txtCenterPlunge; }
        internal System.Windows.Forms.Label LblCentering => lblCentering;
        private System.Windows.Forms.TabPage tabDrilling;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblDrillPlunge;
        private System.Windows.Forms.TableLayoutPanel tblProjectFolders;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblDrillExtraZ;
        private System.Windows.Forms.Label lblDrillPeckDepth;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtDrillExtraZ;
        private System.Windows.Forms.TextBox txtDrillPeckDepth;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblSaveFile;
        private System.Windows.Forms.Button btnSaveFile;
        private System.Windows.Forms.TabPage tabEdgeCut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblEdgeFeedRate;
        private System.Windows.Forms.Label lblEdgePlungeFeed;
        private System.Windows.Forms.TextBox txtEdgeFeed;
        private System.Windows.Forms.TextBox txtEdgePlunge;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lblEdgeExtraZ;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblSaveImport;
        private System.Windows.Forms.Button btnSaveImport;
        private System.Windows.Forms.TabPage tabSolderMask;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblSMCutZ;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;

        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Button btnSolderMask;
        private System.Windows.Forms.TabPage tabAlignmentPins;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tblSupport;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtCenterPlunge;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCentering;
        private System.Windows.Forms.Button btnCentering;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.Label lblSaveContouring;
        private System.Windows.Forms.Button btnContouring;
        private System.Windows.Forms.Label lblSaveDrilling;
        private System.Windows.Forms.Button btnSaveDrilling;
        private System.Windows.Forms.Label lblSaveEdgeCut;
        private System.Windows.Forms.Button btnSaveEdgeCut;
        private System.Windows.Forms.Label lblSolderMask;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblDefaultSpindle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblSafeZHeight;
        private System.Windows.Forms.Label lblSafeZSpeed;
        private System.Windows.Forms.Label lblPlungeFeed;
        private System.Windows.Forms.Label lblRetractFeed;
        private System.Windows.Forms.TextBox txtGeneralZHeight;
        private System.Windows.Forms.TextBox txtGeneralZSpeed;
        private System.Windows.Forms.TextBox txtPlungeFeed;
        private System.Windows.Forms.TextBox txtRetractFeed;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblGeneral;
        private System.Windows.Forms.Button btnGeneral;
        private System.Windows.Forms.TextBox txtDefaultSpindleRPM;
        private System.Windows.Forms.ComboBox cmbSpeedUnits;
        private System.Windows.Forms.TextBox txtGeneralMinRPM;
        private System.Windows.Forms.Label lblMinSpindle;
        private System.Windows.Forms.Label lblMaxSpindle;
        private System.Windows.Forms.TextBox txtGeneralMaxRPM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.TextBox txtContourMaxDepth;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblContourDepth;
        private System.Windows.Forms.TextBox txtContourDepth;
        private System.Windows.Forms.Label lblContourMax;
        private System.Windows.Forms.Label lblContourFeedRate;
        private System.Windows.Forms.TextBox txtContourFeed;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtContourPasses;
        private System.Windows.Forms.TextBox txtContourOverlap;
        private System.Windows.Forms.ComboBox cmbContourTool;
        private System.Windows.Forms.ComboBox cmbContourCutside;
        private System.Windows.Forms.Label lblContourPlungeFeed;
        private System.Windows.Forms.TextBox txtContourPlunge;
        private System.Windows.Forms.TextBox txtDrillPlunge;
        private System.Windows.Forms.CheckBox cbDrillRetract;
        private System.Windows.Forms.CheckBox cbDrillPeck;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblEdgeGapSize;
        private System.Windows.Forms.TextBox txtEdgeExtraZ;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblEdgeDOC;
        private System.Windows.Forms.TextBox txtEdgeMDOC;
        private System.Windows.Forms.CheckBox cbEdgePasses;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.CheckBox cbNorth;
        private System.Windows.Forms.TextBox txtEdgeGapSize;
        private System.Windows.Forms.CheckBox cbEast;
        private System.Windows.Forms.CheckBox cbSouth;
        private System.Windows.Forms.CheckBox cbWest;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox cmbEdgeDirection;
        private System.Windows.Forms.ComboBox cmbEdgeCutSide;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ComboBox cmbEdgeTool;
        private System.Windows.Forms.ComboBox cmbSMTool;
        private System.Windows.Forms.TextBox txtSMOverlap;
        private System.Windows.Forms.CheckBox cbSMPads;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.CheckBox cbSMVias;

        private System.Windows.Forms.Label lblSMFeed;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblCenterPinSize;
        private System.Windows.Forms.ComboBox cmbCenterTool;
        private System.Windows.Forms.TextBox txtCenterPinSize;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox cbCenterHelix;
        private System.Windows.Forms.Label lblCenterPinDepth;
        private System.Windows.Forms.TextBox txtCenterPinDepth;
        private System.Windows.Forms.Label lblCenterPlunge;
        private System.Windows.Forms.TextBox txtSMCutZ;
        private System.Windows.Forms.TextBox txtSMFeed;
        /// <summary>
        /// Shared by all six save handlers. A single tick clears every status label and stops the
        /// timer until the next save.
        /// </summary>
        private System.Windows.Forms.Timer saveLabelTimer;
        private System.Windows.Forms.Label lblLengthUnits;
        /// <summary>
        /// Filled with LengthUnits values in LoadUIelements. The label suffixes still come from the
        /// stored settings, not from this combo's current selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLengthUnits;
        private System.Windows.Forms.Label lblExtraOffset;
        private System.Windows.Forms.TextBox txtExtraOffset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCenterXYFeed;
    }
}
