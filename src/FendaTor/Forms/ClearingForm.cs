/*
 * Drives a modal-style settings dialog for non-copper clearing on a board shown in a
 * BoardViewControl, reading and writing the clearing part of the project session held by
 * ApexClass. On load it filters the tool library to usable cylindrical and conical tools and binds
 * them to the single-tool combo and the three multi-tool stage combos (master, bulk, optional
 * rest). It then restores the saved session values while _isLoadingSession stops the change
 * handlers from writing back. Every later edit flows through the handlers into SaveUiToSession,
 * which marks the session dirty only on a real change. Calculate hands the chosen tools and cut
 * settings to ApexClass, and the status strip shows colour-coded validation text and grows the
 * form to fit it.
 */
using System.Linq;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Validation;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Core.Session;
using FendaTor.Core.Settings;
using FendaTor.Forms.FormHelpers;

namespace FendaTor.Forms
{
    public partial class ClearingForm : Form
    {
        /// <summary>
        /// Owner of the project session, cutting defaults, board outline flag, toolpath calculation
        /// and the clearing plans and validations read back after a run.
        /// </summary>
        private readonly ApexClass _apex;
        /// <summary>
        /// Board view that gets repainted after calculations and receives the layer visibility and
        /// tool highlight flags.
        /// </summary>
        private readonly BoardViewControl _boardView;
        /// <summary>
        /// Assigned only in ClearingForm_Load, so it must not be read before the Load event.
        /// </summary>
        private ToolLibrary _library = null!;
        /// <summary>
        /// Tool picked in single-tool mode, taken from the single-tool combo; null disables
        /// Calculate in that mode.
        /// </summary>
        private Tool? _selectedTool;
        /// <summary>
        /// These three mirror the multi-tool combos and are refreshed only by
        /// ReadMultiToolSelections; a null rest tool means no rest clearing stage.
        /// </summary>
        private Tool? _masterTool;
        private Tool? _bulkTool;
        private Tool? _restTool;
        private readonly ClearingDefaults _clearingDefaults;
        /// <summary>
        /// While true, SaveUiToSession returns at once, so combo and radio events raised while
        /// restoring the session cannot overwrite it with half-restored values.
        /// </summary>
        private bool _isLoadingSession;
        /// <summary>
        /// Current highlight toggle; SetHighlightTools keeps it false outside multi-tool mode.
        /// </summary>
        private bool _highlightTools;

        public ClearingForm(ApexClass apex, BoardViewControl boardView)
        {
            InitializeComponent();

            // These fields must be set before UpdateToolModeDisplay runs below, since that path
            // reads _apex.HasBoardOutline and writes to _boardView.
            _apex = apex ?? throw new ArgumentNullException(nameof(apex));
            _boardView = boardView
                ?? throw new ArgumentNullException(nameof(boardView));
            // Supplies DefaultToolId as the fallback when the session has no stored tool.
            _clearingDefaults = _apex.CuttingDefaults.Clearing;

            ConfigureResponsiveDisplay();
            // Runs before the handlers are attached and before tools are loaded, so it only sets
            // panel visibility and leaves Calculate disabled.
            UpdateToolModeDisplay();

            // Handlers are attached after InitializeComponent so the designer's own property
            // values do not trigger session writes; ToolMode_CheckedChanged and the button clicks
            // are wired in the designer.
            Load += ClearingForm_Load;
            FormClosing += ClearingForm_FormClosing;
            SizeChanged += ClearingForm_SizeChanged;
            cmbSingleTool.SelectedIndexChanged += cmbSingleTool_SelectedIndexChanged;
            cmbMasterTool.SelectedIndexChanged += MultiToolSelectionChanged;
            cmbBulkTool.SelectedIndexChanged += MultiToolSelectionChanged;
            cmbRestTool.SelectedIndexChanged += MultiToolSelectionChanged;
            cmdHighlightTools.Click += cmdHighlightTools_Click;
            numCutDepth.ValueChanged += ClearingSettingChanged;
            numOverlap.ValueChanged += ClearingSettingChanged;
            numExtraClearance.ValueChanged += ClearingSettingChanged;
            rbAllLayers.CheckedChanged += ClearingSettingChanged;
            rbTopLayer.CheckedChanged += ClearingSettingChanged;
            rbBottomLayer.CheckedChanged += ClearingSettingChanged;
        }

