/*
 * Lets the user pick a tool from the tool library and set contour options, mirrors those settings
 * into the project session's contouring state, and hands them to the board view to generate
 * contours. On Load the controls are filled from the session while a loading flag suppresses
 * write-back, and then the state is saved once. After that, each wired control change calls
 * SaveUiToSession, which compares the UI with the stored state, marks it dirty on a difference and
 * shows the recalculate warning. Calculate validates the inputs, saves them, calls
 * CalculateContours and clears the dirty flag. UpdateContourRangeControls keeps the board-boundary
 * option and the Calculate button consistent with the board outline, the cut side and the selected
 * tool.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Tools;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Core.Session;
using FendaTor.Core.Settings;
using FendaTor.Forms.FormHelpers;

namespace BraleTia.Forms
{
    public partial class CalcContoursForm : Form
    {
        /// <summary>
        /// Form-level layer choice; GetSelectedBoardLayer maps it onto BoardLayer for the session,
        /// while the Calculate path passes it as is to CalculateContours.
        /// </summary>
        public enum LayerSelection
        {
            Both,
            Top,
            Bottom
        }

        /// <summary>
        /// Replaced by a fresh ToolLibraryService.Load result each time the form loads, so tool
        /// edits made elsewhere show up on reopening.
        /// </summary>
        private ToolLibrary _library;
        private Tool _selectedTool;
        private readonly BoardViewControl _boardView;
        private readonly ApexClass _apex;
        private readonly ContouringDefaults _contourDefaults;
        /// <summary>
        /// True only while LoadUIelements runs; SaveUiToSession returns at once while it is set, so
        /// events raised by filling controls do not write half-loaded values into the session.
        /// </summary>
        private bool _isLoadingSession;

        /// <summary>
        /// Set only when the tool library is empty during load.
        /// </summary>
        private string ErrorMessage = "";

        public CalcContoursForm(BoardViewControl boardView, ApexClass apex)
        {
            InitializeComponent();
            ConfigureResponsiveDisplay();
            ConfigurePreviewDisplay();
            _boardView = boardView;
            _apex = apex;
            // Read once here; BuildToolParametersText takes its cut depth from these defaults, and
            // LoadUIelements uses its default tool id as a fallback.
            _contourDefaults = _apex.CuttingDefaults.Contouring;
            Load += CalcContoursForm_Load;
            FormClosing += CalcContoursForm_FormClosing;
            // Wired last, after _apex is assigned, because every handler it adds goes through
            // SaveUiToSession, which dereferences _apex.ProjectSession.
            WireSessionStateEvents();
        }

        private void ConfigureResponsiveDisplay()
        {
            FormDisplayHelper.ConfigureResponsiveForm(
                this,
                new Size(1100, 600),
                new Size(900, 500),
                0.92);
        }

        private void ConfigurePreviewDisplay()
        {
            FormDisplayHelper.ConfigurePreviewCard(
                this,
                previewLayout,
                previewCard,
                280,
                220);
        }

        /// <summary>
        /// The try/finally clears the loading flag even if loading throws, so later edits are still
        /// saved. The single save afterwards catches values changed during load. For example, a
        /// stored ExtraPasses of 25 is clamped to 20, differs from the state and marks it dirty.
        /// </summary>
        public void CalcContoursForm_Load(object sender, EventArgs e)
        {
            _library = ToolLibraryService.Load();
            _isLoadingSession = true;
            try
            {
                LoadUIelements();
            }
            finally
            {
                _isLoadingSession = false;
            }
            SaveUiToSession(markDirtyWhenChanged: true);
        }

        private void cmbTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is bound from the tool library list. This designer-wired handler was
            // subscribed before ContourSettingChanged, so it runs first and the label and button
            // state are refreshed before the session save.
            _selectedTool = (Tool)cmbTool.SelectedItem;

            var cutSettingsText = BuildToolParametersText(_selectedTool);
            bool valid = IsValidContourTool(_selectedTool);

            UpdateLabel(lblCutSettings, cutSettingsText, valid);
            UpdateContourRangeControls();
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            if (!IsValidContourTool(_selectedTool))
            {
                MessageBox.Show(
                    "The selected tool is not suitable for contour isolation.\n\n" +
                    "Please choose a V-bit or a tool with a valid tip size.",
                    "Invalid Tool",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (!ValidateInputs(out string inputError))
            {
                MessageBox.Show(
                    inputError,
                    "Invalid settings",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // Read only after validation passes. Casting to int truncates, but the pass and
            // overlap controls have no decimal places, so no fraction is lost.
            var contourRangeMode = GetSelectedContourRangeMode();
            int passes = (int)numMultiPass.Value;
            int overlap = (int)numOverlap.Value;
            LayerSelection layer = GetSelectedLayer();
            CutSide cutSide = GetSelectedCutSide();
            double offset = (double)numExtraOffset.Value;

            SaveUiToSession(markDirtyWhenChanged: true);
            _boardView.CalculateContours(
                _selectedTool,
                contourRangeMode,
                passes,
                overlap,
                layer,
                cutSide,
                offset);
            _apex.ProjectSession.Contouring.IsDirty = false;
            UpdateDirtyWarning();
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        // ======================
        // HELPERS
        // ======================

        private void UpdateLabel(Label label, string text, bool isValid = true)
        {
            // Dark red tells the user the selected tool fails IsValidContourTool.
            label.Text = text;
            label.ForeColor = isValid
                ? SystemColors.ControlText
                : Color.DarkRed;
        }

        private static bool IsValidContourTool(Tool? tool)
        {
            if (tool == null)
            {
                return false;
            }

            // A conical tool is accepted whatever its tip size; any other type needs a positive
            // tip. For example, a non-conical tool with TipSize 0 is rejected, while a conical one
            // with TipSize 0 passes.
            return tool.Type == ToolType.Conical ||
                   tool.TipSize > 0;
        }

        private LayerSelection GetSelectedLayer()
        {
            if (rbTopLayer.Checked)
                return LayerSelection.Top;
            if (rbBottomLayer.Checked)
                return LayerSelection.Bottom;
            // Both is the fallback when no layer radio is checked. SaveUiToSession relies on this
            // because it stores the layer without validation.
            return LayerSelection.Both;
        }

        private CutSide GetSelectedCutSide()
        {
            if (rbInside.Checked)
                return CutSide.Inside;
            if (rbCenter.Checked)
                return CutSide.Center;
            // Outside is the fallback when neither Inside nor Center is checked.
            return CutSide.Outside;
        }

        private ContourRangeMode GetSelectedContourRangeMode()
        {
            // The designer starts this radio hidden. While disabled, a checked state is ignored and
            // the fixed pass count applies.
            if (rbUntilBoardBoundary.Enabled &&
                rbUntilBoardBoundary.Checked)
            {
                return ContourRangeMode.UntilBoardBoundary;
            }

            return ContourRangeMode.FixedPassCount;
        }

        private string BuildToolParametersText(Tool tool)
        {
            // The sign of the configured depth is ignored and the value is always shown as
            // negative Z. For example, 0.05 and -0.05 both display as "Cut Z: -0.05 mm". Zero is
            // tested first so it prints as 0 rather than a negated zero.
            double cutDepthMagnitude = Math.Abs(_contourDefaults.CutDepth);
            double cutZ = cutDepthMagnitude == 0 ? 0 : -cutDepthMagnitude;

            return $"Cut Z: {cutZ:0.###} mm, " +
                   $"Tip: {tool.TipSize:0.###} mm, " +
                   $"Angle: {tool.Angle:0.#}°";
        }

        private void WireSessionStateEvents()
        {
            // Covers the tool combo, all three numeric boxes and all eight radios. txtPass is not
            // wired because it is read-only and fixed at "1".
            cmbTool.SelectedIndexChanged += ContourSettingChanged;
            numMultiPass.ValueChanged += ContourSettingChanged;
            numOverlap.ValueChanged += ContourSettingChanged;
            numExtraOffset.ValueChanged += ContourSettingChanged;
            rbAllLayers.CheckedChanged += ContourSettingChanged;
            rbTopLayer.CheckedChanged += ContourSettingChanged;
            rbBottomLayer.CheckedChanged += ContourSettingChanged;
            rbInside.CheckedChanged += ContourSettingChanged;
            rbCenter.CheckedChanged += ContourSettingChanged;
            rbOutside.CheckedChanged += ContourSettingChanged;
            rbFixedPassCount.CheckedChanged += ContourSettingChanged;
            rbUntilBoardBoundary.CheckedChanged += ContourSettingChanged;
        }

        private void ContourSettingChanged(object? sender, EventArgs e)
        {
            // Intermediate UI values are intentionally retained until explicit
            // Calculate removes stale generated paths and clears dirty state.
            SaveUiToSession(markDirtyWhenChanged: true);
        }

        private void CalcContoursForm_FormClosing(
            object? sender,
            FormClosingEventArgs e)
        {
            // Runs however the form closes, including through the CancelButton, so the last
            // settings persist even without calculating.
            SaveUiToSession(markDirtyWhenChanged: true);
        }

        private void SaveUiToSession(bool markDirtyWhenChanged)
        {
            // No write happens during load; see _isLoadingSession.
            if (_isLoadingSession) return;

            var state = _apex.ProjectSession.Contouring;
            // Null when the combo has no selection, such as with an empty library, so the session
            // then records no tool.
            int? selectedToolId = (cmbTool.SelectedItem as Tool)?.ToolId;
            var passCount = (int)numMultiPass.Value;
            var overlap = (double)numOverlap.Value;
            var layer = GetSelectedBoardLayer();
            var cutSide = GetSelectedCutSide();
            // Read through GetSelectedContourRangeMode, so a checked but disabled boundary radio
            // is stored as FixedPassCount.
            var rangeMode = GetSelectedContourRangeMode();
            var extraOffset = (double)numExtraOffset.Value;

            // Doubles are compared with a 1e-6 tolerance so that decimal-to-double round-trips do
            // not count as changes. The state is then overwritten whether or not anything differs.
            bool changed =
                state.ToolId != selectedToolId ||
                state.ExtraPasses != passCount ||
                Math.Abs(state.PassOverlapPercent - overlap) > 0.000001 ||
                state.Layer != layer ||
                state.CutSide != cutSide ||
                state.RangeMode != rangeMode ||
                Math.Abs(state.ExtraOffset - extraOffset) > 0.000001;

            state.ToolId = selectedToolId;
            state.ExtraPasses = passCount;
            state.PassOverlapPercent = overlap;
            state.Layer = layer;
            state.CutSide = cutSide;
            state.RangeMode = rangeMode;
            state.ExtraOffset = extraOffset;

            // This method only ever sets the dirty flag; clearing it happens solely after a
            // Calculate. UpdateDirtyWarning still runs when nothing changed, so the label follows
            // the stored flag.
            if (changed && markDirtyWhenChanged)
            {
                state.IsDirty = true;
            }

            UpdateDirtyWarning();
        }

        private void UpdateDirtyWarning()
        {
            lblRecalculateWarning.Visible = _apex.ProjectSession.Contouring.IsDirty;
        }

        private BoardLayer GetSelectedBoardLayer()
        {
            return GetSelectedLayer() switch
            {
                LayerSelection.Top => BoardLayer.Top,
                LayerSelection.Bottom => BoardLayer.Bottom,
                _ => BoardLayer.Both
            };
        }

        /// <summary>
        /// Checks run in order and the first failure's message is returned, so a missing tool is
        /// reported before any numeric problem.
        /// </summary>
        private bool ValidateInputs(out string errorMessage)
        {
            errorMessage = string.Empty;

            if (cmbTool.SelectedItem == null)
            {
                errorMessage = "Please select a tool.";
                return false;
            }

            if (!IsValidContourTool(_selectedTool))
            {
                errorMessage =
                    "The selected tool is not suitable for contour isolation.\n\n" +
                    "Please choose a V-bit or a tool with a valid tip size.";
                return false;
            }

            // Master pass must parse as exactly 1. LoadUIelements writes "1" and keeps the box
            // read-only, so only code that changes txtPass.Text can trip this.
            if (!int.TryParse(txtPass.Text, out int masterPass) || masterPass != 1)
            {
                errorMessage = "Master pass must be set to 1.";
                return false;
            }

            // Both extra-pass checks apply only in fixed-count mode; boundary mode ignores
            // numMultiPass.
            if (rbFixedPassCount.Checked &&
                string.IsNullOrWhiteSpace(numMultiPass.Text))
            {
                errorMessage = "Please enter a value for Extra passes.";
                return false;
            }

            if (rbFixedPassCount.Checked &&
                (numMultiPass.Value < 0 ||
                 numMultiPass.Value > 20))
            {
                errorMessage = "Extra passes must be between 0 and 20.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(numOverlap.Text))
            {
                errorMessage = "Please enter a value for Pass overlap.";
                return false;
            }

            if (numOverlap.Value < 0 || numOverlap.Value > 80)
            {
                errorMessage = "Pass overlap must be between 0 and 80%.";
                return false;
            }

            if (!rbAllLayers.Checked &&
                !rbTopLayer.Checked &&
                !rbBottomLayer.Checked)
            {
                errorMessage = "Please select which layer(s) to apply contouring to.";
                return false;
            }

            return true;
        }

        private void btnShowTopLayer_Click(object sender, EventArgs e)
        {
            // Changes only the board view's visibility flags and repaints it; session state and
            // the dirty flag are untouched.
            _boardView.ShowTopLayer = true;
            _boardView.ShowBottomLayer = false;
            _boardView.Invalidate();
        }

        private void btnShowBottomLayer_Click(object sender, EventArgs e)
        {
            _boardView.ShowTopLayer = false;
            _boardView.ShowBottomLayer = true;
            _boardView.Invalidate();
        }

        private void ContourRangeMode_CheckedChanged(
            object? sender,
            EventArgs e)
        {
            UpdateContourRangeControls();
        }

        private void CutSide_CheckedChanged(
            object? sender,
            EventArgs e)
        {
            UpdateContourRangeControls();
        }

        private void UpdateContourRangeControls()
        {
            // Also reachable from designer-wired radio handlers, so it returns early while _apex
            // is still unassigned.
            if (_apex == null)
            {
                return;
            }

            if (!_apex.HasBoardOutline)
            {
                // Without a board outline, fixed-count mode is forced before anything else is
                // decided.
                rbFixedPassCount.Checked = true;
            }

            bool boardBoundaryAvailable = _apex.HasBoardOutline;
            bool boundaryModeVisible = boardBoundaryAvailable;
            rbUntilBoardBoundary.Visible = boundaryModeVisible;
            // Boundary mode needs both an outline and the Outside cut side. For example, with an
            // outline present and Inside checked, the radio is shown but disabled, and if it was
            // checked, fixed-count mode takes over below.
            bool boundaryModeAvailable =
                boundaryModeVisible &&
                rbOutside.Checked;

            rbUntilBoardBoundary.Enabled = boundaryModeAvailable;

            if (!boundaryModeAvailable &&
                rbUntilBoardBoundary.Checked)
            {
                rbFixedPassCount.Checked = true;
            }

            numMultiPass.Enabled = rbFixedPassCount.Checked;

            bool toolValid =
                cmbTool.SelectedItem is Tool selectedTool &&
                IsValidContourTool(selectedTool);

            // Calculate needs a valid tool and a usable range mode. With an empty library
            // SelectedItem is null, so this keeps the button disabled as LoadUIelements left it.
            btnCalculate.Enabled =
                toolValid &&
                (rbFixedPassCount.Checked ||
                 boundaryModeAvailable);

            // Messages take precedence in order: a missing outline, then a non-Outside cut side,
            // then boundary mode checked, then available.
            if (!boardBoundaryAvailable)
            {
                lblBoundaryAvailability.Text =
                    "Board boundary unavailable: no valid board outline.";
                lblBoundaryAvailability.ForeColor = Color.DarkRed;
            }
            else if (!rbOutside.Checked)
            {
                lblBoundaryAvailability.Text =
                    "Board boundary mode requires Outside cut side.";
                lblBoundaryAvailability.ForeColor = SystemColors.GrayText;
            }
            else if (rbUntilBoardBoundary.Checked)
            {
                lblBoundaryAvailability.Text =
                    "Contours will continue up to the safe board boundary.";
                lblBoundaryAvailability.ForeColor = Color.DarkGreen;
            }
            else
            {
                lblBoundaryAvailability.Text =
                    "Board outline detected; boundary mode is available.";
                lblBoundaryAvailability.ForeColor = Color.DarkGreen;
            }
        }

        private void LoadUIelements()
        {
            var contouringState = _apex.ProjectSession.Contouring;
            // Sorted by ToolId so the combo order is stable between loads.
            var tools = _library.Tools
                .OrderBy(t => t.ToolId)
                .ToList();

            cmbTool.DisplayMember = "DisplayName";
            cmbTool.ValueMember = "ToolId";
            cmbTool.DataSource = tools;

            if (tools.Any())
            {
                // The session's tool is preferred, then the configured default, then 0. If no tool
                // has that id, the first sorted tool is used. For example, no session tool,
                // default 5 and no tool 5 in the library gives tools[0].
                int defaultToolId = contouringState.ToolId ?? _contourDefaults.DefaultToolId ?? 0;
                var selectedTool =
                    tools.FirstOrDefault(t => t.ToolId == defaultToolId)
                    ?? tools[0];

                cmbTool.SelectedValue = selectedTool.ToolId;

                // Assigned directly as well, rather than relying on the selection-changed handler,
                // so the tool and the label are set even if setting SelectedValue raised no event.
                _selectedTool = selectedTool;

                bool valid = IsValidContourTool(_selectedTool);

                string text = BuildToolParametersText(_selectedTool);
                UpdateLabel(lblCutSettings, text, valid);
            }
            else
            {
                ErrorMessage =
                    "No tools found in the tool library. Please add tools before calculating contours.";
                MessageBox.Show(ErrorMessage, "Tool Library Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnCalculate.Enabled = false;
            }

            // Stored values outside the control ranges are pulled to the nearest limit. For
            // example, a stored overlap of 5 becomes the control minimum of 10, which the closing
            // save of Load then records as a change.
            SetNumericValueClamped(numMultiPass, contouringState.ExtraPasses);
            SetNumericValueClamped(numOverlap, (decimal)contouringState.PassOverlapPercent);

            txtPass.Text = "1";
            txtPass.ReadOnly = true; // ensure it's not editable

            rbAllLayers.Checked = contouringState.Layer == BoardLayer.Both;
            rbTopLayer.Checked = contouringState.Layer == BoardLayer.Top;
            rbBottomLayer.Checked = contouringState.Layer == BoardLayer.Bottom;

            SetNumericValueClamped(numExtraOffset, (decimal)contouringState.ExtraOffset);

            switch (contouringState.CutSide)
            {
                case CutSide.Inside: rbInside.Checked = true; break;
                case CutSide.Center: rbCenter.Checked = true; break;
                case CutSide.Outside: rbOutside.Checked = true; break;
            }

            // The stored range mode is restored first; the UpdateContourRangeControls call below
            // may then force fixed-count mode when there is no outline or Outside is not checked.
            rbUntilBoardBoundary.Checked =
                contouringState.RangeMode == ContourRangeMode.UntilBoardBoundary;
            rbFixedPassCount.Checked = !rbUntilBoardBoundary.Checked;

            UpdateContourRangeControls();
            UpdateDirtyWarning();
        }

        private static void SetNumericValueClamped(NumericUpDown control, decimal value)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside Minimum
            // and Maximum, so the value is clamped first.
            control.Value = Math.Clamp(value, control.Minimum, control.Maximum);
        }

        private void footerButtons_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
