/*
 * Declares the state of the CAM parameters dialog: an ApexClass reference, a ToolLibrary
 * reference, one helper object per parameter area, and the Windows Forms controls that make up its
 * header, tab pages and per-tab save panels. The controls are private fields, and a set of
 * internal read-only properties hands out the same control instances, grouped by tab, so other
 * classes in the assembly can read and set control values without the fields themselves being
 * widened. No property creates, copies or validates anything; each getter returns its field as it
 * stands, so it yields null until that field has been assigned. Because the class is partial,
 * every field declared here is visible to all other parts of CAMParametersForm.
 */
using System.ComponentModel;
using System.Windows.Forms;
using FendaTor.Cam.Tools;
using FendaTor.Core;
using FendaTor.Forms.FormHelpers;

namespace BraleTia.Forms
{
    public partial class CAMParametersForm : Form
    {
        /// <summary>
        /// Starts as null. The explicit initializer only restates the default for a reference
        /// field, so any member that reads it before an assignment gets null rather than an
        /// instance.
        /// </summary>
        private ApexClass _apex = null;
        /// <summary>
        /// Also null until assigned. The tool combo boxes declared below (cmbContourTool,
        /// cmbClearingTool, cmbEdgeTool, cmbSMTool, cmbCenterTool and the clearing master, bulk and
        /// rest tools) are separate controls, and these declarations alone do not tie them to this
        /// library.
        /// </summary>
        private ToolLibrary _library = null;
        /// <summary>
        /// There are eight helper fields, one for each parameter area: general, contouring,
        /// clearing, drilling, edge cut, solder mask, laser ablation and centering. None has an
        /// initializer, so each stays null until it is assigned, and calling a member on one before
        /// that throws NullReferenceException.
        /// </summary>
        private CAMParametersGeneralHelper _generalHelper;
        private CAMParametersContouringHelper _contouringHelper;
        private CAMParametersClearingHelper _clearingHelper;
        private CAMParametersDrillingHelper _drillingHelper;
        private CAMParametersEdgeCutHelper _edgeCutHelper;
        private CAMParametersSolderMaskHelper _solderMaskHelper;
        private CAMParametersLaserAblationHelper _laserAblationHelper;
        private CAMParametersCenteringHelper _centeringHelper;

