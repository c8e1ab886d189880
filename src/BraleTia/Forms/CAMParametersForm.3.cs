using System.Drawing;
using System.Windows.Forms;

namespace BraleTia.Forms
{
    public partial class CAMParametersForm : Form
    {
        /// <summary>
        /// This holds components that are not controls, such as saveLabelTimer. It stays null until
        /// InitializeComponent creates it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// There are two rows: a fixed 149-pixel header and a content row that takes the remaining
        /// height, so resizing the window only grows the tab area.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Its images are loaded from the form's resources under keys built from the control name,
        /// such as "pictureBox1.Image". Renaming the control also needs those keys renamed, or the
        /// lookup returns null and no image is shown.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Dock Fill respects the parent's Padding, so the 24 by 26 pixel padding insets the docked
        /// tab control from the panel edges.
        /// </summary>
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.TabControl tabControl;
        /// <summary>
        /// TabControl shows pages in the order they are added to its Controls collection, which
        /// puts this page first. Its TabIndex of 5 does not decide its position.
        /// </summary>
        private System.Windows.Forms.TabPage tabGeneral;
        /// <summary>
        /// Two equal 50 percent columns hold the group boxes, and the second row is a fixed 100
        /// pixels for the save button and its message label. tableLayoutPanel2 repeats this
        /// arrangement for the Contouring tab.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.GroupBox grpGeneralSpindle;
        /// <summary>
        /// Setting a plain 9 pt font here keeps the bold group-box font from reaching the labels
        /// and text boxes, because child controls inherit their parent's font unless they set their
        /// own. Three auto-sized rows hold the fields, and the fourth takes the leftover height so
        /// the fields stay at the top.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.TextBox txtGeneralMinRPM;
        /// <summary>
        /// Its font includes Strikeout, as do the Plunge Feed, Retract Feed and Speed Units labels.
        /// The text box beside each of them is still enabled.
        /// </summary>
        private System.Windows.Forms.Label lblDefaultSpindle;
        private System.Windows.Forms.TextBox txtDefaultSpindleRPM;
        private System.Windows.Forms.Label lblMinSpindle;
        private System.Windows.Forms.Label lblMaxSpindle;
        private System.Windows.Forms.TextBox txtGeneralMaxRPM;
        private System.Windows.Forms.GroupBox grpGeneralAxis;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label lblSafeZHeight;
        private System.Windows.Forms.Label lblSafeZSpeed;
        private System.Windows.Forms.Label lblPlungeFeed;
        private System.Windows.Forms.Label lblRetractFeed;
        private System.Windows.Forms.TextBox txtGeneralZHeight;
        private System.Windows.Forms.TextBox txtGeneralZSpeed;
        private System.Windows.Forms.TextBox txtPlungeFeed;
        private System.Windows.Forms.TextBox txtRetractFeed;
        private System.Windows.Forms.Label lblSpeedUnits;
        /// <summary>
        /// With DropDownList the operator can only pick one of the listed items and cannot type a
        /// value. The selection stays at -1 until items exist and one is chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSpeedUnits;
        private System.Windows.Forms.Label lblLengthUnits;
        private System.Windows.Forms.ComboBox cmbLengthUnits;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblGeneral;
        /// <summary>
        /// Each tab has its own Save button next to a message label. This one is wired to
        /// btnGeneral_Click.
        /// </summary>
        private System.Windows.Forms.Button btnGeneral;
        private System.Windows.Forms.TabPage tabContouring;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox grpContourCutting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.TextBox txtContourMaxDepth;
        private System.Windows.Forms.Label lblContourDepth;
        private System.Windows.Forms.TextBox txtContourDepth;
        private System.Windows.Forms.Label lblContourMax;
        private System.Windows.Forms.Label lblContourFeedRate;
        private System.Windows.Forms.TextBox txtContourFeed;
        private System.Windows.Forms.Label lblContourPlungeFeed;
        private System.Windows.Forms.TextBox txtContourPlunge;
        private System.Windows.Forms.GroupBox grpContourStrategy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtContourPasses;
        private System.Windows.Forms.TextBox txtContourOverlap;
        private System.Windows.Forms.ComboBox cmbContourTool;
        private System.Windows.Forms.ComboBox cmbContourCutside;
        private System.Windows.Forms.Label lblExtraOffset;
        private System.Windows.Forms.TextBox txtExtraOffset;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblSaveContouring;
        private System.Windows.Forms.Button btnContouring;
        private System.Windows.Forms.TabPage tabClearing;
        private System.Windows.Forms.TableLayoutPanel tableLayoutClearing;
        private System.Windows.Forms.GroupBox grpClearingDefaults;
        private System.Windows.Forms.TableLayoutPanel tableLayoutClearingDefaults;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblClearingTool;
        private System.Windows.Forms.ComboBox cmbClearingTool;
        private System.Windows.Forms.Label lblClearingMasterTool;
        private System.Windows.Forms.ComboBox cmbClearingMasterTool;
        private System.Windows.Forms.Label lblClearingBulkTool;
        private System.Windows.Forms.ComboBox cmbClearingBulkTool;
        private System.Windows.Forms.Label lblClearingRestTool;
        private System.Windows.Forms.ComboBox cmbClearingRestTool;
        private System.Windows.Forms.Label lblClearingLayer;
        private System.Windows.Forms.ComboBox cmbClearingLayer;
        private System.Windows.Forms.Label lblClearingOverlap;
        private System.Windows.Forms.TextBox txtClearingOverlap;
        private System.Windows.Forms.Label lblClearingExtraClearance;
        private System.Windows.Forms.TextBox txtClearingExtraClearance;
        private System.Windows.Forms.Label lblClearingValidationTolerance;
        private System.Windows.Forms.TextBox txtClearingValidationTolerance;
        private System.Windows.Forms.Label lblClearingToleranceHelp;
        private System.Windows.Forms.GroupBox grpClearingCutting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutClearingCutting;
        private System.Windows.Forms.Label lblClearingDepth;
        private System.Windows.Forms.TextBox txtClearingDepth;
        private System.Windows.Forms.Label lblClearingFeed;
        private System.Windows.Forms.TextBox txtClearingFeed;
        private System.Windows.Forms.Label lblClearingPlunge;
        private System.Windows.Forms.TextBox txtClearingPlunge;
        private System.Windows.Forms.Label lblClearingInnerLoopSafeZ;
        private System.Windows.Forms.TextBox txtClearingInnerLoopSafeZ;
        private System.Windows.Forms.Panel panelClearingSave;
        private System.Windows.Forms.Label lblSaveClearing;
        private System.Windows.Forms.Button btnSaveClearing;
        private System.Windows.Forms.TabPage tabDrilling;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox grpDrillFeed;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox txtDrillPlunge;
        private System.Windows.Forms.Label lblDrillPlunge;
        private System.Windows.Forms.GroupBox grpDrillDepth;
        private System.Windows.Forms.TableLayoutPanel tblProjectFolders;
        private System.Windows.Forms.Label lblDrillExtraZ;
        private System.Windows.Forms.TextBox txtDrillExtraZ;
        private System.Windows.Forms.CheckBox cbDrillRetract;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblDrillPeckDepth;
        private System.Windows.Forms.TextBox txtDrillPeckDepth;
        private System.Windows.Forms.CheckBox cbDrillPeck;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblSaveDrilling;
        private System.Windows.Forms.Button btnSaveDrilling;
        private System.Windows.Forms.TabPage tabEdgeCut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.GroupBox grpEdgeStrategy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cmbEdgeCutSide;
        private System.Windows.Forms.ComboBox cmbEdgeDirection;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ComboBox cmbEdgeTool;
        private System.Windows.Forms.GroupBox grpEdgeTabs;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.CheckBox cbNorth;
        private System.Windows.Forms.TextBox txtEdgeGapSize;
        private System.Windows.Forms.Label lblEdgeGapSize;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.CheckBox cbEast;
        private System.Windows.Forms.CheckBox cbSouth;
        private System.Windows.Forms.CheckBox cbWest;
        private System.Windows.Forms.GroupBox grpEdgeFeed;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lblEdgeFeedRate;
        private System.Windows.Forms.Label lblEdgePlungeFeed;
        private System.Windows.Forms.TextBox txtEdgeFeed;
        private System.Windows.Forms.TextBox txtEdgePlunge;
        private System.Windows.Forms.GroupBox grpEdgeDepth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TextBox txtEdgeMDOC;
        private System.Windows.Forms.TextBox txtEdgeExtraZ;
        private System.Windows.Forms.Label lblEdgeExtraZ;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblEdgeDOC;
        private System.Windows.Forms.CheckBox cbEdgePasses;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblSaveEdgeCut;
        private System.Windows.Forms.Button btnSaveEdgeCut;
        private System.Windows.Forms.TabPage tabSolderMask;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.GroupBox grpSMStrategy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.CheckBox cbSMPads;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.CheckBox cbSMVias;
        private System.Windows.Forms.CheckBox cbSMLaserAblation;
        private System.Windows.Forms.GroupBox grpSMMilling;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cmbSMTool;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtSMOverlap;
        private System.Windows.Forms.Label lblSMCutZ;
        private System.Windows.Forms.TextBox txtSMCutZ;
        private System.Windows.Forms.Label lblSMFeed;
        private System.Windows.Forms.TextBox txtSMFeed;
        private System.Windows.Forms.Label lblSMInnerOffset;
        private System.Windows.Forms.TextBox txtSMInnerOffset;
        private System.Windows.Forms.Label lblSMRemovalPasses;
        /// <summary>
        /// A NumericUpDown clamps Value to Minimum and Maximum. Its BeginInit and EndInit pair
        /// defers that check, so the limits and the value can be set in any order during setup.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSMRemovalPasses;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblSolderMask;
        private System.Windows.Forms.Button btnSolderMask;
        private System.Windows.Forms.TabPage tabLaserAblation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLaserAblation;
        private System.Windows.Forms.TableLayoutPanel tableLock;
        private System.Windows.Forms.Label lblLaserProMessage;
        private System.Windows.Forms.LinkLabel lblLaserProOnly;
        private System.Windows.Forms.PictureBox picLock;
        private System.Windows.Forms.GroupBox grpSMLaserCut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.Label lblSMLaserBeamDiameter;
        private System.Windows.Forms.TextBox txtSMLaserBeamDiameter;
        private System.Windows.Forms.Label lblLaserFocusZ;
        private System.Windows.Forms.TextBox txtLaserFocusZ;
        private System.Windows.Forms.Label lblLaserHeadOffsetX;
        private System.Windows.Forms.NumericUpDown numLaserHeadOffsetX;
        private System.Windows.Forms.Label lblLaserHeadOffsetY;
        private System.Windows.Forms.NumericUpDown numLaserHeadOffsetY;
        private System.Windows.Forms.Label lblLaserHeadOffsetHelp;
        private System.Windows.Forms.GroupBox grpLaserController;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLaserController;
        private System.Windows.Forms.Label lblLaserControllerName;
        private System.Windows.Forms.TextBox txtLaserController;
        private System.Windows.Forms.Label lblLaserPwmCommand;
        private System.Windows.Forms.TextBox txtLaserPwmCommand;
        private System.Windows.Forms.Label lblLaserPwmPort;
        private System.Windows.Forms.TextBox txtLaserPwmPort;
        private System.Windows.Forms.Label lblLaserPwmFrequency;
        private System.Windows.Forms.TextBox txtLaserPwmFrequency;
        private System.Windows.Forms.GroupBox grpSMLaserSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.Label lblSMLaserPreview;
        private System.Windows.Forms.Label lblSMLaserPattern;
        private System.Windows.Forms.ComboBox cmbSMLaserPattern;
        private System.Windows.Forms.Label lblSMLaserDirection;
        private System.Windows.Forms.ComboBox cmbSMLaserDirection;
        private System.Windows.Forms.Label lblLaserOverlap;
        private System.Windows.Forms.TextBox txtLaserOverlap;
        private System.Windows.Forms.Label lblSMLaserSpacing;
        private System.Windows.Forms.TextBox txtSMLaserSpacing;
        private System.Windows.Forms.Label lblSMLaserPasses;
        private System.Windows.Forms.TextBox txtSMLaserPasses;
        private System.Windows.Forms.Label lblSMLaserPower;
        private System.Windows.Forms.TextBox txtSMLaserPower;
        private System.Windows.Forms.Label lblSMLaserFeed;
        private System.Windows.Forms.TextBox txtSMLaserFeed;
        private System.Windows.Forms.GroupBox grpLaserSilkscreen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLaserSilkscreen;
        private System.Windows.Forms.Label lblLaserSilkscreenWarning;
        private System.Windows.Forms.Label lblLaserSilkscreenTopLayer;
        private System.Windows.Forms.TextBox txtLaserSilkscreenTopLayer;
        private System.Windows.Forms.Label lblLaserSilkscreenBottomLayer;
        private System.Windows.Forms.TextBox txtLaserSilkscreenBottomLayer;
        private System.Windows.Forms.Label lblLaserSilkscreenWidth;
        private System.Windows.Forms.TextBox txtLaserSilkscreenWidth;
        private System.Windows.Forms.Label lblLaserSilkscreenBeamDiameter;
        private System.Windows.Forms.TextBox txtLaserSilkscreenBeamDiameter;
        private System.Windows.Forms.Label lblLaserSilkscreenPower;
        private System.Windows.Forms.TextBox txtLaserSilkscreenPower;
        private System.Windows.Forms.Label lblLaserSilkscreenFeed;
        private System.Windows.Forms.TextBox txtLaserSilkscreenFeed;
        private System.Windows.Forms.Label lblLaserSilkscreenOverlap;
        private System.Windows.Forms.TextBox txtLaserSilkscreenOverlap;
        private System.Windows.Forms.Label lblLaserSilkscreenPasses;
        private System.Windows.Forms.TextBox txtLaserSilkscreenPasses;
        private System.Windows.Forms.Label lblLaserSilkscreenZDelta;
        private System.Windows.Forms.TextBox txtLaserSilkscreenZDelta;
        private System.Windows.Forms.Label lblLaserSilkscreenStrategy;
        private System.Windows.Forms.ComboBox cmbLaserSilkscreenStrategy;
        private System.Windows.Forms.Panel panelLaserSave;
        private System.Windows.Forms.Label lblLaserAblationSave;
        private System.Windows.Forms.Button btnLaserAblationSave;
        private System.Windows.Forms.TabPage tabAlignmentPins;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.GroupBox grpCenterStrategy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblCenterPinSize;
        private System.Windows.Forms.ComboBox cmbCenterTool;
        private System.Windows.Forms.TextBox txtCenterPinSize;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox cbCenterHelix;
        private System.Windows.Forms.Label lblCenterPinDepth;
        private System.Windows.Forms.TextBox txtCenterPinDepth;
        private System.Windows.Forms.GroupBox grpCenterFeed;
        private System.Windows.Forms.TableLayoutPanel tblSupport;
        private System.Windows.Forms.Label lblCenterPlunge;
        private System.Windows.Forms.TextBox txtCenterPlunge;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCenterXYFeed;
        private System.Windows.Forms.Label lblCenterApproachHeight;
        private System.Windows.Forms.TextBox txtCenterApproachHeight;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCentering;
        private System.Windows.Forms.Button btnCentering;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label44;
        /// <summary>
        /// It is created with the components container, so it is disposed together with the form
        /// rather than separately.
        /// </summary>
        private System.Windows.Forms.Timer saveLabelTimer;

