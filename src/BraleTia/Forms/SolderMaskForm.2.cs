/*
 * Drives a dialog that builds solder-mask opening toolpaths for board pads and vias, either by
 * milling with a tool from the library or by laser ablation, and stores them on the shared
 * ApexClass instance. On Load, LoadUIelements fills the tool list and restores values from the
 * project session and cutting defaults, then UpdateModeControls enables the controls of one mode.
 * Calculate writes the entered values back into those defaults and saves the layer and object
 * choice to the session. It then clears both toolpath collections, runs a builder once per chosen
 * copper layer and repaints the board view. Reset clears the collections, and closing the form
 * saves the session choice again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Forms.FormHelpers;
using FendaTor.Geometry;

namespace BraleTia.Forms
{
    public partial class SolderMaskForm : Form
    {
        /// <summary>
        /// Repainted after every calculation or reset so the board shows the current contents of
        /// both toolpath collections.
        /// </summary>
        private readonly BoardViewControl _boardView;
        /// <summary>
        /// Supplies the model, limits, cutting defaults and project session, and receives the
        /// generated toolpaths; every handler reads it, so it must be set before Load runs.
        /// </summary>
        private readonly ApexClass _apex;
        /// <summary>
        /// Reloaded from ToolLibraryService on every Load; only its conical tools are offered in
        /// cmbTool.
        /// </summary>
        private ToolLibrary _library;
        /// <summary>
        /// Null until cmbTool yields a Tool, and milling calculation refuses to run while it is
        /// null.
        /// </summary>
        private Tool? _selectedTool;
        private SolderMaskRemovalDefaults _soldermaskDefaults;
        private readonly LaserAblationDefaults _laserAblationDefaults;
        private readonly LaserSolderMaskDefaults _laserSolderMaskDefaults;
        private string ErrorMessage = "";

        // --------------
        // Constructor 
        // --------------
        public SolderMaskForm(ApexClass apex, BoardViewControl boardView)
        {
            InitializeComponent();
            ConfigureLaserProLockLayout();
            ConfigureResponsiveDisplay();
            // Raised so that SetNumericValue, which clamps to the control's range, does not cut a
            // stored power value down to the designer's maximum when the form loads.
            numLaserPower.Maximum = 1000000m;
            _boardView = boardView;
            _apex = apex;
            // Cached once here; both calculate paths write the user's inputs into these default
            // objects before building toolpaths.
            _soldermaskDefaults = _apex.CuttingDefaults.SolderMaskRemoval;
            _laserAblationDefaults = _apex.CuttingDefaults.LaserAblation;
            _laserSolderMaskDefaults = _laserAblationDefaults.SolderMask;
            // Wired before Load so that setting the pattern DataSource in LoadUIelements already
            // refreshes the mode controls; _apex is assigned above, which UpdateModeControls
            // needs.
            cmbLaserPattern.SelectedIndexChanged += cmbLaserPattern_SelectedIndexChanged;
            // Register the Load event handler
            Load += SolderMaskForm_Load;
            FormClosing += SolderMaskForm_FormClosing;
        }

        /// <summary>
        /// Replaces the designer's column styles: the lock icon and message size to their content
        /// and the link column takes the remaining width, with all three vertically centred.
        /// </summary>
        private void ConfigureLaserProLockLayout()
        {
            tableLaserLock.ColumnStyles.Clear();
            tableLaserLock.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLaserLock.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLaserLock.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            picLaserLock.Dock = DockStyle.Fill;
            lblLaserProMessage.Dock = DockStyle.Fill;
            lblLaserProMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lnkLaserProOnly.Anchor = AnchorStyles.Left;
            lnkLaserProOnly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Clearing the designer's minimum sizes on the preview image and the three footer buttons
        /// lets them shrink when the helper fits the form to a smaller display.
        /// </summary>
        private void ConfigureResponsiveDisplay()
        {
            FormDisplayHelper.ConfigureResponsiveForm(
                this,
                new System.Drawing.Size(1150, 760),
                new System.Drawing.Size(950, 620),
                0.92);
            FormDisplayHelper.ConfigurePreviewCard(this, previewLayout, previewCard, 280, 220);
            tableLayoutPanel2.AutoScroll = true;
            pictureBox1.MinimumSize = System.Drawing.Size.Empty;
            btnCalculate.MinimumSize = System.Drawing.Size.Empty;
            btnReset.MinimumSize = System.Drawing.Size.Empty;
            btnClose.MinimumSize = System.Drawing.Size.Empty;
        }
        // ----------------------
        // Load default settings 
        // ----------------------
        public void SolderMaskForm_Load(object? sender, EventArgs e)
        {
            LoadUIelements();
        }

        private void cmbTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes that leave no Tool selected, such as an empty or rebound list, so
            // _selectedTool keeps its last value.
            if (cmbTool.SelectedItem is not Tool tool)
                return;
            _selectedTool = tool;

            // The cut depth shown comes from the saved defaults, not from numericCutDepth, so it
            // changes only after a calculation stores a new depth.
            string text =
            $"Cut Z: {_soldermaskDefaults.CutDepth:0.####} mm, " +
            $"Tip: {_selectedTool.TipSize:0.###} mm, " +
            $"Angle: {_selectedTool.Angle:0.#}°";
            var isValid = IsValidRemovalTool(_selectedTool);
            UpdateLabel(lblCutSettings, text, isValid);
        }

        private void cbUseLaserAblation_CheckedChanged(object? sender, EventArgs e)
        {
            UpdateModeControls();
        }

        private void cmbLaserPattern_SelectedIndexChanged(object? sender, EventArgs e)
        {
            UpdateModeControls();
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // Without a loaded model there is nothing to process, so the click does nothing and
            // shows no message.
            if (_apex?.Model == null)
                return;
            // Laser mode takes over completely; none of the milling checks or inputs below apply
            // to it.
            if (cbUseLaserAblation.Checked)
            {
                CalculateLaserToolpaths();
                return;
            }
            if (_selectedTool == null)
            {
                MessageBox.Show("Please select a soldermask removal tool.", "No Tool Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!cbPads.Checked && !cbVias.Checked)
            {
                MessageBox.Show("Please select at least one object type.\n\nEnable Pads and/or Vias before calculating soldermask removal.", "Nothing Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Both collections are cleared, so a milling run also discards earlier laser results
            // and only one mode's toolpaths remain.
            _apex.SolderMaskToolpaths.Clear();
            _apex.LaserAblationToolpaths.Clear();
            int skippedPads = 0;
            int skippedVias = 0;
            double cutDepth = (double)numericCutDepth.Value;
            int overlap = (int)numOverlap.Value;
            int millingPasses = (int)numMillingPasses.Value;
            // The inputs are stored in the cutting defaults before building, so the label and the
            // next Load show them even if the build skips every feature.
            _soldermaskDefaults.CutDepth = cutDepth;
            _soldermaskDefaults.PassOverlapPercent = overlap;
            _soldermaskDefaults.RemovalPasses = millingPasses;
            SaveStrategyToSession();

            var model = _apex.Model;

            // "All Layers" runs both blocks and adds two toolpaths; a single layer adds one. Each
            // toolpath is added even when the builder skipped every feature.
            if (rbAllLayers.Checked || rbTopLayer.Checked)
            {
                // Pads marked "*.Cu" pass IsPadOnLayer for both sides, so they appear in the top
                // and the bottom toolpath.
                var pads = cbPads.Checked
                    ? model.Pads.Where(p => IsPadOnLayer(p, "F.Cu")).ToList()
                    : new List<Pad>();
                // Vias are not filtered by layer, so every via goes to each side that is built.
                var vias = cbVias.Checked
                    ? model.Vias.ToList()
                    : new List<Via>();

                var result = SolderMaskToolpathBuilder.Build(
                    pads,
                    vias,
                    _selectedTool,
                    "F.Cu",
                    overlap,
                    _soldermaskDefaults.InnerOffset,
                    _soldermaskDefaults.Direction,
                    cutDepth,
                    millingPasses);
                _apex.SolderMaskToolpaths.Add(result.Toolpath);
                // Skip counts are summed over both layers; with "All Layers" a through pad or via
                // that is too small can be counted twice.
                skippedPads += result.SkippedPads;
                skippedVias += result.SkippedVias;
            }

            if (rbAllLayers.Checked || rbBottomLayer.Checked)
            {
                var pads = cbPads.Checked
                    ? model.Pads.Where(p => IsPadOnLayer(p, "B.Cu")).ToList()
                    : new List<Pad>();
                var vias = cbVias.Checked
                    ? model.Vias.ToList()
                    : new List<Via>();

                var result = SolderMaskToolpathBuilder.Build(
                    pads,
                    vias,
                    _selectedTool,
                    "B.Cu",
                    overlap,
                    _soldermaskDefaults.InnerOffset,
                    _soldermaskDefaults.Direction,
                    cutDepth,
                    millingPasses);
                _apex.SolderMaskToolpaths.Add(result.Toolpath);
                skippedPads += result.SkippedPads;
                skippedVias += result.SkippedVias;
            }

            if (skippedPads > 0 || skippedVias > 0)
            {
                MessageBox.Show(
                    $"Skipped pads: {skippedPads}\n" +
                    $"Skipped vias: {skippedVias}\n\n" +
                    $"Reason: the tool tip and inner offset leave no machinable area.",
                    "Soldermask Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            // Reports the number of toolpaths, that is one per layer processed, not the number of
            // features.
            MessageBox.Show(
                $"Soldermask toolpaths generated: {_apex.SolderMaskToolpaths.Count}",
                "Soldermask Calculated",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            _boardView.Invalidate();
        }

        private void CalculateLaserToolpaths()
        {
            // The laser path is gated on the licence limit even though its checkbox is disabled
            // without it, because the button can still route here.
            if (!_apex.Limits.AllowLaser)
            {
                MessageBox.Show(
                    this,
                    "Laser Ablation is available only in FendaTor Pro. FendaTor Pro can be purchased at https://cam-vendor.example.",
                    "FendaTor Pro feature",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            if (_apex.Model == null)
                return;
            // Only the three builder patterns pass; anything else, including a non-enum item,
            // stops the run before any default is changed.
            if (cmbLaserPattern.SelectedItem is not LaserAblationPattern pattern
                || pattern is not (LaserAblationPattern.Concentric
                    or LaserAblationPattern.HorizontalRaster
                    or LaserAblationPattern.VerticalRaster))
            {
                MessageBox.Show(
                    "The selected laser pattern is not currently available.",
                    "Laser Pattern Not Available",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            if (!cbPads.Checked && !cbVias.Checked)
            {
                MessageBox.Show("Please select at least one object type.\n\nEnable Pads and/or Vias before calculating laser ablation.", "Nothing Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            double beamDiameter = (double)numLaserBeamDiameter.Value;
            double overlap = (double)numLaserPassOverlap.Value;
            int passes = (int)numLaserPasses.Value;
            double powerValue = (double)numLaserPower.Value;
            double feedRate = (double)numLaserFeed.Value;
            // Falls back to Clockwise when no direction is selected; the builder receives the
            // direction for every pattern, although its control is enabled only for Concentric.
            LaserPathDirection direction = cmbLaserDirection.SelectedItem is LaserPathDirection selectedDirection
                ? selectedDirection
                : LaserPathDirection.Clockwise;

            // Marks laser as the preferred mode so the next Load re-checks the laser box when the
            // licence allows it.
            _soldermaskDefaults.UseLaserAblation = true;
            _laserAblationDefaults.BeamDiameter = beamDiameter;
            _laserSolderMaskDefaults.Pattern = pattern;
            _laserSolderMaskDefaults.Direction = direction;
            _laserSolderMaskDefaults.PassOverlapPercent = overlap;
            _laserSolderMaskDefaults.Passes = passes;
            _laserSolderMaskDefaults.PowerValue = powerValue;
            _laserSolderMaskDefaults.FeedRate = feedRate;
            SaveStrategyToSession();

            // Cleared only after validation and saving, so a rejected run keeps the previous
            // results.
            _apex.SolderMaskToolpaths.Clear();
            _apex.LaserAblationToolpaths.Clear();
            int skippedPads = 0;
            int skippedVias = 0;
            var model = _apex.Model;

            if (rbAllLayers.Checked || rbTopLayer.Checked)
            {
                var pads = cbPads.Checked
                    ? model.Pads.Where(p => IsPadOnLayer(p, "F.Cu")).ToList()
                    : new List<Pad>();
                var vias = cbVias.Checked
                    ? model.Vias.ToList()
                    : new List<Via>();

                var result = SolderMaskLaserToolpathBuilder.Build(
                    pads,
                    vias,
                    "F.Cu",
                    pattern,
                    beamDiameter,
                    overlap,
                    direction,
                    passes,
                    powerValue,
                    feedRate);
                // Each toolpath receives the offset state before it is stored, and toolpaths
                // without pockets are dropped, so "All Layers" with features on one side only
                // reports 1.
                ApplyLaserHeadOffsetSnapshot(result.Toolpath);
                if (result.Toolpath.Pockets.Count > 0)
                    _apex.LaserAblationToolpaths.Add(result.Toolpath);
                skippedPads += result.SkippedPads;
                skippedVias += result.SkippedVias;
            }

            if (rbAllLayers.Checked || rbBottomLayer.Checked)
            {
                var pads = cbPads.Checked
                    ? model.Pads.Where(p => IsPadOnLayer(p, "B.Cu")).ToList()
                    : new List<Pad>();
                var vias = cbVias.Checked
                    ? model.Vias.ToList()
                    : new List<Via>();

                var result = SolderMaskLaserToolpathBuilder.Build(
                    pads,
                    vias,
                    "B.Cu",
                    pattern,
                    beamDiameter,
                    overlap,
                    direction,
                    passes,
                    powerValue,
                    feedRate);
                ApplyLaserHeadOffsetSnapshot(result.Toolpath);
                if (result.Toolpath.Pockets.Count > 0)
                    _apex.LaserAblationToolpaths.Add(result.Toolpath);
                skippedPads += result.SkippedPads;
                skippedVias += result.SkippedVias;
            }

            if (skippedPads > 0 || skippedVias > 0)
            {
                MessageBox.Show(
                    $"Skipped pads: {skippedPads}\n" +
                    $"Skipped vias: {skippedVias}\n\n" +
                    "Reason: the feature is too small for the configured laser beam or has invalid geometry.",
                    "Laser Preview Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            // Counts only the non-empty laser toolpaths kept above.
            MessageBox.Show(
                $"Laser toolpaths ready for Manufacturing: {_apex.LaserAblationToolpaths.Count}",
                "Laser Ablation Calculated",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            _boardView.Invalidate();
        }

        /// <summary>
        /// Clears both result sets and redraws, but leaves every input, default and session value
        /// as it is.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            _apex.SolderMaskToolpaths.Clear();
            _apex.LaserAblationToolpaths.Clear();
            _boardView.Invalidate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // -------------------
        // Helper Functions 
        // -------------------

        private bool IsValidRemovalTool(Tool? tool)
        {
            if (tool == null)
                return false;
            // Conical and Cylindrical (router) tools pass regardless of tip size. Any other type needs TipSize >
            // 0, so a tip of 0 on such a tool turns the label dark red.
            return tool.Type == ToolType.Conical
                || tool.Type == ToolType.Cylindrical
                || tool.TipSize > 0;
        }

        /// <summary>
        /// The wildcard test is an exact, case-sensitive comparison, while the named-layer test
        /// ignores case, so "f.cu" matches "F.Cu".
        /// </summary>
        private bool IsPadOnLayer(Pad pad, string layer)
        {
            if (pad.Layer == "*.Cu")
                return true;
            return string.Equals(pad.Layer, layer, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Restores the normal text colour on valid input, so a label turned dark red recovers when
        /// a valid tool is chosen.
        /// </summary>
        private void UpdateLabel(Label label, string text, bool isValid = true)
        {
            label.Text = text;
            label.ForeColor = isValid ? System.Drawing.SystemColors.ControlText : System.Drawing.Color.DarkRed;
        }

        private void LoadUIelements()
        {
            _library = ToolLibraryService.Load();
            // Sorted by ToolId so the list order is stable between openings of the form.
            var conicalTools = _library.Tools
                .Where(t => t.Type == ToolType.Conical)
                .OrderBy(t => t.ToolId)
                .ToList();
            cmbTool.DisplayMember = nameof(Tool.DisplayName);
            cmbTool.ValueMember = nameof(Tool.ToolId);
            // Binding the list raises SelectedIndexChanged, which sets _selectedTool and the label
            // before the explicit default selection below.
            cmbTool.DataSource = conicalTools;
            if (conicalTools.Any())
            {
                // Uses the saved default tool when it is still among the conical tools, otherwise
                // the first one by ToolId.
                var defaultTool = conicalTools.FirstOrDefault(t => t.ToolId == _soldermaskDefaults.DefaultToolId) ?? conicalTools[0];
                cmbTool.SelectedValue = defaultTool.ToolId;
                _selectedTool = defaultTool;
                // Validate the tool
                bool isValid = IsValidRemovalTool(_selectedTool);

                // Build properties string
                string text =
                    $"Cut Z: {_soldermaskDefaults.CutDepth:0.####} mm, " +
                    $"Tip: {_selectedTool.TipSize:0.###} mm, " +
                    $"Angle: {_selectedTool.Angle:0.#}°";

                // Update label with red warnings if invalid
                UpdateLabel(lblCutSettings, text, isValid);
            }
            else
            {
                ErrorMessage = "No conical tools found in the tool library. Please add tools before calculating contours.";
                MessageBox.Show(
                        ErrorMessage,
                        "Tool Library Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                // UpdateModeControls at the end of this method sets btnCalculate.Enabled again, so
                // the button stays off only in milling mode with an empty tool list.
                btnCalculate.Enabled = false;
            }

            // The three radio assignments run in order; a checked button unchecks its siblings,
            // and if the stored layer matches none, all three end unchecked, which
            // SaveStrategyToSession later stores as Both.
            var strategy = _apex.ProjectSession.SolderMask;

            cbPads.Checked = strategy.RemovePads;
            cbVias.Checked = strategy.RemoveVias;
            rbAllLayers.Checked = strategy.Layer == BoardLayer.Both;
            rbTopLayer.Checked = strategy.Layer == BoardLayer.Top;
            rbBottomLayer.Checked = strategy.Layer == BoardLayer.Bottom;
            // Stored defaults are clamped into each control's range; with Minimum 1 and Maximum
            // 20, a stored 0 shows as 1 and 35 as 20.
            SetNumericValue(numericCutDepth, _soldermaskDefaults.CutDepth);
            SetNumericValue(numOverlap, _soldermaskDefaults.PassOverlapPercent);
            SetNumericValue(numMillingPasses, _soldermaskDefaults.RemovalPasses);
            var availableLaserPatterns = new[]
            {
                LaserAblationPattern.Concentric,
                LaserAblationPattern.HorizontalRaster,
                LaserAblationPattern.VerticalRaster
            };
            cmbLaserPattern.DataSource = availableLaserPatterns;
            // A saved pattern outside the three supported ones falls back to Concentric.
            cmbLaserPattern.SelectedItem = availableLaserPatterns.Contains(_laserSolderMaskDefaults.Pattern)
                ? _laserSolderMaskDefaults.Pattern
                : LaserAblationPattern.Concentric;
            cmbLaserDirection.DataSource = Enum.GetValues(typeof(LaserPathDirection));
            cmbLaserDirection.SelectedItem = _laserSolderMaskDefaults.Direction;
            SetNumericValue(numLaserBeamDiameter, _laserAblationDefaults.BeamDiameter);
            SetNumericValue(numLaserPassOverlap, _laserSolderMaskDefaults.PassOverlapPercent);
            SetNumericValue(numLaserPasses, _laserSolderMaskDefaults.Passes);
            SetNumericValue(numLaserPower, _laserSolderMaskDefaults.PowerValue);
            SetNumericValue(numLaserFeed, _laserSolderMaskDefaults.FeedRate);
            // The offset choice is not persisted: it starts unchecked on every Load. The label
            // shows signed offsets, for example 1.5 as "+1.5", -0.25 as "-0.25" and 0 as "0.000".
            cbApplyLaserHeadOffset.Checked = false;
            cbApplyLaserHeadOffset.Text =
                $"Apply Laser Head Offset " +
                $"(X {_laserAblationDefaults.LaserHeadOffsetX:+0.###;-0.###;0.000} mm, " +
                $"Y {_laserAblationDefaults.LaserHeadOffsetY:+0.###;-0.###;0.000} mm)";
            // Setting Checked raises CheckedChanged only when the value changes, so the explicit
            // call below makes sure the controls match the state in every case.
            cbUseLaserAblation.Checked = _apex.Limits.AllowLaser && _soldermaskDefaults.UseLaserAblation;
            UpdateModeControls();
        }

        private void SolderMaskForm_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // Saves the layer and object choice on every close, so it survives even when nothing
            // was calculated.
            SaveStrategyToSession();
        }

        private void SaveStrategyToSession()
        {
            var strategy = _apex.ProjectSession.SolderMask;
            // Top and Bottom map directly; any other state, including no button checked, becomes
            // Both.
            strategy.Layer = rbTopLayer.Checked ? BoardLayer.Top
                : rbBottomLayer.Checked ? BoardLayer.Bottom
                : BoardLayer.Both;
            strategy.RemovePads = cbPads.Checked;
            strategy.RemoveVias = cbVias.Checked;
        }

        private void UpdateModeControls()
        {
            bool allowLaser = _apex.Limits.AllowLaser;
            // Unchecking raises CheckedChanged, which reenters this method; the inner call
            // finishes first and the outer one then recomputes the same values.
            if (!allowLaser && cbUseLaserAblation.Checked)
                cbUseLaserAblation.Checked = false;
            cbUseLaserAblation.Enabled = allowLaser;
            cbUseLaserAblation.Text = "Use Laser Ablation";
            tableLaserLock.Visible = !allowLaser;
            lblLaserStatus.Visible = allowLaser;
            // Laser mode needs both the licence and the checkbox; milling controls are disabled
            // exactly when it is on.
            bool laserMode = allowLaser && cbUseLaserAblation.Checked;
            bool concentric = cmbLaserPattern.SelectedItem is LaserAblationPattern pattern
                && pattern == LaserAblationPattern.Concentric;

            grpMilling.Enabled = !laserMode;
            lblLaserPattern.Enabled = laserMode;
            cmbLaserPattern.Enabled = laserMode;
            // Direction is editable only for the Concentric pattern; raster patterns ignore the
            // control in the UI.
            lblLaserDirection.Enabled = laserMode && concentric;
            cmbLaserDirection.Enabled = laserMode && concentric;
            lblLaserBeamDiameter.Enabled = laserMode;
            numLaserBeamDiameter.Enabled = laserMode;
            lblLaserPassOverlap.Enabled = laserMode;
            numLaserPassOverlap.Enabled = laserMode;
            lblLaserPasses.Enabled = laserMode;
            numLaserPasses.Enabled = laserMode;
            lblLaserPower.Enabled = laserMode;
            numLaserPower.Enabled = laserMode;
            lblLaserFeed.Enabled = laserMode;
            numLaserFeed.Enabled = laserMode;
            cbApplyLaserHeadOffset.Visible = true;
            cbApplyLaserHeadOffset.Enabled = laserMode;
            bool selectedPatternCalculable = cmbLaserPattern.SelectedItem is LaserAblationPattern calcPattern
                && (calcPattern is LaserAblationPattern.Concentric
                    || calcPattern is LaserAblationPattern.HorizontalRaster
                    || calcPattern is LaserAblationPattern.VerticalRaster);

            // Precedence: the licence notice wins, then a warning for a pattern the builder does
            // not support, then the normal status text.
            lblLaserStatus.Text = !allowLaser
                ? "🔒 Laser Ablation is available only in FendaTor Pro. FendaTor Pro can be purchased at https://cam-vendor.example."
                : laserMode && !selectedPatternCalculable
                    ? "This laser pattern is not implemented yet."
                    : "Concentric and bidirectional raster toolpaths can be calculated, previewed, and exported through Manufacturing.";
            // In laser mode the button depends only on the pattern; in milling mode it needs at
            // least one listed tool.
            btnCalculate.Enabled = laserMode
                ? selectedPatternCalculable
                : cmbTool.Items.Count > 0;
        }

        /// <summary>
        /// Stores the checkbox flag and the current X/Y offsets on the toolpath itself; the offsets
        /// are recorded even when the flag is off.
        /// </summary>
        private void ApplyLaserHeadOffsetSnapshot(LaserAblationToolpath toolpath)
        {
            toolpath.UseLaserHeadOffset = cbApplyLaserHeadOffset.Checked;
            toolpath.LaserHeadOffsetX = _laserAblationDefaults.LaserHeadOffsetX;
            toolpath.LaserHeadOffsetY = _laserAblationDefaults.LaserHeadOffsetY;
        }

        private void lnkLaserProOnly_LinkClicked(object? sender, LinkLabelLinkClickedEventArgs e)
        {
            // UseShellExecute hands the address to the shell so the default browser opens it.
            Process.Start(new ProcessStartInfo
            {
                FileName = "https://cam-vendor.example/#pricing",
                UseShellExecute = true
            });
        }

        private static void SetNumericValue(NumericUpDown control, double value)
        {
            // The cast throws OverflowException for NaN or out-of-range doubles before any
            // clamping happens; Math.Clamp then keeps the control from rejecting values outside
            // Minimum and Maximum.
            var decimalValue = (decimal)value;
            control.Value = Math.Clamp(decimalValue, control.Minimum, control.Maximum);
        }

        private SolderMaskData BuildSolderMaskJob(string layer)
        {
            var job = new SolderMaskData
            {
                Layer = layer,
                Tool = _selectedTool
            };

            foreach (var pad in _apex.Model.Pads)
            {
                if (string.Equals(pad.Layer, layer, StringComparison.OrdinalIgnoreCase))
                {
                    job.Pads.Add(pad);
                }
            }

            foreach (var via in _apex.Model.Vias)
            {
                job.Vias.Add(via);
            }
            return job;
        }
    }
}