        /// <summary>
        /// Container field in the Windows Forms designer pattern. It starts as null, so any code
        /// that uses it, such as a Dispose override, has to test for null before calling into it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls are declared roughly tab by tab. Generic names such as tableLayoutPanel1,
        /// panel5, label25 or pictureBox1 carry no meaning of their own, so check a control's
        /// parent before moving or renaming it.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlContent;
        /// <summary>
        /// The tab pages declared in this file are tabContouring, tabClearing, tabDrilling,
        /// tabEdgeCut, tabSolderMask, tabAlignmentPins, tabGeneral and tabLaserAblation, eight in
        /// all.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabContouring;
        private System.Windows.Forms.TabPage tabClearing;
        /// <summary>
        /// Clearing tab defaults: each Label sits next to the input it captions. The tool, master,
        /// bulk and rest tool selectors and the layer selector are ComboBoxes, and depth is a
        /// TextBox. A TextBox holds its number only as text, so whatever reads it must parse it and
        /// deal with empty or non-numeric input; the declaration does not restrict what can be
        /// typed.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutClearing;
        private System.Windows.Forms.GroupBox grpClearingDefaults;
        private System.Windows.Forms.TableLayoutPanel tableLayoutClearingDefaults;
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
        private System.Windows.Forms.Label lblClearingDepth;
        private System.Windows.Forms.TextBox txtClearingDepth;
        /// <summary>
        /// Cutting parameters for clearing: feed, plunge, inner-loop safe Z, overlap, extra
        /// clearance and validation tolerance are all free text. lblClearingToleranceHelp is a
        /// label with no input of its own.
        /// </summary>
        private System.Windows.Forms.GroupBox grpClearingCutting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutClearingCutting;
        private System.Windows.Forms.Label lblClearingFeed;
        private System.Windows.Forms.TextBox txtClearingFeed;
        private System.Windows.Forms.Label lblClearingPlunge;
        private System.Windows.Forms.TextBox txtClearingPlunge;
        private System.Windows.Forms.Label lblClearingInnerLoopSafeZ;
        private System.Windows.Forms.TextBox txtClearingInnerLoopSafeZ;
        private System.Windows.Forms.Label lblClearingOverlap;
        private System.Windows.Forms.TextBox txtClearingOverlap;
        private System.Windows.Forms.Label lblClearingExtraClearance;
        private System.Windows.Forms.TextBox txtClearingExtraClearance;
        private System.Windows.Forms.Label lblClearingValidationTolerance;
        private System.Windows.Forms.TextBox txtClearingValidationTolerance;
        private System.Windows.Forms.Label lblClearingToleranceHelp;
        /// <summary>
        /// Save panel for the clearing tab, a label and button pair. Only the label is exposed
        /// through a property (LblSaveClearing); the button is reachable only inside
        /// CAMParametersForm.
        /// </summary>
        private System.Windows.Forms.Panel panelClearingSave;
        private System.Windows.Forms.Label lblSaveClearing;
        private System.Windows.Forms.Button btnSaveClearing;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox grpContourCutting;
        private System.Windows.Forms.GroupBox grpContourStrategy;
        /// <summary>
        /// The six Panel and six TextBox fields that follow are named for the same six items:
        /// contours, drills, labels, edge cut, solder mask and pins. None of them has an internal
        /// property, so only code inside CAMParametersForm can read or change them.
        /// </summary>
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
        /// <summary>
        /// Save pair for the section above: lblSaveUI and btnSaveUI inside panel5. Like most save
        /// buttons here it has no accessor.
        /// </summary>
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblSaveUI;
        private System.Windows.Forms.Button btnSaveUI;
        /// <summary>
        /// Drilling tab fields. Plunge, extra Z and peck depth are TextBoxes, and the retract and
        /// peck options are CheckBoxes declared further down (cbDrillRetract, cbDrillPeck).
        /// </summary>
        private System.Windows.Forms.TabPage tabDrilling;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox grpDrillFeed;
        private System.Windows.Forms.GroupBox grpDrillDepth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblDrillPlunge;
        private System.Windows.Forms.TableLayoutPanel tblProjectFolders;
        private System.Windows.Forms.Label lblDrillExtraZ;
        private System.Windows.Forms.Label lblDrillPeckDepth;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtDrillExtraZ;
        private System.Windows.Forms.TextBox txtDrillPeckDepth;
        /// <summary>
        /// panel7 holds the lblSaveFile and btnSaveFile pair. The drilling save pair exposed
        /// through LblSaveDrilling is the separate lblSaveDrilling and btnSaveDrilling declared
        /// below.
        /// </summary>
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblSaveFile;
        private System.Windows.Forms.Button btnSaveFile;
        /// <summary>
        /// Edge cut tab groups: strategy, tabs, feed and depth. The tab-related inputs (gap size
        /// and the four side checkboxes) are declared further down, from lblEdgeGapSize onward.
        /// </summary>
        private System.Windows.Forms.TabPage tabEdgeCut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.GroupBox grpEdgeStrategy;
        private System.Windows.Forms.GroupBox grpEdgeTabs;
        private System.Windows.Forms.GroupBox grpEdgeFeed;
        private System.Windows.Forms.GroupBox grpEdgeDepth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lblEdgeFeedRate;
        private System.Windows.Forms.Label lblEdgePlungeFeed;
        private System.Windows.Forms.TextBox txtEdgeFeed;
        private System.Windows.Forms.TextBox txtEdgePlunge;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label lblEdgeExtraZ;
        /// <summary>
        /// panel8 holds lblSaveImport and btnSaveImport. The edge cut save label exposed by
        /// LblSaveEdgeCut is lblSaveEdgeCut, declared later.
        /// </summary>
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblSaveImport;
        private System.Windows.Forms.Button btnSaveImport;
        /// <summary>
        /// Solder mask tab groups cover strategy, milling, laser settings and laser cut. The
        /// removal pass count is a NumericUpDown, unlike most counts on this form, which are typed
        /// into TextBoxes.
        /// </summary>
        private System.Windows.Forms.TabPage tabSolderMask;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.GroupBox grpSMStrategy;
        private System.Windows.Forms.GroupBox grpSMMilling;
        private System.Windows.Forms.GroupBox grpSMLaserSettings;
        private System.Windows.Forms.GroupBox grpSMLaserCut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblSMCutZ;
        private System.Windows.Forms.Label lblSMInnerOffset;
        private System.Windows.Forms.TextBox txtSMInnerOffset;
        private System.Windows.Forms.Label lblSMRemovalPasses;
        /// <summary>
        /// NumericUpDown.Value is a decimal kept between Minimum and Maximum. Setting Value outside
        /// that range throws ArgumentOutOfRangeException, so code loading saved settings into it
        /// has to clamp first.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSMRemovalPasses;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label47;
        /// <summary>
        /// panel9 pairs lblUser with btnSolderMask. The label exposed as LblSolderMask is the
        /// separate lblSolderMask field.
        /// </summary>
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Button btnSolderMask;
        /// <summary>
        /// The alignment pins tab uses centering names throughout: grpCenterStrategy,
        /// grpCenterFeed, txtCenterPlunge, and later the tool, pin size, pin depth, helix option,
        /// XY feed and approach height.
        /// </summary>
        private System.Windows.Forms.TabPage tabAlignmentPins;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.GroupBox grpCenterStrategy;
        private System.Windows.Forms.GroupBox grpCenterFeed;
        private System.Windows.Forms.TableLayoutPanel tblSupport;
        private System.Windows.Forms.TextBox txtCenterPlunge;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCentering;
        private System.Windows.Forms.Button btnCentering;
        /// <summary>
        /// General tab groups for spindle and axis settings. Their inputs (Z height and speed,
        /// plunge and retract feed, spindle RPM values and the unit selectors) are declared below
        /// and are all exposed through internal properties.
        /// </summary>
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.GroupBox grpGeneralSpindle;
        private System.Windows.Forms.GroupBox grpGeneralAxis;
        /// <summary>
        /// Save label and button pairs for contouring, drilling and edge cut. Each label has an
        /// accessor (LblSaveContouring, LblSaveDrilling, LblSaveEdgeCut); the buttons do not.
        /// </summary>
        private System.Windows.Forms.Label lblSaveContouring;
        private System.Windows.Forms.Button btnContouring;
        private System.Windows.Forms.Label lblSaveDrilling;
        private System.Windows.Forms.Button btnSaveDrilling;
        private System.Windows.Forms.Label lblSaveEdgeCut;
        private System.Windows.Forms.Button btnSaveEdgeCut;
        private System.Windows.Forms.Label lblSolderMask;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label lblDefaultSpindle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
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
        /// <summary>
        /// Default, minimum and maximum spindle RPM are three independent TextBoxes. Nothing in
        /// their declaration makes the default fall between min and max, so any such check belongs
        /// to whoever reads them.
        /// </summary>
        private System.Windows.Forms.TextBox txtDefaultSpindleRPM;
        /// <summary>
        /// Speed and length units are ComboBoxes. While nothing is selected, SelectedIndex is -1
        /// and SelectedItem is null, so readers must handle that before indexing into their items.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSpeedUnits;
        private System.Windows.Forms.TextBox txtGeneralMinRPM;
        private System.Windows.Forms.Label lblMinSpindle;
        private System.Windows.Forms.Label lblMaxSpindle;
        private System.Windows.Forms.TextBox txtGeneralMaxRPM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        /// <summary>
        /// Contouring depth inputs: a per-pass depth (txtContourDepth) and a separate maximum
        /// (txtContourMaxDepth), both text. Passes, overlap and plunge feed for contouring are also
        /// TextBoxes, while the tool and cut side are ComboBoxes.
        /// </summary>
        private System.Windows.Forms.TextBox txtContourMaxDepth;
        private System.Windows.Forms.Label lblContourDepth;
        private System.Windows.Forms.TextBox txtContourDepth;
        private System.Windows.Forms.Label lblContourMax;
        private System.Windows.Forms.Label lblContourFeedRate;
        private System.Windows.Forms.TextBox txtContourFeed;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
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
        /// <summary>
        /// Drill retract and peck are plain CheckBoxes. Checked is a bool and the peck depth is
        /// text, so the two values are read separately.
        /// </summary>
        private System.Windows.Forms.CheckBox cbDrillRetract;
        private System.Windows.Forms.CheckBox cbDrillPeck;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Label lblEdgeGapSize;
        private System.Windows.Forms.TextBox txtEdgeExtraZ;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblEdgeDOC;
        private System.Windows.Forms.TextBox txtEdgeMDOC;
        /// <summary>
        /// cbEdgePasses is a CheckBox next to txtEdgeMDOC, a text depth value. Whoever uses them
        /// reads both separately.
        /// </summary>
        private System.Windows.Forms.CheckBox cbEdgePasses;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// The four side checkboxes (north, east, south, west) are independent, so any combination
        /// can be checked, including none or all four, and each is exposed through its own
        /// accessor.
        /// </summary>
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
        /// <summary>
        /// Pad and via options for solder mask are independent CheckBoxes, so both, either or
        /// neither can be set.
        /// </summary>
        private System.Windows.Forms.CheckBox cbSMPads;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.CheckBox cbSMVias;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        /// <summary>
        /// Laser ablation options on the solder mask tab. Pattern and direction are ComboBoxes;
        /// spacing, passes, power, feed and beam diameter are free text.
        /// </summary>
        private System.Windows.Forms.CheckBox cbSMLaserAblation;
        private System.Windows.Forms.Label lblSMLaserPattern;
        private System.Windows.Forms.ComboBox cmbSMLaserPattern;
        private System.Windows.Forms.Label lblSMLaserDirection;
        private System.Windows.Forms.ComboBox cmbSMLaserDirection;
        private System.Windows.Forms.Label lblSMLaserSpacing;
        private System.Windows.Forms.TextBox txtSMLaserSpacing;
        private System.Windows.Forms.Label lblSMLaserPasses;
        private System.Windows.Forms.TextBox txtSMLaserPasses;
        private System.Windows.Forms.Label lblSMLaserPreview;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.Label lblSMLaserPower;
        private System.Windows.Forms.TextBox txtSMLaserPower;
        private System.Windows.Forms.Label lblSMLaserFeed;
        private System.Windows.Forms.TextBox txtSMLaserFeed;
        private System.Windows.Forms.Label lblSMLaserBeamDiameter;
        private System.Windows.Forms.TextBox txtSMLaserBeamDiameter;
        private System.Windows.Forms.Label lblSMFeed;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblCenterPinSize;
        private System.Windows.Forms.ComboBox cmbCenterTool;
        private System.Windows.Forms.TextBox txtCenterPinSize;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// cbCenterHelix is the only CheckBox among the centering inputs, and unlike the other
        /// centering controls it has no internal accessor here.
        /// </summary>
        private System.Windows.Forms.CheckBox cbCenterHelix;
        private System.Windows.Forms.Label lblCenterPinDepth;
        private System.Windows.Forms.TextBox txtCenterPinDepth;
        private System.Windows.Forms.Label lblCenterPlunge;
        private System.Windows.Forms.TextBox txtSMCutZ;
        private System.Windows.Forms.TextBox txtSMFeed;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick through the UI message loop on the thread that
        /// owns the form, so its handler can change controls such as the save labels directly,
        /// without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer saveLabelTimer;
        private System.Windows.Forms.Label lblLengthUnits;
        private System.Windows.Forms.ComboBox cmbLengthUnits;
        private System.Windows.Forms.Label lblExtraOffset;
        private System.Windows.Forms.TextBox txtExtraOffset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCenterXYFeed;
        private System.Windows.Forms.Label lblCenterApproachHeight;
        private System.Windows.Forms.TextBox txtCenterApproachHeight;
        /// <summary>
        /// Laser ablation tab: controller name, PWM command, PWM port and PWM frequency are all
        /// TextBoxes, so even numeric settings such as the frequency arrive as strings.
        /// </summary>
        private System.Windows.Forms.TabPage tabLaserAblation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLaserAblation;
        private System.Windows.Forms.GroupBox grpLaserController;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLaserController;
        private System.Windows.Forms.Label lblLaserControllerName;
        private System.Windows.Forms.Label lblLaserPwmCommand;
        private System.Windows.Forms.Label lblLaserPwmPort;
        private System.Windows.Forms.Label lblLaserPwmFrequency;
        private System.Windows.Forms.TextBox txtLaserController;
        private System.Windows.Forms.TextBox txtLaserPwmCommand;
        private System.Windows.Forms.TextBox txtLaserPwmPort;
        private System.Windows.Forms.TextBox txtLaserPwmFrequency;
        private System.Windows.Forms.Label lblLaserFocusZ;
        private System.Windows.Forms.TextBox txtLaserFocusZ;
        private System.Windows.Forms.Label lblLaserHeadOffsetX;
        /// <summary>
        /// The laser head X and Y offsets are NumericUpDowns, with decimal values limited to each
        /// control's Minimum and Maximum, the same rule as numSMRemovalPasses.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numLaserHeadOffsetX;
        private System.Windows.Forms.Label lblLaserHeadOffsetY;
        private System.Windows.Forms.NumericUpDown numLaserHeadOffsetY;
        private System.Windows.Forms.Label lblLaserHeadOffsetHelp;
        private System.Windows.Forms.Label lblLaserOverlap;
        private System.Windows.Forms.TextBox txtLaserOverlap;
        /// <summary>
        /// Silkscreen laser settings: top and bottom layer names, width, beam diameter, power,
        /// feed, overlap, passes and Z delta are all text; only the strategy is a ComboBox.
        /// </summary>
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
        private System.Windows.Forms.Label lblLaserSilkscreenFeed;
        private System.Windows.Forms.Label lblLaserSilkscreenOverlap;
        private System.Windows.Forms.Label lblLaserSilkscreenPasses;
        private System.Windows.Forms.TextBox txtLaserSilkscreenPower;
        private System.Windows.Forms.TextBox txtLaserSilkscreenFeed;
        private System.Windows.Forms.TextBox txtLaserSilkscreenOverlap;
        private System.Windows.Forms.TextBox txtLaserSilkscreenPasses;
        private System.Windows.Forms.Label lblLaserSilkscreenZDelta;
        private System.Windows.Forms.TextBox txtLaserSilkscreenZDelta;
        private System.Windows.Forms.Label lblLaserSilkscreenStrategy;
        private System.Windows.Forms.ComboBox cmbLaserSilkscreenStrategy;
        private System.Windows.Forms.Panel panelLaserSave;
        private System.Windows.Forms.Label lblLaserAblationSave;
        private System.Windows.Forms.Button btnLaserAblationSave;
        /// <summary>
        /// tableLock groups a message label, a LinkLabel and a lock picture. A LinkLabel does
        /// nothing on its own when clicked; it raises LinkClicked, and any behaviour comes from a
        /// handler attached to it.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLock;
        private System.Windows.Forms.Label lblLaserProMessage;
        private System.Windows.Forms.LinkLabel lblLaserProOnly;
        private System.Windows.Forms.PictureBox picLock;
        private System.Windows.Forms.Label label8;