        private void ClearingForm_Load(object? sender, EventArgs e)
        {
            _library = ToolLibraryService.Load();
            ClearingSessionState session = _apex.ProjectSession.Clearing;
            // Only tools that pass IsValidClearingTool are offered, ordered by ToolId so the first
            // entry is the lowest ID and becomes the final fallback choice.
            List<Tool> clearingTools = _library.Tools
                .Where(IsValidClearingTool)
                .OrderBy(tool => tool.ToolId)
                .ToList();

            _isLoadingSession = true;
            try
            {
                // DataSource is cleared before Items and the member names are set, because a bound
                // ComboBox does not allow direct edits of its Items, and the designer placeholder
                // item must be removed.
                cmbSingleTool.DataSource = null;
                cmbSingleTool.Items.Clear();
                cmbSingleTool.DisplayMember = nameof(Tool.DisplayName);
                cmbSingleTool.ValueMember = nameof(Tool.ToolId);
                cmbSingleTool.DataSource = clearingTools;
                BindMultiToolCombo(cmbMasterTool, clearingTools, false);
                BindMultiToolCombo(cmbBulkTool, clearingTools, false);
                BindMultiToolCombo(cmbRestTool, clearingTools, true);
                // Session values may lie outside the designer ranges (cut depth at most 2, overlap
                // 10 to 90, extra clearance at most 20), so they are clamped; NumericUpDown would
                // throw on an out-of-range Value.
                SetNumericValueClamped(numCutDepth, (decimal)session.CutDepth);
                SetNumericValueClamped(numOverlap, (decimal)session.PassOverlapPercent);
                SetNumericValueClamped(numExtraClearance, (decimal)session.ExtraClearance);
                // Each radio is set from the session; if the stored layer matches none of the
                // three, all stay unchecked and GetSelectedLayer reads the result as Both.
                rbAllLayers.Checked = session.Layer == BoardLayer.Both;
                rbTopLayer.Checked = session.Layer == BoardLayer.Top;
                rbBottomLayer.Checked = session.Layer == BoardLayer.Bottom;
                // Setting these can raise ToolMode_CheckedChanged, which may show a multi-tool
                // status before the tools are read; the status set after the finally block
                // replaces it.
                rbMultiTool.Checked = session.UseMultiTool;
                rbSingleTool.Checked = !session.UseMultiTool;

                // With no usable tools every selection stays empty, and the status below reports
                // the failure.
                if (clearingTools.Count > 0)
                {
                    double selectedCutDepth = (double)numCutDepth.Value;
                    // Example: session ToolId null, DefaultToolId 7, tools 3 and 7 present gives
                    // 7; if 7 is no longer in the list, FirstOrDefault returns null and tool 3 is
                    // used.
                    int preferredToolId = session.ToolId
                        ?? _clearingDefaults.DefaultToolId ?? clearingTools[0].ToolId;
                    _selectedTool = clearingTools.FirstOrDefault(
                            tool => tool.ToolId == preferredToolId)
                        ?? clearingTools[0];
                    cmbSingleTool.SelectedValue = _selectedTool.ToolId;
                    // Without a stored ID the master stage gets the tool with the smallest
                    // effective diameter at the current depth and the bulk stage the largest.
                    // Example: diameters 0.2, 0.8 and 1.5 mm give master 0.2 and bulk 1.5, which
                    // already satisfies the ordering check.
                    Tool master = FindToolOrDefault(
                        clearingTools,
                        session.MasterToolId ?? session.ToolId ?? _clearingDefaults.DefaultToolId,
                        clearingTools.OrderBy(tool => EffectiveDiameter(tool, selectedCutDepth)).First());
                    Tool bulk = FindToolOrDefault(
                        clearingTools,
                        session.BulkToolId,
                        clearingTools.OrderByDescending(tool => EffectiveDiameter(tool, selectedCutDepth)).First());
                    SelectMultiTool(cmbMasterTool, master.ToolId);
                    SelectMultiTool(cmbBulkTool, bulk.ToolId);
                    // A null RestToolId selects the "(No rest clearing tool)" entry; an ID that is
                    // no longer present falls back to index 0, which is that same entry.
                    SelectMultiTool(cmbRestTool, session.RestToolId);
                    // The combos were set programmatically with saves suppressed, so the tool
                    // fields are read here to be sure they match.
                    ReadMultiToolSelections();
                }
            }
            finally
            {
                // Reset in finally so an exception during restore cannot leave every later save
                // suppressed.
                _isLoadingSession = false;
            }
            if (clearingTools.Count > 0)
            {
                SetStatus("Ready to calculate and preview the clearing toolpaths.",
                    CalculationValidationState.Pass);
            }
            else
            {
                SetStatus("No valid V-bit or cylindrical clearing tool is available.",
                    CalculationValidationState.Fail);
            }
            UpdateSelectedToolDetails();
            UpdateToolModeDisplay();
            UpdateCalculateAvailability();
            // The first real save: if clamping or a fallback tool changed anything against the
            // stored session, the session is marked dirty here.
            SaveUiToSession(markDirtyWhenChanged: true);
        }

