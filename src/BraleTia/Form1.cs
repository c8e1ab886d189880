using BraleTia.Forms;
using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Cam.Manufacturing;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Forms;
using FendaTor.Forms.Cnc;
using FendaTor.News;
using FendaTor.Parser;
using FendaTor.Utils;
using System.Text.RegularExpressions;

namespace BraleTia
{
    /// <summary>
    /// The main window: it owns the one ApexClass and the board view, and opens every screen.
    /// </summary>
    public partial class Form1 : Form
    {
        private readonly ApexClass _apex = new();
        private readonly List<string> _startWarnings = new();
        private NewsSlideController? _news;

        public Form1()
        {
            InitializeComponent();

            _apex.ProgramSettings = ProgramSettingsService.Load(out string programWarning);
            AddWarning(programWarning);
            // Its setter resets the project session, so this comes before any import.
            _apex.CuttingDefaults = CuttingDefaultsService.Load(out string cuttingWarning);
            AddWarning(cuttingWarning);

            var profiles = new PostProcessorProfileService();
            _apex.PostProcessorProfiles = profiles.LoadAll(out IReadOnlyList<string> profileWarnings);
            foreach (string warning in profileWarnings)
                AddWarning(warning);
            _apex.ActivePostProcessorProfile = profiles.ResolveOrDefault(_apex.PostProcessorProfiles, _apex.ProgramSettings.ActivePostProcessorId);

            // Until the user has a tool library of their own, it starts from the one shipped beside
            // the program; the CAM screens read their tools from it.
            string shippedTools = Path.Combine(AppContext.BaseDirectory, Path.GetFileName(AppCore.ToolLibraryFile));
            if (!File.Exists(AppCore.ToolLibraryFile) && File.Exists(shippedTools))
                File.Copy(shippedTools, AppCore.ToolLibraryFile);

            _apex.InitializeLicense();
            AddWarning(_apex.ValidateClockMonotonicity());

            boardView.Apex = _apex;
            _apex.CalculationValidationsChanged += (_, _) => RefreshValidations();
            _news = new NewsSlideController(newsPanel, lblNewsHeader, flpNewsBody, btnNewsToggle, newsTimer);
            RefreshState();
        }

        private void AddWarning(string? warning)
        {
            if (!string.IsNullOrWhiteSpace(warning))
                _startWarnings.Add(warning!);
        }

