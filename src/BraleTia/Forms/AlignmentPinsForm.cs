/*
 * Lets the user pick a drill or cylindrical tool, a pin diameter and drill depth, a pin count and
 * a placement mode for alignment pins, previews the pins on a BoardViewControl and stores the
 * result on the ApexClass instance. Pin centres are kept in _alignmentPinsWorld and come from two
 * routes. In Free Draw, the board view raises a commit event with a clicked world position, and
 * BuildAlignmentPins mirrors it about the board centre. In Predefined Spacing,
 * UpdatePredefinedPreview computes them from the spacing fields. The board view's preview event
 * feeds UpdateSpacingFeedback, which shows the live distances in the read-only spacing fields, and
 * _isUpdatingUi stops the change handlers from reacting while code sets controls. Calculate needs
 * a tool and a point count matching the board view's pin mode, then writes both the Apex pin data
 * and one manufacturing operation.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Toolpaths;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Forms.FormHelpers;
using FendaTor.ViewModel;

namespace BraleTia.Forms
{
    /// <summary>
    /// Provides an interface for configuring and previewing manufacturing parameters in the FendaTor application.
    /// </summary>
    /// <remarks>The AlignmentPinsForm allows users to define locations to insert alignment pins. It
    /// includes controls for selecting the pin count, spacing and pin drill depth, as well as ensuring user-friendly input via a
    /// preview area/pin locking, proper field validation and tooltips. This form is intended for use within the FendaTor
    /// application and requires an instance of <see cref="ApexClass"/> to function correctly.</remarks>
    public partial class AlignmentPinsForm : Form
    {
        /// <summary>
        /// The active value lives in BoardViewControl.AlignmentPinMode, which Calculate and the
        /// operation builder read rather than the two checkboxes.
        /// </summary>
        public enum AlignmentPinMode
        {
            TwoPins,
            FourPins
        }

        /// <summary>
        /// Pin centres in board world coordinates, in the order the builders produce them. The
        /// builders and LoadUIelements replace the list rather than append to it, and Reset clears
        /// it. Calculate accepts it only when it holds exactly 2 points in two-pin mode or 4 in
        /// four-pin mode.
        /// </summary>
        private List<PointF> _alignmentPinsWorld = new List<PointF>();

        /// <summary>
        /// Apex supplies the board bounds used for the centre, the saved pin data and the operation
        /// list. The board view draws previews and raises the viewport events.
        /// </summary>
        private readonly ApexClass _apex;
        private readonly BoardViewControl _boardView;

        /// <summary>
        /// Filled in the Load handler rather than the constructor, so it is unset until the form is
        /// first shown.
        /// </summary>
        private ToolLibrary _library;
        /// <summary>
        /// Changed only by SetSelectedTool. numPinSize_ValueChanged uses it for the diameter cap,
        /// while Calculate and BuildAlignmentPinOperations read the combo box again.
        /// </summary>
        private Tool _selectedTool;
        /// <summary>
        /// Taken from the Apex cutting defaults. Calculate writes the entered drill depth back into
        /// its PinDepth, and LoadUIelements reads depth, size and default tool from it.
        /// </summary>
        private AlignmentPinsDefaults _pinDefaults;

        /// <summary>
        /// True while code, not the user, changes checkboxes, radio buttons or spacing fields.
        /// Handlers that check it return at once, which stops recursion and double preview
        /// rebuilds.
        /// </summary>
        private bool _isUpdatingUi;

        /// <summary>
        /// InitializeComponent must come first because ConfigureResponsiveDisplay works on
        /// previewLayout and previewCard. Loading the library and hooking board view events wait
        /// for Load.
        /// </summary>
        public AlignmentPinsForm(ApexClass apex, BoardViewControl boardView)
        {
            InitializeComponent();
            ConfigureResponsiveDisplay();

            _apex = apex;
            _boardView = boardView;
            _pinDefaults = _apex.CuttingDefaults.AlignmentPins;

            Load += AlignmentPinsForm_Load;
        }

        /// <summary>
        /// Sizing is handed to FormDisplayHelper. AutoScroll keeps every group reachable when the
        /// form is scaled below its designed layout size.
        /// </summary>
        private void ConfigureResponsiveDisplay()
        {
            // Best display: approximately 1050x700 logical pixels.
            // Readable 14-inch/high-DPI mode: scale down automatically.
            FormDisplayHelper.ConfigureResponsiveForm(this,
                preferredSize: new Size(1050, 700),
                minimumSize: new Size(850, 560),
                maximumWorkingAreaRatio: 0.92);

            // The live alignment-pin preview is a supporting visual, not the primary
            // content.
            FormDisplayHelper.ConfigurePreviewCard(this, previewLayout, previewCard,
                minimumHeight: 280, minimumWidth: 220);

            AutoScroll = true;
        }

        /// <summary>
        /// Order matters here. The library must be loaded before LoadToolLibrary binds the combo
        /// box, and LoadUIelements then looks up the default tool in that bound list. The viewport
        /// handlers are attached before LoadUIelements, which may start Free Draw placement.
        /// </summary>
        private void AlignmentPinsForm_Load(object? sender, EventArgs e)
        {
            _library = ToolLibraryService.Load();
            LoadToolLibrary();
            InitTooltips();

            _boardView.AlignmentPinsCommitRequested += OnAlignmentPinsCommitRequested;
            _boardView.AlignmentPinsPreviewRequested += OnAlignmentPinsPreviewRequested;

            LoadUIelements();
        }

        /// <summary>
        /// Runs on every close path, including the window's close box. It turns pin mode off and
        /// detaches both handlers so the board view no longer calls into a closed form.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _boardView.IsAlignmentPinsMode = false;

            _boardView.AlignmentPinsCommitRequested -= OnAlignmentPinsCommitRequested;
            _boardView.AlignmentPinsPreviewRequested -= OnAlignmentPinsPreviewRequested;

            base.OnFormClosed(e);
        }

        /// <summary>
        /// A single viewport click supplies the anchor. The pins are rebuilt from it using the
        /// board view's current pin mode and the model reached through the board view, and
        /// Calculate and Reset become usable.
        /// </summary>
        private void OnAlignmentPinsCommitRequested(object? sender, BoardViewControl.AlignmentPinsCommitEventArgs e)
        {
            if (!rbFreeDraw.Checked)
                return; // viewport clicks only position pins in Free Draw mode

            var world = e.WorldPosition;
            _alignmentPinsWorld = BuildAlignmentPins(world, _boardView.AlignmentPinMode, _boardView.Apex.Model);
            btnReset.Enabled = true;
            btnCalculate.Enabled = true;
        }

        /// <summary>
        /// Pointer movement only refreshes the spacing fields. No points are stored, and
        /// SetNumericNoEvent keeps NumericSpacing_ValueChanged from rebuilding the predefined
        /// preview.
        /// </summary>
        private void OnAlignmentPinsPreviewRequested(object? sender, BoardViewControl.AlignmentPinsPreviewEventArgs e)
        {
            UpdateSpacingFeedback(e.WorldPosition, e.PinMode);
        }

        /// <summary>
        /// Each new selection goes through SetSelectedTool so the diameter range and helix state
        /// follow the chosen tool.
        /// </summary>
        private void cmbCutTool_SelectedIndexChanged(object? sender, EventArgs e)
        {
            SetSelectedTool(GetSelectedTool());
        }

        /// <summary>
        /// Drill tools need no check because ApplyToolRules fixes their diameter. For cylindrical
        /// tools the diameter is capped at 1.9 times the mill diameter: a 1.0 mm tool allows at
        /// most 1.9 mm.
        /// </summary>
        private void numPinSize_ValueChanged(object? sender, EventArgs e)
        {
            if (_selectedTool == null)
                return;

            if (_selectedTool.Type != ToolType.Cylindrical)
                return;

            decimal maximumPinSize = (decimal)_selectedTool.MillDiameter * 1.9M;

            if (numPinSize.Value > maximumPinSize)
                numPinSize.Value = maximumPinSize;

            // Predefined pins are drawn at this diameter, so their preview is refreshed. Free Draw
            // picks up the diameter on the next placement.
            if (rbPredefinedSpacing.Checked)
                UpdatePredefinedPreview();
        }

        /// <summary>
        /// The two buttons act as an exclusive pair. Checking this one unchecks the other under
        /// _isUpdatingUi so the other handler returns early. Unchecking it changes nothing, and the
        /// board view keeps its last pin mode.
        /// </summary>
        private void cb2Pins_CheckedChanged(object? sender, EventArgs e)
        {
            if (_isUpdatingUi)
                return;

            if (cb2Pins.Checked)
            {
                _isUpdatingUi = true;
                cb4Pins.Checked = false;
                _isUpdatingUi = false;
                SelectPinCount(AlignmentPinMode.TwoPins);
            }
        }

        /// <summary>
        /// Mirror of cb2Pins_CheckedChanged for the four-pin button.
        /// </summary>
        private void cb4Pins_CheckedChanged(object? sender, EventArgs e)
        {
            if (_isUpdatingUi)
                return;

            if (cb4Pins.Checked)
            {
                _isUpdatingUi = true;
                cb2Pins.Checked = false;
                _isUpdatingUi = false;
                SelectPinCount(AlignmentPinMode.FourPins);
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, and CheckedChanged fires for the one being
        /// cleared as well. Only the newly checked button passes, so the layout is applied once per
        /// switch.
        /// </summary>
        private void PlacementMode_CheckedChanged(object? sender, EventArgs e)
        {
            if (_isUpdatingUi)
                return;

            if (sender is not RadioButton rb || !rb.Checked)
                return;

            ApplyPlacementModeUi();
        }

        private void btnCalculate_Click(object? sender, EventArgs e)
        {
            Tool? selectedTool = GetSelectedTool();

            if (selectedTool == null)
            {
                MessageBox.Show(
                    "Please select a cutting tool for the alignment pins.\n\n" +
                    "Alignment pins are a machining operation and require an explicit tool choice.",
                    "Tool required",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                cmbCutTool.Focus();
                return;
            }

            // The required count follows the board view's mode, not the checkboxes, which
            // LoadUIelements leaves unchecked after restoring stored data.
            int requiredPins = _boardView.AlignmentPinMode == AlignmentPinMode.TwoPins ? 2 : 4;

            // A mismatch covers several cases: no click yet, predefined spacing left at zero, or a
            // point list built for the other pin count. For example, a two-point list while
            // four-pin mode is active is rejected.
            if (_alignmentPinsWorld.Count != requiredPins)
            {
                MessageBox.Show(
                    rbFreeDraw.Checked
                        ? "Select 2 or 4 pins and click their position in the viewport first."
                        : "Enter valid predefined spacing values before calculating.",
                    "Alignment pin positions required",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // The depth is kept only in the shared defaults. LoadUIelements reads it back from
            // there rather than from the stored pin data.
            _pinDefaults.PinDepth = (double)numPinDrillDepth.Value;

            // The tool passed here is the combo box selection just checked, not _selectedTool.
            // Both spacing fields are passed as shown, including a horizontal 0 in two-pin mode.
            _apex.SetAlignmentPins(_boardView.AlignmentPinMode,
                                   _alignmentPinsWorld,
                                   (double)numPinSize.Value,
                                   selectedTool,
                                   horizontalSpacing: (double)numHorSpace.Value,
                                   verticalSpacing: (double)numVertSpace.Value,
                                   placementMode: GetPlacementMode());

            // Clearing first keeps one alignment-pin operation per Calculate instead of adding
            // more. BuildAlignmentPinOperations yields one operation, or none if no tool is
            // selected.
            _apex.AlignmentPinOperations.Clear();
            _apex.AlignmentPinOperations.AddRange(BuildAlignmentPinOperations());
        }

        /// <summary>
        /// Clears the stored data, its operations and the local points, then leaves pin mode.
        /// Because AlignmentPins is then unset, LoadUIelements goes down its defaults branch.
        /// </summary>
        private void btnReset_Click(object? sender, EventArgs e)
        {
            _apex.ClearAlignmentPins();
            _apex.AlignmentPinOperations.Clear(); // ← 2nd line removes cached pin ops
            _alignmentPinsWorld.Clear();
            _boardView.EndAlignmentPinsMode();
            _boardView.Zoom = 1f; // => redraws viewport without pins
            LoadUIelements();
        }

        /// <summary>
        /// The warning appears only while Apex holds no pin data, and No is the default button.
        /// Answering No keeps the form open and moves focus to Calculate.
        /// </summary>
        private void btnClose_Click(object? sender, EventArgs e)
        {
            if (_apex.AlignmentPins == null)
            {
                DialogResult result = MessageBox.Show(
                    "You haven't calculated any Alignment Pins.\n\n" +
                    "Do you really want to exit without saving this data?",
                    "Unsaved alignment pins",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);

                if (result == DialogResult.No)
                {
                    btnCalculate.Focus();
                    return;
                }
            }

            _boardView.IsAlignmentPinsMode = false;
            Close();
        }

        /// <summary>
        /// Only drill and cylindrical tools are offered, sorted by ToolId. ValueMember makes
        /// SelectedValue the int ToolId that GetSelectedTool matches. An empty filtered list leaves
        /// nothing selected.
        /// </summary>
        private void LoadToolLibrary()
        {
            if (_library?.Tools == null)
                return;

            var tools = _library.Tools
                .Where(t => t.Type == ToolType.Drill ||
                            t.Type == ToolType.Cylindrical)
                .OrderBy(t => t.ToolId)
                .ToList();

            cmbCutTool.DataSource = tools;
            cmbCutTool.DisplayMember = "DisplayName";
            cmbCutTool.ValueMember = "ToolId";

            if (tools.Count > 0)
                cmbCutTool.SelectedIndex = 0;
        }

        /// <summary>
        /// For a drill, the diameter is locked to the tool size by setting Minimum, Maximum and
        /// Value to it, and helix is off. For a cylindrical tool, helix is forced on and locked,
        /// and the range becomes tool diameter to 1.9 times that. A 2.0 mm end mill allows 2.000 to
        /// 3.800 and starts at 2.000. Other tool types leave the controls unchanged.
        /// </summary>
        private void ApplyToolRules(Tool tool)
        {
            if (tool.Type == ToolType.Drill)
            {
                cbHelixCut.Checked = false;
                cbHelixCut.Enabled = false;
                numPinSize.Enabled = false;

                numPinSize.Minimum = (decimal)tool.MillDiameter;
                numPinSize.Maximum = (decimal)tool.MillDiameter;
                numPinSize.Value = (decimal)tool.MillDiameter;
            }
            else if (tool.Type == ToolType.Cylindrical)
            {
                cbHelixCut.Checked = true;
                cbHelixCut.Enabled = false;

                decimal toolDiameter = (decimal)tool.MillDiameter;
                decimal maximumPinDiameter = toolDiameter * 1.9M;

                numPinSize.Enabled = true;
                numPinSize.Minimum = toolDiameter;
                numPinSize.Maximum = maximumPinDiameter;
                numPinSize.Value = toolDiameter;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected or the id is not in the library. Otherwise the
        /// lookup searches the full library, not just the filtered list.
        /// </summary>
        private Tool? GetSelectedTool()
        {
            int toolId;

            if (cmbCutTool.SelectedValue is int id)
                toolId = id;
            else
                return null;

            return _library.Tools.FirstOrDefault(t => t.ToolId == toolId);
        }

        /// <summary>
        /// A null tool clears both the field and the combo selection. Otherwise the combo box is
        /// synced to the tool's id and the diameter and helix rules are applied.
        /// </summary>
        private void SetSelectedTool(Tool? tool)
        {
            if (tool == null)
            {
                _selectedTool = null;
                cmbCutTool.SelectedIndex = -1;
                return;
            }

            _selectedTool = tool;
            cmbCutTool.SelectedValue = tool.ToolId;
            ApplyToolRules(tool);
        }

        /// <summary>
        /// Called once from Load. toolTip1 is owned by components, so the designer's Dispose
        /// releases it.
        /// </summary>
        private void InitTooltips()
        {
            toolTip1.SetToolTip(cmbCutTool,
                "Select the tool used to drill or helix-cut the alignment pin holes.");
            toolTip1.SetToolTip(numPinSize,
                "Alignment pin diameter\n\n" +
                "- Drill tools: diameter is fixed to the drill size\n" +
                "- Cylindrical tools: diameter can be adjusted\n" +
                "- Maximum allowed diameter is 1.9× the tool flute diameter due to helix cutting\n" +
                "- Helix cut is enabled automatically when required");
            toolTip1.SetToolTip(cbHelixCut,
                "Indicates that the selected tool will create the pin hole using a helical cut.\n" +
                "FendaTor enables this automatically when the pin diameter is larger than the tool.");

            toolTip1.SetToolTip(numPinDrillDepth,
                "Total pin drilling depth measured downward from Z0 at the PCB top surface.\n\n" +
                "If the alignment pin should finish flush with the PCB top surface, enter the pin length.");
            toolTip1.SetToolTip(numVertSpace,
                "Vertical distance between the mirrored alignment pins.");
            toolTip1.SetToolTip(numHorSpace,
                "Horizontal distance between four predefined alignment pins.");

            toolTip1.SetToolTip(rbFreeDraw,
                "Position the pins by moving and clicking in the PCB viewport.");
            toolTip1.SetToolTip(rbPredefinedSpacing, "Position pins symmetrically around the PCB centre using exact " +
                            "spacing values.");

            toolTip1.SetToolTip(cb2Pins,
                "Place two alignment pins on the PCB vertical centreline.\n" +
                "Move vertically to set their spacing.");
            toolTip1.SetToolTip(cb4Pins, "Place four alignment pins mirrored horizontally and vertically around " +
                                "the PCB centre.");

            toolTip1.SetToolTip(btnCalculate,
                "Save the current alignment pin positions, tool, diameter and drill depth for Manufacturing.");
            toolTip1.SetToolTip(btnReset, "Remove the calculated alignment pins and clear the current placement.");
            toolTip1.SetToolTip(btnClose, "Close the Alignment Pins window.");
        }

        /// <summary>
        /// Mirrors the anchor across the board centre taken from the model bounds. In two-pin mode
        /// x is forced to the centre line, giving (cx, y) and (cx, 2cy − y). Four-pin mode adds the
        /// mirrored column at 2cx − x. With X bounds 0 to 100, Y bounds 0 to 60 and a click at (20,
        /// 10), four pins give (20, 10), (20, 50), (80, 10) and (80, 50).
        /// </summary>
        private List<PointF> BuildAlignmentPins(
                            (double X, double Y) anchor,
                            AlignmentPinMode mode,
                            BoardViewModel model)
        {
            float centerX = (float)((model.MinX + model.MaxX) / 2.0);
            float centerY = (float)((model.MinY + model.MaxY) / 2.0);

            float leftX = mode == AlignmentPinMode.TwoPins ? centerX : (float)anchor.X;
            float topY = (float)anchor.Y;

            float rightX = 2f * centerX - leftX;
            float bottomY = 2f * centerY - topY;

            var pins = new List<PointF>
            {
                new(leftX,  topY),
                new(leftX,  bottomY)
            };

            if (mode == AlignmentPinMode.FourPins)
            {
                pins.Add(new(rightX, topY));
                pins.Add(new(rightX, bottomY));
            }

            return pins;
        }

        /// <summary>
        /// Each spacing is twice the pointer's distance from the centre. With centre Y 30 and
        /// pointer Y 10, the mirror is at 50 and the vertical spacing is 40. Two-pin mode reports
        /// horizontal as 0. Values pass through SetNumericNoEvent, which clamps them to each
        /// field's range.
        /// </summary>
        private void UpdateSpacingFeedback((double X, double Y) anchor, AlignmentPinMode mode)
        {
            double centerX = (_apex.Model.MinX + _apex.Model.MaxX) / 2.0;
            double centerY = (_apex.Model.MinY + _apex.Model.MaxY) / 2.0;

            double mirroredY = 2.0 * centerY - anchor.Y;
            double mirroredX = 2.0 * centerX - anchor.X;

            double vertical = Math.Abs(anchor.Y - mirroredY);
            double horizontal = Math.Abs(anchor.X - mirroredX);

            if (mode == AlignmentPinMode.TwoPins)
            {
                SetNumericNoEvent(numVertSpace, (decimal)vertical);
                SetNumericNoEvent(numHorSpace, decimal.Zero);
            }
            else
            {
                SetNumericNoEvent(numVertSpace, (decimal)vertical);
                SetNumericNoEvent(numHorSpace, (decimal)horizontal);
            }
        }

        /// <summary>
        /// Clamping first avoids the ArgumentOutOfRangeException that NumericUpDown throws for
        /// out-of-range values. The previous flag value is restored rather than set to false, so an
        /// outer update stays guarded. The flag only silences handlers that check it;
        /// numPinSize_ValueChanged does not.
        /// </summary>
        private void SetNumericNoEvent(NumericUpDown nud, decimal value)
        {
            if (value < nud.Minimum) value = nud.Minimum;
            if (value > nud.Maximum) value = nud.Maximum;

            bool old = _isUpdatingUi;
            _isUpdatingUi = true;
            nud.Value = value;
            _isUpdatingUi = old;
        }

        /// <summary>
        /// Only user edits in Predefined Spacing rebuild the preview. Values pushed by the viewport
        /// feedback are skipped by the flag.
        /// </summary>
        private void NumericSpacing_ValueChanged(object? sender, EventArgs e)
        {
            if (_isUpdatingUi || !rbPredefinedSpacing.Checked)
                return;

            UpdatePredefinedPreview();
        }

        /// <summary>
        /// Builds one top-layer operation from the same values Calculate passes to
        /// SetAlignmentPins. It returns an empty list if no tool is selected.
        /// </summary>
        private List<ManufacturingOperation> BuildAlignmentPinOperations()
        {
            Tool? selectedTool = GetSelectedTool();

            if (selectedTool == null)
                return new List<ManufacturingOperation>();

            var op = new ManufacturingOperation
            {
                JobType = JobType.AlignmentPins,
                Layer = BoardLayer.Top,
                Tool = selectedTool,
                AlignmentPins = new AlignmentPinsData(
                                         _boardView.AlignmentPinMode,
                                         _alignmentPinsWorld,
                                         (double)numPinSize.Value,
                                         selectedTool,
                                         horizontalSpacing: (double)numHorSpace.Value,
                                         verticalSpacing: (double)numVertSpace.Value,
                                         placementMode: GetPlacementMode())
            };

            return new List<ManufacturingOperation> { op };
        }

        /// <summary>
        /// With no stored pin data it resets everything to defaults and leaves no pin count chosen.
        /// With stored data it restores the controls, points and board view state and shows the
        /// saved pins. The drill depth always comes from the defaults in both cases.
        /// </summary>
        private void LoadUIelements()
        {
            SetNumericNoEvent(numPinDrillDepth, (decimal)_pinDefaults.PinDepth);

            AlignmentPinsData? data = _apex.AlignmentPins;

            if (data == null)
            {
                cb2Pins.CheckedChanged -= cb2Pins_CheckedChanged;
                cb4Pins.CheckedChanged -= cb4Pins_CheckedChanged;

                // Both buttons start unchecked, so ApplyPlacementModeUi below finds no pin count,
                // ends viewport placement and returns.
                cb2Pins.Checked = false;
                cb4Pins.Checked = false;

                cb2Pins.CheckedChanged += cb2Pins_CheckedChanged;
                cb4Pins.CheckedChanged += cb4Pins_CheckedChanged;

                _boardView.EndAlignmentPinsMode();
                _boardView.Zoom = 1f; // zooms out to redraw fitted board

                _alignmentPinsWorld.Clear();

                SetNumericNoEvent(numVertSpace, decimal.Zero);
                SetNumericNoEvent(numHorSpace, decimal.Zero);

                // Set under the flag so PlacementMode_CheckedChanged does not apply the layout
                // before the tool and pin size are in place.
                _isUpdatingUi = true;
                rbFreeDraw.Checked = true;
                rbPredefinedSpacing.Checked = false;
                _isUpdatingUi = false;

                // The default tool is searched only in the filtered combo list. If it is unset or
                // missing, the selection is cleared and Calculate will ask for a tool.
                int? defaultToolId = _pinDefaults.DefaultToolId;

                var tools = cmbCutTool.DataSource as List<Tool>;
                Tool? defaultTool = null;

                if (defaultToolId.HasValue && tools != null)
                {
                    defaultTool = tools.FirstOrDefault(t => t.ToolId == defaultToolId.Value);
                }

                SetSelectedTool(defaultTool);

                btnReset.Enabled = false;
                btnCalculate.Enabled = false;

                numPinSize.DecimalPlaces = 3;
                // Clamped to whatever range the last applied tool left on the control, so a
                // default larger than 1.9 times a cylindrical tool's diameter is cut down.
                numPinSize.Value = Math.Clamp((decimal)_pinDefaults.PinSize, numPinSize.Minimum, numPinSize.Maximum);

                ApplyPlacementModeUi();

                return;
            }

            cb2Pins.CheckedChanged -= cb2Pins_CheckedChanged;
            cb4Pins.CheckedChanged -= cb4Pins_CheckedChanged;

            cb2Pins.Checked = data.Mode == AlignmentPinMode.TwoPins;
            cb4Pins.Checked = data.Mode == AlignmentPinMode.FourPins;

            cb2Pins.CheckedChanged += cb2Pins_CheckedChanged;
            cb4Pins.CheckedChanged += cb4Pins_CheckedChanged;

            _isUpdatingUi = true;
            rbFreeDraw.Checked = data.PlacementMode == AlignmentPinPlacementMode.FreeDraw;
            rbPredefinedSpacing.Checked = data.PlacementMode == AlignmentPinPlacementMode.PredefinedSpacing;
            _isUpdatingUi = false;

            // Changing the selection can reapply tool rules, which reset the pin diameter. This is
            // why the stored diameter is written afterwards.
            cmbCutTool.SelectedValue = data.Tool.ToolId;

            if (data.HorizontalSpacing.HasValue)
                SetNumericNoEvent(numHorSpace, (decimal)data.HorizontalSpacing.Value);
            else
                SetNumericNoEvent(numHorSpace, decimal.Zero);

            if (data.VerticalSpacing.HasValue)
                SetNumericNoEvent(numVertSpace, (decimal)data.VerticalSpacing.Value);
            else
                SetNumericNoEvent(numVertSpace, decimal.Zero);

            // numPinSize_ValueChanged does not check _isUpdatingUi, so in Predefined Spacing it
            // may rebuild the point list from the spacing fields here.
            SetNumericNoEvent(numPinSize, (decimal)data.PinDiameter);

            // Assigned after the diameter so any rebuild triggered above is overwritten. ToList
            // gives the form its own list, apart from the stored data's collection.
            _alignmentPinsWorld = data.PinsWorld.ToList();

            btnReset.Enabled = true;
            btnCalculate.Enabled = true;

            // Must be set before ApplyPlacementModeUi, which draws the stored preview using the
            // board view's mode and diameter.
            _boardView.AlignmentPinMode = data.Mode;
            _boardView.AlignmentPinDiameter = (float)data.PinDiameter;

            // Restores the saved pins as they are instead of clearing them for Free Draw or
            // recomputing them from the spacing fields.
            ApplyPlacementModeUi(preserveStoredPoints: true);

            // Freeze after reloading all the stored settings from Apex
            cb2Pins.CheckedChanged -= cb2Pins_CheckedChanged;
            cb4Pins.CheckedChanged -= cb4Pins_CheckedChanged;

            // With both unchecked, a later placement-mode switch finds no pin count and ends
            // viewport placement. UpdatePredefinedPreview also returns early until a count is
            // chosen again.
            cb2Pins.Checked = false;
            cb4Pins.Checked = false;

            cb2Pins.CheckedChanged += cb2Pins_CheckedChanged;
            cb4Pins.CheckedChanged += cb4Pins_CheckedChanged;
        }

        /// <summary>
        /// Pushes the mode and current diameter to the board view before placement starts.
        /// ApplyPlacementModeUi then either restarts Free Draw with an empty point list or rebuilds
        /// the predefined preview.
        /// </summary>
        private void SelectPinCount(AlignmentPinMode mode)
        {
            _boardView.AlignmentPinMode = mode;
            _boardView.AlignmentPinDiameter = (float)numPinSize.Value;

            // Move preview away from center to see pins at default positions
            _boardView.Zoom = 0.8f;

            ApplyPlacementModeUi();
        }

        /// <summary>
        /// The vertical field is editable only in Predefined Spacing, and the horizontal one only
        /// there and with four pins. The rest decides whether to stop placement, rebuild the
        /// predefined pins, show stored pins or start Free Draw.
        /// </summary>
        private void ApplyPlacementModeUi(bool preserveStoredPoints = false)
        {
            bool predefined = rbPredefinedSpacing.Checked;
            bool twoPins = cb2Pins.Checked;
            bool pinCountSelected = cb2Pins.Checked || cb4Pins.Checked;

            // Enable/disable editing
            numVertSpace.ReadOnly = !predefined;
            numHorSpace.ReadOnly = !predefined || twoPins;

            // Visual feedback
            numVertSpace.BackColor = predefined
                ? SystemColors.Window
                : SystemColors.Control;

            numHorSpace.BackColor = predefined && !twoPins
                ? SystemColors.Window
                : SystemColors.Control;

            // Toggling button visibility of numeric up and down arrow
            numVertSpace.Controls[0].Visible = predefined;
            numHorSpace.Controls[0].Visible = predefined && !twoPins;

            // Helper text
            lblPlacementHint.Text = predefined
                ? "Enter exact centre-to-centre spacing. The viewport preview updates immediately."
                : "Move the preview in the viewport and click once to lock the pin positions.";

            // With no count chosen, Calculate is disabled and placement ends. The current points
            // are left as they are.
            if (!pinCountSelected)
            {
                _boardView.EndAlignmentPinsMode();
                btnCalculate.Enabled = false;
                return;
            }

            if (predefined)
            {
                // Prevent leftover FreeDraw placeholder points from remaining active because
                // placement mode changed while the viewport was in FreeDraw preview mode.
                if (twoPins)
                    SetNumericNoEvent(numHorSpace, decimal.Zero);

                // Opened from stored Apex settings => show stored pins and do not recompute from
                // potentially unsaved numeric controls.
                if (preserveStoredPoints && _alignmentPinsWorld.Count > 0)
                {
                    _boardView.ShowAlignmentPinsPreview(
                        _alignmentPinsWorld,
                        (float)numPinSize.Value,
                        _boardView.AlignmentPinMode);
                    return;
                }

                UpdatePredefinedPreview();
                return;
            }

            // Switching into Free Draw discards earlier points, so a new viewport click is needed
            // before Calculate is enabled again.
            if (!preserveStoredPoints)
            {
                _alignmentPinsWorld.Clear();
                btnCalculate.Enabled = false;
            }

            // The board view must have the current diameter before it draws either the stored pins
            // or the live Free Draw preview.
            _boardView.AlignmentPinDiameter = (float)numPinSize.Value;

            // Opened from stored Apex settings => show stored pins
            if (preserveStoredPoints && _alignmentPinsWorld.Count > 0)
            {
                _boardView.ShowAlignmentPinsPreview(
                    _alignmentPinsWorld,
                    (float)numPinSize.Value,
                    _boardView.AlignmentPinMode);
                return;
            }

            // Start automatically in Free Draw. No extra user action required.
            _boardView.BeginAlignmentPinsMode();
        }

        /// <summary>
        /// Places pins symmetrically about the board centre. With centre (50, 30), vertical 40 and
        /// horizontal 60, four pins give (20, 50), (20, 10), (80, 50) and (80, 10); two pins give
        /// (50, 50) and (50, 10). Zero spacing clears the points and ends placement. Reset then
        /// stays enabled only if stored data exists.
        /// </summary>
        private void UpdatePredefinedPreview()
        {
            if (!rbPredefinedSpacing.Checked || (!cb2Pins.Checked && !cb4Pins.Checked))
                return;

            double vertical = (double)numVertSpace.Value;
            // Horizontal spacing is ignored for two pins, so a leftover value in that field has no
            // effect.
            double horizontal = cb4Pins.Checked ? (double)numHorSpace.Value : 0.0;

            if (vertical <= 0.0 || (!cb2Pins.Checked && horizontal <= 0.0))
            {
                _alignmentPinsWorld.Clear();
                _boardView.EndAlignmentPinsMode();
                btnCalculate.Enabled = false;
                btnReset.Enabled = _apex.AlignmentPins != null;
                return;
            }

            float centerX = (float)((_apex.Model.MinX + _apex.Model.MaxX) / 2.0);
            float centerY = (float)((_apex.Model.MinY + _apex.Model.MaxY) / 2.0);

            float halfV = (float)(vertical / 2.0);
            float halfH = (float)(horizontal / 2.0);

            _alignmentPinsWorld = cb2Pins.Checked
                ? new List<PointF>
                    {
                        new(centerX, centerY + halfV),
                        new(centerX, centerY - halfV)
                    }
                : new List<PointF>
                    {
                        new(centerX - halfH, centerY + halfV),
                        new(centerX - halfH, centerY - halfV),
                        new(centerX + halfH, centerY + halfV),
                        new(centerX + halfH, centerY - halfV)
                    };

            // Drawn with the board view's mode, which SelectPinCount keeps in step with the
            // checked button.
            _boardView.ShowAlignmentPinsPreview(
                _alignmentPinsWorld,
                (float)numPinSize.Value,
                _boardView.AlignmentPinMode);

            btnCalculate.Enabled = true;
            btnReset.Enabled = true;
        }

        /// <summary>
        /// Anything other than Predefined Spacing is reported as Free Draw.
        /// </summary>
        private AlignmentPinPlacementMode GetPlacementMode()
        {
            return rbPredefinedSpacing.Checked
                ? AlignmentPinPlacementMode.PredefinedSpacing
                : AlignmentPinPlacementMode.FreeDraw;
        }
    }
}
