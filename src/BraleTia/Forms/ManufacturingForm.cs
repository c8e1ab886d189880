using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FendaTor.Cam.Gcode;
using FendaTor.Cam.Manufacturing;
using FendaTor.Core;
using FendaTor.Core.Session;
using FendaTor.Forms.FormHelpers;

namespace BraleTia.Forms
{
    /// <summary>
    /// Orders the calculated operations into a sequence, picks the world origin and writes the
    /// machine program with the active post-processor profile.
    /// </summary>
    public partial class ManufacturingForm : Form
    {
        private readonly ApexClass _apex;
        private readonly ManufacturingClass _manufacturing = new();
        private readonly ManufacturingValidator _validator = new();
        private readonly ManufacturingFormHelper _helper;
        private bool _isRefreshing;
        private bool _isLoadingSession;

        public ManufacturingForm(ApexClass apex)
        {
            InitializeComponent();
            ConfigureResponsiveDisplay();
            _apex = apex;
            _helper = new ManufacturingFormHelper(cmbWorldOrigin);
            Load += ManufacturingForm_Load;
            FormClosing += (_, _) => SaveToSession();
        }

        private void ConfigureResponsiveDisplay()
        {
            FormDisplayHelper.ConfigureResponsiveForm(
                this,
                new Size(1100, 700),
                new Size(900, 560),
                0.92, new SizeF(8F, 20F));
        }

        private void ManufacturingForm_Load(object? sender, EventArgs e)
        {
            // The handlers fired while the controls are filled would otherwise save a half-loaded
            // screen over the session.
            _isLoadingSession = true;
            try
            {
                LoadUIelements();
            }
            finally
            {
                _isLoadingSession = false;
            }
        }

        /// <summary>
        /// A saved session brings back the sequence (only operations still available, found by
        /// key), each step's Mirror X, the world origin when it is still offered and the mirror
        /// mode; otherwise the program settings apply.
        /// </summary>
        private void LoadUIelements()
        {
            ManufacturingSessionState state = _apex.ProjectSession.Manufacturing;
            _manufacturing.LoadFromApex(_apex);
            _manufacturing.MirrorXCoordinateMode = state.IsInitialized
                ? state.MirrorXCoordinateMode
                : _apex.ProgramSettings.DefaultMirrorXCoordinateMode;
            cbSeparateFiles.Checked = state.IsInitialized
                ? state.SplitProgramIntoSeparateFiles
                : _apex.ProgramSettings.SplitManufacturingProgramIntoSeparateFiles;

            lstAvailable.Items.Clear();
            foreach (ManufacturingOperation op in _manufacturing.AvailableOperations)
                lstAvailable.Items.Add(Describe(op));

            lblPostProcessor.Text = "Post-processor: " + _apex.ActivePostProcessorProfile.Name;

            // The helper offers the pins that exist and selects the preferred one from the program
            // settings, falling back to Lower Left.
            _apex.WorldOrigin = _helper.PopulateAndSelectWorldOrigin(_apex);
            if (state.IsInitialized && _helper.TrySelectWorldOrigin(state.WorldOrigin))
                _apex.WorldOrigin = state.WorldOrigin;
            // Mono draws a list item only when its whole line fits the item height
            // (StringFormatFlags.LineLimit); the fallback font of the pins' ⦿ makes their line
            // taller than the font's, so they came out blank. The tallest item sets the height.
            if (Type.GetType("Mono.Runtime") != null)
                using (var g = cmbWorldOrigin.CreateGraphics())
                    cmbWorldOrigin.ItemHeight = Math.Max(cmbWorldOrigin.ItemHeight, cmbWorldOrigin.Items.Cast<string>()
                        .Max(item => (int)Math.Ceiling(g.MeasureString(item, cmbWorldOrigin.Font).Height)));
            _apex.RecomputeWorldOrigin();

            if (state.IsInitialized)
            {
                foreach (ManufacturingSequenceSessionItem saved in state.Sequence)
                {
                    ManufacturingOperation? op = _manufacturing.AvailableOperations
                        .FirstOrDefault(candidate => candidate.OperationKey == saved.OperationKey);
                    if (op == null)
                        continue;
                    int count = _manufacturing.Sequence.Count;
                    _manufacturing.AddToSequence(op);
                    if (_manufacturing.Sequence.Count > count)
                        _manufacturing.SetMirrorX(_manufacturing.Sequence.Count - 1, saved.MirrorX);
                }
            }

            RefreshSequence(-1);
        }