        private void cmbSingleTool_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // SelectedItem is a Tool here because this combo is bound straight to the tool list;
            // the cast gives null when nothing is selected.
            _selectedTool = cmbSingleTool.SelectedItem as Tool;
            UpdateSelectedToolDetails();
            UpdateCalculateAvailability();
            UpdateHighlightToolsAvailability();
            SaveUiToSession(markDirtyWhenChanged: true);
        }

        private void MultiToolSelectionChanged(object? sender, EventArgs e)
        {
            ReadMultiToolSelections();
            UpdateCalculateAvailability();
            SaveUiToSession(markDirtyWhenChanged: true);
            // Status text is kept out of the load path and of single-tool mode, where multi-tool
            // errors would mislead.
            if (!_isLoadingSession && rbMultiTool.Checked)
            {
                ShowMultiToolSelectionStatus();
            }
        }

        private void UpdateSelectedToolDetails()
        {
            // Example output: "Conical — effective diameter 0.312 mm at 0.1 mm depth". Geometry
            // errors from the calculator are shown in dark red instead of being thrown.
            if (_selectedTool == null)
            {
                lblSingleToolDetails.Text = "Select a V-bit or cylindrical tool.";
                return;
            }

            double cutDepth = (double)numCutDepth.Value;
            try
            {
                double effectiveDiameter = ToolGeometryCalculator.CalculateEffectiveCuttingDiameter(
                    _selectedTool, cutDepth);
                lblSingleToolDetails.Text =
                    $"{_selectedTool.Type} — effective diameter {effectiveDiameter:0.###} mm at {cutDepth:0.####} mm depth";
                lblSingleToolDetails.ForeColor = SystemColors.GrayText;
            }
            catch (Exception ex)
            {
                lblSingleToolDetails.Text = ex.Message;
                lblSingleToolDetails.ForeColor = Color.DarkRed;
            }
        }

        /// <summary>
        /// Wired to both mode radios in the designer, so it runs once for the button that unchecks
        /// and once for the one that checks.
        /// </summary>
        private void ToolMode_CheckedChanged(object? sender, EventArgs e)
        {
            UpdateToolModeDisplay();
            SaveUiToSession(markDirtyWhenChanged: true);
        }

        private void UpdateToolModeDisplay()
        {
            // The designer-wired handler can run while controls are still being created, when
            // these fields may be null.
            if (singleToolPanel == null || multiToolPanel == null)
            {
                return;
            }

            singleToolPanel.Visible = rbSingleTool.Checked;
            multiToolPanel.Visible = rbMultiTool.Checked;
            // Leaving multi-tool mode turns off the highlight, which only has meaning for
            // multi-tool plans.
            if (!rbMultiTool.Checked)
            {
                SetHighlightTools(false);
            }
            if (rbMultiTool.Checked)
            {
                ShowMultiToolSelectionStatus();
            }
            UpdateCalculateAvailability();
            UpdateHighlightToolsAvailability();
        }