        /// <summary>
        /// Internal accessors start here. Each returns the control instance the form owns, not a
        /// copy, because controls are reference types, so setting Text or SelectedIndex through it
        /// changes the visible form at once. They are get-only, so callers can change a control's
        /// state but cannot swap in a different control.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtGeneralZHeight
        {
            get { return this.txtGeneralZHeight; }
        }

        internal System.Windows.Forms.TextBox TxtGeneralZSpeed
        {
            get { return this.txtGeneralZSpeed; }
        }

        internal System.Windows.Forms.TextBox TxtPlungeFeed
        {
            get { return this.txtPlungeFeed; }
        }

        internal System.Windows.Forms.TextBox TxtRetractFeed
        {
            get { return this.txtRetractFeed; }
        }

        /// <summary>
        /// Returns the speed units selector. See the SelectedIndex -1 case noted on the field
        /// before reading its selection.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbSpeedUnits
        {
            get { return this.cmbSpeedUnits; }
        }

        internal System.Windows.Forms.ComboBox CmbLengthUnits
        {
            get { return this.cmbLengthUnits; }
        }

        /// <summary>
        /// The three RPM accessors return raw TextBoxes. For example, a caller that reads Text ""
        /// from TxtDefaultSpindleRPM and passes it to int.Parse gets a FormatException, while
        /// int.TryParse returns false and leaves the result at 0.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtDefaultSpindleRPM
        {
            get { return this.txtDefaultSpindleRPM; }
        }