        /// <summary>
        /// Every field is constructed before any property is set, so the Controls.Add calls can
        /// refer to controls declared later in the list. Each container's SuspendLayout or
        /// BeginInit must be matched by ResumeLayout or EndInit only after all of its children are
        /// configured; otherwise layout runs on half-built panels and NumericUpDown values are
        /// checked against default limits. The InitializeComponentPart2 to Part6 calls at the end
        /// rely on every control above already existing.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAMParametersForm));
            tableLayoutPanel1 = new TableLayoutPanel();
            pnlHeader = new Panel();
            lblTitle = new Label();
            pictureBox1 = new PictureBox();
            pnlContent = new Panel();
            tabControl = new TabControl();
            tabGeneral = new TabPage();
            tableLayoutPanel13 = new TableLayoutPanel();
            grpGeneralSpindle = new GroupBox();
            tableLayoutPanel14 = new TableLayoutPanel();
            txtGeneralMinRPM = new TextBox();
            lblDefaultSpindle = new Label();
            txtDefaultSpindleRPM = new TextBox();
            lblMinSpindle = new Label();
            lblMaxSpindle = new Label();
            txtGeneralMaxRPM = new TextBox();
            grpGeneralAxis = new GroupBox();
            tableLayoutPanel15 = new TableLayoutPanel();
            lblSafeZHeight = new Label();
            lblSafeZSpeed = new Label();
            lblPlungeFeed = new Label();
            lblRetractFeed = new Label();
            txtGeneralZHeight = new TextBox();
            txtGeneralZSpeed = new TextBox();
            txtPlungeFeed = new TextBox();
            txtRetractFeed = new TextBox();
            lblSpeedUnits = new Label();
            cmbSpeedUnits = new ComboBox();
            lblLengthUnits = new Label();
            cmbLengthUnits = new ComboBox();
            panel2 = new Panel();
            lblGeneral = new Label();
            btnGeneral = new Button();
            tabContouring = new TabPage();
            tableLayoutPanel2 = new TableLayoutPanel();
            grpContourCutting = new GroupBox();
            tableLayoutPanel18 = new TableLayoutPanel();
            txtContourMaxDepth = new TextBox();
            lblContourDepth = new Label();
            txtContourDepth = new TextBox();
            lblContourMax = new Label();
            lblContourFeedRate = new Label();
            txtContourFeed = new TextBox();
            lblContourPlungeFeed = new Label();
            txtContourPlunge = new TextBox();
            grpContourStrategy = new GroupBox();
            tableLayoutPanel17 = new TableLayoutPanel();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            txtContourPasses = new TextBox();
            txtContourOverlap = new TextBox();
            cmbContourTool = new ComboBox();
            cmbContourCutside = new ComboBox();
            lblExtraOffset = new Label();
            txtExtraOffset = new TextBox();
            panel5 = new Panel();
            lblSaveContouring = new Label();
            btnContouring = new Button();
            tabClearing = new TabPage();
            tableLayoutClearing = new TableLayoutPanel();
            grpClearingDefaults = new GroupBox();
            tableLayoutClearingDefaults = new TableLayoutPanel();
            label8 = new Label();
            lblClearingTool = new Label();
            cmbClearingTool = new ComboBox();
            lblClearingMasterTool = new Label();
            cmbClearingMasterTool = new ComboBox();
            lblClearingBulkTool = new Label();
            cmbClearingBulkTool = new ComboBox();
            lblClearingRestTool = new Label();
            cmbClearingRestTool = new ComboBox();
            lblClearingLayer = new Label();
            cmbClearingLayer = new ComboBox();
            lblClearingOverlap = new Label();
            txtClearingOverlap = new TextBox();
            lblClearingExtraClearance = new Label();
            txtClearingExtraClearance = new TextBox();
            lblClearingValidationTolerance = new Label();
            txtClearingValidationTolerance = new TextBox();
            lblClearingToleranceHelp = new Label();
            grpClearingCutting = new GroupBox();
            tableLayoutClearingCutting = new TableLayoutPanel();
            lblClearingDepth = new Label();
            txtClearingDepth = new TextBox();
            lblClearingFeed = new Label();
            txtClearingFeed = new TextBox();
            lblClearingPlunge = new Label();
            txtClearingPlunge = new TextBox();
            lblClearingInnerLoopSafeZ = new Label();
            txtClearingInnerLoopSafeZ = new TextBox();
            panelClearingSave = new Panel();
            lblSaveClearing = new Label();
            btnSaveClearing = new Button();
            tabDrilling = new TabPage();
            tableLayoutPanel3 = new TableLayoutPanel();
            grpDrillFeed = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            txtDrillPlunge = new TextBox();
            lblDrillPlunge = new Label();
            grpDrillDepth = new GroupBox();
            tblProjectFolders = new TableLayoutPanel();
            lblDrillExtraZ = new Label();
            txtDrillExtraZ = new TextBox();
            cbDrillRetract = new CheckBox();
            label26 = new Label();
            label25 = new Label();
            lblDrillPeckDepth = new Label();
            txtDrillPeckDepth = new TextBox();
            cbDrillPeck = new CheckBox();
            panel7 = new Panel();
            lblSaveDrilling = new Label();
            btnSaveDrilling = new Button();
            tabEdgeCut = new TabPage();
            tableLayoutPanel5 = new TableLayoutPanel();
            grpEdgeStrategy = new GroupBox();
            tableLayoutPanel19 = new TableLayoutPanel();
            label62 = new Label();
            label30 = new Label();
            cmbEdgeCutSide = new ComboBox();
            cmbEdgeDirection = new ComboBox();
            label63 = new Label();
            cmbEdgeTool = new ComboBox();
            grpEdgeTabs = new GroupBox();
            tableLayoutPanel16 = new TableLayoutPanel();
            cbNorth = new CheckBox();
            txtEdgeGapSize = new TextBox();
            lblEdgeGapSize = new Label();
            label34 = new Label();
            label41 = new Label();
            label60 = new Label();
            label61 = new Label();
            cbEast = new CheckBox();
            cbSouth = new CheckBox();
            cbWest = new CheckBox();
            grpEdgeFeed = new GroupBox();
            tableLayoutPanel6 = new TableLayoutPanel();
            lblEdgeFeedRate = new Label();
            lblEdgePlungeFeed = new Label();
            txtEdgeFeed = new TextBox();
            txtEdgePlunge = new TextBox();
            grpEdgeDepth = new GroupBox();
            tableLayoutPanel7 = new TableLayoutPanel();
            txtEdgeMDOC = new TextBox();
            txtEdgeExtraZ = new TextBox();
            lblEdgeExtraZ = new Label();
            label54 = new Label();
            lblEdgeDOC = new Label();
            cbEdgePasses = new CheckBox();
            panel8 = new Panel();
            lblSaveEdgeCut = new Label();
            btnSaveEdgeCut = new Button();
            tabSolderMask = new TabPage();
            tableLayoutPanel8 = new TableLayoutPanel();
            grpSMStrategy = new GroupBox();
            tableLayoutPanel10 = new TableLayoutPanel();
            label64 = new Label();
            cbSMPads = new CheckBox();
            label65 = new Label();
            cbSMVias = new CheckBox();
            cbSMLaserAblation = new CheckBox();
            grpSMMilling = new GroupBox();
            tableLayoutPanel9 = new TableLayoutPanel();
            label45 = new Label();
            cmbSMTool = new ComboBox();
            label47 = new Label();
            txtSMOverlap = new TextBox();
            lblSMCutZ = new Label();
            txtSMCutZ = new TextBox();
            lblSMFeed = new Label();
            txtSMFeed = new TextBox();
            lblSMInnerOffset = new Label();
            txtSMInnerOffset = new TextBox();
            lblSMRemovalPasses = new Label();
            numSMRemovalPasses = new NumericUpDown();
            panel9 = new Panel();
            lblSolderMask = new Label();
            btnSolderMask = new Button();
            tabLaserAblation = new TabPage();
            tableLayoutPanelLaserAblation = new TableLayoutPanel();
            tableLock = new TableLayoutPanel();
            lblLaserProMessage = new Label();
            lblLaserProOnly = new LinkLabel();
            picLock = new PictureBox();
            grpSMLaserCut = new GroupBox();
            tableLayoutPanel21 = new TableLayoutPanel();
            lblSMLaserBeamDiameter = new Label();
            txtSMLaserBeamDiameter = new TextBox();
            lblLaserFocusZ = new Label();
            txtLaserFocusZ = new TextBox();
            lblLaserHeadOffsetX = new Label();
            numLaserHeadOffsetX = new NumericUpDown();
            lblLaserHeadOffsetY = new Label();
            numLaserHeadOffsetY = new NumericUpDown();
            lblLaserHeadOffsetHelp = new Label();
            grpLaserController = new GroupBox();
            tableLayoutPanelLaserController = new TableLayoutPanel();
            lblLaserControllerName = new Label();
            txtLaserController = new TextBox();
            lblLaserPwmCommand = new Label();
            txtLaserPwmCommand = new TextBox();
            lblLaserPwmPort = new Label();
            txtLaserPwmPort = new TextBox();
            lblLaserPwmFrequency = new Label();
            txtLaserPwmFrequency = new TextBox();
            grpSMLaserSettings = new GroupBox();
            tableLayoutPanel20 = new TableLayoutPanel();
            lblSMLaserPreview = new Label();
            lblSMLaserPattern = new Label();
            cmbSMLaserPattern = new ComboBox();
            lblSMLaserDirection = new Label();
            cmbSMLaserDirection = new ComboBox();
            lblLaserOverlap = new Label();
            txtLaserOverlap = new TextBox();
            lblSMLaserSpacing = new Label();
            txtSMLaserSpacing = new TextBox();
            lblSMLaserPasses = new Label();
            txtSMLaserPasses = new TextBox();
            lblSMLaserPower = new Label();
            txtSMLaserPower = new TextBox();
            lblSMLaserFeed = new Label();
            txtSMLaserFeed = new TextBox();
            grpLaserSilkscreen = new GroupBox();
            tableLayoutPanelLaserSilkscreen = new TableLayoutPanel();
            lblLaserSilkscreenWarning = new Label();
            lblLaserSilkscreenTopLayer = new Label();
            txtLaserSilkscreenTopLayer = new TextBox();
            lblLaserSilkscreenBottomLayer = new Label();
            txtLaserSilkscreenBottomLayer = new TextBox();
            lblLaserSilkscreenWidth = new Label();
            txtLaserSilkscreenWidth = new TextBox();
            lblLaserSilkscreenBeamDiameter = new Label();
            txtLaserSilkscreenBeamDiameter = new TextBox();
            lblLaserSilkscreenPower = new Label();
            txtLaserSilkscreenPower = new TextBox();
            lblLaserSilkscreenFeed = new Label();
            txtLaserSilkscreenFeed = new TextBox();
            lblLaserSilkscreenOverlap = new Label();
            txtLaserSilkscreenOverlap = new TextBox();
            lblLaserSilkscreenPasses = new Label();
            txtLaserSilkscreenPasses = new TextBox();
            lblLaserSilkscreenZDelta = new Label();
            txtLaserSilkscreenZDelta = new TextBox();
            lblLaserSilkscreenStrategy = new Label();
            cmbLaserSilkscreenStrategy = new ComboBox();
            panelLaserSave = new Panel();
            lblLaserAblationSave = new Label();
            btnLaserAblationSave = new Button();
            tabAlignmentPins = new TabPage();
            tableLayoutPanel11 = new TableLayoutPanel();
            grpCenterStrategy = new GroupBox();
            tableLayoutPanel12 = new TableLayoutPanel();
            label50 = new Label();
            lblCenterPinSize = new Label();
            cmbCenterTool = new ComboBox();
            txtCenterPinSize = new TextBox();
            label52 = new Label();
            cbCenterHelix = new CheckBox();
            lblCenterPinDepth = new Label();
            txtCenterPinDepth = new TextBox();
            grpCenterFeed = new GroupBox();
            tblSupport = new TableLayoutPanel();
            lblCenterPlunge = new Label();
            txtCenterPlunge = new TextBox();
            label6 = new Label();
            txtCenterXYFeed = new TextBox();
            lblCenterApproachHeight = new Label();
            txtCenterApproachHeight = new TextBox();
            panel1 = new Panel();
            lblCentering = new Label();
            btnCentering = new Button();
            label37 = new Label();
            label44 = new Label();
            saveLabelTimer = new System.Windows.Forms.Timer(components);
            tableLayoutPanel1.SuspendLayout();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pnlContent.SuspendLayout();
            tabControl.SuspendLayout();
            tabGeneral.SuspendLayout();
            tableLayoutPanel13.SuspendLayout();
            grpGeneralSpindle.SuspendLayout();
            tableLayoutPanel14.SuspendLayout();
            grpGeneralAxis.SuspendLayout();
            tableLayoutPanel15.SuspendLayout();
            panel2.SuspendLayout();
            tabContouring.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            grpContourCutting.SuspendLayout();
            tableLayoutPanel18.SuspendLayout();
            grpContourStrategy.SuspendLayout();
            tableLayoutPanel17.SuspendLayout();
            panel5.SuspendLayout();
            tabClearing.SuspendLayout();
            tableLayoutClearing.SuspendLayout();
            grpClearingDefaults.SuspendLayout();
            tableLayoutClearingDefaults.SuspendLayout();
            grpClearingCutting.SuspendLayout();
            tableLayoutClearingCutting.SuspendLayout();
            panelClearingSave.SuspendLayout();
            tabDrilling.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            grpDrillFeed.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            grpDrillDepth.SuspendLayout();
            tblProjectFolders.SuspendLayout();
            panel7.SuspendLayout();
            tabEdgeCut.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            grpEdgeStrategy.SuspendLayout();
            tableLayoutPanel19.SuspendLayout();
            grpEdgeTabs.SuspendLayout();
            tableLayoutPanel16.SuspendLayout();
            grpEdgeFeed.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            grpEdgeDepth.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            panel8.SuspendLayout();
            tabSolderMask.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            grpSMStrategy.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            grpSMMilling.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSMRemovalPasses).BeginInit();
            panel9.SuspendLayout();
            tabLaserAblation.SuspendLayout();
            tableLayoutPanelLaserAblation.SuspendLayout();
            tableLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLock).BeginInit();
            grpSMLaserCut.SuspendLayout();
            tableLayoutPanel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numLaserHeadOffsetX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLaserHeadOffsetY).BeginInit();
            grpLaserController.SuspendLayout();
            tableLayoutPanelLaserController.SuspendLayout();
            grpSMLaserSettings.SuspendLayout();
            tableLayoutPanel20.SuspendLayout();
            grpLaserSilkscreen.SuspendLayout();
            tableLayoutPanelLaserSilkscreen.SuspendLayout();
            panelLaserSave.SuspendLayout();
            tabAlignmentPins.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            grpCenterStrategy.SuspendLayout();
            tableLayoutPanel12.SuspendLayout();
            grpCenterFeed.SuspendLayout();
            tblSupport.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(pnlHeader, 0, 0);
            tableLayoutPanel1.Controls.Add(pnlContent, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 149F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1842, 1199);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.White;
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(pictureBox1);
            pnlHeader.Dock = DockStyle.Fill;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Margin = new Padding(0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(1842, 149);
            pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 16.125F, FontStyle.Bold, GraphicsUnit.Point);
            lblTitle.Location = new Point(271, 41);
            lblTitle.Margin = new Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(361, 59);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "CAM Parameters";
            // 
            // pictureBox1
            // 
            pictureBox1.ErrorImage = (Image)resources.GetObject("pictureBox1.ErrorImage");
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(154, 21);
            pictureBox1.Margin = new Padding(4, 2, 4, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(100, 100);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // pnlContent
            // 
            pnlContent.BackColor = SystemColors.ControlLight;
            pnlContent.Controls.Add(tabControl);
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Location = new Point(4, 151);
            pnlContent.Margin = new Padding(4, 2, 4, 2);
            pnlContent.Name = "pnlContent";
            pnlContent.Padding = new Padding(24, 26, 24, 26);
            pnlContent.Size = new Size(1834, 1046);
            pnlContent.TabIndex = 1;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabGeneral);
            tabControl.Controls.Add(tabContouring);
            tabControl.Controls.Add(tabClearing);
            tabControl.Controls.Add(tabDrilling);
            tabControl.Controls.Add(tabEdgeCut);
            tabControl.Controls.Add(tabSolderMask);
            tabControl.Controls.Add(tabLaserAblation);
            tabControl.Controls.Add(tabAlignmentPins);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point);
            tabControl.Location = new Point(24, 26);
            tabControl.Margin = new Padding(4, 2, 4, 2);
            tabControl.Name = "tabControl";
            tabControl.Padding = new Point(24, 10);
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(1786, 994);
            tabControl.TabIndex = 0;
            // 
            // tabGeneral
            // 
            tabGeneral.BackColor = Color.White;
            tabGeneral.Controls.Add(tableLayoutPanel13);
            tabGeneral.Location = new Point(8, 58);
            tabGeneral.Margin = new Padding(4, 2, 4, 2);
            tabGeneral.Name = "tabGeneral";
            tabGeneral.Padding = new Padding(4, 2, 4, 2);
            tabGeneral.Size = new Size(1770, 928);
            tabGeneral.TabIndex = 5;
            tabGeneral.Text = "General";
            // 
            // tableLayoutPanel13
            // 
            tableLayoutPanel13.ColumnCount = 2;
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel13.Controls.Add(grpGeneralSpindle, 1, 0);
            tableLayoutPanel13.Controls.Add(grpGeneralAxis, 0, 0);
            tableLayoutPanel13.Controls.Add(panel2, 0, 1);
            tableLayoutPanel13.Dock = DockStyle.Fill;
            tableLayoutPanel13.Location = new Point(4, 2);
            tableLayoutPanel13.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel13.RowCount = 2;
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel13.Size = new Size(1762, 924);
            tableLayoutPanel13.TabIndex = 2;
            // 
            // grpGeneralSpindle
            // 
            grpGeneralSpindle.Controls.Add(tableLayoutPanel14);
            grpGeneralSpindle.Dock = DockStyle.Fill;
            grpGeneralSpindle.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpGeneralSpindle.Location = new Point(889, 27);
            grpGeneralSpindle.Margin = new Padding(8);
            grpGeneralSpindle.Name = "grpGeneralSpindle";
            grpGeneralSpindle.Padding = new Padding(14, 10, 14, 14);
            grpGeneralSpindle.Size = new Size(845, 770);
            grpGeneralSpindle.TabIndex = 5;
            grpGeneralSpindle.TabStop = false;
            grpGeneralSpindle.Text = "Spindle";
            // 
            // tableLayoutPanel14
            // 
            tableLayoutPanel14.ColumnCount = 2;
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel14.Controls.Add(txtGeneralMinRPM, 1, 1);
            tableLayoutPanel14.Controls.Add(lblDefaultSpindle, 0, 0);
            tableLayoutPanel14.Controls.Add(txtDefaultSpindleRPM, 1, 0);
            tableLayoutPanel14.Controls.Add(lblMinSpindle, 0, 1);
            tableLayoutPanel14.Controls.Add(lblMaxSpindle, 0, 2);
            tableLayoutPanel14.Controls.Add(txtGeneralMaxRPM, 1, 2);
            tableLayoutPanel14.Dock = DockStyle.Fill;
            tableLayoutPanel14.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel14.Location = new Point(14, 46);
            tableLayoutPanel14.Margin = new Padding(20, 2, 4, 2);
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            tableLayoutPanel14.RowCount = 4;
            tableLayoutPanel14.RowStyles.Add(new RowStyle());
            tableLayoutPanel14.RowStyles.Add(new RowStyle());
            tableLayoutPanel14.RowStyles.Add(new RowStyle());
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel14.Size = new Size(817, 710);
            tableLayoutPanel14.TabIndex = 5;
            // 
            // txtGeneralMinRPM
            // 
            txtGeneralMinRPM.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralMinRPM.Dock = DockStyle.Fill;
            txtGeneralMinRPM.Location = new Point(412, 57);
            txtGeneralMinRPM.Margin = new Padding(4, 6, 4, 6);
            txtGeneralMinRPM.Name = "txtGeneralMinRPM";
            txtGeneralMinRPM.Size = new Size(401, 39);
            txtGeneralMinRPM.TabIndex = 17;
            // 
            // lblDefaultSpindle
            // 
            lblDefaultSpindle.AutoSize = true;
            lblDefaultSpindle.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point);
            lblDefaultSpindle.Location = new Point(4, 0);
            lblDefaultSpindle.Margin = new Padding(4, 0, 4, 0);
            lblDefaultSpindle.Name = "lblDefaultSpindle";
            lblDefaultSpindle.Size = new Size(310, 32);
            lblDefaultSpindle.TabIndex = 1;
            lblDefaultSpindle.Text = "Default Spindle Speed (RPM)";
            // 
            // txtDefaultSpindleRPM
            // 
            txtDefaultSpindleRPM.BorderStyle = BorderStyle.FixedSingle;
            txtDefaultSpindleRPM.Dock = DockStyle.Fill;
            txtDefaultSpindleRPM.Location = new Point(412, 6);
            txtDefaultSpindleRPM.Margin = new Padding(4, 6, 4, 6);
            txtDefaultSpindleRPM.Name = "txtDefaultSpindleRPM";
            txtDefaultSpindleRPM.Size = new Size(401, 39);
            txtDefaultSpindleRPM.TabIndex = 13;
            // 
            // lblMinSpindle
            // 
            lblMinSpindle.AutoSize = true;
            lblMinSpindle.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblMinSpindle.Location = new Point(4, 51);
            lblMinSpindle.Margin = new Padding(4, 0, 4, 0);
            lblMinSpindle.Name = "lblMinSpindle";
            lblMinSpindle.Size = new Size(278, 32);
            lblMinSpindle.TabIndex = 14;
            lblMinSpindle.Text = "Min. Spindle Speed (RPM)";
            // 
            // lblMaxSpindle
            // 
            lblMaxSpindle.AutoSize = true;
            lblMaxSpindle.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblMaxSpindle.Location = new Point(4, 102);
            lblMaxSpindle.Margin = new Padding(4, 0, 4, 0);
            lblMaxSpindle.Name = "lblMaxSpindle";
            lblMaxSpindle.Size = new Size(283, 32);
            lblMaxSpindle.TabIndex = 15;
            lblMaxSpindle.Text = "Max. Spindle Speed (RPM)";
            // 
            // txtGeneralMaxRPM
            // 
            txtGeneralMaxRPM.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralMaxRPM.Dock = DockStyle.Fill;
            txtGeneralMaxRPM.Location = new Point(412, 108);
            txtGeneralMaxRPM.Margin = new Padding(4, 6, 4, 6);
            txtGeneralMaxRPM.Name = "txtGeneralMaxRPM";
            txtGeneralMaxRPM.Size = new Size(401, 39);
            txtGeneralMaxRPM.TabIndex = 16;
            // 
            // grpGeneralAxis
            // 
            grpGeneralAxis.Controls.Add(tableLayoutPanel15);
            grpGeneralAxis.Dock = DockStyle.Fill;
            grpGeneralAxis.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpGeneralAxis.Location = new Point(28, 27);
            grpGeneralAxis.Margin = new Padding(8);
            grpGeneralAxis.Name = "grpGeneralAxis";
            grpGeneralAxis.Padding = new Padding(14, 10, 14, 14);
            grpGeneralAxis.Size = new Size(845, 770);
            grpGeneralAxis.TabIndex = 0;
            grpGeneralAxis.TabStop = false;
            grpGeneralAxis.Text = "Axis Speed";
            // 
            // tableLayoutPanel15
            // 
            tableLayoutPanel15.ColumnCount = 2;
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel15.Controls.Add(lblSafeZHeight, 0, 0);
            tableLayoutPanel15.Controls.Add(lblSafeZSpeed, 0, 1);
            tableLayoutPanel15.Controls.Add(lblPlungeFeed, 0, 2);
            tableLayoutPanel15.Controls.Add(lblRetractFeed, 0, 3);
            tableLayoutPanel15.Controls.Add(txtGeneralZHeight, 1, 0);
            tableLayoutPanel15.Controls.Add(txtGeneralZSpeed, 1, 1);
            tableLayoutPanel15.Controls.Add(txtPlungeFeed, 1, 2);
            tableLayoutPanel15.Controls.Add(txtRetractFeed, 1, 3);
            tableLayoutPanel15.Controls.Add(lblSpeedUnits, 0, 4);
            tableLayoutPanel15.Controls.Add(cmbSpeedUnits, 1, 4);
            tableLayoutPanel15.Controls.Add(lblLengthUnits, 0, 5);
            tableLayoutPanel15.Controls.Add(cmbLengthUnits, 1, 5);
            tableLayoutPanel15.Dock = DockStyle.Fill;
            tableLayoutPanel15.Font = new Font("Segoe UI", 9F);
            tableLayoutPanel15.Location = new Point(14, 46);
            tableLayoutPanel15.Margin = new Padding(4, 2, 20, 2);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            tableLayoutPanel15.RowCount = 7;
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle());
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel15.Size = new Size(817, 710);
            tableLayoutPanel15.TabIndex = 0;
            // 
            // lblSafeZHeight
            // 
            lblSafeZHeight.AutoSize = true;
            lblSafeZHeight.Location = new Point(4, 0);
            lblSafeZHeight.Margin = new Padding(4, 0, 4, 0);
            lblSafeZHeight.Name = "lblSafeZHeight";
            lblSafeZHeight.Size = new Size(160, 32);
            lblSafeZHeight.TabIndex = 1;
            lblSafeZHeight.Text = "Safe Z Height";
            // 
            // lblSafeZSpeed
            // 
            lblSafeZSpeed.AutoSize = true;
            lblSafeZSpeed.Location = new Point(4, 51);
            lblSafeZSpeed.Margin = new Padding(4, 0, 4, 0);
            lblSafeZSpeed.Name = "lblSafeZSpeed";
            lblSafeZSpeed.Size = new Size(155, 32);
            lblSafeZSpeed.TabIndex = 2;
            lblSafeZSpeed.Text = "Safe Z Speed";
            // 
            // lblPlungeFeed
            // 
            lblPlungeFeed.AutoSize = true;
            lblPlungeFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point);
            lblPlungeFeed.Location = new Point(4, 102);
            lblPlungeFeed.Margin = new Padding(4, 0, 4, 0);
            lblPlungeFeed.Name = "lblPlungeFeed";
            lblPlungeFeed.Size = new Size(141, 32);
            lblPlungeFeed.TabIndex = 3;
            lblPlungeFeed.Text = "Plunge Feed";
            // 
            // lblRetractFeed
            // 
            lblRetractFeed.AutoSize = true;
            lblRetractFeed.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point);
            lblRetractFeed.Location = new Point(4, 153);
            lblRetractFeed.Margin = new Padding(4, 0, 4, 0);
            lblRetractFeed.Name = "lblRetractFeed";
            lblRetractFeed.Size = new Size(144, 32);
            lblRetractFeed.TabIndex = 4;
            lblRetractFeed.Text = "Retract Feed";
            // 
            // txtGeneralZHeight
            // 
            txtGeneralZHeight.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralZHeight.Dock = DockStyle.Fill;
            txtGeneralZHeight.Location = new Point(412, 6);
            txtGeneralZHeight.Margin = new Padding(4, 6, 4, 6);
            txtGeneralZHeight.Name = "txtGeneralZHeight";
            txtGeneralZHeight.Size = new Size(401, 39);
            txtGeneralZHeight.TabIndex = 10;
            // 
            // txtGeneralZSpeed
            // 
            txtGeneralZSpeed.BorderStyle = BorderStyle.FixedSingle;
            txtGeneralZSpeed.Dock = DockStyle.Fill;
            txtGeneralZSpeed.Location = new Point(412, 57);
            txtGeneralZSpeed.Margin = new Padding(4, 6, 4, 6);
            txtGeneralZSpeed.Name = "txtGeneralZSpeed";
            txtGeneralZSpeed.Size = new Size(401, 39);
            txtGeneralZSpeed.TabIndex = 11;
            // 
            // txtPlungeFeed
            // 
            txtPlungeFeed.BorderStyle = BorderStyle.FixedSingle;
            txtPlungeFeed.Dock = DockStyle.Fill;
            txtPlungeFeed.Location = new Point(412, 108);
            txtPlungeFeed.Margin = new Padding(4, 6, 4, 6);
            txtPlungeFeed.Name = "txtPlungeFeed";
            txtPlungeFeed.Size = new Size(401, 39);
            txtPlungeFeed.TabIndex = 12;
            // 
            // txtRetractFeed
            // 
            txtRetractFeed.BorderStyle = BorderStyle.FixedSingle;
            txtRetractFeed.Dock = DockStyle.Fill;
            txtRetractFeed.Location = new Point(412, 159);
            txtRetractFeed.Margin = new Padding(4, 6, 4, 6);
            txtRetractFeed.Name = "txtRetractFeed";
            txtRetractFeed.Size = new Size(401, 39);
            txtRetractFeed.TabIndex = 13;
            // 
            // lblSpeedUnits
            // 
            lblSpeedUnits.AutoSize = true;
            lblSpeedUnits.Font = new Font("Segoe UI", 9F, FontStyle.Italic | FontStyle.Strikeout, GraphicsUnit.Point);
            lblSpeedUnits.Location = new Point(4, 204);
            lblSpeedUnits.Margin = new Padding(4, 0, 4, 0);
            lblSpeedUnits.Name = "lblSpeedUnits";
            lblSpeedUnits.Size = new Size(136, 32);
            lblSpeedUnits.TabIndex = 14;
            lblSpeedUnits.Text = "Speed Units";
            // 
            // cmbSpeedUnits
            // 
            cmbSpeedUnits.Dock = DockStyle.Fill;
            cmbSpeedUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSpeedUnits.FormattingEnabled = true;
            cmbSpeedUnits.Location = new Point(412, 210);
            cmbSpeedUnits.Margin = new Padding(4, 6, 4, 6);
            cmbSpeedUnits.Name = "cmbSpeedUnits";
            cmbSpeedUnits.Size = new Size(401, 40);
            cmbSpeedUnits.TabIndex = 15;
            // 
            // lblLengthUnits
            // 
            lblLengthUnits.AutoSize = true;
            lblLengthUnits.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point);
            lblLengthUnits.Location = new Point(4, 256);
            lblLengthUnits.Margin = new Padding(4, 0, 4, 0);
            lblLengthUnits.Name = "lblLengthUnits";
            lblLengthUnits.Size = new Size(122, 32);
            lblLengthUnits.TabIndex = 16;
            lblLengthUnits.Text = "CNC Units";
            // 
            // cmbLengthUnits
            // 
            cmbLengthUnits.Dock = DockStyle.Fill;
            cmbLengthUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLengthUnits.FormattingEnabled = true;
            cmbLengthUnits.Location = new Point(412, 262);
            cmbLengthUnits.Margin = new Padding(4, 6, 4, 6);
            cmbLengthUnits.Name = "cmbLengthUnits";
            cmbLengthUnits.Size = new Size(401, 40);
            cmbLengthUnits.TabIndex = 17;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblGeneral);
            panel2.Controls.Add(btnGeneral);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(24, 807);
            panel2.Margin = new Padding(4, 2, 4, 2);
            panel2.Name = "panel2";
            panel2.Size = new Size(853, 96);
            panel2.TabIndex = 4;
            // 
            // lblGeneral
            // 
            lblGeneral.AutoSize = true;
            lblGeneral.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point);
            lblGeneral.ForeColor = Color.LimeGreen;
            lblGeneral.Location = new Point(197, 32);
            lblGeneral.Margin = new Padding(4, 0, 4, 0);
            lblGeneral.Name = "lblGeneral";
            lblGeneral.Size = new Size(157, 32);
            lblGeneral.TabIndex = 1;
            lblGeneral.Text = "Save Message";
            // 
            // btnGeneral
            // 
            btnGeneral.BackColor = SystemColors.Control;
            btnGeneral.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            btnGeneral.Location = new Point(13, 23);
            btnGeneral.Margin = new Padding(4, 2, 4, 2);
            btnGeneral.Name = "btnGeneral";
            btnGeneral.Size = new Size(150, 47);
            btnGeneral.TabIndex = 0;
            btnGeneral.Text = "Save";
            btnGeneral.UseVisualStyleBackColor = false;
            btnGeneral.Click += btnGeneral_Click;
            // 
            // tabContouring
            // 
            tabContouring.BackColor = Color.White;
            tabContouring.Controls.Add(tableLayoutPanel2);
            tabContouring.Location = new Point(8, 58);
            tabContouring.Margin = new Padding(4, 2, 4, 2);
            tabContouring.Name = "tabContouring";
            tabContouring.Padding = new Padding(4, 2, 4, 2);
            tabContouring.Size = new Size(1770, 928);
            tabContouring.TabIndex = 0;
            tabContouring.Text = "Contouring";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(grpContourCutting, 1, 0);
            tableLayoutPanel2.Controls.Add(grpContourStrategy, 0, 0);
            tableLayoutPanel2.Controls.Add(panel5, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(4, 2);
            tableLayoutPanel2.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Padding = new Padding(20, 19, 20, 19);
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel2.Size = new Size(1762, 924);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // grpContourCutting
            // 
            grpContourCutting.Controls.Add(tableLayoutPanel18);
            grpContourCutting.Dock = DockStyle.Fill;
            grpContourCutting.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold);
            grpContourCutting.Location = new Point(889, 27);
            grpContourCutting.Margin = new Padding(8);
            grpContourCutting.Name = "grpContourCutting";
            grpContourCutting.Padding = new Padding(14, 10, 14, 14);
            grpContourCutting.Size = new Size(845, 770);
            grpContourCutting.TabIndex = 6;
            grpContourCutting.TabStop = false;
            grpContourCutting.Text = "Cutting Parameters";
            // 
            // tableLayoutPanel18
            // 
            tableLayoutPanel18.ColumnCount = 2;
            tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel18.Controls.Add(txtContourMaxDepth, 1, 1);
            tableLayoutPanel18.Controls.Add(lblContourDepth, 0, 0);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