        private void UpdateCalculateAvailability()
        {
            if (btnCalculate == null)
            {
                return;
            }

            // Single mode only needs a tool; multi mode needs the full ordering check. In both
            // modes a board outline is also required.
            bool enabled = rbSingleTool.Checked
                ? _selectedTool != null
                : TryValidateMultiToolSelection(out _);
            btnCalculate.Enabled = enabled && _apex.HasBoardOutline;
        }

        private void btnCalculate_Click(object? sender, EventArgs e)
        {
            try
            {
                // Saved first so the session matches what is calculated; the IsDirty reset below
                // runs only when the calculation succeeds, so a failed run leaves the session
                // dirty.
                SaveUiToSession(markDirtyWhenChanged: true);
                if (rbSingleTool.Checked)
                {
                    if (_selectedTool == null)
                    {
                        throw new InvalidOperationException(
                            "Select a clearing tool before calculating.");
                    }

                    _apex.CalculateClearingToolpaths(
                        _selectedTool,
                        (double)numCutDepth.Value,
                        (double)numOverlap.Value,
                        (double)numExtraClearance.Value,
                        GetSelectedLayer());
                }
                else
                {
                    // Checked again although Calculate is only enabled when valid, because the
                    // message is needed for the exception; the null-forgiving operators below
                    // depend on this passing.
                    if (!TryValidateMultiToolSelection(out string validationMessage))
                    {
                        throw new InvalidOperationException(validationMessage);
                    }

                    _apex.CalculateClearingToolpaths(
                        _masterTool!,
                        _bulkTool!,
                        _restTool,
                        (double)numCutDepth.Value,
                        (double)numOverlap.Value,
                        (double)numExtraClearance.Value,
                        GetSelectedLayer());
                }

                _boardView.Invalidate();
                // The session now matches the calculated toolpaths.
                _apex.ProjectSession.Clearing.IsDirty = false;
                ShowCalculationStatus();
                // A successful multi-tool run may have created plans, which enables the highlight
                // button.
                UpdateHighlightToolsAvailability();
            }
            catch (Exception ex)
            {
                SetStatus(ex.Message, CalculationValidationState.Fail);
                // Repainted on failure as well, so the board shows whatever state the calculation
                // left behind.
                _boardView.Invalidate();
                MessageBox.Show(
                    ex.Message,
                    "Clearing calculation failed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both is returned when neither Top nor Bottom is checked, which covers All Layers and the
        /// state where no radio is checked.
        /// </summary>
        private BoardLayer GetSelectedLayer()
        {
            if (rbTopLayer.Checked)
            {
                return BoardLayer.Top;
            }

            return rbBottomLayer.Checked ? BoardLayer.Bottom : BoardLayer.Both;
        }

        private void ClearingSettingChanged(object? sender, EventArgs e)
        {
            // Only cut depth changes the effective diameters, so tool details and the multi-tool
            // ordering check are refreshed only for it.
            if (sender == numCutDepth)
            {
                UpdateSelectedToolDetails();
                if (rbMultiTool.Checked)
                {
                    ShowMultiToolSelectionStatus();
                }
            }
            UpdateCalculateAvailability();
            // A layer change can switch to a side without a multi-tool plan, which disables and
            // turns off the highlight.
            UpdateHighlightToolsAvailability();
            SaveUiToSession(markDirtyWhenChanged: true);
        }

        private void ClearingForm_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // Turned off so the board view goes back to normal colours once the dialog closes.
            SetHighlightTools(false);
            SaveUiToSession(markDirtyWhenChanged: true);
        }

        private void cmdHighlightTools_Click(object? sender, EventArgs e)
        {
            SetHighlightTools(!_highlightTools);
        }

        private void SetHighlightTools(bool enabled)
        {
            // Forced to false in single-tool mode, whatever the caller asks for.
            _highlightTools = enabled && rbMultiTool.Checked;
            _boardView.HighlightClearingTools = _highlightTools;
            cmdHighlightTools.Text = _highlightTools
                ? "Show Normal Colors"
                : "Highlight Tools";
            cmdHighlightTools.ForeColor = _highlightTools
                ? Color.Red
                : Color.MediumSeaGreen;
        }

        private void UpdateHighlightToolsAvailability()
        {
            // All Layers counts as having a plan if either side has one.
            bool hasMultiToolPlan = GetSelectedLayer() switch
            {
                BoardLayer.Top => _apex.TopClearingMultiToolPlan != null,
                BoardLayer.Bottom => _apex.BottomClearingMultiToolPlan != null,
                _ => _apex.TopClearingMultiToolPlan != null
                    || _apex.BottomClearingMultiToolPlan != null
            };
            // The button is enabled only in multi-tool mode with an existing plan; otherwise any
            // active highlight is switched off so the board view does not keep a stale state.
            cmdHighlightTools.Enabled = rbMultiTool.Checked && hasMultiToolPlan;
            if (!cmdHighlightTools.Enabled)
            {
                SetHighlightTools(false);
            }
        }

        private void SaveUiToSession(bool markDirtyWhenChanged)
        {
            if (_isLoadingSession)
            {
                return;
            }

            ClearingSessionState session = _apex.ProjectSession.Clearing;
            // The single tool is read from the combo, not from _selectedTool, so both agree with
            // what is shown.
            int? selectedToolId = (cmbSingleTool.SelectedItem as Tool)?.ToolId;
            int? masterToolId = _masterTool?.ToolId;
            int? bulkToolId = _bulkTool?.ToolId;
            int? restToolId = _restTool?.ToolId;
            double cutDepth = (double)numCutDepth.Value;
            double overlap = (double)numOverlap.Value;
            double extraClearance = (double)numExtraClearance.Value;
            BoardLayer selectedLayer = GetSelectedLayer();
            bool useMultiTool = rbMultiTool.Checked;
            // Doubles are compared with a 0.000001 tolerance so decimal-to-double round trips of
            // equal UI values do not count as changes. Example: stored 0.1 against UI 0.1 is no
            // change, 0.1 against 0.15 is.
            bool clearingChanged = session.ToolId != selectedToolId
                || session.MasterToolId != masterToolId
                || session.BulkToolId != bulkToolId
                || session.RestToolId != restToolId
                || session.UseMultiTool != useMultiTool
                || Math.Abs(session.CutDepth - cutDepth) > 0.000001
                || Math.Abs(session.PassOverlapPercent - overlap) > 0.000001
                || Math.Abs(session.ExtraClearance - extraClearance) > 0.000001
                || session.Layer != selectedLayer;

            // All values are written even without a change; IsDirty is only ever set here, never
            // cleared, and it is cleared after a successful calculation.
            session.ToolId = selectedToolId;
            session.MasterToolId = masterToolId;
            session.BulkToolId = bulkToolId;
            session.RestToolId = restToolId;
            session.UseMultiTool = useMultiTool;
            session.CutDepth = cutDepth;
            session.PassOverlapPercent = overlap;
            session.ExtraClearance = extraClearance;
            session.Layer = selectedLayer;
            if (clearingChanged && markDirtyWhenChanged) session.IsDirty = true;
        }

        /// <summary>
        /// Wraps a nullable tool so a combo can offer a "none" entry next to real tools, with a
        /// display name for binding.
        /// </summary>
        private sealed record ClearingToolChoice(Tool? Tool, string DisplayName);

        private static void BindMultiToolCombo(
            ComboBox comboBox,
            IEnumerable<Tool> tools,
            bool includeNone)
        {
            // Only the rest combo gets the leading null entry, so index 0 there means no rest
            // stage, while in the other combos it is the lowest-ID tool.
            List<ClearingToolChoice> choices = new();
            if (includeNone)
            {
                choices.Add(new ClearingToolChoice(null, "(No rest clearing tool)"));
            }
            choices.AddRange(tools.Select(tool => new ClearingToolChoice(tool, tool.DisplayName)));

            // DataSource is reset to null before DisplayMember changes so the new list is bound
            // with the new display member.
            comboBox.DataSource = null;
            comboBox.DisplayMember = nameof(ClearingToolChoice.DisplayName);
            comboBox.DataSource = choices;
        }

        private static Tool FindToolOrDefault(
            IReadOnlyCollection<Tool> tools,
            int? toolId,
            Tool fallback)
        {
            // A null toolId matches no tool, so the fallback is returned, as it is for an ID
            // missing from the list.
            return tools.FirstOrDefault(tool => tool.ToolId == toolId) ?? fallback;
        }

        private static void SelectMultiTool(ComboBox comboBox, int? toolId)
        {
            // Returns on the first match: a null ID matches the "none" entry and any other ID
            // matches the entry with that ToolId.
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Items[i] is ClearingToolChoice choice
                    && ((toolId == null && choice.Tool == null)
                        || choice.Tool?.ToolId == toolId))
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }

            // With no match, index 0 is taken, or -1 when the combo is empty.
            comboBox.SelectedIndex = comboBox.Items.Count > 0 ? 0 : -1;
        }