        internal System.Windows.Forms.TextBox TxtGeneralMinRPM
        {
            get { return this.txtGeneralMinRPM; }
        }

        internal System.Windows.Forms.TextBox TxtGeneralMaxRPM
        {
            get { return this.txtGeneralMaxRPM; }
        }
        /// <summary>
        /// BtnGeneral is the only Button with an accessor. Every other save button is reachable
        /// only from inside CAMParametersForm.
        /// </summary>
        internal System.Windows.Forms.Button BtnGeneral
        {
            get { return this.btnGeneral; }
        }
        internal System.Windows.Forms.Label LblGeneral
        {
            get { return this.lblGeneral; }
        }

        #region Clearing Tab Properties

        
        /// <summary>
        /// Clearing accessors. Besides the shared TxtClearingFeed and TxtClearingPlunge, the
        /// master, bulk and rest tools each get their own feed and plunge accessors further down,
        /// so six extra text inputs pair with the three tool ComboBoxes.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbClearingStrategy
        {
            get { return cmbClearingStrategy; }
        }

        internal System.Windows.Forms.ComboBox CmbClearingTool
        {
            get { return cmbClearingTool; }
        }

        internal System.Windows.Forms.ComboBox CmbClearingMasterTool
        {
            get { return cmbClearingMasterTool; }
        }

