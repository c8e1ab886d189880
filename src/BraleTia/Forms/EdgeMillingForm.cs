/*
 * Sets up board edge milling: it builds an outer edge-cut toolpath from the first board region and
 * optional inner hole cuts from the rest, adds bridge gaps by side or by clicks on the board view,
 * previews them and, on Calculate, stores them with the chosen settings. On load, tools and saved
 * defaults fill the controls. Preview and Add Gaps rebuild the working paths through
 * EnsureWorkingEdgeCuts and ApplyAutoGaps, then PushWorkingEdgeCutsToPreview hands them to _apex
 * and starts the board-view preview. Manual gap clicks arrive through ManualGapRequested, append a
 * gap to the outer cut held by _apex, and set _hasManualGapEdits so Calculate keeps that edited
 * path instead of rebuilding it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FendaTor.Cam.Toolpaths;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Regions;

namespace BraleTia.Forms
{
    public partial class EdgeMillingForm : Form
    {
        /// <summary>
        /// Source of board regions, model, cutting defaults and the active edge cuts, and the place
        /// every built toolpath is written back to.
        /// </summary>
        private readonly ApexClass _apex;
        private readonly BoardViewControl _boardView;
        private FendaTor.Cam.Tools.ToolLibrary _library;
        private EdgeCutDefaults _edgeDefaults;
        /// <summary>
        /// Paths built by EnsureWorkingEdgeCuts; both become null after a build throws, and the
        /// inner one stays null unless inner cuts were enabled.
        /// </summary>
        private EdgeCutToolpath? _workingOuter;
        private EdgeCutToolpath? _workingInner;
        /// <summary>
        /// Set by a manual gap click and cleared by Preview; while set, Calculate reuses
        /// _workingOuter, because rebuilding would replace the hand-placed gaps with automatic
        /// ones.
        /// </summary>
        private bool _hasManualGapEdits;
        /// <summary>
        /// These four flags mirror the side toggle buttons through their CheckedChanged handlers;
        /// ApplyAutoGaps reads them and Calculate saves them as defaults.
        /// </summary>
        private bool _gapNorth;
        private bool _gapEast;
        private bool _gapSouth;
        private bool _gapWest;

        public EdgeMillingForm(ApexClass apex, BoardViewControl boardView)
        {
            InitializeComponent();
            FendaTor.Forms.FormHelpers.FormDisplayHelper.CompleteAutoScaling(this);

            _apex = apex;
            _boardView = boardView;
            // Calculate writes the current control values into this defaults object.
            _edgeDefaults = _apex.CuttingDefaults.EdgeCut;

            // Unsubscribed in OnFormClosed.
            _boardView.ManualGapRequested += OnManualGapRequested;

            Load += EdgeMillingForm_Load;
        }

        // ---------------------------------------------------
        // LOAD INITIAL SETUP
        // ---------------------------------------------------
        private void EdgeMillingForm_Load(object? sender, EventArgs e)
        {
            // The library must be loaded before the combos are bound, and LoadCuttingDefaults
            // comes last: setting the toggle buttons and numGapSize there fires their handlers,
            // which fill the _gap flags and the board view's gap size.
            _library = FendaTor.Cam.Tools.ToolLibraryService.Load();
            LoadToolLibrary();
            LoadCuttingDefaults();
        }

        private void OnManualGapRequested(object? sender, BoardViewControl.ManualGapRequestedEventArgs e)
        {
            // Works on the outer cut stored in _apex, which is the path pushed by the last Preview
            // or by an earlier click.
            var outer = _apex.OuterEdgeCut;
            if (outer == null)
                return;

            var outerLoop = outer.Loops.FirstOrDefault(l => l.IsOuter);
            if (outerLoop == null)
                return;

            // centerDistance is measured along the outer loop from its first point, so the new gap
            // is centred where the click lands on the path.
            if (!TryFindClosestPointOnPath(
                    outerLoop.Path,
                    e.WorldPosition,
                    out var centerDistance))
            {
                return;
            }

            // The stored gap adds the tool diameter to the entered size, e.g. an entry of 1.0 with
            // a 2.0 tool gives a 3.0 gap.
            double gapSize = (double)numGapSize.Value + outer.ToolDiameter;
            // Existing gaps are copied and a new toolpath is built, so repeated clicks accumulate
            // gaps.
            var gaps = outer.Gaps.ToList();
            gaps.Add(new EdgeGap(centerDistance, gapSize));

            var updatedOuter = new EdgeCutToolpath(
                outer.Loops.ToList(),
                gaps,
                outer.ToolDiameter);

            _workingOuter = updatedOuter;
            _hasManualGapEdits = true;

            // Uses the active edge mill tool from _apex, not the combo selection.
            _apex.SetOuterEdgeCut(updatedOuter, _apex.ActiveEdgeMillTool);
            _boardView.Invalidate();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Leaves draw mode and detaches the handler so the board view no longer calls into
            // this closed form.
            _boardView.EndManualEdgeGapMode();
            _boardView.ManualGapRequested -= OnManualGapRequested;
            base.OnFormClosed(e);
        }

        private void btnNorth_CheckedChanged(object? sender, EventArgs e)
        {
            _gapNorth = btnNorth.Checked;
        }

        private void btnEast_CheckedChanged(object? sender, EventArgs e)
        {
            _gapEast = btnEast.Checked;
        }

        private void btnSouth_CheckedChanged(object? sender, EventArgs e)
        {
            _gapSouth = btnSouth.Checked;
        }

        private void btnWest_CheckedChanged(object? sender, EventArgs e)
        {
            _gapWest = btnWest.Checked;
        }

        // ---------------------------------------------------
        // AUTO GAPS
        // ---------------------------------------------------

        private void btnManualAddGaps_Click(object? sender, EventArgs e)
        {
            // Regenerate board-wide auto gaps from current selections and eagerly apply to preview.
            btnPreview_Click(sender, e);
        }
        // ---------------------------------------------------
        // CALCULATE
        // ---------------------------------------------------

        private void btnCalculate_Click(object? sender, EventArgs e)
        {
            // With manual edits this keeps _workingOuter as it is; it still rebuilds when no
            // working path exists yet.
            if (!EnsureWorkingEdgeCuts(rebuildBase: !_hasManualGapEdits))
                return;

            if (_workingOuter != null && cmbCutTool.SelectedItem is FendaTor.Cam.Tools.Tool outerTool)
                _apex.SetOuterEdgeCut(_workingOuter, outerTool);
            else
                _apex.SetOuterEdgeCut(null, null);

            // The inner cut is stored only if the checkbox is still ticked now; otherwise any
            // inner cut is cleared.
            if (_workingInner != null && cbInnerCuts.Checked && cmbInnerTool.SelectedItem is FendaTor.Cam.Tools.Tool innerTool)
                _apex.SetInnerEdgeCut(_workingInner, innerTool);
            else
                _apex.SetInnerEdgeCut(null, null);

            // Board thickness comes from the model when there is one, else from the saved default.
            double boardThickness = _apex.Model?.BoardThickness ?? _edgeDefaults.BoardThickness;
            _edgeDefaults.BoardThickness = boardThickness;
            // Only the depth beyond the board is saved, e.g. 1.8 on a 1.6 board stores 0.2;
            // LoadCuttingDefaults adds it back to the current thickness.
            _edgeDefaults.ExtraCutDepth = (double)numCutDepth.Value - boardThickness;
            _edgeDefaults.MultiDepthEnabled = cbMultiDepth.Checked;
            _edgeDefaults.MaxDepthPerPass = (double)numMaxDOC.Value;
            _edgeDefaults.DefaultGapSize = (double)numGapSize.Value;
            _edgeDefaults.DefaultGapNorth = _gapNorth;
            _edgeDefaults.DefaultGapEast = _gapEast;
            _edgeDefaults.DefaultGapSouth = _gapSouth;
            _edgeDefaults.DefaultGapWest = _gapWest;
            // cmbCutSide is bound to the CutSide enum values in LoadCuttingDefaults, so the
            // selection holds a CutSide.
            _edgeDefaults.CutSide = (CutSide)cmbCutSide.SelectedItem!;

            MessageBox.Show(
                "Edge cut added to Manufacturing.",
                "Edge Cut Setup",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void btnPreview_Click(object? sender, EventArgs e)
        {
            // Always rebuilds from the regions with automatic gaps, which discards gaps placed by
            // clicking.
            if (!EnsureWorkingEdgeCuts(rebuildBase: true))
                return;

            _hasManualGapEdits = false;
            PushWorkingEdgeCutsToPreview();
            _boardView.Zoom = 0.8f;
        }

        // ---------------------------------------------------
        // RESET
        // ---------------------------------------------------
        private void btnReset_Click(object? sender, EventArgs e)
        {
            // Only stops the preview; the working paths and the cuts in _apex stay as they are.
            _boardView.EndEdgeCutPreview();
        }

        // ---------------------------------------------------
        // CLOSE
        // ---------------------------------------------------
        private void btnClose_Click(object? sender, EventArgs e)
        {
            if (_apex.EdgeCut == null)
            {
                var result = MessageBox.Show(
                    "You didn't calculate any Edge Cut.\n\nDo you want me to Calculate it for you?",
                    "Edge Cut not calculated",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);

                // Yes runs Calculate and returns, leaving the form open; No closes without a cut.
                if (result == DialogResult.Yes)
                {
                    btnCalculate.PerformClick();
                    return;
                }
                Close();
            }
            else
            {
                Close();
            }
        }

        private void btnDrawGaps_CheckedChanged(object? sender, EventArgs e)
        {
            if (btnDrawGaps.Checked)
            {
                // Entering draw mode unticks all four side toggles, whose handlers clear the _gap
                // flags, so a later rebuild adds no side gaps.
                _boardView.BeginManualEdgeGapMode();
                btnNorth.Checked = false;
                btnEast.Checked = false;
                btnSouth.Checked = false;
                btnWest.Checked = false;
                btnPreview.Focus();
                return;
            }

            _boardView.EndManualEdgeGapMode();
        }

        private void numGapSize_ValueChanged(object? sender, EventArgs e)
        {
            // The board view gets the entered size without the tool diameter that
            // OnManualGapRequested adds.
            _boardView.ManualGapSize = (double)numGapSize.Value;
        }

        // ---------------------------------------------------
        // LOAD TOOLS
        // ---------------------------------------------------
        private void LoadToolLibrary()
        {
            // With no tools the combos stay unbound, and EnsureWorkingEdgeCuts then returns false
            // because no Tool is selected.
            if (_library?.Tools == null || !_library.Tools.Any())
                return;

            // Only cylindrical tools are valid for edge cut
            var cutTools = _library.Tools
                .Where(t => t.Type == FendaTor.Cam.Tools.ToolType.Cylindrical)
                .OrderBy(t => t.ToolId)
                .ToList();

            // A separate list instance gives each combo its own binding position, so choosing the
            // outer tool does not move the inner selection.
            var innerTools = _library.Tools
                .Where(t => t.Type == FendaTor.Cam.Tools.ToolType.Cylindrical)
                .OrderBy(t => t.ToolId)
                .ToList();

            if (!cutTools.Any())
                return;

            cmbCutTool.DataSource = cutTools;
            cmbCutTool.DisplayMember = "DisplayName";
            cmbCutTool.ValueMember = "ToolId";

            cmbInnerTool.DataSource = innerTools;
            cmbInnerTool.DisplayMember = "DisplayName";
            cmbInnerTool.ValueMember = "ToolId";

            // The default tool is applied to both combos only if it is among the cylindrical
            // tools; otherwise the selection binding gave them stays.
            var defaultToolId = _apex.CuttingDefaults.EdgeCut.DefaultToolId;
            if (defaultToolId.HasValue &&
                cutTools.Any(t => t.ToolId == defaultToolId.Value))
            {
                cmbCutTool.SelectedValue = defaultToolId.Value;
                cmbInnerTool.SelectedValue = defaultToolId.Value;
            }
        }

        private void LoadCuttingDefaults()
        {
            double boardThickness = _apex.Model?.BoardThickness ?? _edgeDefaults.BoardThickness;
            // Depth is thickness plus the saved extra, e.g. 1.6 + 0.2 = 1.8; values assigned to
            // these NumericUpDowns must lie within their Minimum and Maximum or the assignment
            // throws.
            numCutDepth.Value = (decimal)boardThickness + (decimal)_edgeDefaults.ExtraCutDepth;
            cbMultiDepth.Checked = _edgeDefaults.MultiDepthEnabled;
            numMaxDOC.Value = (decimal)_edgeDefaults.MaxDepthPerPass;
            cmbCutSide.DataSource = Enum.GetValues(typeof(CutSide));
            cmbCutSide.SelectedItem = _edgeDefaults.CutSide;
            numGapSize.Value = (decimal)_edgeDefaults.DefaultGapSize;
            btnNorth.Checked = _edgeDefaults.DefaultGapNorth;
            btnEast.Checked = _edgeDefaults.DefaultGapEast;
            btnSouth.Checked = _edgeDefaults.DefaultGapSouth;
            btnWest.Checked = _edgeDefaults.DefaultGapWest;
            // Inner cuts always start disabled, whatever was saved.
            cbInnerCuts.Checked = false;
        }

        /// <summary>
        /// Returns true when working paths are ready; false when there are no regions, no cut tool
        /// is selected, or building throws InvalidOperationException.
        /// </summary>
        private bool EnsureWorkingEdgeCuts(bool rebuildBase)
        {
            if (!rebuildBase && _workingOuter != null)
                return true;

            var regions = _apex.BoardRegions;
            if (regions == null || regions.Count == 0)
                return false;

            if (cmbCutTool.SelectedItem is not FendaTor.Cam.Tools.Tool cutTool)
                return false;

            CutSide cutSide = (CutSide)cmbCutSide.SelectedItem!;

            try
            {
                // Only regions[0] is treated as the board outline.
                var outer = EdgeCutToolpathBuilder.Build(
                    new List<BoardRegion> { regions[0] },
                    cutTool.MillDiameter,
                    cutSide,
                    isHole: false);

                _workingOuter = ApplyAutoGaps(outer);

                if (cbInnerCuts.Checked && regions.Count > 1 && cmbInnerTool.SelectedItem is FendaTor.Cam.Tools.Tool innerTool)
                {
                    // All remaining regions are cut as holes from the inside with the inner tool.
                    _workingInner = EdgeCutToolpathBuilder.Build(
                        regions.Skip(1).ToList(),
                        innerTool.MillDiameter,
                        CutSide.Inside,
                        isHole: true);
                }
                else
                {
                    _workingInner = null;
                }

                return true;
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(
                    ex.Message,
                    "Invalid Inner Cut",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                _workingOuter = null;
                _workingInner = null;
                return false;
            }
        }

        /// <summary>
        /// Returns a new toolpath with the same loops but only freshly built automatic gaps; any
        /// gaps already on basePath are dropped.
        /// </summary>
        private EdgeCutToolpath? ApplyAutoGaps(EdgeCutToolpath? basePath)
        {
            if (basePath == null)
                return null;

            var outerLoop = basePath.Loops.FirstOrDefault(l => l.IsOuter);
            if (outerLoop == null)
                return basePath;

            var autoGaps = EdgeCutGapBuilder.BuildAutoGaps(
                outerLoop.Path,
                (double)numGapSize.Value,
                basePath.ToolDiameter,
                _gapNorth,
                _gapEast,
                _gapSouth,
                _gapWest);

            return new EdgeCutToolpath(
                basePath.Loops.ToList(),
                autoGaps,
                basePath.ToolDiameter);
        }

        private void PushWorkingEdgeCutsToPreview()
        {
            if (_workingOuter != null && cmbCutTool.SelectedItem is FendaTor.Cam.Tools.Tool outerTool)
                _apex.SetOuterEdgeCut(_workingOuter, outerTool);
            else
                _apex.SetOuterEdgeCut(null, null);

            // No checkbox test is needed here, since EnsureWorkingEdgeCuts builds _workingInner
            // only when inner cuts are enabled.
            if (_workingInner != null && cmbInnerTool.SelectedItem is FendaTor.Cam.Tools.Tool innerTool)
                _apex.SetInnerEdgeCut(_workingInner, innerTool);
            else
                _apex.SetInnerEdgeCut(null, null);

            _boardView.BeginEdgeCutPreview();
            _boardView.Invalidate();
        }

        /// <summary>
        /// Projects p onto each segment and returns the path length from the first point to the
        /// nearest projection. Example: path (0,0),(10,0),(10,10) and p=(12,4): segment one clamps
        /// to (10,0) at squared distance 20, segment two projects to (10,4) at 4, giving 10 +
        /// 10·0.4 = 14.
        /// </summary>
        private static bool TryFindClosestPointOnPath(
            IReadOnlyList<(double X, double Y)> path,
            (double X, double Y) p,
            out double centerDistance)
        {
            centerDistance = 0;

            if (path == null || path.Count < 2)
                return false;

            var best = double.MaxValue;
            double bestPathDist = 0;
            double accumulated = 0;

            for (int i = 1; i < path.Count; i++)
            {
                var (p0x, p0y) = path[i - 1];
                var (p1x, p1y) = path[i];

                double dx = p1x - p0x;
                double dy = p1y - p0y;

                double len2 = dx * dx + dy * dy;
                // Zero-length segments are skipped to avoid dividing by zero; if all are skipped
                // the result is still true with distance 0.
                if (len2 < 1e-12)
                    continue;

                double t = ((p.X - p0x) * dx + (p.Y - p0y) * dy) / len2;
                // Clamping keeps the projection between the segment's endpoints.
                t = Math.Max(0, Math.Min(1, t));

                double projX = p0x + t * dx;
                double projY = p0y + t * dy;

                double nx = p.X - projX;
                double ny = p.Y - projY;
                double dist2 = nx * nx + ny * ny;

                // Strict comparison keeps the earlier segment when two are equally near.
                if (dist2 < best)
                {
                    best = dist2;
                    bestPathDist = accumulated + Math.Sqrt(len2) * t;
                }

                accumulated += Math.Sqrt(len2);
            }

            centerDistance = bestPathDist;
            return true;
        }
    }
}