        private void ReadMultiToolSelections()
        {
            _masterTool = (cmbMasterTool.SelectedItem as ClearingToolChoice)?.Tool;
            _bulkTool = (cmbBulkTool.SelectedItem as ClearingToolChoice)?.Tool;
            _restTool = (cmbRestTool.SelectedItem as ClearingToolChoice)?.Tool;
        }

        /// <summary>
        /// Rules in order: master and bulk are required, the selected stages must use different
        /// tool IDs, then effective diameters at the current cut depth must fall strictly as bulk
        /// &gt; rest &gt; master. On success the message describes the valid sequence, so it can be
        /// shown as a pass status.
        /// </summary>
        private bool TryValidateMultiToolSelection(out string message)
        {
            if (_masterTool == null)
            {
                message = "Select the mandatory Master / Detail tool.";
                return false;
            }
            if (_bulkTool == null)
            {
                message = "Select the mandatory Bulk clearing tool.";
                return false;
            }
            // A null rest tool gives null ToolId, which never equals an int, so only the
            // master/bulk pair is compared then.
            if (_masterTool.ToolId == _bulkTool.ToolId
                || _restTool?.ToolId == _masterTool.ToolId
                || _restTool?.ToolId == _bulkTool.ToolId)
            {
                message = "Each Multi Tool clearing stage must use a different tool.";
                return false;
            }

            try
            {
                double cutDepth = (double)numCutDepth.Value;
                double masterDiameter = EffectiveDiameter(_masterTool, cutDepth);
                double bulkDiameter = EffectiveDiameter(_bulkTool, cutDepth);
                // Equal diameters fail too. Example: bulk 0.8 mm and master 0.8 mm is rejected.
                if (bulkDiameter <= masterDiameter)
                {
                    message =
                        $"Bulk clearing must use a larger effective diameter than the Master / Detail tool " +
                        $"({bulkDiameter:0.###} mm versus {masterDiameter:0.###} mm).";
                    return false;
                }

                if (_restTool != null)
                {
                    double restDiameter = EffectiveDiameter(_restTool, cutDepth);
                    // Example: bulk 1.5, master 0.2, rest 0.8 passes; a rest tool of 1.5 or 0.2
                    // fails because both limits are strict.
                    if (restDiameter >= bulkDiameter || restDiameter <= masterDiameter)
                    {
                        message =
                            $"Rest clearing effective diameter must be smaller than Bulk and larger than Master / Detail " +
                            $"({bulkDiameter:0.###} mm → {restDiameter:0.###} mm → {masterDiameter:0.###} mm required).";
                        return false;
                    }
                    message =
                        $"Valid sequence: Bulk {bulkDiameter:0.###} mm → Rest {EffectiveDiameter(_restTool, cutDepth):0.###} mm → Master / Detail {masterDiameter:0.###} mm.";
                }
                else
                {
                    message =
                        $"Valid sequence: Bulk {bulkDiameter:0.###} mm → Master / Detail {masterDiameter:0.###} mm.";
                }
                return true;
            }
            catch (Exception ex)
            {
                // Geometry errors, such as a depth the tool cannot reach, become the validation
                // message instead of escaping to the UI.
                message = ex.Message;
                return false;
            }
        }

