/*
 * Collects contour-isolation settings (tool, extra passes, overlap, layer, cut side and extra
 * offset) and passes them to the board view's CalculateContours. The constructor stores the board
 * view and the contouring defaults. The Load handler then reads the tool library and fills the
 * controls from those defaults. Picking a tool updates _selectedTool and a summary label colored
 * by validity. Calculate re-checks the tool, then ValidateInputs, before reading the controls. The
 * Show Top and Show Bottom buttons set the board view's layer visibility flags and repaint it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FendaTor.Cam.Tools;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Core.Settings;

namespace BraleTia.Forms
{
    public partial class CalcContoursForm : Form
    {
        /// <summary>
        /// Read from the layer radio buttons by GetSelectedLayer, where All is the fallback when
        /// neither Top nor Bottom is checked.
        /// </summary>
        public enum LayerSelection
        {
            All,
            Top,
            Bottom
        }

        /// <summary>
        /// Filled by the Load handler, and read only by LoadUIelements.
        /// </summary>
        private ToolLibrary _library;
        /// <summary>
        /// Stays null until LoadUIelements or the combo handler assigns it; IsValidContourTool
        /// treats null as invalid.
        /// </summary>
        private Tool _selectedTool;
        /// <summary>
        /// Assigned only when the tool library is empty, just before the error dialog shows it.
        /// </summary>
        private string ErrorMessage = "";

        private readonly BoardViewControl _boardView;
        private readonly ApexClass _apex;
        private readonly ContouringDefaults _contourDefaults;
        /// <summary>
        /// Reads _apex.CuttingDefaults.Contouring at once, so apex and its defaults must exist
        /// before the form is built; the Load handler is attached here, not in the designer.
        /// </summary>
        public CalcContoursForm(BoardViewControl boardView, ApexClass apex)
        {
            InitializeComponent();
            _boardView = boardView;
            _apex = apex;
            _contourDefaults = _apex.CuttingDefaults.Contouring;
            this.Load += CalcContoursForm_Load;
        }

        public void CalcContoursForm_Load(object sender, EventArgs e)
        {
            // The library must be loaded first because LoadUIelements sorts and binds
            // _library.Tools.
            _library = ToolLibraryService.Load();
            LoadUIelements();
        }

        private void cmbTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedTool = (Tool)cmbTool.SelectedItem;

            // Tip uses up to three decimals and angle up to one, e.g. tip 0.1 and angle 60 give
            // "Tip: 0.1 mm, Angle: 60°".
            var toolStr =
                $"Cut Z: xxx, " +
                $"Tip: {_selectedTool.TipSize:0.###} mm, " +
                $"Angle: {_selectedTool.Angle:0.#}°";

            bool isValid = IsValidContourTool(_selectedTool);
            // An unsuitable tool stays selected; only the label turns dark red.
            UpdateLabel(lblCutSettings, toolStr, isValid);
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            if (!IsValidContourTool(_selectedTool))
            {
                MessageBox.Show(
                    "The selected tool is not suitable for contour isolation.\n\nPlease choose a V-bit or a tool with a valid tip size.",
                    "Invalid Tool",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            // ValidateInputs repeats the tool check, so this call reports the first failing
            // setting.
            if (!ValidateInputs(out string error))
            {
                MessageBox.Show(error, "Invalid settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // This is the extra-pass count from the spinner; LoadUIelements put Passes - 1 there.
            int passes = (int)numMultiPass.Value;
            int overlapPercent = (int)numOverlap.Value;
            LayerSelection layer = GetSelectedLayer();
            CutSide cutSide = GetSelectedCutSide();
            // The spinner holds four decimals; the conversion to double keeps them.
            double extraOffset = (double)numExtraOffset.Value;

            _boardView.CalculateContours(_selectedTool, passes, overlapPercent, layer, cutSide, extraOffset);
        }


        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void UpdateLabel(Label label, string text, bool isValid = true)
        {
            label.Text = text;

            label.ForeColor = isValid ? SystemColors.ControlText : Color.DarkRed;
        }

        /// <summary>
        /// Conical tools pass whatever their tip size is, e.g. a conical tool with tip 0 is valid,
        /// but any other type with tip 0 is rejected.
        /// </summary>
        private bool IsValidContourTool(Tool tool)
        {
            if (tool == null)
                return false;

            // Conical tools are valid by type
            if (tool.Type == ToolType.Conical)
                return true;

            // Otherwise require a meaningful tip size
            return tool.TipSize > 0;
        }

        private LayerSelection GetSelectedLayer()
        {
            if (rbTopLayer.Checked)
                return LayerSelection.Top;

            if (rbBottomLayer.Checked)
                return LayerSelection.Bottom;

            return LayerSelection.All;
        }

        /// <summary>
        /// Outside is also returned when no cut-side button is checked.
        /// </summary>
        private CutSide GetSelectedCutSide()
        {
            if (rbInside.Checked)
                return CutSide.Inside;

            if (rbCenter.Checked)
                return CutSide.Center;

            return CutSide.Outside;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure; errorMessage is empty only on
        /// success.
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

            // The text must parse to exactly 1; "01" parses and passes, "1.0" does not.
            if (!int.TryParse(txtPass.Text, out int passValue) || passValue != 1)
            {
                errorMessage = "Master pass must be set to 1.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(numMultiPass.Text))
            {
                errorMessage = "Please enter a value for Extra passes.";
                return false;
            }

            if (numMultiPass.Value < 0 || numMultiPass.Value > 20)
            {
                errorMessage = "Extra passes must be between 0 and 20.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(numOverlap.Text))
            {
                errorMessage = "Please enter a value for Pass overlap.";
                return false;
            }

            // The spinner itself allows 10 to 90, so values from 81 to 90 are turned away here.
            if (numOverlap.Value < 0 || numOverlap.Value > 80)
            {
                errorMessage = "Pass overlap must be between 0 and 80%.";
                return false;
            }

            if (!rbAllLayers.Checked && !rbTopLayer.Checked && !rbBottomLayer.Checked)
            {
                errorMessage = "Please select which layer(s) to apply contouring to.";
                return false;
            }

            return true;
        }

        private void btnShowTopLayer_Click(object sender, EventArgs e)
        {
            // The flags are set as a pair so that only one layer is visible; Invalidate makes the
            // view repaint with them.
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
        private void LoadUIelements()
        {
            // Sorted by ToolId so the combo lists tools in id order and First() gives the lowest
            // id.
            var sortedTools = _library.Tools
                .OrderBy(t => t.ToolId)
                .ToList();

            // The display and value members are set before DataSource so the binding uses them
            // from the start.
            cmbTool.DisplayMember = "DisplayName";
            cmbTool.ValueMember   = "ToolId";
            cmbTool.DataSource    = sortedTools;

            if (sortedTools.Any())
            {
                int defaultToolId = _contourDefaults.DefaultToolId ?? 0;

                // A null DefaultToolId becomes 0; with no match the lowest id wins, e.g. default 5
                // and ids 2 and 7 pick tool 2.
                var defaultTool = sortedTools.FirstOrDefault(t => t.ToolId == defaultToolId)
                                  ?? sortedTools.First();

                cmbTool.SelectedValue = defaultTool.ToolId;
                _selectedTool = defaultTool;

                bool isValid = IsValidContourTool(_selectedTool);

                var toolStr =
                    $"Cut Z: xxx, " +
                    $"Tip: {_selectedTool.TipSize:0.###} mm, " +
                    $"Angle: {_selectedTool.Angle:0.#}°";

                UpdateLabel(lblCutSettings, toolStr, isValid);
            }
            else
            {
                ErrorMessage = "No tools found in the tool library. Please add tools before calculating contours.";
                MessageBox.Show(
                    ErrorMessage,
                    "Tool Library Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                // With no tools, _selectedTool stays null and Calculate stays disabled.
                btnCalculate.Enabled = false;
            }

            // Passes counts the master pass, e.g. 3 gives 2 extra; the setters throw unless the
            // defaults fit the spinner ranges (0–20, 10–90, 0–20).
            numMultiPass.Value = _contourDefaults.Passes - 1; // master pass + extra passes
            numOverlap.Value   = _contourDefaults.PassOverlapPercent;
            txtPass.Text       = "1";
            txtPass.ReadOnly   = true;
            rbAllLayers.Checked = true;
            numExtraOffset.Value = (decimal)_contourDefaults.ExtraOffset;

            // A value matching no case leaves no cut-side button checked.
            switch (_contourDefaults.CutSide)
            {
                case CutSide.Inside: rbInside.Checked = true; break;
                case CutSide.Center: rbCenter.Checked = true; break;
                case CutSide.Outside: rbOutside.Checked = true; break;
                default: break;
            }
        }
    }
}
