/*
 * Lists every drill region of the board as a grid row holding its diameter, hole count, enabled
 * flag and assigned tool id, and lets the user assign library drills to the rows in one of three
 * ways: one tool for all rows, a choice per row in the grid, or automatic matching by closest
 * diameter. Load reads the tool library and the regions into a BindingList that the grid shows
 * through a BindingSource. Each mode radio button routes through UpdateModeUI, which rewrites the
 * rows' OverrideToolId. Calculate validates the input, stores the depths in the drilling defaults,
 * groups the enabled rows by tool and replaces the drill operation list on _apex with one drilling
 * operation per tool. Preview hands the region matching the selected row to the board view, and
 * under Mono extra grid handlers map tool ids to names and commit combo choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FendaTor;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Tools;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Regions;

namespace BraleTia.Forms
{
    public class DrillSetupForm : Form
    {
        /// <summary>
        /// Source of the drill regions, board thickness, cutting defaults and fallback drill tool,
        /// and the target of the operations built by Calculate.
        /// </summary>
        private readonly ApexClass _apex;
        /// <summary>
        /// Set in Load; RunAutoMatch and BuildDrillOperations read _library.Tools directly, so they
        /// rely on Load having run first.
        /// </summary>
        private ToolLibrary _library;
        private readonly BoardViewControl _boardView;
        /// <summary>
        /// Taken from _apex.CuttingDefaults.Drilling; Calculate writes ExtraDepth and DrillDepth
        /// into it.
        /// </summary>
        private readonly DrillingDefaults _drillDefaults;

        private IContainer? components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblDrillPlan;
        private Label lblOption1;
        private Label lblOption2;
        private RadioButton rbOneTool;
        private RadioButton rbTableToolOverrides;
        private RadioButton rbAutoMatch;
        private Label lblOption3;
        private ComboBox cmbToolSelector;
        private Label lblTip;
        private DataGridView dataGridViewDrills;
        private Button btnPreview;
        private Button btnCalculate;
        private TableLayoutPanel tableLayoutParameters;
        private Label lblTitel;
        private Label label2;
        private Label lblExtraDepthBelowPCB;
        private Label lblUsePecking;
        private RadioButton rbUsePecking;
        private Label label3;
        private Label label4;
        private RadioButton radioButton1;
        private NumericUpDown numExtraDepth;
        private NumericUpDown numPeckDepth;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnClose;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colDiameter;
        private DataGridViewTextBoxColumn colCount;
        private DataGridViewComboBoxColumn colToolOverride;
        private DataGridViewCheckBoxColumn colEnabled;
        private CheckBox cbUsePecking;
        private CheckBox cbFullRetract;
        private PictureBox pictureBox1;

        public event EventHandler<DrillRegion>? PreviewRequested;

        /// <summary>
        /// One row per drill region, in region order; edits made in the grid reach these objects
        /// through _binding.
        /// </summary>
        private readonly BindingList<ExcellonJobItem> _items = new();
        private readonly BindingSource _binding = new();

        public DrillSetupForm(ApexClass apex, BoardViewControl boardView)
        {
            InitializeComponent();
            FendaTor.Forms.FormHelpers.FormDisplayHelper.CompleteAutoScaling(this);

            _apex = apex;
            _boardView = boardView;

            _drillDefaults = _apex.CuttingDefaults.Drilling;

            // With auto-generation off, the grid shows only the designer columns, each bound to an
            // ExcellonJobItem property by its DataPropertyName.
            dataGridViewDrills.AutoGenerateColumns = false;
            dataGridViewDrills.DataError += DataGridViewDrills_DataError;
            // Commits each pending edit immediately, so a checkbox or combo change reaches the
            // bound item before any button reads it.
            dataGridViewDrills.CurrentCellDirtyStateChanged += DataGridViewDrills_CurrentCellDirtyStateChanged;
            // Mono's combo cell neither shows a drill's DisplayName nor hands back its ToolId
            // (ValueMember), and it never marks the cell dirty; there the tool column is mapped here.
            if (Type.GetType("Mono.Runtime") != null)
            {
                dataGridViewDrills.CellFormatting += DataGridViewDrills_CellFormatting;
                dataGridViewDrills.EditingControlShowing += DataGridViewDrills_EditingControlShowing;
            }
            

            // Data loading waits for Load, so the library and the regions are read only when the
            // form is about to be shown.
            Load += DrillSetupForm_Load;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ForceGridColumnWidths();
        }

        private void DrillSetupForm_Load(object? sender, EventArgs e)
        {
          
            // Clamped to the control's range, because assigning an out-of-range Value throws; with
            // the default Minimum of 0, a stored -0.1 shows as 0.
            numExtraDepth.Value = Math.Clamp((decimal)_drillDefaults.ExtraDepth, numExtraDepth.Minimum, numExtraDepth.Maximum);

            _library = ToolLibraryService.Load();

            LoadToolLibrary();
            // The items are filled before the grid is bound, so the first bind already shows every
            // row.
            LoadExcellonData();

            _binding.DataSource = _items;
            dataGridViewDrills.DataSource = _binding;

            // This assignment raises rbAutoMatch_CheckedChanged, which also runs UpdateModeUI and
            // RunAutoMatch, so matching runs several times here; each pass has the same inputs and
            // writes the same ids.
            rbAutoMatch.Checked = true;
            UpdateModeUI();
            RunAutoMatch();

            ActiveControl = rbAutoMatch;
        }

        /// <summary>
        /// Binds only the Drill-type tools, sorted by ToolId, to both the single-tool combo and the
        /// grid's tool column. ValueType int makes a cell value compare directly with
        /// OverrideToolId.
        /// </summary>
        private void LoadToolLibrary()
        {
            // With no library, nothing is bound and the tool column's combo has no entries.
            if (_library?.Tools == null)
                return;

            var drills = _library.Tools
                .Where(t => t.Type == ToolType.Drill)
                .OrderBy(t => t.ToolId)
                .ToList();

            cmbToolSelector.DataSource = drills;
            cmbToolSelector.DisplayMember = "DisplayName";
            cmbToolSelector.ValueMember = "ToolId";

            var col = (DataGridViewComboBoxColumn)dataGridViewDrills.Columns["colToolOverride"]!;
            col.DataSource = drills;
            col.DisplayMember = "DisplayName";
            col.ValueMember = "ToolId";
            col.ValueType = typeof(int);
        }

        private void LoadExcellonData()
        {
            // Cleared first so that a repeated load doesn't duplicate rows.
            _items.Clear();

            // Not loaded? Keep empty.
            if (_apex?.DrillRegions == null || _apex.DrillRegions.Count == 0)
                return;

            // Row numbers start at 1 and follow region order.
            int index = 1;

            // Don't depend on "File" being populated; we only use core regions.
            foreach (var r in _apex.DrillRegions)
            {
                // The row's Diameter is the key that Preview and BuildDrillOperations use to find
                // this region again; its tool stays null until a mode assigns one.
                _items.Add(new ExcellonJobItem
                {
                    Index = index++,
                    Diameter = r.NominalDiameter,
                    Count = r.Holes.Count,
                    IsEnabled = true,
                    OverrideToolId = null
                });
            }
        }

        private void rbTableToolOverrides_CheckedChanged(object sender, EventArgs e) => UpdateModeUI();

        private void rbOneTool_CheckedChanged(object sender, EventArgs e) => UpdateModeUI();

        /// <summary>
        /// CheckedChanged fires both when the button is checked and when it is unchecked, so
        /// matching runs only on the checked transition.
        /// </summary>
        private void rbAutoMatch_CheckedChanged(object sender, EventArgs e)
        {
            UpdateModeUI();
            if (rbAutoMatch.Checked) RunAutoMatch();
        }

        private void cmbToolSelector_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (!rbOneTool.Checked)
                return;

            ApplyOneToolToEnabledRows();
        }
        /// <summary>
        /// Gives every enabled row the combo's selected tool; disabled rows keep whatever id they
        /// had. ResetBindings(false) repaints the rows without rebuilding the columns.
        /// </summary>
        private void ApplyOneToolToEnabledRows()
        {
            if (cmbToolSelector.SelectedValue == null)
                return;

            // SelectedValue is the tool's ToolId because ValueMember is "ToolId".
            int toolId = (int)cmbToolSelector.SelectedValue;

            foreach (var item in _items.Where(i => i.IsEnabled))
                item.OverrideToolId = toolId;

            _binding.ResetBindings(false);
        }

        /// <summary>
        /// Only enabled rows are matched, with a 0.02 tolerance passed to the resolver. A row
        /// without a match gets the id of the default drill from _apex, so afterwards every enabled
        /// row has an id.
        /// </summary>
        private void RunAutoMatch()
        {
            // Auto-assign best drill for each enabled hole size (exact or within tol)
            foreach (var item in _items.Where(i => i.IsEnabled))
            {
                var match = ExcellonToolResolver.MatchClosestDrill(item.Diameter, _library.Tools, 0.02);
                if (match == null)
                {
                    // Fall back to the default drill tool
                    match = _apex.GetOrCreateDefaultDrillTool();
                }
                item.OverrideToolId = match.ToolId;
            }

            // Refresh grid so combo boxes repaint
            dataGridViewDrills.Refresh();
        }


        /// <summary>
        /// The combo is usable only in one-tool mode, and the tool column is editable only in table
        /// mode. Switching to table mode keeps the ids the rows already have.
        /// </summary>
        private void UpdateModeUI()
        {
            bool tableOverrides = rbTableToolOverrides.Checked;
            bool oneTool = rbOneTool.Checked;

            cmbToolSelector.Enabled = oneTool;
            dataGridViewDrills.Columns["colToolOverride"]!.ReadOnly = !tableOverrides;

            if (oneTool)
                ApplyOneToolToEnabledRows();

            if (rbAutoMatch.Checked)
                RunAutoMatch();
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            if (!ValidateInput()) return;

            _drillDefaults.ExtraDepth = (double)numExtraDepth.Value;
            // Total depth is board thickness plus the extra depth, e.g. 1.6 + 0.2 = 1.8.
            _drillDefaults.DrillDepth = _apex.Model.BoardThickness + _drillDefaults.ExtraDepth;

            // Sync selections based on mode before building operations
            if (rbOneTool.Checked)
                ApplyOneToolToEnabledRows();

            // Because rows are sorted by diameter, GroupBy in BuildDrillOperations yields tools in
            // order of their smallest hole. For example, 0.8→T2, 1.0→T1, 1.2→T2 gives T2 first,
            // then T1.
            var enabledItems = _items
                 .Where(i => i.IsEnabled)
                 .OrderBy(i => i.Diameter)
                 .ToList();

            // Build drill operations (one per tool)
            var ops = BuildDrillOperations(enabledItems);

            // The previous operations are replaced even when the new list is empty, so the warning
            // below leaves no operations at all.
            _apex.DrillOperations.Clear();
            _apex.DrillOperations.AddRange(ops);

            
            if (ops.Count == 0)
            {
                MessageBox.Show(
                    $"No drill operations were created.\n\n" +
                    $"Please enable at least one hole group.",
                    "Drill Setup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show(
                $"Drill calculation successful.\n\n" +
                $"Drill operations ready for Manufacturing: {ops.Count}",
                "Drill Setup",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void btnPreview_Click(object? sender, EventArgs e)
        {
            // Uses the grid's current row, so the user has to select a row first.
            if (dataGridViewDrills.CurrentRow?.DataBoundItem is not ExcellonJobItem item) return;

            // Find core region by diameter (no dependency on item.File)
            var region = _apex.DrillRegions?
                .FirstOrDefault(r => r.NominalDiameter == item.Diameter);

            if (region == null)
            {
                MessageBox.Show("No drill region found for this hole size.", "Preview", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Draw preview: keep copper, draw only this drill group
            _boardView.PreviewDrillRegions = new List<DrillRegion> { region };
            // With ShowDrillsOnly false the rest of the board is still drawn; Invalidate triggers
            // the repaint.
            _boardView.ShowDrillsOnly = false;
            _boardView.Invalidate();
        }

        /// <summary>
        /// Checks run in order, and the first failing check shows its message and returns false.
        /// </summary>
        private bool ValidateInput()
        {
            if (_items == null || _items.Count == 0)
            {
                MessageBox.Show("No drills available. Import a board first.");
                return false;
            }

            var enabled = _items.Where(i => i.IsEnabled).ToList();
            if (!enabled.Any())
            {
                MessageBox.Show("No drill groups enabled.");
                return false;
            }

            if (rbOneTool.Checked && cmbToolSelector.SelectedValue == null)
            {
                MessageBox.Show("Select a drill tool.");
                return false;
            }

            // In auto-match mode this rarely trips, because RunAutoMatch gives every enabled row
            // an id.
            if ((rbTableToolOverrides.Checked || rbAutoMatch.Checked) &&
                enabled.Any(i => !i.OverrideToolId.HasValue))
            {
                MessageBox.Show("Some enabled rows have no tool selected.");
                return false;
            }

            return true;
        }

        private void DataGridViewDrills_CurrentCellDirtyStateChanged(object? sender, EventArgs e)
        {
            // Ensures combo changes commit immediately
            if (dataGridViewDrills.IsCurrentCellDirty)
                dataGridViewDrills.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Under Mono, shows the tool's DisplayName in place of its id, and keeps the raw id when
        /// the library has no such tool.
        /// </summary>
        private void DataGridViewDrills_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridViewDrills.Columns[e.ColumnIndex].Name == "colToolOverride" && e.Value is int toolId)
            {
                e.Value = _library?.Tools.FirstOrDefault(t => t.ToolId == toolId)?.DisplayName ?? e.Value;
                e.FormattingApplied = true;
            }
        }

        private void DataGridViewDrills_EditingControlShowing(object? sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing combo can be reused between edits, so each handler is removed before it
            // is added, which keeps a single subscription.
            if (e.Control is ComboBox combo)
            {
                // Preselects the row's current tool so the list opens on it.
                combo.SelectedValue = dataGridViewDrills.CurrentCell.Value;
                combo.SelectionChangeCommitted -= ToolCombo_Closed;
                combo.SelectionChangeCommitted += ToolCombo_Closed;
                combo.DropDownClosed -= ToolCombo_Closed;
                combo.DropDownClosed += ToolCombo_Closed;
            }
        }

        /// <summary>
        /// The drill picked in the row's combo, or the one it showed when its list closed, is
        /// written to the row and the edit ends.
        /// </summary>
        private void ToolCombo_Closed(object? sender, EventArgs e)
        {
            // A non-int SelectedValue, meaning nothing was picked, leaves the row unchanged.
            if (((ComboBox)sender!).SelectedValue is int toolId)
            {
                dataGridViewDrills.CancelEdit();
                dataGridViewDrills.CurrentCell.Value = toolId;
            }
        }

        /// <summary>
        /// Every data error the grid raises is swallowed here, not only tool mismatches, so the
        /// cell keeps its old value without any message.
        /// </summary>
        private void DataGridViewDrills_DataError(object? sender, DataGridViewDataErrorEventArgs e)
        {
            // Avoid crash if old overrides don’t match the new tool list
            e.ThrowException = false;
        }
        
        private void ForceGridColumnWidths()
        {
        }


        /// <summary>
        /// Builds one drilling operation per assigned tool from the enabled rows, taking hole
        /// geometry from _apex.DrillRegions. ToDictionary throws ArgumentException if two regions
        /// share a NominalDiameter.
        /// </summary>
        private List<ManufacturingOperation> BuildDrillOperations(List<ExcellonJobItem> enabledItems)
        {
            var ops = new List<ManufacturingOperation>();

            if (enabledItems.Count == 0 || _apex.DrillRegions == null)
                return ops;

            // Fast lookup: diameter → core DrillRegion (authoritative geometry)
            var regionByDiameter = _apex.DrillRegions
                .ToDictionary(r => r.NominalDiameter, r => r);

            // Group jobs by assigned tool
            foreach (var group in enabledItems
                         .Where(i => i.OverrideToolId.HasValue)
                         .GroupBy(i => i.OverrideToolId!.Value))
            {
                int toolId = group.Key;

                Tool? tool = _library.Tools.FirstOrDefault(t => t.ToolId == toolId);
                // A tool id missing from the library drops its rows without any message.
                if (tool == null)
                    continue;

                // Collect all holes that use this tool
                var holes = new List<DrillHole>();

                foreach (var item in group)
                {
                    // A row whose diameter has no region contributes no holes; a tool that ends up
                    // with no holes gets no operation.
                    if (!regionByDiameter.TryGetValue(item.Diameter, out var region))
                        continue;

                    holes.AddRange(region.Holes);
                }

                if (holes.Count == 0)
                    continue;

                // Re-group by diameter (required for DrillRegion)
                var drillRegions = holes
                    .GroupBy(h => h.Diameter)
                    .Select(g => new DrillRegion(
                        nominalDiameter: g.Key,
                        holes: g.ToList()))
                    .ToList();

                // One ManufacturingOperation per tool (optimal)
                var op = new ManufacturingOperation
                {
                    JobType = JobType.Drilling,
                    Layer = BoardLayer.Top, // drilling is not layer-specific here
                    Tool = tool,
                    DrillRegions = drillRegions
                };

                ops.Add(op);
            }

            return ops;
        }

        /// <summary>
        /// A grid row: Index and Count are for display only, while Diameter and OverrideToolId
        /// drive matching, preview and building.
        /// </summary>
        internal class ExcellonJobItem
        {
            public int Index { get; set; }
            public double Diameter { get; set; }
            public int Count { get; set; }
            public bool IsEnabled { get; set; }
            public int? OverrideToolId { get; set; }
        }

        private void btnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // form's own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, wires the button, radio and combo events, and names the grid columns.
        /// LoadToolLibrary and UpdateModeUI look up the tool column by the name "colToolOverride",
        /// so renaming it breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DrillSetupForm));
            tableLayoutPanel1 = new TableLayoutPanel();
            lblTitel = new Label();
            dataGridViewDrills = new DataGridView();
            colIndex = new DataGridViewTextBoxColumn();
            colDiameter = new DataGridViewTextBoxColumn();
            colCount = new DataGridViewTextBoxColumn();
            colToolOverride = new DataGridViewComboBoxColumn();
            colEnabled = new DataGridViewCheckBoxColumn();
            tableLayoutParameters = new TableLayoutPanel();
            lblDrillPlan = new Label();
            lblOption1 = new Label();
            cmbToolSelector = new ComboBox();
            rbAutoMatch = new RadioButton();
            lblOption3 = new Label();
            rbOneTool = new RadioButton();
            lblOption2 = new Label();
            rbTableToolOverrides = new RadioButton();
            label2 = new Label();
            lblExtraDepthBelowPCB = new Label();
            lblUsePecking = new Label();
            label3 = new Label();
            label4 = new Label();
            numExtraDepth = new NumericUpDown();
            numPeckDepth = new NumericUpDown();
            cbUsePecking = new CheckBox();
            cbFullRetract = new CheckBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            btnClose = new Button();
            btnCalculate = new Button();
            btnPreview = new Button();
            pictureBox1 = new PictureBox();
            lblTip = new Label();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)dataGridViewDrills).BeginInit();
            tableLayoutParameters.SuspendLayout();
            ((ISupportInitialize)numExtraDepth).BeginInit();
            ((ISupportInitialize)numPeckDepth).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.Controls.Add(lblTitel, 0, 0);
            tableLayoutPanel1.Controls.Add(dataGridViewDrills, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutParameters, 0, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 3);
            tableLayoutPanel1.Controls.Add(pictureBox1, 1, 1);
            tableLayoutPanel1.Controls.Add(lblTip, 1, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(4, 2, 4, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(9, 11, 9, 11);
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(1491, 1529);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // lblTitel
            // 
            lblTitel.AutoSize = true;
            lblTitel.Dock = DockStyle.Fill;
            lblTitel.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitel.Location = new Point(13, 11);
            lblTitel.Margin = new Padding(4, 0, 4, 0);
            lblTitel.Name = "lblTitel";
            lblTitel.Padding = new Padding(0, 10, 0, 10);
            lblTitel.Size = new Size(1096, 57);
            lblTitel.TabIndex = 16;
            lblTitel.Text = "Drill Setup";
            // 
            // dataGridViewDrills
            // 
            dataGridViewDrills.AllowUserToAddRows = false;
            dataGridViewDrills.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewDrills.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewDrills.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewDrills.Columns.AddRange(new DataGridViewColumn[] { colIndex, colDiameter, colCount, colToolOverride, colEnabled });
            dataGridViewDrills.Dock = DockStyle.Fill;
            dataGridViewDrills.Location = new Point(13, 68);
            dataGridViewDrills.Margin = new Padding(4, 0, 4, 2);
            dataGridViewDrills.Name = "dataGridViewDrills";
            dataGridViewDrills.RowHeadersVisible = false;
            dataGridViewDrills.RowHeadersWidth = 50;
            dataGridViewDrills.RowTemplate.Height = 30;
            dataGridViewDrills.Size = new Size(1096, 760);
            dataGridViewDrills.TabIndex = 15;
            // 
            // colIndex
            // 
            colIndex.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colIndex.DataPropertyName = "Index";
            colIndex.FillWeight = 20F;
            colIndex.HeaderText = "#";
            colIndex.MinimumWidth = 10;
            colIndex.Name = "colIndex";
            colIndex.Width = 73;
            // 
            // colDiameter
            // 
            colDiameter.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colDiameter.DataPropertyName = "Diameter";
            colDiameter.FillWeight = 30F;
            colDiameter.HeaderText = "Hole Ø";
            colDiameter.MinimumWidth = 10;
            colDiameter.Name = "colDiameter";
            // 
            // colCount
            // 
            colCount.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colCount.DataPropertyName = "Count";
            colCount.FillWeight = 45F;
            colCount.HeaderText = "Qty";
            colCount.MinimumWidth = 10;
            colCount.Name = "colCount";
            colCount.Width = 97;
            // 
            // colToolOverride
            // 
            colToolOverride.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colToolOverride.DataPropertyName = "OverrideToolId";
            colToolOverride.FillWeight = 70F;
            colToolOverride.HeaderText = "Tool Override";
            colToolOverride.MinimumWidth = 10;
            colToolOverride.Name = "colToolOverride";
            colToolOverride.Resizable = DataGridViewTriState.True;
            colToolOverride.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // colEnabled
            // 
            colEnabled.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            colEnabled.DataPropertyName = "IsEnabled";
            colEnabled.FillWeight = 45F;
            colEnabled.HeaderText = "Ena.";
            colEnabled.MinimumWidth = 10;
            colEnabled.Name = "colEnabled";
            colEnabled.Width = 63;
            // 
            // tableLayoutParameters
            // 
            tableLayoutParameters.AutoSize = true;
            tableLayoutParameters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutParameters.ColumnCount = 2;
            tableLayoutParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutParameters.Controls.Add(lblDrillPlan, 0, 0);
            tableLayoutParameters.Controls.Add(lblOption1, 0, 1);
            tableLayoutParameters.Controls.Add(cmbToolSelector, 1, 4);
            tableLayoutParameters.Controls.Add(rbAutoMatch, 1, 3);
            tableLayoutParameters.Controls.Add(lblOption3, 0, 3);
            tableLayoutParameters.Controls.Add(rbOneTool, 1, 2);
            tableLayoutParameters.Controls.Add(lblOption2, 0, 2);
            tableLayoutParameters.Controls.Add(rbTableToolOverrides, 1, 1);
            tableLayoutParameters.Controls.Add(label2, 0, 5);
            tableLayoutParameters.Controls.Add(lblExtraDepthBelowPCB, 0, 6);
            tableLayoutParameters.Controls.Add(lblUsePecking, 0, 7);
            tableLayoutParameters.Controls.Add(label3, 0, 8);
            tableLayoutParameters.Controls.Add(label4, 0, 9);
            tableLayoutParameters.Controls.Add(numExtraDepth, 1, 6);
            tableLayoutParameters.Controls.Add(numPeckDepth, 1, 8);
            tableLayoutParameters.Controls.Add(cbUsePecking, 1, 7);
            tableLayoutParameters.Controls.Add(cbFullRetract, 1, 9);
            tableLayoutParameters.Dock = DockStyle.Top;
            tableLayoutParameters.Location = new Point(12, 833);
            tableLayoutParameters.Name = "tableLayoutParameters";
            tableLayoutParameters.RowCount = 10;
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutParameters.Size = new Size(1098, 600);
            tableLayoutParameters.TabIndex = 7;
            // 
            // lblDrillPlan
            // 
            lblDrillPlan.AutoSize = true;
            lblDrillPlan.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDrillPlan.Location = new Point(4, 0);
            lblDrillPlan.Margin = new Padding(4, 0, 4, 0);
            lblDrillPlan.Name = "lblDrillPlan";
            lblDrillPlan.Size = new Size(135, 37);
            lblDrillPlan.TabIndex = 4;
            lblDrillPlan.Text = "Drill Plan";
            // 
            // lblOption1
            // 
            lblOption1.AutoSize = true;
            lblOption1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOption1.Location = new Point(4, 60);
            lblOption1.Margin = new Padding(4, 0, 4, 0);
            lblOption1.Name = "lblOption1";
            lblOption1.Size = new Size(106, 32);
            lblOption1.TabIndex = 5;
            lblOption1.Text = "Option 1";
            // 
            // cmbToolSelector
            // 
            cmbToolSelector.Dock = DockStyle.Fill;
            cmbToolSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbToolSelector.FormattingEnabled = true;
            cmbToolSelector.Location = new Point(443, 242);
            cmbToolSelector.Margin = new Padding(4, 2, 4, 2);
            cmbToolSelector.Name = "cmbToolSelector";
            cmbToolSelector.Size = new Size(651, 40);
            cmbToolSelector.TabIndex = 16;
            cmbToolSelector.SelectedIndexChanged += cmbToolSelector_SelectedIndexChanged;
            // 
            // rbAutoMatch
            // 
            rbAutoMatch.AutoSize = true;
            rbAutoMatch.Location = new Point(443, 182);
            rbAutoMatch.Margin = new Padding(4, 2, 4, 2);
            rbAutoMatch.Name = "rbAutoMatch";
            rbAutoMatch.Size = new Size(232, 36);
            rbAutoMatch.TabIndex = 2;
            rbAutoMatch.TabStop = true;
            rbAutoMatch.Text = "Auto Match Tools";
            rbAutoMatch.UseVisualStyleBackColor = true;
            rbAutoMatch.CheckedChanged += rbAutoMatch_CheckedChanged;
            // 
            // lblOption3
            // 
            lblOption3.AutoSize = true;
            lblOption3.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOption3.Location = new Point(4, 180);
            lblOption3.Margin = new Padding(4, 0, 4, 0);
            lblOption3.Name = "lblOption3";
            lblOption3.Size = new Size(109, 32);
            lblOption3.TabIndex = 13;
            lblOption3.Text = "Option 3";
            // 
            // rbOneTool
            // 
            rbOneTool.AutoSize = true;
            rbOneTool.Location = new Point(443, 122);
            rbOneTool.Margin = new Padding(4, 2, 4, 2);
            rbOneTool.Name = "rbOneTool";
            rbOneTool.Size = new Size(284, 36);
            rbOneTool.TabIndex = 0;
            rbOneTool.TabStop = true;
            rbOneTool.Text = "One Tool For All Holes";
            rbOneTool.UseVisualStyleBackColor = true;
            rbOneTool.CheckedChanged += rbOneTool_CheckedChanged;
            // 
            // lblOption2
            // 
            lblOption2.AutoSize = true;
            lblOption2.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOption2.Location = new Point(4, 120);
            lblOption2.Margin = new Padding(4, 0, 4, 0);
            lblOption2.Name = "lblOption2";
            lblOption2.Size = new Size(109, 32);
            lblOption2.TabIndex = 6;
            lblOption2.Text = "Option 2";
            // 
            // rbTableToolOverrides
            // 
            rbTableToolOverrides.AutoSize = true;
            rbTableToolOverrides.Location = new Point(443, 62);
            rbTableToolOverrides.Margin = new Padding(4, 2, 4, 2);
            rbTableToolOverrides.Name = "rbTableToolOverrides";
            rbTableToolOverrides.Size = new Size(349, 36);
            rbTableToolOverrides.TabIndex = 1;
            rbTableToolOverrides.TabStop = true;
            rbTableToolOverrides.Text = "Use Excellon Table Overrides";
            rbTableToolOverrides.UseVisualStyleBackColor = true;
            rbTableToolOverrides.CheckedChanged += rbTableToolOverrides_CheckedChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(4, 300);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(225, 37);
            label2.TabIndex = 17;
            label2.Text = "Drill Parameters";
            // 
            // lblExtraDepthBelowPCB
            // 
            lblExtraDepthBelowPCB.AutoSize = true;
            lblExtraDepthBelowPCB.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblExtraDepthBelowPCB.Location = new Point(4, 360);
            lblExtraDepthBelowPCB.Margin = new Padding(4, 0, 4, 0);
            lblExtraDepthBelowPCB.Name = "lblExtraDepthBelowPCB";
            lblExtraDepthBelowPCB.Size = new Size(267, 32);
            lblExtraDepthBelowPCB.TabIndex = 18;
            lblExtraDepthBelowPCB.Text = "Extra Depth Below PCB";
            // 
            // lblUsePecking
            // 
            lblUsePecking.AutoSize = true;
            lblUsePecking.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout, GraphicsUnit.Point, 0);
            lblUsePecking.Location = new Point(4, 420);
            lblUsePecking.Margin = new Padding(4, 0, 4, 0);
            lblUsePecking.Name = "lblUsePecking";
            lblUsePecking.Size = new Size(142, 32);
            lblUsePecking.TabIndex = 19;
            lblUsePecking.Text = "Use Pecking";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label3.Location = new Point(4, 480);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(169, 32);
            label3.TabIndex = 21;
            label3.Text = "Pecking Depth";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 9F, FontStyle.Strikeout);
            label4.Location = new Point(4, 540);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(132, 32);
            label4.TabIndex = 22;
            label4.Text = "Full Retract";
            // 
            // numExtraDepth
            // 
            numExtraDepth.DecimalPlaces = 3;
            numExtraDepth.Dock = DockStyle.Fill;
            numExtraDepth.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numExtraDepth.Location = new Point(443, 362);
            numExtraDepth.Margin = new Padding(4, 2, 4, 2);
            numExtraDepth.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            numExtraDepth.Name = "numExtraDepth";
            numExtraDepth.Size = new Size(651, 39);
            numExtraDepth.TabIndex = 24;
            // 
            // numPeckDepth
            // 
            numPeckDepth.DecimalPlaces = 3;
            numPeckDepth.Dock = DockStyle.Fill;
            numPeckDepth.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numPeckDepth.Location = new Point(443, 482);
            numPeckDepth.Margin = new Padding(4, 2, 4, 2);
            numPeckDepth.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            numPeckDepth.Name = "numPeckDepth";
            numPeckDepth.ReadOnly = true;
            numPeckDepth.Size = new Size(651, 39);
            numPeckDepth.TabIndex = 25;
            // 
            // cbUsePecking
            // 
            cbUsePecking.AutoSize = true;
            cbUsePecking.Location = new Point(442, 423);
            cbUsePecking.Name = "cbUsePecking";
            cbUsePecking.Size = new Size(28, 27);
            cbUsePecking.TabIndex = 26;
            cbUsePecking.UseVisualStyleBackColor = true;
            // 
            // cbFullRetract
            // 
            cbFullRetract.AutoSize = true;
            cbFullRetract.Location = new Point(442, 543);
            cbFullRetract.Name = "cbFullRetract";
            cbFullRetract.Size = new Size(28, 27);
            cbFullRetract.TabIndex = 27;
            cbFullRetract.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333332F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333336F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333336F));
            tableLayoutPanel2.Controls.Add(btnClose, 2, 0);
            tableLayoutPanel2.Controls.Add(btnCalculate, 0, 0);
            tableLayoutPanel2.Controls.Add(btnPreview, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(12, 1439);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(1098, 76);
            tableLayoutPanel2.TabIndex = 17;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.None;
            btnClose.Location = new Point(814, 8);
            btnClose.Margin = new Padding(8);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(201, 60);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // btnCalculate
            // 
            btnCalculate.Anchor = AnchorStyles.None;
            btnCalculate.Location = new Point(82, 8);
            btnCalculate.Margin = new Padding(8);
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Size = new Size(201, 60);
            btnCalculate.TabIndex = 0;
            btnCalculate.Text = "Calculate";
            btnCalculate.UseVisualStyleBackColor = true;
            btnCalculate.Click += btnCalculate_Click;
            // 
            // btnPreview
            // 
            btnPreview.Anchor = AnchorStyles.None;
            btnPreview.Location = new Point(447, 8);
            btnPreview.Margin = new Padding(8);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new Size(201, 60);
            btnPreview.TabIndex = 0;
            btnPreview.Text = "Preview";
            btnPreview.UseVisualStyleBackColor = true;
            btnPreview.Click += btnPreview_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox1.Dock = DockStyle.Top;
            pictureBox1.ImageLocation = "";
            pictureBox1.Location = new Point(1121, 68);
            pictureBox1.Margin = new Padding(8, 0, 8, 8);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(353, 537);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 18;
            pictureBox1.TabStop = false;
            // 
            // lblTip
            // 
            lblTip.AutoSize = true;
            lblTip.Dock = DockStyle.Fill;
            lblTip.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblTip.Location = new Point(1117, 830);
            lblTip.Margin = new Padding(4, 0, 4, 0);
            lblTip.Name = "lblTip";
            lblTip.Size = new Size(361, 606);
            lblTip.TabIndex = 3;
            lblTip.Text = "Tip : After Calculate, you can click an excellon group in the table by clicking on the row number (#) and then click preview to see them on the board.";
            // 
            // DrillSetupForm
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1491, 1529);
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(4, 2, 4, 2);
            Name = "DrillSetupForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Drill Setup Window";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)dataGridViewDrills).EndInit();
            tableLayoutParameters.ResumeLayout(false);
            tableLayoutParameters.PerformLayout();
            ((ISupportInitialize)numExtraDepth).EndInit();
            ((ISupportInitialize)numPeckDepth).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