        private void ShowMultiToolSelectionStatus()
        {
            bool valid = TryValidateMultiToolSelection(out string message);
            SetStatus(message,
                valid ? CalculationValidationState.Pass : CalculationValidationState.Fail);
        }

        private static double EffectiveDiameter(Tool tool, double cutDepth)
        {
            return ToolGeometryCalculator.CalculateEffectiveCuttingDiameter(tool, cutDepth);
        }

        private static void SetNumericValueClamped(NumericUpDown control, decimal value)
        {
            // Math.Clamp on decimal keeps the value inside the control's own range. Example:
            // stored overlap 5 becomes the minimum 10.
            control.Value = Math.Clamp(value, control.Minimum, control.Maximum);
        }

        /// <summary>
        /// Shows only the top layer on the board view; the clearing layer selection is not changed.
        /// </summary>
        private void btnShowTopLayer_Click(object? sender, EventArgs e)
        {
            _boardView.ShowTopLayer = true;
            _boardView.ShowBottomLayer = false;
            _boardView.Invalidate();
        }

        private void btnShowBottomLayer_Click(object? sender, EventArgs e)
        {
            _boardView.ShowTopLayer = false;
            _boardView.ShowBottomLayer = true;
            _boardView.Invalidate();
        }

        private void ShowCalculationStatus()
        {
            BoardLayer selectedLayer = GetSelectedLayer();
            // Only clearing results are kept, and for a single-side selection only results for
            // that side. Each result is later labelled with its own LayerSide, not the selection.
            List<CalculationValidation> messages = _apex.CalculationValidations
                .Where(result => result.OperationType == JobType.Clearing
                    && (selectedLayer == BoardLayer.Both || result.LayerSide == selectedLayer))
                .ToList();
            if (messages.Count == 0)
            {
                SetStatus(
                    "No clearing validation result is available yet. Calculate the clearing paths to continue.",
                    CalculationValidationState.Warning);
                return;
            }

            // Severity order is Fail over Warning over Info over Pass, and the worst one present
            // colours the whole status.
            CalculationValidationState worstState = messages.Any(result => result.IssueState == CalculationValidationState.Fail)
                ? CalculationValidationState.Fail
                : messages.Any(result => result.IssueState == CalculationValidationState.Warning)
                    ? CalculationValidationState.Warning
                    : messages.Any(result => result.IssueState == CalculationValidationState.Info)
                        ? CalculationValidationState.Info
                        : CalculationValidationState.Pass;
            // Results are separated by a blank line.
            string combinedMessage = string.Join(
                Environment.NewLine + Environment.NewLine,
                messages.Select(result => FormatValidationMessage(
                    result.IssueMessage, result.IssueState, result.LayerSide)));
            SetFormattedStatus(combinedMessage, worstState);
        }