        private void SaveToSession()
        {
            if (_isLoadingSession)
                return;

            ManufacturingSessionState state = _apex.ProjectSession.Manufacturing;
            state.Sequence = _manufacturing.Sequence
                .Select(item => new ManufacturingSequenceSessionItem
                {
                    OperationKey = item.Operation.OperationKey,
                    MirrorX = item.MirrorX,
                })
                .ToList();
            state.WorldOrigin = _apex.WorldOrigin;
            // The screen has no units control; the program's output units are stored.
            state.OutputUnits = _apex.OutputUnits;
            state.MirrorXCoordinateMode = _manufacturing.MirrorXCoordinateMode;
            state.SplitProgramIntoSeparateFiles = cbSeparateFiles.Checked;
            state.IsInitialized = true;
        }

        private void cbSeparateFiles_CheckedChanged(object? sender, EventArgs e)
        {
            SaveToSession();
        }

        private void cmbWorldOrigin_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // Clearing the items while the list is rebuilt leaves nothing selected; that is skipped.
            if (!_helper.TryGetSelectedWorldOrigin(out var mode))
                return;

            _apex.WorldOrigin = mode;
            _apex.RecomputeWorldOrigin();
            SaveToSession();
        }

        private void btnAdd_Click(object? sender, EventArgs e)
        {
            int index = lstAvailable.SelectedIndex;
            if (index < 0)
                return;

            _manufacturing.AddToSequence(_manufacturing.AvailableOperations[index]);
            RefreshSequence(_manufacturing.Sequence.Count - 1);
        }

        private void btnRemove_Click(object? sender, EventArgs e)
        {
            int index = lstSequence.SelectedIndex;
            _manufacturing.RemoveFromSequence(index);
            RefreshSequence(Math.Min(index, _manufacturing.Sequence.Count - 1));
        }

        private void btnUp_Click(object? sender, EventArgs e) =>
            MoveSelected(_manufacturing.UpInSequence);

        private void btnDown_Click(object? sender, EventArgs e) =>
            MoveSelected(_manufacturing.DownInSequence);

        /// <summary>
        /// Locked groups move as a block, so the moved item is found again by reference.
        /// </summary>
        private void MoveSelected(Action<int> move)
        {
            int index = lstSequence.SelectedIndex;
            if (index < 0)
                return;

            ManufacturingSequenceItem item = _manufacturing.Sequence[index];
            move(index);
            RefreshSequence(_manufacturing.Sequence.IndexOf(item));
        }

        private void cbMirrorX_CheckedChanged(object? sender, EventArgs e)
        {
            if (_isRefreshing || lstSequence.SelectedIndex < 0)
                return;

            _manufacturing.SetMirrorX(lstSequence.SelectedIndex, cbMirrorX.Checked);
            RefreshSequence(lstSequence.SelectedIndex);
        }

        private void lstSequence_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (_isRefreshing)
                return;

