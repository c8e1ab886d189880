/*
 * Lets the user pick a conical tool, cut depth, pass overlap, copper side and feature types, then
 * builds solder mask removal toolpaths for pads and vias. On load the form reads the tool library
 * and the solder mask defaults held by the ApexClass instance and fills the controls. Calculate
 * writes depth and overlap back into those defaults, clears the shared toolpath list and calls
 * SolderMaskToolpathBuilder.Build once per chosen side. Results live in _apex.SolderMaskToolpaths,
 * which Reset empties before asking the board view to repaint.
 */
using Clipper2Lib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Cam.Tools;
using FendaTor.ViewModel;
using FendaTor.Geometry;
using FendaTor.Cam.Toolpaths;
namespace BraleTia.Forms
{
    public class SolderMaskForm : Form
    {
        private readonly BoardViewControl _boardView;
        private readonly ApexClass _apex;
        private ToolLibrary _library;
        private Tool _selectedTool;
        string ErrorMessage = "";
        /// <summary>
        /// Settings taken from _apex.CuttingDefaults; read when the controls are filled, and
        /// updated with cut depth and overlap on every Calculate.
        /// </summary>
        private FendaTor.Core.Settings.SolderMaskRemovalDefaults _soldermaskDefaults;

        private int totalSkippedPads = 0;
        private int totalSkippedVias = 0;

        public SolderMaskForm(ApexClass apex, BoardViewControl boardView)
        {
            InitializeComponent();
            _boardView = boardView;
            _apex = apex;


            _soldermaskDefaults = _apex.CuttingDefaults.SolderMaskRemoval;


            // Controls are filled on Load, after InitializeComponent has created them, so saved
            // defaults are applied to live controls.
            this.Load += SolderMaskForm_Load;
        }

        public void SolderMaskForm_Load(object sender, EventArgs e)
        {
            LoadUIelements();
        }

        private void cmbTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is bound to conical tools only, so the cast always yields a Tool or null.
            _selectedTool = (Tool)cmbTool.SelectedItem;

            string label = $"Cut Z: xxx, " +
                $"Tip: {_selectedTool.TipSize:0.###} mm, " +
                $"Angle: {_selectedTool.Angle:0.#}°";

            var isValid = IsValidRemovalTool(_selectedTool);
            UpdateLabel(lblCutSettings, label, isValid);
        }
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            if (_apex?.Model == null)
                return;