        private void SetStatus(string message, CalculationValidationState state)
        {
            // Labels the message with the currently selected layer.
            SetFormattedStatus(
                FormatValidationMessage(message, state, GetSelectedLayer()),
                state);
        }

        private void SetFormattedStatus(string message, CalculationValidationState state)
        {
            // Height is measured before the text changes, so only the growth between old and new
            // text is requested.
            int previousHeight = GetStatusPreferredHeight(lblStatus.Text);
            lblStatus.Text = message;
            // Any state outside the three named ones, Fail included, uses the red style.
            lblStatus.BackColor = state switch
            {
                CalculationValidationState.Pass => Color.Honeydew,
                CalculationValidationState.Info => Color.AliceBlue,
                CalculationValidationState.Warning => Color.LemonChiffon,
                _ => Color.MistyRose,
            };
            lblStatus.ForeColor = state switch
            {
                CalculationValidationState.Pass => Color.DarkGreen,
                CalculationValidationState.Info => Color.RoyalBlue,
                CalculationValidationState.Warning => Color.DarkGoldenrod,
                _ => Color.DarkRed,
            };
            // Wrapping widths are updated before measuring so the label wraps at the width that
            // was measured.
            UpdateWrappingWidths();
            // The form only grows, never shrinks. Example: old text 42 px, new text 96 px gives a
            // request of 54 px; shorter text gives a negative value that is ignored.
            int preferredGrowth = GetStatusPreferredHeight(message) - previousHeight;
            GrowFormForStatus(preferredGrowth);
        }

        private void ClearingForm_SizeChanged(object? sender, EventArgs e)
        {
            UpdateWrappingWidths();
        }