        internal System.Windows.Forms.ComboBox CmbClearingBulkTool
        {
            get { return cmbClearingBulkTool; }
        }

        internal System.Windows.Forms.ComboBox CmbClearingRestTool
        {
            get { return cmbClearingRestTool; }
        }

        internal System.Windows.Forms.ComboBox CmbClearingLayer
        {
            get { return cmbClearingLayer; }
        }

        internal System.Windows.Forms.TextBox TxtClearingDepth
        {
            get { return txtClearingDepth; }
        }

        internal System.Windows.Forms.TextBox TxtClearingFeed
        {
            get { return txtClearingFeed; }
        }

        internal System.Windows.Forms.TextBox TxtClearingPlunge
        {
            get { return txtClearingPlunge; }
        }

        /// <summary>
        /// Bulk tool feed, a TextBox like the other per-tool feed and plunge values in this region,
        /// so the caller parses it.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtClearingBulkFeed
        {
            get { return txtClearingBulkFeed; }
        }

        internal System.Windows.Forms.TextBox TxtClearingBulkPlunge
        {
            get { return txtClearingBulkPlunge; }
        }

        internal System.Windows.Forms.TextBox TxtClearingRestFeed
        {
            get { return txtClearingRestFeed; }
        }

        internal System.Windows.Forms.TextBox TxtClearingRestPlunge
        {
            get { return txtClearingRestPlunge; }
        }