            if (_selectedTool == null)
            {
                MessageBox.Show(
                    "Please select a soldermask removal tool.",
                    "No Tool Selected",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (!cbPads.Checked && !cbVias.Checked)
            {
                MessageBox.Show(
                    "Please select at least one object type.\n\n" +
                    "Enable Pads and/or Vias before calculating soldermask removal.",
                    "Nothing Selected",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // Clearing first makes a repeated Calculate replace the earlier result instead of
            // appending to it.
            _apex.SolderMaskToolpaths.Clear();

            int skippedPads = 0;
            int skippedVias = 0;

            double cutDepth = (double)numericCutDepth.Value;
            int overlapPercent = (int)numOverlap.Value;
            // Storing the values here means the next opening of the form starts from what was last
            // calculated.
            _soldermaskDefaults.CutDepth = cutDepth;
            _soldermaskDefaults.PassOverlapPercent = overlapPercent;

            BoardViewModel model = _apex.Model;

            // All Layers runs both this block and the bottom block, so it adds two toolpaths to
            // the list; Top or Bottom alone adds one.
            if (rbAllLayers.Checked || rbTopLayer.Checked)
            {
                var padsTop = cbPads.Checked
                    ? model.Pads.Where(p => IsPadOnLayer(p, "F.Cu")).ToList()
                    : new List<Pad>();

                // Vias are not filtered by layer, so every via is passed to the build for each
                // side.
                var viasTop = cbVias.Checked
                    ? model.Vias.ToList()
                    : new List<Via>();

                var resultTop = SolderMaskToolpathBuilder.Build(
                    padsTop,
                    viasTop,
                    _selectedTool,
                    "F.Cu",
                    overlapPercent,
                    _soldermaskDefaults.Direction
                );

                _apex.SolderMaskToolpaths.Add(resultTop.Toolpath);
                skippedPads += resultTop.SkippedPads;
                skippedVias += resultTop.SkippedVias;
            }

            if (rbAllLayers.Checked || rbBottomLayer.Checked)
            {
                var padsBottom = cbPads.Checked
                    ? model.Pads.Where(p => IsPadOnLayer(p, "B.Cu")).ToList()
                    : new List<Pad>();

                var viasBottom = cbVias.Checked
                    ? model.Vias.ToList()
                    : new List<Via>();

                var resultBottom = SolderMaskToolpathBuilder.Build(
                    padsBottom,
                    viasBottom,
                    _selectedTool,
                    "B.Cu",
                    overlapPercent,
                    _soldermaskDefaults.Direction
                );

                _apex.SolderMaskToolpaths.Add(resultBottom.Toolpath);
                skippedPads += resultBottom.SkippedPads;
                skippedVias += resultBottom.SkippedVias;
            }

            // Skip counts are summed over both sides, so the warning shows the total for the whole
            // run.
            if (skippedPads > 0 || skippedVias > 0)
            {
                MessageBox.Show(
                    $"Skipped pads: {skippedPads}\n" +
                    $"Skipped vias: {skippedVias}\n\n" +
                    $"Reason: tool tip larger than the feature size.",
                    "Soldermask Warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            // Count is the number of toolpaths in the list: 2 for All Layers, 1 for a single side.
            MessageBox.Show(
                $"Soldermask toolpaths generated: {_apex.SolderMaskToolpaths.Count}",
                "Soldermask Calculated",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            _apex.SolderMaskToolpaths.Clear();
            // Repaints the board so the cleared toolpaths disappear from the view.
            _boardView.Invalidate();
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();

        /// <summary>
        /// True for any conical or cylindrical tool whatever its tip size, and for any other tool
        /// type with a positive tip size; a null tool is invalid.
        /// </summary>
        private bool IsValidRemovalTool(Tool tool)
        {
            if (tool == null)
                return false;

            return tool.Type == ToolType.Conical ||
                   tool.Type == ToolType.Cylindrical ||
                   tool.TipSize > 0;
        }

        /// <summary>
        /// A pad on "*.Cu" belongs to both sides; that wildcard is compared exactly, while named
        /// layers are compared ignoring case.
        /// </summary>
        private bool IsPadOnLayer(Pad pad, string layer)
        {
            if (pad.Layer == "*.Cu")
                return true;

            return string.Equals(pad.Layer, layer, StringComparison.OrdinalIgnoreCase);
        }
        private void UpdateLabel(Label label, string text, bool isValid = true)
        {
            label.Text = text;
            // An invalid tool shows its settings in dark red instead of the normal text colour.
            label.ForeColor = isValid
                ? SystemColors.ControlText
                : Color.DarkRed;
        }
        private void LoadUIelements()
        {
            _library = ToolLibraryService.Load();

            // Get conical tools only
            var removalTools = _library.Tools
                                   .Where(t => t.Type == ToolType.Conical)
                                   .OrderBy(t => t.ToolId)
                                   .ToList();
            cmbTool.DisplayMember = "DisplayName";
            cmbTool.ValueMember = "ToolId";
            cmbTool.DataSource = removalTools;

            if (removalTools.Any())
            {
                // Uses the saved DefaultToolId when a listed tool has it; when no default is set,
                // or the saved id is not among the conical tools, the lowest ToolId (the list is
                // sorted) is chosen instead.
                var matchingTool = _soldermaskDefaults.DefaultToolId.HasValue ? removalTools.FirstOrDefault(t => t.ToolId == _soldermaskDefaults.DefaultToolId.Value) ?? removalTools.First() : removalTools.First();
                cmbTool.SelectedValue = matchingTool.ToolId;

                // Sets the selection and label here too, so the form starts in the same state the
                // combo handler would produce.
                _selectedTool = matchingTool;
                var isValid = IsValidRemovalTool(_selectedTool);
                string label = $"Cut Z: xxx, " +
                $"Tip: {_selectedTool.TipSize:0.###} mm, " +
                $"Angle: {_selectedTool.Angle:0.#}°";
                UpdateLabel(lblCutSettings, label, isValid);
            }
            else
            { 
                ErrorMessage = "No conical tools found in the tool library. Please add tools before calculating contours.";
                MessageBox.Show(
                    ErrorMessage,
                    "Tool Library Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // With no tools _selectedTool stays null; disabling Calculate keeps the form from
                // building without a tool.
                btnCalculate.Enabled = false;
            }

            cbPads.Checked = _soldermaskDefaults.RemovePads;
            cbVias.Checked = _soldermaskDefaults.RemoveVias;

            numericCutDepth.Value = (decimal)_soldermaskDefaults.CutDepth;
            // NumericUpDown throws if Value lies outside Minimum..Maximum, so the stored overlap
            // is clamped to the 10..90 range first; a saved 95 shows as 90, a saved 5 as 10.
            decimal overlap = (decimal)_soldermaskDefaults.PassOverlapPercent;
            overlap = Math.Clamp(overlap, numOverlap.Minimum, numOverlap.Maximum);
            numOverlap.Value = overlap;
        }
        /// <summary>
        /// Collects pads whose layer equals the given name exactly, ignoring case (so "*.Cu" pads
        /// are not included), and every via, into one SolderMaskData for that layer and the
        /// selected tool.
        /// </summary>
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
                    job.Pads.Add(pad);
            }

            foreach (var via in _apex.Model.Vias)
            {
                job.Vias.Add(via);
            }

            return job;
        }

        /// <summary>
        /// Releases the designer component container when the form is disposed explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblToolSelect;
        private Label lblCutDepth;
        private ComboBox cmbTool;
        private RadioButton rbAllLayers;
        private RadioButton rbTopLayer;
        private RadioButton rbBottomLayer;
        private Label lblLayers;
        private Label lblOverlap;
        private NumericUpDown numOverlap;
        private FlowLayoutPanel flowLayoutPanel4;
        private Button btnClose;
        private PictureBox pictureBox1;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel_top;
        private FlowLayoutPanel flowLayoutPanel_calc;
        private Button btnCalculate;
        private NumericUpDown numericCutDepth;
        private Label lblToolParams;
        private Label lblCutSettings;
        private Label label1;
        private CheckBox cbVias;
        private CheckBox cbPads;
        private Button btnReset;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;

        /// <summary>
        /// Builds the layout: a 70/30 outer table with settings, picture, action buttons and Close.
        /// Overlap runs 10 to 90 in steps of 10, cut depth allows four decimals, and All Layers
        /// starts checked. It also hooks up the combo and button handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            lblCutSettings = new Label();
            lblToolParams = new Label();
            lblToolSelect = new Label();
            cmbTool = new ComboBox();
            lblLayers = new Label();
            lblOverlap = new Label();
            lblCutDepth = new Label();
            numOverlap = new NumericUpDown();
            numericCutDepth = new NumericUpDown();
            label1 = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            rbAllLayers = new RadioButton();
            rbBottomLayer = new RadioButton();
            rbTopLayer = new RadioButton();
            tableLayoutPanel4 = new TableLayoutPanel();
            cbPads = new CheckBox();
            cbVias = new CheckBox();
            flowLayoutPanel4 = new FlowLayoutPanel();
            btnClose = new Button();
            pictureBox1 = new PictureBox();
            panel1 = new Panel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            flowLayoutPanel_top = new FlowLayoutPanel();
            btnReset = new Button();
            flowLayoutPanel_calc = new FlowLayoutPanel();
            btnCalculate = new Button();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numOverlap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericCutDepth).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel1.SuspendLayout();
            flowLayoutPanel_top.SuspendLayout();
            flowLayoutPanel_calc.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel4, 1, 1);
            tableLayoutPanel1.Controls.Add(pictureBox1, 1, 0);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(2, 1, 2, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(5);
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 82.35294F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 17.647058F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 9F));
            tableLayoutPanel1.Size = new Size(578, 459);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel2.Controls.Add(lblCutSettings, 1, 2);
            tableLayoutPanel2.Controls.Add(lblToolParams, 0, 2);
            tableLayoutPanel2.Controls.Add(lblToolSelect, 0, 0);
            tableLayoutPanel2.Controls.Add(cmbTool, 0, 1);
            tableLayoutPanel2.Controls.Add(lblLayers, 0, 6);
            tableLayoutPanel2.Controls.Add(lblOverlap, 0, 4);
            tableLayoutPanel2.Controls.Add(lblCutDepth, 0, 3);
            tableLayoutPanel2.Controls.Add(numOverlap, 1, 4);
            tableLayoutPanel2.Controls.Add(numericCutDepth, 1, 3);
            tableLayoutPanel2.Controls.Add(label1, 0, 10);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 7);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 0, 11);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(7, 6);
            tableLayoutPanel2.Margin = new Padding(2, 1, 2, 1);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 13;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.Size = new Size(393, 367);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // lblCutSettings
            // 
            lblCutSettings.AutoSize = true;
            lblCutSettings.Dock = DockStyle.Fill;
            lblCutSettings.Font = new Font("Segoe UI", 7.875F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCutSettings.Location = new Point(159, 56);
            lblCutSettings.Margin = new Padding(2, 0, 2, 0);
            lblCutSettings.Name = "lblCutSettings";
            lblCutSettings.Size = new Size(232, 28);
            lblCutSettings.TabIndex = 16;
            // 
            // lblToolParams
            // 
            lblToolParams.AutoSize = true;
            lblToolParams.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblToolParams.Location = new Point(2, 56);
            lblToolParams.Margin = new Padding(2, 0, 2, 0);
            lblToolParams.Name = "lblToolParams";
            lblToolParams.Size = new Size(71, 15);
            lblToolParams.TabIndex = 15;
            lblToolParams.Text = "Cut Settings";
            // 
            // lblToolSelect
            // 
            lblToolSelect.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblToolSelect, 2);
            lblToolSelect.Dock = DockStyle.Fill;
            lblToolSelect.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblToolSelect.Location = new Point(2, 0);
            lblToolSelect.Margin = new Padding(2, 0, 2, 0);
            lblToolSelect.Name = "lblToolSelect";
            lblToolSelect.Size = new Size(389, 28);
            lblToolSelect.TabIndex = 0;
            lblToolSelect.Text = "Tool Selection";
            // 
            // cmbTool
            // 
            tableLayoutPanel2.SetColumnSpan(cmbTool, 2);
            cmbTool.Dock = DockStyle.Fill;
            cmbTool.FormattingEnabled = true;
            cmbTool.Location = new Point(2, 29);
            cmbTool.Margin = new Padding(2, 1, 2, 1);
            cmbTool.Name = "cmbTool";
            cmbTool.Size = new Size(389, 23);
            cmbTool.TabIndex = 1;
            cmbTool.SelectedIndexChanged += cmbTool_SelectedIndexChanged;
            // 
            // lblLayers
            // 
            lblLayers.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(lblLayers, 2);
            lblLayers.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLayers.ImageAlign = ContentAlignment.MiddleRight;
            lblLayers.Location = new Point(2, 168);
            lblLayers.Margin = new Padding(2, 0, 2, 0);
            lblLayers.Name = "lblLayers";
            lblLayers.Size = new Size(177, 15);
            lblLayers.TabIndex = 8;
            lblLayers.Text = "Apply Solder Mask Removal To :";
            lblLayers.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblOverlap
            // 
            lblOverlap.AutoSize = true;
            lblOverlap.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOverlap.Location = new Point(2, 112);
            lblOverlap.Margin = new Padding(2, 0, 2, 0);
            lblOverlap.Name = "lblOverlap";
            lblOverlap.Size = new Size(95, 15);
            lblOverlap.TabIndex = 13;
            lblOverlap.Text = "Pass Overlap (%)";
            // 
            // lblCutDepth
            // 
            lblCutDepth.AutoSize = true;
            lblCutDepth.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCutDepth.Location = new Point(2, 84);
            lblCutDepth.Margin = new Padding(2, 0, 2, 0);
            lblCutDepth.Name = "lblCutDepth";
            lblCutDepth.Size = new Size(94, 15);
            lblCutDepth.TabIndex = 3;
            lblCutDepth.Text = "Cut Depth (mm)";
            // 
            // numOverlap
            // 
            numOverlap.Dock = DockStyle.Fill;
            numOverlap.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            numOverlap.Location = new Point(159, 113);
            numOverlap.Margin = new Padding(2, 1, 2, 1);
            numOverlap.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            numOverlap.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            numOverlap.Name = "numOverlap";
            numOverlap.Size = new Size(232, 23);
            numOverlap.TabIndex = 5;
            numOverlap.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericCutDepth
            // 
            numericCutDepth.DecimalPlaces = 4;
            numericCutDepth.Dock = DockStyle.Fill;
            numericCutDepth.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            numericCutDepth.Location = new Point(159, 85);
            numericCutDepth.Margin = new Padding(2, 1, 2, 1);
            numericCutDepth.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            numericCutDepth.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            numericCutDepth.Name = "numericCutDepth";
            numericCutDepth.Size = new Size(232, 23);
            numericCutDepth.TabIndex = 14;
            numericCutDepth.Value = new decimal(new int[] { 1, 0, 0, 262144 });
            // 
            // label1
            // 
            label1.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(label1, 2);
            label1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ImageAlign = ContentAlignment.MiddleRight;
            label1.Location = new Point(2, 280);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(143, 15);
            label1.TabIndex = 17;
            label1.Text = "Remove Solder Mask On :";
            label1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel2.SetColumnSpan(tableLayoutPanel3, 2);
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            tableLayoutPanel3.Controls.Add(rbAllLayers, 0, 0);
            tableLayoutPanel3.Controls.Add(rbBottomLayer, 2, 0);
            tableLayoutPanel3.Controls.Add(rbTopLayer, 1, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 199);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel2.SetRowSpan(tableLayoutPanel3, 2);
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new Size(387, 50);
            tableLayoutPanel3.TabIndex = 102;
            // 
            // rbAllLayers
            // 
            rbAllLayers.AutoSize = true;
            rbAllLayers.Checked = true;
            rbAllLayers.Location = new Point(2, 1);
            rbAllLayers.Margin = new Padding(2, 1, 2, 1);
            rbAllLayers.Name = "rbAllLayers";
            rbAllLayers.Size = new Size(75, 19);
            rbAllLayers.TabIndex = 6;
            rbAllLayers.TabStop = true;
            rbAllLayers.Text = "All Layers";
            rbAllLayers.UseVisualStyleBackColor = true;
            // 
            // rbBottomLayer
            // 
            rbBottomLayer.AutoSize = true;
            rbBottomLayer.Location = new Point(256, 1);
            rbBottomLayer.Margin = new Padding(2, 1, 2, 1);
            rbBottomLayer.Name = "rbBottomLayer";
            rbBottomLayer.Size = new Size(96, 19);
            rbBottomLayer.TabIndex = 101;
            rbBottomLayer.TabStop = true;
            rbBottomLayer.Text = "Bottom Layer";
            rbBottomLayer.UseVisualStyleBackColor = true;
            // 
            // rbTopLayer
            // 
            rbTopLayer.AutoSize = true;
            rbTopLayer.Location = new Point(129, 1);
            rbTopLayer.Margin = new Padding(2, 1, 2, 1);
            rbTopLayer.Name = "rbTopLayer";
            rbTopLayer.Size = new Size(76, 19);
            rbTopLayer.TabIndex = 100;
            rbTopLayer.TabStop = true;
            rbTopLayer.Text = "Top Layer";
            rbTopLayer.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel2.SetColumnSpan(tableLayoutPanel4, 2);
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            tableLayoutPanel4.Controls.Add(cbPads, 0, 0);
            tableLayoutPanel4.Controls.Add(cbVias, 1, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 311);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel2.SetRowSpan(tableLayoutPanel4, 2);
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel4.Size = new Size(387, 53);
            tableLayoutPanel4.TabIndex = 103;
            // 
            // cbPads
            // 
            cbPads.AutoSize = true;
            cbPads.Location = new Point(2, 1);
            cbPads.Margin = new Padding(2, 1, 2, 1);
            cbPads.Name = "cbPads";
            cbPads.Size = new Size(51, 19);
            cbPads.TabIndex = 0;
            cbPads.Text = "Pads";
            cbPads.UseVisualStyleBackColor = true;
            // 
            // cbVias
            // 
            cbVias.AutoSize = true;
            cbVias.Location = new Point(129, 1);
            cbVias.Margin = new Padding(2, 1, 2, 1);
            cbVias.Name = "cbVias";
            cbVias.Size = new Size(47, 19);
            cbVias.TabIndex = 1;
            cbVias.Text = "Vias";
            cbVias.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel4
            // 
            flowLayoutPanel4.Controls.Add(btnClose);
            flowLayoutPanel4.Dock = DockStyle.Fill;
            flowLayoutPanel4.Location = new Point(404, 375);
            flowLayoutPanel4.Margin = new Padding(2, 1, 2, 1);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Size = new Size(167, 78);
            flowLayoutPanel4.TabIndex = 2;
            // 
            // btnClose
            // 
            btnClose.Location = new Point(0, 0);
            btnClose.Margin = new Padding(0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(108, 28);
            btnClose.TabIndex = 102;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Location = new Point(404, 6);
            pictureBox1.Margin = new Padding(2, 1, 2, 1);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(167, 367);
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(flowLayoutPanel1);
            panel1.Controls.Add(flowLayoutPanel_top);
            panel1.Controls.Add(flowLayoutPanel_calc);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(7, 375);
            panel1.Margin = new Padding(2, 1, 2, 1);
            panel1.Name = "panel1";
            panel1.Size = new Size(393, 78);
            panel1.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Dock = DockStyle.Left;
            flowLayoutPanel1.Location = new Point(256, 0);
            flowLayoutPanel1.Margin = new Padding(2, 1, 2, 1);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(135, 78);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // flowLayoutPanel_top
            // 
            flowLayoutPanel_top.Controls.Add(btnReset);
            flowLayoutPanel_top.Dock = DockStyle.Left;
            flowLayoutPanel_top.Location = new Point(113, 0);
            flowLayoutPanel_top.Margin = new Padding(2, 1, 2, 1);
            flowLayoutPanel_top.Name = "flowLayoutPanel_top";
            flowLayoutPanel_top.Size = new Size(143, 78);
            flowLayoutPanel_top.TabIndex = 0;
            // 
            // btnReset
            // 
            btnReset.Location = new Point(0, 0);
            btnReset.Margin = new Padding(0);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(108, 28);
            btnReset.TabIndex = 8;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // flowLayoutPanel_calc
            // 
            flowLayoutPanel_calc.Controls.Add(btnCalculate);
            flowLayoutPanel_calc.Dock = DockStyle.Left;
            flowLayoutPanel_calc.Location = new Point(0, 0);
            flowLayoutPanel_calc.Margin = new Padding(2, 1, 2, 1);
            flowLayoutPanel_calc.Name = "flowLayoutPanel_calc";
            flowLayoutPanel_calc.Size = new Size(113, 78);
            flowLayoutPanel_calc.TabIndex = 1;
            // 
            // btnCalculate
            // 
            btnCalculate.Location = new Point(0, 0);
            btnCalculate.Margin = new Padding(0);
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Size = new Size(108, 28);
            btnCalculate.TabIndex = 7;
            btnCalculate.Text = "Calculate";
            btnCalculate.UseVisualStyleBackColor = true;
            btnCalculate.Click += btnCalculate_Click;
            // 
            // SolderMaskForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(578, 459);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(2, 1, 2, 1);
            Name = "SolderMaskForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Solder Mask Removal Window";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numOverlap).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericCutDepth).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            flowLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel1.ResumeLayout(false);
            flowLayoutPanel_top.ResumeLayout(false);
            flowLayoutPanel_calc.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