        private void UpdateWrappingWidths()
        {
            // A MaximumSize height of 0 leaves height free, so these AutoSize labels wrap at the
            // given width instead of widening the layout; 200 px is the smallest wrap width.
            int textWidth = Math.Max(
                200,
                mainLayoutPanel.ClientSize.Width
                - mainLayoutPanel.Padding.Horizontal
                - lblContouringCycleInfo.Margin.Horizontal);
            lblContouringCycleInfo.MaximumSize = new Size(textWidth, 0);

            int statusWidth = Math.Max(
                200,
                footerLayout.ClientSize.Width - lblStatus.Margin.Horizontal);
            lblStatus.MaximumSize = new Size(statusWidth, 0);
        }

        private int GetStatusPreferredHeight(string message)
        {
            // Uses the same width and word-break flags as the label's own wrapping, with a 180 px
            // floor, so the measured height matches the displayed one.
            int contentWidth = Math.Max(
                180,
                footerLayout.ClientSize.Width
                - lblStatus.Margin.Horizontal
                - lblStatus.Padding.Horizontal);
            Size measured = TextRenderer.MeasureText(
                message ?? string.Empty,
                lblStatus.Font,
                new Size(contentWidth, int.MaxValue),
                TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            return measured.Height + lblStatus.Padding.Vertical
                + lblStatus.Margin.Vertical;
        }

        private void GrowFormForStatus(int requestedGrowth)
        {
            // Skipped before the window handle exists, since screen and size are not final yet.
            if (requestedGrowth <= 0 || !IsHandleCreated)
            {
                return;
            }

            Rectangle workingArea = Screen.FromControl(this).WorkingArea;
            // Growth is limited to the room left on the current screen. Example: working area 1000
            // px, form 900 px, request 150 px gives 100 px.
            int availableHeight = Math.Max(0, workingArea.Height - Height);
            int actualGrowth = Math.Min(requestedGrowth, availableHeight);
            if (actualGrowth <= 0)
            {
                return;
            }

            Height += actualGrowth;
            // If the taller form extends past the working area, it is moved up, but never above
            // the working area's top.
            if (Bottom > workingArea.Bottom)
            {
                Top = Math.Max(workingArea.Top, Top - (Bottom - workingArea.Bottom));
            }
        }

        private static string FormatValidationMessage(
            string message,
            CalculationValidationState state,
            BoardLayer layer)
        {
            // Example: Top and Pass give "Clearing Validation [PASS] — Top Layer — message".
            string layerName = layer == BoardLayer.Both ? "All Layers" : $"{layer} Layer";
            return $"Clearing Validation [{state.ToString().ToUpperInvariant()}] — {layerName} — {message}";
        }

        private static bool IsValidClearingTool(Tool tool)
        {
            // A non-positive diameter rejects the tool whatever its type.
            if (tool.MillDiameter <= 0)
            {
                return false;
            }

            // Cylindrical tools are accepted as they are; conical tools need an angle strictly
            // between 0 and 180 degrees and a tip size from 0 up to the mill diameter; every other
            // type is rejected.
            return tool.Type switch
            {
                ToolType.Cylindrical => true,
                ToolType.Conical => tool.Angle > 0
                    && tool.Angle < 180
                    && tool.TipSize >= 0
                    && tool.TipSize <= tool.MillDiameter,
                _ => false,
            };
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so Escape takes this path too and FormClosing
        /// saves the session.
        /// </summary>
        private void btnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        private void ConfigureResponsiveDisplay()
        {
            // Called from the constructor after InitializeComponent, so these settings apply on
            // top of the designer's size and layout.
            FormDisplayHelper.ConfigureResponsiveForm(
                this,
                preferredSize: new Size(1100, 720),
                minimumSize: new Size(900, 600),
                maximumWorkingAreaRatio: 0.92);

            FormDisplayHelper.ConfigurePreviewCard(
                this,
                previewLayout,
                previewCard,
                minimumWidth: 280,
                minimumHeight: 220);

            // Set after the helper call, so the form stays resizable and maximizable whatever the
            // helper sets, and the main layout scrolls when the form is smaller than its content.
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = true;
            mainLayoutPanel.AutoScroll = true;
            UpdateWrappingWidths();
        }
    }
}