        internal System.Windows.Forms.TextBox TxtClearingMasterFeed
        {
            get { return txtClearingMasterFeed; }
        }

        internal System.Windows.Forms.TextBox TxtClearingMasterPlunge
        {
            get { return txtClearingMasterPlunge; }
        }

        internal System.Windows.Forms.TextBox TxtClearingInnerLoopSafeZ
        {
            get { return txtClearingInnerLoopSafeZ; }
        }

        internal System.Windows.Forms.TextBox TxtClearingOverlap
        {
            get { return txtClearingOverlap; }
        }

        internal System.Windows.Forms.TextBox TxtClearingExtraClearance
        {
            get { return txtClearingExtraClearance; }
        }

        /// <summary>
        /// The validation tolerance is text like the rest. Its meaning is explained to the user
        /// through lblClearingToleranceHelp, which has no accessor.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtClearingValidationTolerance
        {
            get { return txtClearingValidationTolerance; }
        }

        /// <summary>
        /// The save label for clearing; the matching btnSaveClearing has no accessor.
        /// </summary>
        internal System.Windows.Forms.Label LblSaveClearing
        {
            get { return lblSaveClearing; }
        }

        #endregion

        #region Contouring Tab Properties

        /// <summary>
        /// Contouring accessors. TxtContourPasses returns a TextBox, so a pass count such as "3"
        /// must be parsed, unlike the solder mask removal passes, which come back as a
        /// NumericUpDown decimal.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbContourTool
        {
            get { return cmbContourTool; }
        }

        internal System.Windows.Forms.TextBox TxtContourPasses
        {
            get { return txtContourPasses; }
        }

        internal System.Windows.Forms.TextBox TxtContourOverlap
        {
            get { return txtContourOverlap; }
        }

        internal System.Windows.Forms.ComboBox CmbContourCutside
        {
            get { return cmbContourCutside; }
        }

        /// <summary>
        /// TxtExtraOffset belongs to this contouring region, next to the cut side selector it is
        /// read with.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtExtraOffset
        {
            get { return txtExtraOffset; }
        }

        /// <summary>
        /// Depth and max depth are separate text inputs. Nothing in these accessors compares them,
        /// so a per-pass depth larger than the maximum is only caught if the reader checks it.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtContourDepth
        {
            get { return txtContourDepth; }
        }

        internal System.Windows.Forms.TextBox TxtContourMaxDepth
        {
            get { return txtContourMaxDepth; }
        }

        internal System.Windows.Forms.TextBox TxtContourFeed
        {
            get { return txtContourFeed; }
        }

        internal System.Windows.Forms.TextBox TxtContourPlunge
        {
            get { return txtContourPlunge; }
        }
        /// <summary>
        /// The save label for contouring; its button, btnContouring, has no accessor.
        /// </summary>
        internal System.Windows.Forms.Label LblSaveContouring
        {
            get { return lblSaveContouring; }
        }

        #endregion

        #region Drilling Tab Properties

        /// <summary>
        /// Drilling accessors: extra Z, the peck checkbox and its depth, the retract checkbox and
        /// plunge feed.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtDrillExtraZ
        {
            get { return txtDrillExtraZ; }
        }

