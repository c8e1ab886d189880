/*
 * Drives a laser calibration window with several tabs: a power-by-feed matrix, an overlap
 * comparison coupon, and a read-only ablation calculator that refills its grid whenever an input
 * changes. Calculate and Generate both rebuild the toolpath for the selected tab from the current
 * numeric inputs. A successful build is stored in one of two toolpath fields; a failed build sets
 * that field back to null. Generate then turns the stored toolpath into G-code with the active
 * post-processor profile, saves the settings and writes the file. The constructor sets control
 * bounds, then defaults, then the profile values, and Load later applies saved settings and the
 * laser permission.
 */
using System.Drawing.Drawing2D;
using Clipper2Lib;
using FendaTor.Core;
using FendaTor.Forms.FormHelpers;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Calibration;
using FendaTor.Cam.Gcode;
using FendaTor.Cam.Gcode.PostProcessors;

namespace BraleTia.Forms
{
    public partial class LaserCalibrationForm : Form
    {
        /// <summary>
        /// Overlap percentages shown by the read-only calibration calculator.
        /// </summary>
        private static readonly double[] CalculatorOverlapPercentages =
        {
            50,
            55,
            65,
            70,
            75,
            80,
            85,
            90,
            95
        };

        /// <summary>
        /// Matrix toolpath from the last successful build on the solder-mask tab. It is null before
        /// any build and after a failed one, so Generate never exports stale geometry.
        /// </summary>
        private LaserCalibrationToolpath _calibrationToolpath;
        /// <summary>
        /// Overlap coupon from the last successful build on the overlap tab, with the same null
        /// rules as the matrix toolpath.
        /// </summary>
        private LaserOverlapCalibrationToolpath _overlapToolpath;
        /// <summary>
        /// Starts at 0.15 and is replaced only when the supplied defaults carry a positive beam
        /// diameter.
        /// </summary>
        private double _laserBeamDiameter = 0.15;
        /// <summary>
        /// The parameterless constructor keeps this default instance, so the laser-permission
        /// checks and profile lookups still have an object to read.
        /// </summary>
        private ApexClass _apex = new ApexClass();
        /// <summary>
        /// Percentage inputs and enable checkboxes are matched by index. Entry i of one list goes
        /// with entry i of the other when the overlap settings are built.
        /// </summary>
        private readonly List<NumericUpDown> overlapPercentageInputs = new List<NumericUpDown>();
        private readonly List<CheckBox> overlapEnabledInputs = new List<CheckBox>();