        private async void Form1_Shown(object? sender, EventArgs e)
        {
            if (_startWarnings.Count > 0)
                MessageBox.Show(this, string.Join("\n\n", _startWarnings), AppCore.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            if (!_apex.ProgramSettings.ShowWelcomePanel)
                return;
            try
            {
                var messages = await NewsService.FetchAsync();
                if (messages.Count > 0 && !IsDisposed)
                    _news!.ShowNews("News", messages);
            }
            catch (Exception)
            {
                // No news server: the panel stays closed.
            }
        }

        // ---------------- FILE ----------------

        private void mnuOpenKicad_Click(object? sender, EventArgs e)
        {
            using var dialog = new OpenFileDialog
            {
                Filter = "KiCad board (*.kicad_pcb)|*.kicad_pcb|All files (*.*)|*.*",
                InitialDirectory = _apex.ProgramSettings.DefaultImportFolder
            };
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;

            Import(() =>
            {
                _apex.LoadKicad(dialog.FileName);
                _apex.ProjectSession.Import.SetKiCadSource(dialog.FileName);
            });
        }

        private void mnuImportGerber_Click(object? sender, EventArgs e)
        {
            using var dialog = new OpenFileDialog
            {
                Title = "Select the Gerber and Excellon files of one board",
                Filter = "Gerber and Excellon files|*.gbr;*.gtl;*.gbl;*.gko;*.gm1;*.gto;*.gbo;*.gts;*.gbs;*.drl;*.xln;*.txt|All files (*.*)|*.*",
                Multiselect = true,
                InitialDirectory = _apex.ProgramSettings.DefaultImportFolder
            };
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;

            GerberImportRequest request = CreateGerberRequest(dialog.FileNames, _apex.ProgramSettings.AutoMatchExcellonFile);
            if (!request.HasFrontCopper && !request.HasBackCopper)
            {
                MessageBox.Show(this, "No copper layer was found among the selected files (expected names such as *-F_Cu.gbr or *.gtl).",
                    "Import Gerber", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Import(() =>
            {
                _apex.SetImportContext(ImportFormat.Gerber);
                _apex.LoadGerbers(request);
                _apex.ProjectSession.Import.SetGerberSources(request);
            });
        }

        /// <summary>
        /// Gives each chosen file the layer its name stands for, by the usual KiCad names and
        /// Protel extensions. With autoMatchExcellon the drill files beside the copper and named for
        /// the same board are taken too, as KiCad writes them: myboard-F_Cu.gbr (or myboard.gtl)
        /// takes myboard-PTH.drl, myboard-NPTH.drl and myboard.drl.
        /// </summary>
        internal static GerberImportRequest CreateGerberRequest(IEnumerable<string> files, bool autoMatchExcellon)
        {
            var request = new GerberImportRequest();
            var chosen = files.ToList();
            chosen.ForEach(Take);
            string? copper = request.FrontBraleTia ?? request.BackBraleTia;
            if (autoMatchExcellon && copper != null)
            {
                string stem = Regex.Replace(Path.GetFileNameWithoutExtension(copper), @"-[fb][_.]cu$", "", RegexOptions.IgnoreCase);
                foreach (string file in Directory.GetFiles(Path.GetDirectoryName(copper) ?? ".")
                    .Where(f => Regex.IsMatch(Path.GetFileName(f), "^" + Regex.Escape(stem) + @"(-n?pth)?\.(drl|xln)$", RegexOptions.IgnoreCase)
                        && !chosen.Contains(f)))
                    Take(file);
            }
            return request;

            void Take(string file)
            {
                string name = Path.GetFileName(file).ToLowerInvariant();
                string ext = Path.GetExtension(name);
                bool Has(string part) => name.Contains(part);

                if (ext is ".drl" or ".xln")
                {
                    if (Has("npth")) request.ExcellonNpthDrillPath = file;
                    else if (string.IsNullOrEmpty(request.ExcellonPthDrillPath)) request.ExcellonPthDrillPath = file;
                }
                else if (Has("f_cu") || Has("f.cu") || ext == ".gtl") request.FrontBraleTia = file;
                else if (Has("b_cu") || Has("b.cu") || ext == ".gbl") request.BackBraleTia = file;
                else if (Has("edge_cuts") || Has("edge.cuts") || ext is ".gko" or ".gm1") request.EdgeCutPath = file;
                else if (Has("f_silk") || Has("f.silk") || ext == ".gto") request.FrontSilkscreenPath = file;
                else if (Has("b_silk") || Has("b.silk") || ext == ".gbo") request.BackSilkscreenPath = file;
                else if (Has("f_mask") || Has("f.mask") || ext == ".gts") request.FrontSolderMaskPath = file;
                else if (Has("b_mask") || Has("b.mask") || ext == ".gbs") request.BackSolderMaskPath = file;
            }
        }

        private void Import(Action load)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                load();
                _apex.RecomputeWorldOrigin();
                // The last board's pins preview ends with it, as File > New project ends it.
                boardView.EndAlignmentPinsMode();
                boardView.ShowTopLayer = mnuTopLayer.Checked;
                boardView.ShowBottomLayer = mnuBottomLayer.Checked;
                boardView.BoardReloadOnImport();
            }
            catch (Exception ex)
            {
                _apex.ClearLoadedBoardState();
                boardView.ClearProjectView();
                MessageBox.Show(this, ex.Message, "Import failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
                RefreshState();
            }
        }

        private void mnuNewProject_Click(object? sender, EventArgs e)
        {
            _apex.StartNewProjectSession();
            boardView.ClearProjectView();
            RefreshState();
        }

        private void mnuExit_Click(object? sender, EventArgs e) => Close();

        // ---------------- VIEW ----------------

        private void mnuTopLayer_Click(object? sender, EventArgs e)
        {
            boardView.ShowTopLayer = mnuTopLayer.Checked;
            boardView.Invalidate();
        }

        private void mnuBottomLayer_Click(object? sender, EventArgs e)
        {
            boardView.ShowBottomLayer = mnuBottomLayer.Checked;
            boardView.Invalidate();
        }

        private void mnuZones_Click(object? sender, EventArgs e)
        {
            _apex.SetUseZones(mnuZones.Checked);
            boardView.HideZones = !mnuZones.Checked;
            boardView.Invalidate();
        }

        private void mnuResetView_Click(object? sender, EventArgs e)
        {
            boardView.Zoom = 1.0f;
            boardView.ResetPan();
            boardView.Invalidate();
        }

        // ---------------- CAM ----------------

        private void ShowCamDialog(Form form)
        {
            using (form)
                form.ShowDialog(this);
            boardView.Invalidate();
            RefreshState();
        }

        private void mnuContours_Click(object? sender, EventArgs e) => ShowCamDialog(new CalcContoursForm(boardView, _apex));

        private void mnuClearing_Click(object? sender, EventArgs e) => ShowCamDialog(new ClearingForm(_apex, boardView));

        private void mnuDrilling_Click(object? sender, EventArgs e)
        {
            ShowCamDialog(new DrillSetupForm(_apex, boardView));
            boardView.PreviewDrillRegions = null;
            boardView.Invalidate();
        }

        private void mnuEdgeCut_Click(object? sender, EventArgs e)
        {
            // Modeless: the form takes clicks on the board view for manual bridges.
            var form = new EdgeMillingForm(_apex, boardView);
            form.FormClosed += (_, _) =>
            {
                boardView.EndEdgeCutPreview();
                RefreshState();
            };
            form.Show(this);
        }

        private void mnuAlignmentPins_Click(object? sender, EventArgs e)
        {
            // Modeless: pins are placed by clicks on the board view.
            var form = new AlignmentPinsForm(_apex, boardView);
            form.FormClosed += (_, _) => RefreshState();
            form.Show(this);
        }

        private void mnuSolderMask_Click(object? sender, EventArgs e) => ShowCamDialog(new SolderMaskForm(_apex, boardView));

        private void mnuSilkscreen_Click(object? sender, EventArgs e) => ShowCamDialog(new SilkscreenForm(_apex, boardView));

        private void mnuManufacturing_Click(object? sender, EventArgs e) => ShowCamDialog(new ManufacturingForm(_apex));

        // ---------------- SETTINGS ----------------

        private void mnuCamParameters_Click(object? sender, EventArgs e)
        {
            using var form = new CAMParametersForm(_apex);
            form.ShowDialog(this);
        }

        private void mnuProgramSettings_Click(object? sender, EventArgs e)
        {
            using (var form = new ProgramSettingsForm(_apex))
                form.ShowDialog(this);
            boardView.ReloadProgramColors();
        }

        // ---------------- TOOLS ----------------

        private void mnuLaserCalibration_Click(object? sender, EventArgs e)
        {
            using var form = new LaserCalibrationForm(_apex);
            form.ShowDialog(this);
        }

        private void mnuSurfaceMap_Click(object? sender, EventArgs e)
        {
            using var form = new SurfaceMapForm();
            form.ShowDialog(this);
        }

        private void mnuCamera_Click(object? sender, EventArgs e)
        {
            using var form = new SvcCameraForm();
            form.ShowDialog(this);
        }

        // ---------------- HELP ----------------

        private void mnuActivation_Click(object? sender, EventArgs e)
        {
            using var form = new ActivationForm(_apex);
            form.LicenseActivated += RefreshState;
            form.ShowDialog(this);
        }

        // ---------------- STATE ----------------

        private void RefreshState()
        {
            bool hasBoard = _apex.HasBoard;
            foreach (ToolStripItem item in mnuCam.DropDownItems)
                item.Enabled = hasBoard;

            lblStatus.Text = hasBoard
                ? $"{Path.GetFileName(_apex.LoadedFilePath)}  —  {_apex.BoardWidth:0.##} × {_apex.BoardHeight:0.##} mm"
                : "No board loaded";
            lblLicense.Text = $"Licence: {(_apex.License?.IsPro == true ? "Pro" : _apex.License?.IsFree == true ? "Free" : "Basic")}";
            RefreshValidations();
        }

        private void RefreshValidations()
        {
            lblValidation.Text = string.Join("   ", _apex.CalculationValidations.Select(v =>
                $"{v.OperationType} {v.LayerSide}: {v.IssueState} {v.IssueMessage}"));
            boardView.Invalidate();
        }
    }
}