        /// <summary>
        /// CbDrillPeck.Checked says whether pecking is on. TxtDrillPeckDepth is returned either
        /// way, so code that needs the depth only when pecking should test the checkbox first.
        /// </summary>
        internal System.Windows.Forms.CheckBox CbDrillPeck
        {
            get { return cbDrillPeck; }
        }

        internal System.Windows.Forms.TextBox TxtDrillPeckDepth
        {
            get { return txtDrillPeckDepth; }
        }

        internal System.Windows.Forms.CheckBox CbDrillRetract
        {
            get { return cbDrillRetract; }
        }

        internal System.Windows.Forms.TextBox TxtDrillPlunge
        {
            get { return txtDrillPlunge; }
        }
        internal System.Windows.Forms.Label LblSaveDrilling
        {
            get { return lblSaveDrilling; }
        }

        #endregion

        #region Edge Cut Tab Properties

        /// <summary>
        /// Edge cut accessors cover tool, cut side and direction selectors, extra Z, the multi-pass
        /// checkbox with its depth, feeds, and the tab gap with its four side checkboxes.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbEdgeTool
        {
            get { return cmbEdgeTool; }
        }

        internal System.Windows.Forms.ComboBox CmbEdgeCutSide
        {
            get { return cmbEdgeCutSide; }
        }

        internal System.Windows.Forms.ComboBox CmbEdgeDirection
        {
            get { return cmbEdgeDirection; }
        }

        internal System.Windows.Forms.TextBox TxtEdgeExtraZ
        {
            get { return txtEdgeExtraZ; }
        }

        /// <summary>
        /// CbEdgePasses and TxtEdgeMDOC are returned as separate controls; a reader combines them.
        /// </summary>
        internal System.Windows.Forms.CheckBox CbEdgePasses
        {
            get { return cbEdgePasses; }
        }

        internal System.Windows.Forms.TextBox TxtEdgeMDOC
        {
            get { return txtEdgeMDOC; }
        }

        internal System.Windows.Forms.TextBox TxtEdgeFeed
        {
            get { return txtEdgeFeed; }
        }

        internal System.Windows.Forms.TextBox TxtEdgePlunge
        {
            get { return txtEdgePlunge; }
        }

        internal System.Windows.Forms.TextBox TxtEdgeGapSize
        {
            get { return txtEdgeGapSize; }
        }

        /// <summary>
        /// Each side checkbox is returned on its own, so a caller gathering the chosen sides reads
        /// all four Checked values. With none checked, no side is selected.
        /// </summary>
        internal System.Windows.Forms.CheckBox CbNorth
        {
            get { return cbNorth; }
        }

        internal System.Windows.Forms.CheckBox CbEast
        {
            get { return cbEast; }
        }

        internal System.Windows.Forms.CheckBox CbSouth
        {
            get { return cbSouth; }
        }

        internal System.Windows.Forms.CheckBox CbWest
        {
            get { return cbWest; }
        }

        /// <summary>
        /// The save label for edge cut; btnSaveEdgeCut has no accessor.
        /// </summary>
        internal System.Windows.Forms.Label LblSaveEdgeCut
        {
            get { return lblSaveEdgeCut; }
        }

        #endregion

        #region SolderMask Tab Properties

        /// <summary>
        /// This region also carries the accessors for the controls declared with tabLaserAblation,
        /// from TxtLaserFocusZ through LblLaserAblationSave, so region boundaries here do not match
        /// tab boundaries.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbSMTool
        {
            get { return cmbSMTool; }
        }

        internal System.Windows.Forms.TextBox TxtSMCutZ
        {
            get { return txtSMCutZ; }
        }

        internal System.Windows.Forms.TextBox TxtSMFeed
        {
            get { return txtSMFeed; }
        }

        internal System.Windows.Forms.TextBox TxtSMOverlap
        {
            get { return txtSMOverlap; }
        }

        internal System.Windows.Forms.TextBox TxtSMInnerOffset
        {
            get { return txtSMInnerOffset; }
        }

        /// <summary>
        /// Returns the NumericUpDown itself. Value is a decimal, so an int pass count needs a cast,
        /// and assigning it a value outside Minimum..Maximum throws.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown NumSMRemovalPasses
        {
            get { return numSMRemovalPasses; }
        }

        internal System.Windows.Forms.CheckBox CbSMPads
        {
            get { return cbSMPads; }
        }

        internal System.Windows.Forms.CheckBox CbSMVias
        {
            get { return cbSMVias; }
        }

