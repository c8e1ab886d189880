/*
 * Builds and runs a settings form that edits the application's cutting defaults for each machining
 * operation. The constructor moves controls created in the designer into a new clearing layout and
 * evens out table spacing. On Load, the lists are bound, one helper per section is created, and
 * each helper copies values from the shared CuttingDefaults into its controls. Each save button
 * has its helper write the controls back into that same object, persists it through
 * CuttingDefaultsService, and shows "Saved" until a shared timer clears every status label. The
 * clearing save also refreshes the session's clearing state, and laser saves depend on the
 * AllowLaser limit.
 */
using FendaTor;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Cam.Tools;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Core.Session;
using FendaTor.Forms.FormHelpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BraleTia.Forms
{
    public partial class CAMParametersForm : Form
    {
        #region events

        /// <summary>
        /// The item list is filled in ConfigureClearingQuadrants rather than bound in
        /// LoadUIelements, so the two choices exist from construction onward.
        /// </summary>
        private readonly ComboBox cmbClearingStrategy = new();
        /// <summary>
        /// These boxes are built in field initializers, which run before the constructor body. They
        /// therefore already exist when ConfigureClearingQuadrants places them. The factory is
        /// static because a field initializer cannot call instance members.
        /// </summary>
        private readonly TextBox txtClearingBulkFeed = CreateClearingRateTextBox("txtClearingBulkFeed");
        private readonly TextBox txtClearingBulkPlunge = CreateClearingRateTextBox("txtClearingBulkPlunge");
        private readonly TextBox txtClearingRestFeed = CreateClearingRateTextBox("txtClearingRestFeed");
        private readonly TextBox txtClearingRestPlunge = CreateClearingRateTextBox("txtClearingRestPlunge");
        private readonly TextBox txtClearingMasterFeed = CreateClearingRateTextBox("txtClearingMasterFeed");
        private readonly TextBox txtClearingMasterPlunge = CreateClearingRateTextBox("txtClearingMasterPlunge");

        public CAMParametersForm(ApexClass apex)
        {
            // Must run first, because the layout steps that follow reparent and restyle controls
            // that the designer code creates.
            InitializeComponent();
            ConfigureClearingQuadrants();
            // Runs after the clearing layout is rebuilt, so the clearing tables it covers already
            // hold their final controls.
            NormalizeParameterTableSpacing();
            ConfigureResponsiveDisplay();

            // _apex is only read from Load onward, so assigning it after the layout work is
            // enough. LoadUIelements relies on _library being set here.
            _apex = apex;
            _library = ToolLibraryService.Load();
            // Binding, settings loading and license gating are deferred to Load, which runs after
            // construction, once the form is about to be shown.
            Load += CAMParametersForm_Load;
        }

        /// <summary>
        /// Rebuilds the clearing tab as a 3-row grid. The strategy group and the shared-parameters
        /// group sit side by side in row 0 (48%). The tool and feed group spans both columns in row
        /// 1 (52%). The save panel spans row 2 at a fixed 100 pixels.
        /// </summary>
        private void ConfigureClearingQuadrants()
        {
            // Suspending layout while many controls are moved and restyled avoids a layout pass
            // for every change. ResumeLayout(true) at the end performs a single pass.
            tableLayoutClearing.SuspendLayout();

            GroupBox clearingStrategyGroup = CreateClearingGroup("Strategy");
            TableLayoutPanel clearingStrategyTable = CreateClearingParameterTable();
            Label clearingStrategyLabel = CreateClearingLabel("Default strategy");
            // Adding a designer control to a new Controls collection removes it from its previous
            // parent, so this label and the layer, tolerance and help controls move into the new
            // strategy table.
            Label clearingLayerLabel = lblClearingLayer;

            cmbClearingStrategy.Name = "cmbClearingStrategy";
            cmbClearingStrategy.Dock = DockStyle.Fill;
            cmbClearingStrategy.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbClearingStrategy.Margin = new Padding(4, 6, 4, 6);
            // The combo is a DropDownList, so only these two strings can be selected.
            cmbClearingStrategy.Items.AddRange(new object[] { "Single Tool", "Multi Tool" });
            clearingStrategyTable.Controls.Add(clearingStrategyLabel, 0, 0);
            clearingStrategyTable.Controls.Add(cmbClearingStrategy, 1, 0);
            clearingStrategyTable.Controls.Add(clearingLayerLabel, 0, 1);
            clearingStrategyTable.Controls.Add(cmbClearingLayer, 1, 1);
            clearingStrategyTable.Controls.Add(lblClearingValidationTolerance, 0, 2);
            clearingStrategyTable.Controls.Add(txtClearingValidationTolerance, 1, 2);
            // The help label spans both columns so that its longer text is not squeezed into the
            // label column.
            clearingStrategyTable.Controls.Add(lblClearingToleranceHelp, 0, 3);
            clearingStrategyTable.SetColumnSpan(lblClearingToleranceHelp, 2);
            clearingStrategyTable.RowStyles.Add(new RowStyle());
            clearingStrategyTable.RowStyles.Add(new RowStyle());
            clearingStrategyTable.RowStyles.Add(new RowStyle());
            clearingStrategyTable.RowStyles.Add(new RowStyle());
            // The four auto-sized rows hold content. This final 100% row takes the leftover
            // height, so those rows stay packed at the top of the group.
            clearingStrategyTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            clearingStrategyTable.RowCount = 5;
            clearingStrategyGroup.Controls.Add(clearingStrategyTable);

            grpClearingDefaults.Text = "Shared Clearing Parameters";
            // Clears the designer's controls and row styles before re-adding them, so old row
            // heights do not mix with the new layout.
            tableLayoutClearingDefaults.Controls.Clear();
            tableLayoutClearingDefaults.RowStyles.Clear();
            AddClearingRow(tableLayoutClearingDefaults, lblClearingDepth, txtClearingDepth, 0);
            AddClearingRow(tableLayoutClearingDefaults, lblClearingOverlap, txtClearingOverlap, 1);
            AddClearingRow(tableLayoutClearingDefaults, lblClearingExtraClearance, txtClearingExtraClearance, 2);
            AddClearingRow(tableLayoutClearingDefaults, lblClearingInnerLoopSafeZ, txtClearingInnerLoopSafeZ, 3);
            tableLayoutClearingDefaults.Controls.Add(label8, 0, 4);
            tableLayoutClearingDefaults.SetColumnSpan(label8, 2);
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle());
            tableLayoutClearingDefaults.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            // Rows 0 to 3 come from AddClearingRow, and label8 spans both columns in row 4.
            tableLayoutClearingDefaults.RowCount = 6;

            grpClearingCutting.Text = "Clearing Tools and Feed Rates";
            tableLayoutClearingCutting.Controls.Clear();
            tableLayoutClearingCutting.ColumnStyles.Clear();
            tableLayoutClearingCutting.RowStyles.Clear();
            // Six columns per tool row: role label 14%, tool combo 30%, feed label 18%, feed box
            // 10%, plunge label 18%, plunge box 10%. Together they make 100%.
            tableLayoutClearingCutting.ColumnCount = 6;
            tableLayoutClearingCutting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14f));
            tableLayoutClearingCutting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            tableLayoutClearingCutting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18f));
            tableLayoutClearingCutting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            tableLayoutClearingCutting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18f));
            tableLayoutClearingCutting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            // The single-tool row reuses the designer's feed and plunge boxes. The bulk, rest and
            // master rows use the text boxes created in this class's field initializers.
            AddClearingToolRateRow(tableLayoutClearingCutting, "Single Tool", cmbClearingTool, txtClearingFeed, txtClearingPlunge, 0);
            AddClearingToolRateRow(tableLayoutClearingCutting, "Bulk Tool", cmbClearingBulkTool, txtClearingBulkFeed, txtClearingBulkPlunge, 1);
            AddClearingToolRateRow(tableLayoutClearingCutting, "Rest Tool", cmbClearingRestTool, txtClearingRestFeed, txtClearingRestPlunge, 2);
            AddClearingToolRateRow(tableLayoutClearingCutting, "Master Tool", cmbClearingMasterTool, txtClearingMasterFeed, txtClearingMasterPlunge, 3);
            // Same filler pattern: an auto row followed by a 100% row keeps the four tool rows at
            // the top.
            tableLayoutClearingCutting.RowStyles.Add(new RowStyle());
            tableLayoutClearingCutting.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutClearingCutting.RowCount = 5;

            tableLayoutClearing.Controls.Clear();
            tableLayoutClearing.RowStyles.Clear();
            tableLayoutClearing.RowCount = 3;
            tableLayoutClearing.RowStyles.Add(new RowStyle(SizeType.Percent, 48f));
            tableLayoutClearing.RowStyles.Add(new RowStyle(SizeType.Percent, 52f));
            tableLayoutClearing.RowStyles.Add(new RowStyle(SizeType.Absolute, 100f));
            tableLayoutClearing.Controls.Add(clearingStrategyGroup, 0, 0);
            tableLayoutClearing.Controls.Add(grpClearingDefaults, 1, 0);
            tableLayoutClearing.Controls.Add(grpClearingCutting, 0, 1);
            tableLayoutClearing.SetColumnSpan(grpClearingCutting, 2);
            // The save panel, taken from its designer parent, is placed in the fixed-height bottom
            // row across both columns.
            tableLayoutClearing.Controls.Add(panelClearingSave, 0, 2);
            tableLayoutClearing.SetColumnSpan(panelClearingSave, 2);
            tableLayoutClearing.ResumeLayout(true);
        }

        /// <summary>
        /// All four clearing rate boxes use the same 4,6,4,6 margin that
        /// NormalizeParameterTableSpacing gives to column-1 inputs, so they line up with the other
        /// parameter rows.
        /// </summary>
        private static TextBox CreateClearingRateTextBox(string name)
        {
            return new TextBox
            {
                Name = name,
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.FixedSingle,
                Margin = new Padding(4, 6, 4, 6)
            };
        }

        /// <summary>
        /// Fills one row of the six-column cutting table with a role label, the tool combo, and
        /// labelled feed and plunge boxes. It adds one auto-sized row style per call, so the
        /// caller's row index and the style count stay in step.
        /// </summary>
        private static void AddClearingToolRateRow(TableLayoutPanel table, string role, ComboBox tool, TextBox feed, TextBox plunge, int row)
        {
            table.Controls.Add(CreateClearingLabel(role), 0, row);
            table.Controls.Add(tool, 1, row);
            table.Controls.Add(CreateClearingLabel("Feedrate XY (mm/min)"), 2, row);
            table.Controls.Add(feed, 3, row);
            table.Controls.Add(CreateClearingLabel("Plunge Rate Z (mm/min)"), 4, row);
            table.Controls.Add(plunge, 5, row);
            table.RowStyles.Add(new RowStyle());
        }

        private static GroupBox CreateClearingGroup(string text)
        {
            return new GroupBox
            {
                Text = text,
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 10.125F, FontStyle.Bold),
                Margin = new Padding(8),
                Padding = new Padding(14, 10, 14, 14)
            };
        }

        /// <summary>
        /// A two-column, 50/50 label-and-input table. Callers add the rows and row styles
        /// themselves.
        /// </summary>
        private static TableLayoutPanel CreateClearingParameterTable()
        {
            return new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 2,
                Font = new Font("Segoe UI", 9F),
                ColumnStyles = { new ColumnStyle(SizeType.Percent, 50F), new ColumnStyle(SizeType.Percent, 50F) }
            };
        }

        /// <summary>
        /// The top margin of 8 matches the column-0 label margin set in
        /// NormalizeParameterTableSpacing, so labels built here align with the designer labels.
        /// </summary>
        private static Label CreateClearingLabel(string text)
        {
            return new Label
            {
                Text = text,
                AutoSize = true,
                Margin = new Padding(4, 8, 4, 0)
            };
        }

        /// <summary>
        /// Places a label in column 0 and its input in column 1 of the given row. It adds one
        /// auto-sized row style per call.
        /// </summary>
        private static void AddClearingRow(TableLayoutPanel table, Control label, Control input, int row)
        {
            table.Controls.Add(label, 0, row);
            table.Controls.Add(input, 1, row);
            table.RowStyles.Add(new RowStyle());
        }

        /// <summary>
        /// Gives every listed parameter table the same margins: 4,8,4,0 for labels in column 0, and
        /// 4,6,4,6 for input controls in column 1. The extra top margin on labels lines their text
        /// up with the middle of the inputs.
        /// </summary>
        private void NormalizeParameterTableSpacing()
        {
            TableLayoutPanel[] tables =
            {
                tableLayoutPanel14, tableLayoutPanel15, tableLayoutPanel18, tableLayoutPanel17,
                tableLayoutClearingDefaults, tableLayoutClearingCutting, tableLayoutPanel4, tblProjectFolders,
                tableLayoutPanel19, tableLayoutPanel16, tableLayoutPanel6, tableLayoutPanel7,
                tableLayoutPanel10, tableLayoutPanel9, tableLayoutPanel21, tableLayoutPanelLaserController,
                tableLayoutPanel20, tableLayoutPanelLaserSilkscreen, tableLayoutPanel12, tblSupport
            };

            foreach (TableLayoutPanel table in tables)
            {
                foreach (Control control in table.Controls)
                {
                    // Controls that span more than one column, such as help text and notes, keep
                    // their own margins.
                    if (table.GetColumnSpan(control) != 1)
                    {
                        continue;
                    }

                    int column = table.GetColumn(control);
                    if (column == 0 && control is Label)
                    {
                        control.Margin = new Padding(4, 8, 4, 0);
                    }
                    else if (column == 1 && control is TextBoxBase or ComboBox or NumericUpDown or CheckBox)
                    {
                        control.Margin = new Padding(4, 6, 4, 6);
                    }
                }
            }
        }

        private void ConfigureResponsiveDisplay()
        {
            // Hands the form, two sizes and a 0.92 factor to FormDisplayHelper. How they are used
            // is decided in that helper.
            FormDisplayHelper.ConfigureResponsiveForm(this, new Size(1120, 700), new Size(920, 600), 0.92);

            // With AutoScroll on each page, content taller or wider than the visible page area can
            // be scrolled.
            foreach (TabPage tabPage in tabControl.TabPages)
                tabPage.AutoScroll = true;
        }

        #endregion

        #region CAM Parameters UI Property

        /// <summary>
        /// Gives assembly-level access to the centering controls, which the designer declares as
        /// private fields.
        /// </summary>
        internal ComboBox CmbCenterTool => cmbCenterTool;
        internal TextBox TxtCenterPinSize => txtCenterPinSize;
        internal TextBox TxtCenterPinDepth => txtCenterPinDepth;
        internal CheckBox CbCenterHelix => cbCenterHelix;
        internal TextBox TxtCenterXYFeed => txtCenterXYFeed;
        internal TextBox TxtCenterPlunge => txtCenterPlunge;
        internal TextBox TxtCenterApproachHeight => txtCenterApproachHeight;
        internal Label LblCentering => lblCentering;

        #endregion

        #region Form Events

        private void CAMParametersForm_Load(object? sender, EventArgs e)
        {
            // Binds every list and sets unit labels before any helper loads settings, so the combo
            // boxes already hold their items when values are selected in them.
            LoadUIelements();

            // Each helper receives this form. All helpers then read from the same
            // _apex.CuttingDefaults instance, which the save handlers later write back into.
            _generalHelper = new CAMParametersGeneralHelper(this);
            _contouringHelper = new CAMParametersContouringHelper(this);
            _clearingHelper = new CAMParametersClearingHelper(this);
            _drillingHelper = new CAMParametersDrillingHelper(this);
            _edgeCutHelper = new CAMParametersEdgeCutHelper(this);
            _solderMaskHelper = new CAMParametersSolderMaskHelper(this);
            _laserAblationHelper = new CAMParametersLaserAblationHelper(this);
            _centeringHelper = new CAMParametersCenteringHelper(this);

            _generalHelper.LoadFromSettings(_apex.CuttingDefaults);
            _contouringHelper.LoadFromSettings(_apex.CuttingDefaults);
            _clearingHelper.LoadFromSettings(_apex.CuttingDefaults);
            _drillingHelper.LoadFromSettings(_apex.CuttingDefaults);
            _edgeCutHelper.LoadFromSettings(_apex.CuttingDefaults);
            _solderMaskHelper.LoadFromSettings(_apex.CuttingDefaults);
            _laserAblationHelper.LoadFromSettings(_apex.CuttingDefaults);
            _centeringHelper.LoadFromSettings(_apex.CuttingDefaults);
            // Fills the laser controller summary from the active post-processor profile, not from
            // CuttingDefaults.
            LoadActiveLaserPostProcessorSummary();

            // Runs after the helpers load, so without the laser limit the solder-mask laser
            // checkbox ends up unchecked even if the stored settings had it checked.
            ApplyLaserLicenseAccess();

            // Forces layout on these panels and the tab control after the helpers have changed
            // control contents.
            tableLayoutPanel8.PerformLayout();
            tableLayoutPanelLaserAblation.PerformLayout();

            tabControl.PerformLayout();

            // BeginInvoke posts the focus change to the message queue, so it runs after Load
            // returns and the form is shown. Setting focus during Load itself would happen before
            // the window is visible.
            BeginInvoke(() =>
            {
                ActiveControl = tabControl;
                tabControl.Focus();
            });
        }

        /// <summary>
        /// Shows the profile name and collapses the LaserStart and LaserStop blocks into one line
        /// each. The frequency box gets fixed explanatory text instead of a profile value.
        /// </summary>
        private void LoadActiveLaserPostProcessorSummary()
        {
            PostProcessorProfile profile = _apex.ActivePostProcessorProfile;
            txtLaserController.Text = profile.Name;
            txtLaserPwmCommand.Text = ToSingleLine(profile.ProgramBlocks.LaserStart);
            txtLaserPwmPort.Text = ToSingleLine(profile.ProgramBlocks.LaserStop);
            txtLaserPwmFrequency.Text = "Entered value is used unchanged";
        }

        /// <summary>
        /// Turns a multi-line block into one line. For example, "M3 S0\r\n\r\n  M5 \r" becomes "M3
        /// S0 | M5". Null, empty or whitespace-only input gives "Not configured".
        /// </summary>
        private static string ToSingleLine(string block)
        {
            if (string.IsNullOrWhiteSpace(block))
            {
                return "Not configured";
            }

            // Converts CRLF and lone CR to LF and splits on LF. It then trims each line, drops
            // empty lines so blank lines never add separators, and joins the rest with " | ".
            return string.Join(" | ", block
                .Replace("\r\n", "\n", StringComparison.Ordinal)
                .Replace('\r', '\n')
                .Split('\n')
                .Select(line => line.Trim())
                .Where(line => line.Length > 0));
        }

        /// <summary>
        /// Each save handler follows the same sequence: the helper writes its section into the
        /// shared CuttingDefaults, the whole object is persisted, and the section's status label
        /// flashes "Saved".
        /// </summary>
        private void btnGeneral_Click(object sender, EventArgs e)
        {
            _generalHelper.SaveToSettings(_apex.CuttingDefaults);
            // Persists the entire CuttingDefaults object, so other sections are written with
            // whatever values they hold in memory at that moment.
            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblGeneral.Text = "Saved";
            // Stopping and then restarting restarts the timer's interval, so the newest "Saved"
            // message always gets the full display time.
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        private void btnContouring_Click(object sender, EventArgs e)
        {
            _contouringHelper.SaveToSettings(_apex.CuttingDefaults);
            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblSaveContouring.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        /// <summary>
        /// Besides saving the defaults, this handler brings the project session's clearing state in
        /// line with the new defaults.
        /// </summary>
        private void btnSaveClearing_Click(object sender, EventArgs e)
        {
            // The dirty flag is read before the helper and the save run, and that earlier value
            // picks the branch below.
            bool clearingWasDirty = _apex.ProjectSession.Clearing.IsDirty;
            _clearingHelper.SaveToSettings(_apex.CuttingDefaults);
            CuttingDefaultsService.Save(_apex.CuttingDefaults);
            // The session's clearing state was not dirty, so it is replaced with a new state built
            // from the freshly saved clearing defaults.
            if (!clearingWasDirty)
            {
                _apex.ProjectSession.Clearing = ClearingSessionState.CreateFromDefaults(_apex.CuttingDefaults.Clearing);
            }
            else
            {
                // The session already has changes, so the existing state is kept and only receives
                // the new defaults through ApplyFeedDefaults.
                _apex.ProjectSession.Clearing.ApplyFeedDefaults(_apex.CuttingDefaults.Clearing);
            }

            lblSaveClearing.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        private void btnSaveDrilling_Click(object sender, EventArgs e)
        {
            _drillingHelper.SaveToSettings(_apex.CuttingDefaults);
            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblSaveDrilling.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        private void btnSaveEdgeCut_Click(object sender, EventArgs e)
        {
            _edgeCutHelper.SaveToSettings(_apex.CuttingDefaults);
            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblSaveEdgeCut.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        /// <summary>
        /// The stored UseLaserAblation value is captured before the helper overwrites it from the
        /// controls.
        /// </summary>
        private void btnSolderMask_Click(object sender, EventArgs e)
        {
            bool wasAuthorized = _apex.CuttingDefaults.SolderMaskRemoval.UseLaserAblation;
            _solderMaskHelper.SaveToSettings(_apex.CuttingDefaults);
            // Without the laser limit, the stored flag is put back. A save then never changes it,
            // even though the disabled checkbox was forced off in ApplyLaserLicenseAccess.
            if (!_apex.Limits.AllowLaser)
            {
                _apex.CuttingDefaults.SolderMaskRemoval.UseLaserAblation = wasAuthorized;
            }
            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblSolderMask.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        private void btnLaserAblationSave_Click(object sender, EventArgs e)
        {
            // Returns without saving or showing status when laser use is not allowed. The save
            // panel is also disabled in that case.
            if (!_apex.Limits.AllowLaser)
            {
                return;
            }

            _laserAblationHelper.SaveToSettings(_apex.CuttingDefaults);
            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblLaserAblationSave.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        /// <summary>
        /// Shows the lock image and messages, and disables the laser groups, save panel and
        /// checkbox, exactly when AllowLaser is false. Only the checkbox's state is reset;
        /// CuttingDefaults is left unchanged here.
        /// </summary>
        private void ApplyLaserLicenseAccess()
        {
            bool allowed = _apex.Limits.AllowLaser;
            tableLock.Visible = !allowed;
            picLock.Visible = !allowed;
            lblLaserProMessage.Visible = !allowed;
            lblLaserProOnly.Visible = !allowed;
            grpSMLaserCut.Enabled = allowed;
            grpLaserController.Enabled = allowed;
            grpSMLaserSettings.Enabled = allowed;
            grpLaserSilkscreen.Enabled = allowed;
            panelLaserSave.Enabled = allowed;
            cbSMLaserAblation.Enabled = allowed;
            if (!allowed)
            {
                cbSMLaserAblation.Checked = false;
            }
        }

        private void btnCentering_Click(object sender, EventArgs e)
        {
            _centeringHelper.SaveToSettings(_apex.CuttingDefaults);
            CuttingDefaultsService.Save(_apex.CuttingDefaults);

            lblCentering.Text = "Saved";
            saveLabelTimer.Stop();
            saveLabelTimer.Start();
        }

        private void lblLaserProOnly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // UseShellExecute must be true for Process.Start to open a web address in the default
            // browser on .NET Core and later.
            Process.Start(new ProcessStartInfo
            {
                FileName = "https://vendor.example/#pricing",
                UseShellExecute = true,
            });
        }

        /// <summary>
        /// Binds unit enums and tool lists to every combo box, then updates the unit suffixes on
        /// the labels.
        /// </summary>
        private void LoadUIelements()
        {
            cmbSpeedUnits.DataSource = Enum.GetValues(typeof(SpeedUnit));
            cmbLengthUnits.DataSource = Enum.GetValues(typeof(LengthUnits));

            // A null library or a null tool list becomes an empty list, so the combos bind to
            // nothing instead of failing.
            List<Tool> tools = _library?.Tools ?? new List<Tool>();

            // Each combo gets its own copy from ToList. Combos bound to the same list instance
            // would share one position in the form's BindingContext, so choosing in one would
            // change the others.
            cmbContourTool.DataSource = tools.ToList();
            cmbContourTool.DisplayMember = nameof(Tool.DisplayName);
            cmbContourTool.ValueMember = nameof(Tool.ToolId);

            // Clearing combos list only Cylindrical and Drill tools. Contour, edge, solder-mask
            // and centering combos list every tool.
            List<Tool> cuttingTools = tools
                .Where(tool => tool.Type is ToolType.Cylindrical or ToolType.Drill)
                .ToList();

            BindClearingToolDefault(cmbClearingTool, cuttingTools);
            BindClearingToolDefault(cmbClearingMasterTool, cuttingTools);
            BindClearingToolDefault(cmbClearingBulkTool, cuttingTools);
            // Only the rest-tool combo offers a "none" entry. For tools with ids 3 and 7 it lists
            // -1, 3, 7, while the other three list 3 and 7.
            BindClearingToolDefault(cmbClearingRestTool, cuttingTools, includeNone: true);

            // Clearing layer still uses BoardLayer enum
            cmbClearingLayer.DataSource = Enum.GetValues(typeof(BoardLayer));

            // Edge cut
            cmbEdgeTool.DataSource = tools.ToList();
            cmbEdgeTool.DisplayMember = nameof(Tool.DisplayName);
            cmbEdgeTool.ValueMember = nameof(Tool.ToolId);

            cmbSMTool.DataSource = tools.ToList();
            cmbSMTool.DisplayMember = nameof(Tool.DisplayName);
            cmbSMTool.ValueMember = nameof(Tool.ToolId);

            cmbCenterTool.DataSource = tools.ToList();
            cmbCenterTool.DisplayMember = nameof(Tool.DisplayName);
            cmbCenterTool.ValueMember = nameof(Tool.ToolId);

            // Contour cut side
            cmbContourCutside.DataSource = Enum.GetValues(typeof(CutSide));

            // Edge cut side
            cmbEdgeCutSide.DataSource = Enum.GetValues(typeof(CutSide));

            // Edge direction (enum)
            cmbEdgeDirection.DataSource = Enum.GetValues(typeof(PathDirection));

            LoadUiLabels();
        }

        /// <summary>
        /// Wraps each tool as a ClearingToolDefaultChoice holding its ToolId and DisplayName. Every
        /// call builds a new list, so no two combos share a binding position.
        /// </summary>
        private static void BindClearingToolDefault(ComboBox comboBox, IEnumerable<Tool> tools, bool includeNone = false)
        {
            List<ClearingToolDefaultChoice> choices = tools
                .Select(tool => new ClearingToolDefaultChoice(tool.ToolId, tool.DisplayName))
                .ToList();
            // The "none" choice goes in at index 0 with ToolId -1, so it appears first and can be
            // told apart from any tool by that id.
            if (includeNone)
            {
                choices.Insert(0, new ClearingToolDefaultChoice(-1, "(No rest clearing tool)"));
            }

            // DisplayMember and ValueMember are set before DataSource, so the members are already
            // in place when the list is attached.
            comboBox.DisplayMember = nameof(ClearingToolDefaultChoice.DisplayName);
            comboBox.ValueMember = nameof(ClearingToolDefaultChoice.ToolId);
            comboBox.DataSource = choices;
        }

        /// <summary>
        /// One timer serves every section, so a tick clears all eight status labels at once,
        /// whichever save started it.
        /// </summary>
        private void saveLabelTimer_Tick(object sender, EventArgs e)
        {
            saveLabelTimer.Stop();
            lblGeneral.Text = "";
            lblSaveContouring.Text = "";
            lblSaveClearing.Text = "";
            lblSaveDrilling.Text = "";
            lblSaveEdgeCut.Text = "";
            lblSolderMask.Text = "";
            lblLaserAblationSave.Text = "";
            lblCentering.Text = "";
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Called only from LoadUIelements during Load, so the suffixes reflect the units held in
        /// CuttingDefaults when the form opened.
        /// </summary>
        private void LoadUiLabels()
        {
            // Every unit other than Inch is labelled "mm".
            string unit = _apex.CuttingDefaults.General.Units == LengthUnits.Inch ? "inch" : "mm";
            // Any SpeedUnit value not listed here falls back to the "mm/min" label.
            string speedUnit = _apex.CuttingDefaults.General.SpeedUnits switch
            {
                SpeedUnit.MPerMin => "m/min",
                SpeedUnit.MmPerMin => "mm/min",
                SpeedUnit.MmPerSec => "mm/sec",
                SpeedUnit.InchPerMin => "inch/min",
                SpeedUnit.InchPerSec => "inch/sec",
                _ => "mm/min"
            };

            // Update labels
            SetLabelWithUnit(lblSafeZHeight, unit);
            // Distance fields get the length unit, and feed, plunge and retract speeds get the
            // speed unit.
            SetLabelWithUnit(lblSafeZSpeed, speedUnit);
            SetLabelWithUnit(lblPlungeFeed, speedUnit);
            SetLabelWithUnit(lblRetractFeed, speedUnit);
            SetLabelWithUnit(lblContourDepth, unit);
            SetLabelWithUnit(lblContourMax, unit);
            SetLabelWithUnit(lblContourFeedRate, speedUnit);
            SetLabelWithUnit(lblContourPlungeFeed, speedUnit);
            SetLabelWithUnit(lblExtraOffset, unit);
            SetLabelWithUnit(lblClearingDepth, unit);
            SetLabelWithUnit(lblClearingFeed, speedUnit);
            SetLabelWithUnit(lblClearingPlunge, speedUnit);
            SetLabelWithUnit(lblClearingInnerLoopSafeZ, unit);
            SetLabelWithUnit(lblClearingExtraClearance, unit);
            SetLabelWithUnit(lblClearingValidationTolerance, unit);
            SetLabelWithUnit(lblDrillExtraZ, unit);
            SetLabelWithUnit(lblDrillPeckDepth, unit);
            SetLabelWithUnit(lblDrillPlunge, speedUnit);
            SetLabelWithUnit(lblEdgeExtraZ, unit);
            SetLabelWithUnit(lblEdgeDOC, unit);
            SetLabelWithUnit(lblEdgeFeedRate, speedUnit);
            SetLabelWithUnit(lblEdgePlungeFeed, speedUnit);
            SetLabelWithUnit(lblEdgeGapSize, unit);
            SetLabelWithUnit(lblSMCutZ, unit);
            SetLabelWithUnit(lblSMFeed, speedUnit);
            SetLabelWithUnit(lblSMInnerOffset, unit);
            SetLabelWithUnit(lblCenterPinSize, unit);
            SetLabelWithUnit(lblCenterPinDepth, unit);
            SetLabelWithUnit(lblCenterPlunge, speedUnit);
            SetLabelWithUnit(lblCenterApproachHeight, unit);
        }

        #endregion
    }
}