        public LaserCalibrationForm()
        {
            // InitializeComponent assigns every control field, so it has to run before any helper
            // below touches a control.
            InitializeComponent();
            InitializeAblationCalculatorTab();
            ConfigureResponsiveDisplay();
            ConfigureCalibrationPreview();
            // The overlap lists must be filled before LoadDraftDefaults, because its loop walks
            // them by count.
            InitializeOverlapControlCollections();
            // Bounds are set before any default is assigned, so that the assignments and the
            // clamping in SetNumericValue use the widened ranges.
            ConfigureCalibrationInputs();

            // This is only the starting state. ApplyLicenseAccess runs at Load and sets it again
            // from the laser permission.
            btnCalculate.Enabled = true;
            btnCalculate.Click += btnCalculate_Click;
            btnGenerate.Click += btnGenerate_Click;
            pnlPreview.Paint += pnlPreview_Paint;
            pnlPreview.Resize += pnlPreview_Resize;
            Load += LaserCalibrationForm_Load;

            // Defaults are loaded after the bounds and before the overloaded constructor copies in
            // its profile values, so those values win over the draft defaults.
            LoadDraftDefaults();
            ResetPreviewState();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so all controls are already built and filled
        /// with defaults before the profile values below replace some of them. Saved settings are
        /// applied later, at Load.
        /// </summary>
        public LaserCalibrationForm(ApexClass apex) : this()
        {
            // A null argument throws here, before the default instance is replaced.
            ArgumentNullException.ThrowIfNull(apex);
            _apex = apex;

            lblGlobalControllerValue.Text = apex.ActivePostProcessorProfile.Name;

            // A zero or negative diameter is ignored, so the 0.15 default and the control's
            // current value stay in place.
            if (apex.CuttingDefaults.LaserAblation.BeamDiameter > 0d)
            {
                _laserBeamDiameter = apex.CuttingDefaults.LaserAblation.BeamDiameter;
                SetNumericValue(numGlobalBeamDiameter, _laserBeamDiameter);
            }

            // SetNumericValue clamps each value into the control's range, so an out-of-range
            // default cannot throw from the Value setter.
            SetNumericValue(numOverlapPower, apex.CuttingDefaults.LaserAblation.SolderMask.PowerValue);
            SetNumericValue(numOverlapFeed, apex.CuttingDefaults.LaserAblation.SolderMask.FeedRate);
            SetNumericValue(numFocusZ, apex.CuttingDefaults.LaserAblation.FocusZReminder);
        }

        private void InitializeAblationCalculatorTab()
        {
            // Each of the four calculator inputs recomputes the whole table on every change. No
            // Calculate click is needed on this tab.
            foreach (NumericUpDown input in new[]
            {
                numCalculatorMaximumPower,
                numCalculatorBeamDiameter,
                numCalculatorMaximumFeed,
                numCalculatorTargetEnergy
            })
            {
                input.ValueChanged += (_, _) => RefreshAblationCalculator();
            }

            // Each assignment in the reset that changes a value fires ValueChanged and a refresh.
            // The final explicit refresh covers values that were already equal to their defaults.
            ResetAblationCalculatorInputs();
        }

        private void ResetAblationCalculatorInputs()
        {
            numCalculatorMaximumPower.Value = 10.0M;
            numCalculatorBeamDiameter.Value = 0.08M;
            numCalculatorMaximumFeed.Value = 2000.0M;
            numCalculatorTargetEnergy.Value = 0.625M;
            RefreshAblationCalculator();
        }

        /// <summary>
        /// Returns false when the calculator rejects the inputs with an ArgumentException, which
        /// lets TryBuildSelectedToolpath report the calculator tab as failed.
        /// </summary>
        private bool RefreshAblationCalculator()
        {
            try
            {
                IReadOnlyList<LaserProcessCalculationResult> results =
                    LaserProcessCalculator.Calculate(new LaserProcessCalculationRequest
                    {
                        MaximumOpticalPowerWatts = decimal.ToDouble(numCalculatorMaximumPower.Value),
                        BeamDiameterMillimeters = decimal.ToDouble(numCalculatorBeamDiameter.Value),
                        FeedMillimetersPerMinute = decimal.ToDouble(numCalculatorMaximumFeed.Value),
                        TargetEnergyDensityJoulesPerSquareMillimeter = decimal.ToDouble(numCalculatorTargetEnergy.Value),
                        OverlapPercentages = CalculatorOverlapPercentages
                    });

                // The old rows are cleared before adding the new ones, so the grid always holds
                // exactly one row per result.
                gridAblationCalculator.Rows.Clear();
                // Numbers are formatted with the user's culture. For example, 0.625 shows as
                // "0,625" under a comma-decimal culture.
                var culture = System.Globalization.CultureInfo.CurrentCulture;

                foreach (LaserProcessCalculationResult result in results)
                {
                    // The argument order must match the grid's column order: overlap, spacing,
                    // lines per mm, optical power, power percent, feed and energy.
                    int rowIndex = gridAblationCalculator.Rows.Add(
                        result.OverlapPercent.ToString("0", culture),
                        result.RasterSpacingMillimeters.ToString("0.000", culture),
                        result.LinesPerMillimeter.ToString("0.000", culture),
                        result.RequiredOpticalPowerWatts.ToString("0.000", culture),
                        result.RequiredPowerPercent.ToString("0.000", culture),
                        result.FeedMillimetersPerMinute.ToString("0.000", culture),
                        result.CalculatedEnergyDensityJoulesPerSquareMillimeter.ToString("0.000", culture));

                    // Rows the calculator marks as not achievable are tinted red. The selection
                    // colour is set as well, so a selected bad row still stands out.
                    if (!result.IsAchievable)
                    {
                        DataGridViewRow row = gridAblationCalculator.Rows[rowIndex];
                        row.DefaultCellStyle.BackColor = Color.MistyRose;
                        row.DefaultCellStyle.ForeColor = Color.Firebrick;
                        row.DefaultCellStyle.SelectionBackColor = Color.LightCoral;
                    }
                }

                // For example, if three of the nine overlap results are unachievable, the label
                // reads "3 overlap combination(s) require more than 100% optical power" in red.
                int unachievableCount = results.Count(result => !result.IsAchievable);
                lblCalculatorSummary.ForeColor = unachievableCount == 0
                    ? Color.ForestGreen
                    : Color.Firebrick;
                lblCalculatorSummary.Text = unachievableCount == 0
                    ? "All overlap combinations are achievable at the selected feed."
                    : $"{unachievableCount} overlap combination(s) require more than 100% optical power.";

                return true;
            }
            catch (ArgumentException exception)
            {
                // On invalid input the grid is emptied and the exception text takes the summary's
                // place, so no stale results remain visible.
                gridAblationCalculator.Rows.Clear();
                lblCalculatorSummary.ForeColor = Color.Firebrick;
                lblCalculatorSummary.Text = exception.Message;
                return false;
            }
        }

        private void ConfigureResponsiveDisplay()
        {
            // Arguments are a preferred size of 1500×800, a minimum of 1050×700 and a screen
            // fraction of 0.92, all handled by the shared helper.
            FormDisplayHelper.ConfigureResponsiveForm(this, new Size(1500, 800), new Size(1050, 700), 0.92);
        }

        private void ConfigureCalibrationPreview()
        {
            // Every layout resize recomputes the preview size from the space the layout now
            // offers.
            previewLayout.Resize += (_, _) => UpdateCalibrationPreviewSize();
            // After a DPI change the layout has not yet been recalculated. BeginInvoke defers the
            // resize until pending messages are processed, so ScalePx and the row heights reflect
            // the new DPI. Mono's Windows Forms has no Form.DpiChanged; there the preview resizes
            // with previewLayout alone.
            if (Type.GetType("Mono.Runtime") == null)
                SubscribeDpiChanged();
            // Sizes the preview once at startup, before any resize or DPI event has fired.
            UpdateCalibrationPreviewSize();
        }

        // A method of its own, compiled only where it is called, so Mono never meets the missing
        // event (MissingMethodException).
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SubscribeDpiChanged()
        {
            // The deferred call runs after the pending layout messages, so the row heights it
            // reads have already been recalculated for the new DPI.
            DpiChanged += (_, _) => BeginInvoke(new Action(UpdateCalibrationPreviewSize));
        }

        private void UpdateCalibrationPreviewSize()
        {
            // Caps of 400×340 are given at base scale and scaled for the form's DPI, so the
            // preview keeps a similar physical size.
            int maximumWidth = UiScaling.ScalePx(this, 400);
            int maximumHeight = UiScaling.ScalePx(this, 340);
            // The Math.Max floor of 1 keeps the size positive when the layout is collapsed. For
            // example, a layout 320 wide with 6 of horizontal margin gives 314, and that is
            // smaller than the scaled cap of 400 at base scale.
            int availableWidth = Math.Max(1, previewLayout.ClientSize.Width - pnlPreview.Margin.Horizontal);
            // FirstOrDefault returns 0 when the layout has no rows, and the floor on the next line
            // then yields a height of 1.
            int firstRowHeight = previewLayout.GetRowHeights().FirstOrDefault();
            int availableHeight = Math.Max(1, firstRowHeight - pnlPreview.Margin.Vertical);

            pnlPreview.Size = new Size(Math.Min(maximumWidth, availableWidth), Math.Min(maximumHeight, availableHeight));
            // A height of 0 in MaximumSize leaves the height unbounded, so the tip wraps at the
            // panel's width and grows downward.
            lblPreviewTip.MaximumSize = new Size(pnlPreview.Width, 0);
        }

        private void ConfigureCalibrationInputs()
        {
            // Line width is held to 0.05–5.00 mm in 0.05 steps, with two decimals shown.
            lblLineWidth.Enabled = true;
            numLineWidth.Enabled = true;
            numLineWidth.DecimalPlaces = 2;
            numLineWidth.Increment = 0.05M;
            numLineWidth.Minimum = 0.05M;
            numLineWidth.Maximum = 5.00M;

            // Pass overlap is a whole percentage from 0 to 99, so 100 cannot be entered.
            numPassOverlap.DecimalPlaces = 0;
            numPassOverlap.Minimum = 0M;
            numPassOverlap.Maximum = 99M;

            // Power maxima are raised to 1,000,000 so that large power values from a profile or
            // saved settings survive the clamping in SetNumericValue.
            numPowerStart.Maximum = 1000000M;
            numPowerEnd.Maximum = 1000000M;
            numPowerStep.Maximum = 1000000M;
            numOverlapPower.Maximum = 1000000M;
        }

        private static void SetNumericValue(NumericUpDown control, double value)
        {
            // Convert.ToDecimal throws OverflowException for NaN or for values outside the decimal
            // range. Values inside that range are then clamped, so 1,500,000 on a control with a
            // 1,000,000 maximum becomes 1,000,000.
            decimal decimalValue = Convert.ToDecimal(value);
            control.Value = Math.Clamp(decimalValue, control.Minimum, control.Maximum);
        }

        private void LoadDraftDefaults()
        {
            numPowerStart.Value = 10M;
            numPowerEnd.Value = 50M;
            numPowerStep.Value = 10M;
            numFeedStart.Value = 750M;
            numFeedEnd.Value = 1250M;
            numFeedStep.Value = 250M;
            numCellWidth.Value = 12M;
            numCellHeight.Value = 8M;
            numCellSpacing.Value = 3M;
            numLineSpacing.Value = 0.05M;
            numPasses.Value = 1M;
            numFocusZ.Value = 0M;
            numPassOverlap.Value = 80M;
            numLineWidth.Value = 0.50M;

            numOverlapPower.Value = 10M;
            numOverlapFeed.Value = 1000M;
            numOverlapLineWidth.Value = 0.25M;
            numOverlapFeatureSpacing.Value = 1.00M;

            // Four defaults are given, and they are indexed by the position of each overlap input.
            // Every test is enabled at the start.
            decimal[] defaultOverlaps = { 50M, 65M, 80M, 90M };
            for (int index = 0; index < overlapPercentageInputs.Count; index++)
            {
                overlapPercentageInputs[index].Value = defaultOverlaps[index];
                overlapEnabledInputs[index].Checked = true;
            }
        }

        /// <summary>
        /// Clears both toolpaths, so nothing can be exported or drawn until the next Calculate. It
        /// then restores the placeholder labels and repaints both previews.
        /// </summary>
        private void ResetPreviewState()
        {
            _calibrationToolpath = null;
            _overlapToolpath = null;

            lblPreview.Visible = true;
            lblPreview.Text = "Power × feed matrix preview\r\n\r\nCalculate builds widened F and P vector labels at their actual calibration settings.";
            lblPreviewTip.Text = "Set the calibration ranges and click Calculate to preview the engraved identification matrix.";
            lblStatus.ForeColor = Color.DarkOrange;
            lblStatus.Text = "Set the calibration ranges and click Calculate to build the vector matrix.";
            // Invalidate forces the preview panel to repaint now that the toolpath is null.
            pnlPreview.Invalidate();

            lblOverlapPreview.Visible = true;
            pnlOverlapPreview.Invalidate();
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // The buttons are also disabled at Load. This check still blocks a build if a click
            // arrives by another route.
            if (!_apex.Limits.AllowLaser)
            {
                return;
            }

            // The boolean result is ignored here, because the build methods already write success
            // or failure to the status label.
            TryBuildSelectedToolpath();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            if (!_apex.Limits.AllowLaser)
            {
                return;
            }

            // The calculator only fills a table and has no toolpath, so there is nothing to
            // export.
            if (calibrationTabs.SelectedTab == tabAblationCalculator)
            {
                return;
            }

            // Rebuilding from the current inputs means the exported file matches the values on
            // screen, even if they changed after the last Calculate.
            if (!TryBuildSelectedToolpath())
            {
                return;
            }

            // Once a successful build on the overlap tab has set the overlap field, the first
            // branch is taken. On the solder-mask tab the matrix toolpath is used.
            bool isOverlap = calibrationTabs.SelectedTab == tabOverlap;
            PostProcessorProfile profile = _apex.ActivePostProcessorProfile;
            GCodeBuildResult buildResult;

            try
            {
                if (isOverlap && _overlapToolpath != null)
                {
                    buildResult = LaserCalibrationGCodeBuilder.BuildProgram(_overlapToolpath, _apex, profile);
                }
                else if (_calibrationToolpath != null)
                {
                    buildResult = LaserCalibrationGCodeBuilder.BuildProgram(_calibrationToolpath, _apex, profile);
                }
                else
                {
                    return;
                }
            }
            catch (Exception exception) when (exception is ArgumentException || exception is InvalidOperationException)
            {
                MessageBox.Show(this, exception.Message, "Laser calibration G-code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Settings are saved before the save dialog opens, so they persist even if the user
            // then cancels the file choice.
            SaveCalibrationSettings();

            // For example, a profile extension of " gcode " becomes ".gcode", giving the filter
            // "*.gcode" and DefaultExt "gcode".
            string extension = NormalizeFileExtension(profile.FileExtension);
            using var dialog = new SaveFileDialog
            {
                Filter = $"{profile.Name} (*{extension})|*{extension}|All files (*.*)|*.*",
                DefaultExt = extension.TrimStart('.'),
                AddExtension = true,
                OverwritePrompt = true
            };

            // The suggested file name depends on which tab is being exported, and it keeps the
            // normalized extension.
            FileDialogFolderHelper.ApplyExportFolder(
                dialog,
                _apex.ProgramSettings.DefaultGcodeExportFolder,
                isOverlap ? "laser_overlap_calibration" + extension : "laser_calibration" + extension);

            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The G-code text is written only after the user confirms a path, and an existing file
            // is replaced once the overwrite prompt is accepted.
            File.WriteAllText(dialog.FileName, buildResult.GCodeText);
            lblStatus.ForeColor = Color.ForestGreen;
            lblStatus.Text = "Laser G-code saved with " + profile.Name + ": " + Path.GetFileName(dialog.FileName);
            MessageBox.Show(
                this,
                "The calibration pattern was exported with the '" + profile.Name + "' Laser Start and Laser Stop blocks.\r\n\r\nVerify the work origin, focus Z and safe operating area before running the program.",
                "Laser G-code generated",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// A null or blank extension gives ".nc". Other values are trimmed and get a leading dot if
        /// they lack one, so "tap" becomes ".tap" and ".tap" stays ".tap".
        /// </summary>
        private static string NormalizeFileExtension(string extension)
        {
            if (string.IsNullOrWhiteSpace(extension))
            {
                return ".nc";
            }

            string trimmed = extension.Trim();
            if (!trimmed.StartsWith('.'))
            {
                return "." + trimmed;
            }

            return trimmed;
        }

        /// <summary>
        /// Sends the build to the handler for the selected tab. The calculator tab refreshes its
        /// table, and the overlap and solder-mask tabs build toolpaths. Any other tab, such as
        /// silkscreen, returns false without building anything.
        /// </summary>
        private bool TryBuildSelectedToolpath()
        {
            if (calibrationTabs.SelectedTab == tabAblationCalculator)
            {
                return RefreshAblationCalculator();
            }

            if (calibrationTabs.SelectedTab == tabOverlap)
            {
                return TryBuildOverlapToolpath();
            }

            return calibrationTabs.SelectedTab == tabSolderMask && TryBuildCurrentToolpath();
        }

        private bool TryBuildCurrentToolpath()
        {
            try
            {
                // The builder rejects bad ranges by throwing. That is why there is no separate
                // validation step before it.
                _calibrationToolpath = LaserCalibrationToolpathBuilder.Build(CreateBuildSettings());
                lblPreview.Visible = false;
                lblPreviewTip.Text = "Preview shows every widened laser pass. Each P label uses its displayed power and row feed.";
                lblStatus.ForeColor = Color.ForestGreen;
                // For example, feeds of 750 to 1250 in steps of 250 give three feed rows. The
                // power-mark count adds up the marks of every row.
                lblStatus.Text = $"Matrix ready: {_calibrationToolpath.Rows.Count} feed rows, {_calibrationToolpath.Rows.Sum(row => row.PowerMarks.Count)} power marks.";
                pnlPreview.Invalidate();
                return true;
            }
            catch (Exception exception) when (exception is ArgumentException || exception is InvalidOperationException)
            {
                // After a failure the old matrix is dropped and the placeholder is shown again, so
                // the preview never shows geometry that no longer matches the inputs.
                _calibrationToolpath = null;
                lblPreview.Visible = true;
                lblStatus.ForeColor = Color.Firebrick;
                lblStatus.Text = exception.Message;
                pnlPreview.Invalidate();
                return false;
            }
        }

        /// <summary>
        /// Only these inputs reach the matrix builder. decimal.ToInt32 truncates toward zero, so
        /// any fraction in the power or feed values is dropped: 12.7 becomes 12.
        /// </summary>
        private LaserCalibrationBuildSettings CreateBuildSettings()
        {
            return new LaserCalibrationBuildSettings
            {
                Target = LaserCalibrationTarget.SolderMaskRemoval,
                PowerStartValue = decimal.ToInt32(numPowerStart.Value),
                PowerEndValue = decimal.ToInt32(numPowerEnd.Value),
                PowerStepValue = decimal.ToInt32(numPowerStep.Value),
                FeedStartMmPerMinute = decimal.ToInt32(numFeedStart.Value),
                FeedEndMmPerMinute = decimal.ToInt32(numFeedEnd.Value),
                FeedStepMmPerMinute = decimal.ToInt32(numFeedStep.Value),
                Passes = decimal.ToInt32(numPasses.Value),
                FocusZ = decimal.ToDouble(numFocusZ.Value),
                BeamDiameter = decimal.ToDouble(numGlobalBeamDiameter.Value),
                LineWidth = decimal.ToDouble(numLineWidth.Value),
                PassOverlapPercent = decimal.ToDouble(numPassOverlap.Value)
            };
        }

        private bool TryBuildOverlapToolpath()
        {
            try
            {
                // Uses the same failure handling as the matrix build. A thrown argument or
                // invalid-operation error nulls the coupon and shows the message in the status
                // label.
                _overlapToolpath = LaserOverlapCalibrationToolpathBuilder.Build(CreateOverlapBuildSettings());
                lblOverlapPreview.Visible = false;
                lblStatus.ForeColor = Color.ForestGreen;
                lblStatus.Text = $"Overlap coupon ready: {_overlapToolpath.Samples.Count} comparison samples.";
                pnlOverlapPreview.Invalidate();
                return true;
            }
            catch (Exception exception) when (exception is ArgumentException || exception is InvalidOperationException)
            {
                _overlapToolpath = null;
                lblOverlapPreview.Visible = true;
                lblStatus.ForeColor = Color.Firebrick;
                lblStatus.Text = exception.Message;
                pnlOverlapPreview.Invalidate();
                return false;
            }
        }

        /// <summary>
        /// Power and feed are truncated to integers in the same way as in the matrix settings.
        /// Focus Z and beam diameter are shared with the solder-mask tab.
        /// </summary>
        private LaserOverlapCalibrationBuildSettings CreateOverlapBuildSettings()
        {
            return new LaserOverlapCalibrationBuildSettings
            {
                PowerValue = decimal.ToInt32(numOverlapPower.Value),
                FeedRateMmPerMinute = decimal.ToInt32(numOverlapFeed.Value),
                FocusZ = decimal.ToDouble(numFocusZ.Value),
                BeamDiameter = decimal.ToDouble(numGlobalBeamDiameter.Value),
                LineWidth = decimal.ToDouble(numOverlapLineWidth.Value),
                FeatureSpacing = decimal.ToDouble(numOverlapFeatureSpacing.Value),
                OverlapPercentages = overlapPercentageInputs
                    .Select((input, index) => new
                    {
                        Enabled = overlapEnabledInputs[index].Checked,
                        Value = decimal.ToDouble(input.Value)
                    })
                    .Where(item => item.Enabled)
                    .Select(item => item.Value)
                    .ToArray()
            };
        }

        private void LaserCalibrationForm_Load(object sender, EventArgs e)
        {
            // A null result leaves the current control values unchanged. A warning can come back
            // together with settings or without them.
            LaserCalibrationSettings settings = LaserCalibrationSettingsService.Load(out string warning);
            if (settings != null)
            {
                ApplyCalibrationSettings(settings);
            }

            if (!string.IsNullOrWhiteSpace(warning))
            {
                MessageBox.Show(this, warning, "Laser calibration settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Runs last, so the permission state is applied after any saved settings and decides
            // whether the inputs stay editable.
            ApplyLicenseAccess();
        }

        private void ApplyLicenseAccess()
        {
            // When laser use is not allowed, the lock panel is shown, every tab's inputs and the
            // action buttons are disabled, and the status explains that the tabs are a read-only
            // preview.
            bool allowLaser = _apex.Limits.AllowLaser;

            pnlProLock.Visible = !allowLaser;
            grpGlobalLaserSetup.Enabled = allowLaser;
            SetTabInputsEnabled(tabSolderMask, allowLaser);
            SetTabInputsEnabled(tabOverlap, allowLaser);
            SetTabInputsEnabled(tabAblationCalculator, allowLaser);
            SetTabInputsEnabled(tabSilkscreen, allowLaser);
            btnCalculate.Enabled = allowLaser;
            btnGenerate.Enabled = allowLaser;
            btnReset.Enabled = allowLaser;

            if (!allowLaser)
            {
                lblStatus.ForeColor = Color.DarkOrange;
                lblStatus.Text = "Laser Calibration is a FendaTor Pro feature. The calibration tabs are available as a read-only preview.";
            }
        }

        /// <summary>
        /// The control fields below are assigned by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel rootLayout;
        private TableLayoutPanel contentLayout;
        private GroupBox grpSettings;
        private Panel settingsScrollPanel;
        private TableLayoutPanel settingsLayout;
        private GroupBox grpPowerSweep;
        private TableLayoutPanel powerLayout;
        private Label lblPowerStart;
        private NumericUpDown numPowerStart;
        private Label lblPowerEnd;
        private NumericUpDown numPowerEnd;
        private Label lblPowerStep;
        private NumericUpDown numPowerStep;
        private GroupBox grpFeedSweep;
        private TableLayoutPanel feedLayout;
        private Label lblFeedStart;
        private NumericUpDown numFeedStart;
        private Label lblFeedEnd;
        private NumericUpDown numFeedEnd;
        private Label lblFeedStep;
        private NumericUpDown numFeedStep;
        private GroupBox grpPattern;
        private TableLayoutPanel patternLayout;
        private Label lblCellWidth;
        private NumericUpDown numCellWidth;
        private Label lblCellHeight;
        private NumericUpDown numCellHeight;
        private Label lblCellSpacing;
        private NumericUpDown numCellSpacing;
        private Label lblLineSpacing;
        private NumericUpDown numLineSpacing;
        private Label lblPasses;
        private NumericUpDown numPasses;
        private NumericUpDown numFocusZ;
        private GroupBox grpPreview;
        private TableLayoutPanel previewLayout;
        private Panel pnlPreview;
        private Label lblPreview;
        private Label lblPreviewTip;
        private TableLayoutPanel footerLayout;
        private Label lblStatus;
        private FlowLayoutPanel footerButtons;
        private Button btnCalculate;
        private Button btnReset;
        private Button btnClose;
        private Button btnGenerate;
        private NumericUpDown numPassOverlap;
        private Label lblPassOverlap;
        private NumericUpDown numLineWidth;
        private Label lblLineWidth;
        private GroupBox grpGlobalLaserSetup;
        private TableLayoutPanel globalLaserLayout;
        private Label lblGlobalBeamDiameter;
        private NumericUpDown numGlobalBeamDiameter;
        private Label lblGlobalFocusZ;
        private Label lblGlobalController;
        private Label lblGlobalControllerValue;
        private TabControl calibrationTabs;
        private TabPage tabSolderMask;
        private TabPage tabOverlap;
        private TabPage tabAblationCalculator;
        private TableLayoutPanel calculatorLayout;
        private Label lblCalculatorExplanation;
        private GroupBox grpCalculatorInputs;
        private TableLayoutPanel calculatorInputsLayout;
        private Label lblCalculatorMaximumPower;
        private NumericUpDown numCalculatorMaximumPower;
        private Label lblCalculatorBeamDiameter;
        private NumericUpDown numCalculatorBeamDiameter;
        private Label lblCalculatorMaximumFeed;
        private NumericUpDown numCalculatorMaximumFeed;
        private Label lblCalculatorTargetEnergy;
        private NumericUpDown numCalculatorTargetEnergy;
        /// <summary>
        /// The calculator fills this grid row by row, passing values in the same order as the seven
        /// column fields declared after it.
        /// </summary>
        private DataGridView gridAblationCalculator;
        private DataGridViewTextBoxColumn colCalculatorOverlap;
        private DataGridViewTextBoxColumn colCalculatorSpacing;
        private DataGridViewTextBoxColumn colCalculatorLinesPerMm;
        private DataGridViewTextBoxColumn colCalculatorOpticalPower;
        private DataGridViewTextBoxColumn colCalculatorPowerPercent;
        private DataGridViewTextBoxColumn colCalculatorFeed;
        private DataGridViewTextBoxColumn colCalculatorEnergy;
        private TableLayoutPanel calculatorFooterLayout;
        private Label lblCalculatorSummary;
        private Label lblCalculatorAssumptions;
        private TabPage tabSilkscreen;
        private Label lblSolderMaskExplanation;
        private TableLayoutPanel overlapContentLayout;
        private GroupBox grpOverlapSettings;
        private Panel overlapSettingsScrollPanel;
        private TableLayoutPanel overlapSettingsLayout;
        private Label lblOverlapExplanation;
        private Label lblOverlapPower;
        private NumericUpDown numOverlapPower;
        private Label lblOverlapFeed;
        private NumericUpDown numOverlapFeed;
        private Label lblOverlapLineWidth;
        private NumericUpDown numOverlapLineWidth;
        private Label lblOverlapFeatureSpacing;
        private NumericUpDown numOverlapFeatureSpacing;
        private GroupBox grpOverlapTests;
        private TableLayoutPanel overlapTestsLayout;
        /// <summary>
        /// These are four numbered overlap tests, each pairing a percentage input with an enable
        /// checkbox.
        /// </summary>
        private Label lblOverlap1;
        private NumericUpDown numOverlap1;
        private CheckBox cbOverlap1;
        private Label lblOverlap2;
        private NumericUpDown numOverlap2;
        private CheckBox cbOverlap2;
        private Label lblOverlap3;
        private NumericUpDown numOverlap3;
        private CheckBox cbOverlap3;
        private Label lblOverlap4;
        private NumericUpDown numOverlap4;
        private CheckBox cbOverlap4;
        private GroupBox grpOverlapPreview;
        private Panel pnlOverlapPreview;
        private Label lblOverlapPreview;
        private Label lblSilkscreenPlanned;
        /// <summary>
        /// Shown only when laser use is not allowed. It is hidden again at Load when the permission
        /// is present.
        /// </summary>
        private TableLayoutPanel pnlProLock;
        private PictureBox picProLock;
        private Label lblProWarning;
        private LinkLabel linkPro;
    }
}