        /// <summary>
        /// The laser ablation checkbox for solder mask. The pattern, direction, spacing, passes,
        /// power, feed and beam diameter controls below are returned whether or not it is checked.
        /// </summary>
        internal System.Windows.Forms.CheckBox CbSMLaserAblation
        {
            get { return cbSMLaserAblation; }
        }

        /// <summary>
        /// This returns lblSolderMask, not lblUser, which shares panel9 with btnSolderMask.
        /// </summary>
        internal System.Windows.Forms.Label LblSolderMask
        {
            get { return lblSolderMask; }
        }

        internal System.Windows.Forms.ComboBox CmbSMLaserPattern
        {
            get { return cmbSMLaserPattern; }
        }

        internal System.Windows.Forms.ComboBox CmbSMLaserDirection
        {
            get { return cmbSMLaserDirection; }
        }

        internal System.Windows.Forms.TextBox TxtSMLaserBeamDiameter
        {
            get { return txtSMLaserBeamDiameter; }
        }

        internal System.Windows.Forms.TextBox TxtSMLaserSpacing
        {
            get { return txtSMLaserSpacing; }
        }

        internal System.Windows.Forms.TextBox TxtSMLaserPasses
        {
            get { return txtSMLaserPasses; }
        }

        internal System.Windows.Forms.TextBox TxtSMLaserPower
        {
            get { return txtSMLaserPower; }
        }
        internal System.Windows.Forms.TextBox TxtSMLaserFeed
        {
            get { return txtSMLaserFeed; }
        }

        /// <summary>
        /// From here the accessors return laser ablation tab controls: focus Z as text, then the
        /// two head offsets as NumericUpDowns.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtLaserFocusZ
        {
            get { return txtLaserFocusZ; }
        }

        /// <summary>
        /// The head offset accessors return decimal-valued NumericUpDowns limited to their own
        /// ranges. For example, with Maximum at 100, assigning 150 throws
        /// ArgumentOutOfRangeException instead of clamping.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown NumLaserHeadOffsetX
        {
            get { return numLaserHeadOffsetX; }
        }

        internal System.Windows.Forms.NumericUpDown NumLaserHeadOffsetY
        {
            get { return numLaserHeadOffsetY; }
        }

        /// <summary>
        /// The laser overlap from the controller group, separate from TxtLaserSilkscreenOverlap and
        /// TxtSMOverlap, which are different TextBoxes.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtLaserOverlap
        {
            get { return txtLaserOverlap; }
        }

        /// <summary>
        /// Silkscreen power, feed, overlap and passes accessors, all TextBoxes, so each value
        /// arrives as a string.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtLaserSilkscreenPower
        {
            get { return txtLaserSilkscreenPower; }
        }
        internal System.Windows.Forms.TextBox TxtLaserSilkscreenFeed
        {
            get { return txtLaserSilkscreenFeed; }
        }
        internal System.Windows.Forms.TextBox TxtLaserSilkscreenOverlap
        {
            get { return txtLaserSilkscreenOverlap; }
        }
        internal System.Windows.Forms.TextBox TxtLaserSilkscreenPasses
        {
            get { return txtLaserSilkscreenPasses; }
        }

        /// <summary>
        /// The top and bottom silkscreen layers are free-text names; nothing here checks them
        /// against any layer list.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtLaserSilkscreenTopLayer
        {
            get { return txtLaserSilkscreenTopLayer; }
        }

        internal System.Windows.Forms.TextBox TxtLaserSilkscreenBottomLayer
        {
            get { return txtLaserSilkscreenBottomLayer; }
        }

        internal System.Windows.Forms.TextBox TxtLaserSilkscreenWidth
        {
            get { return txtLaserSilkscreenWidth; }
        }

        internal System.Windows.Forms.TextBox TxtLaserSilkscreenBeamDiameter
        {
            get { return txtLaserSilkscreenBeamDiameter; }
        }

        internal System.Windows.Forms.TextBox TxtLaserSilkscreenZDelta
        {
            get { return txtLaserSilkscreenZDelta; }
        }

        /// <summary>
        /// The silkscreen strategy selector. While no item is chosen, SelectedIndex is -1 and
        /// SelectedItem is null.
        /// </summary>
        internal System.Windows.Forms.ComboBox CmbLaserSilkscreenStrategy
        {
            get { return cmbLaserSilkscreenStrategy; }
        }

        /// <summary>
        /// The save label for the laser ablation tab; btnLaserAblationSave has no accessor.
        /// </summary>
        internal System.Windows.Forms.Label LblLaserAblationSave
        {
            get { return lblLaserAblationSave; }
        }

        #endregion
    }
}