            UpdateMirrorCheckBox();
        }

        private void btnGenerate_Click(object? sender, EventArgs e)
        {
            // The program is written only when no check fails; warnings stay in the grid.
            var results = _validator.Validate(_manufacturing, _apex);
            ManufacturingFormHelper.DisplayValidationResults(results, dgvValidation);
            if (results.Any(result => result.IsFailure))
                return;

            var settings = _apex.ProgramSettings;
            if (settings.WarnBeforeMirroredGCode
                && _manufacturing.Sequence.Any(item => item.MirrorX)
                && MessageBox.Show(
                    this,
                    "The sequence contains operations with Mirror X.\n\n" +
                    "Check the board flip and the world origin before running the program.\n\n" +
                    "Generate the mirrored G-code?",
                    "Mirror X",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            var contexts = ManufacturingFilenameContextBuilder.BuildSequence(_manufacturing.Sequence, DateTime.Now);
            string fileName = FilenameGenerator.GenerateSequence(
                settings.GCodeFilenameTemplate,
                settings.GCodeFilenameDelimiter,
                contexts) + _apex.ActivePostProcessorProfile.FileExtension;
            string folder = settings.DefaultGcodeExportFolder?.Trim() ?? string.Empty;

            try
            {
                if (cbSeparateFiles.Checked)
                {
                    // One program per step, named from its own context. The step number leads the
                    // name so steps whose names would match (two drill tools) keep separate files.
                    string template = string.IsNullOrWhiteSpace(settings.GCodeFilenameTemplate)
                        ? FilenameGenerator.DefaultTemplate
                        : settings.GCodeFilenameTemplate;
                    GCodeBuildResult? written = null;
                    for (int i = 0; i < contexts.Count; i++)
                    {
                        var single = new ManufacturingClass { MirrorXCoordinateMode = _manufacturing.MirrorXCoordinateMode };
                        single.Sequence.Add(_manufacturing.Sequence[i]);
                        written = single.BuildFullGCode(_apex,
                            FilenameGenerator.Generate((i + 1) + "{Delimiter}" + template, settings.GCodeFilenameDelimiter, contexts[i])
                            + _apex.ActivePostProcessorProfile.FileExtension,
                            folder,
                            written);
                    }

                    lblStatus.Text = $"Written: {contexts.Count} files in " +
                        (string.IsNullOrWhiteSpace(folder) ? AppCore.AppDataFolder : folder);
                    return;
                }

                // A blank export folder writes to the application data folder.
                _manufacturing.BuildFullGCode(_apex, fileName, folder);
                lblStatus.Text = "Written: " + Path.Combine(
                    string.IsNullOrWhiteSpace(folder) ? AppCore.AppDataFolder : folder,
                    fileName);
            }
            catch (Exception ex)
            {
                // Shown in the status line; the file may already be written when only opening it
                // in Notepad failed.
                lblStatus.Text = "G-code export failed: " + ex.Message;
            }
        }

        private void btnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refills the sequence list, then re-runs validation and the job summary; the generate
        /// button stays disabled while any check fails.
        /// </summary>
        private void RefreshSequence(int selectIndex)
        {
            _isRefreshing = true;
            try
            {
                lstSequence.Items.Clear();
                foreach (ManufacturingSequenceItem item in _manufacturing.Sequence)
                {
                    lstSequence.Items.Add(
                        $"{item.SequenceIndex}. {Describe(item.Operation)}" +
                        (item.MirrorX ? "   [Mirror X]" : string.Empty));
                }

                lstSequence.SelectedIndex = selectIndex >= 0 && selectIndex < lstSequence.Items.Count
                    ? selectIndex
                    : -1;
            }
            finally
            {
                _isRefreshing = false;
            }

            UpdateMirrorCheckBox();

            var results = _validator.Validate(_manufacturing, _apex);
            ManufacturingFormHelper.DisplayValidationResults(results, dgvValidation);
            btnGenerate.Enabled = !results.Any(result => result.IsFailure);

            ShowJobSummary();
            SaveToSession();
        }

        private void UpdateMirrorCheckBox()
        {
            int index = lstSequence.SelectedIndex;
            _isRefreshing = true;
            cbMirrorX.Enabled = index >= 0;
            cbMirrorX.Checked = index >= 0 && _manufacturing.Sequence[index].MirrorX;
            _isRefreshing = false;
        }

        private void ShowJobSummary()
        {
            ApexClass.JobSummaryInfo summary = _manufacturing.BuildJobSummary(_apex, _apex.CuttingDefaults);
            CultureInfo c = CultureInfo.InvariantCulture;
            txtJobSummary.Text = string.Join(Environment.NewLine,
                $"Operations: {summary.OperationCount}",
                string.Format(c, "Z: lowest {0:0.###}, highest {1:0.###} mm", summary.LowestZ, summary.HighestZ),
                string.Format(c, "Feed: {0:0.#} – {1:0.#} mm/min", summary.MinFeed, summary.MaxFeed),
                $"Spindle: {summary.MinSpindle} – {summary.MaxSpindle} rpm",
                string.Format(c, "X: {0:0.###} – {1:0.###} mm, Y: {2:0.###} – {3:0.###} mm",
                    summary.MinX, summary.MaxX, summary.MinY, summary.MaxY));
        }

        private static string Describe(ManufacturingOperation op)
        {
            string name = string.IsNullOrWhiteSpace(op.DisplayName) ? op.JobType.ToString() : op.DisplayName;
            return op.Tool == null
                ? $"{name} — {op.Layer}"
                : $"{name} — {op.Layer} — {op.Tool.DisplayName}";
        }
    }
}
