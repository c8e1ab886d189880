using static FendaTor.Tests.TestSupport;
using BraleTia.Forms;
using FendaTor.Cam.Gcode;
using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Toolpaths;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Forms.FormHelpers;
using Xunit;

namespace FendaTor.Tests;

[Collection("AppData")]
public class LaserFormsTests
{
    private static readonly string Board =
        Path.Combine(AppContext.BaseDirectory, "TestData", "Import", "demo.kicad_pcb");

    // The main window's start-up, then a KiCad import as its Import menu does it.
    private static ApexClass NewApex(BoardViewControl? view = null)
    {
        var apex = StartedApex();
        if (view != null)
        {
            view.Apex = apex;
            apex.LoadKicad(Board);
            apex.RecomputeWorldOrigin();
            view.BoardReloadOnImport();
        }
        return apex;
    }

    private static void SaveConicalTool()
    {
        TestSupport.UseTemporaryAppData();
        ToolLibraryService.Save(new ToolLibrary { Tools = { new Tool { ToolId = 7, ToolName = "V30", Type = ToolType.Conical, Angle = 30, TipSize = 0.1, MillDiameter = 3.175 } } });
    }

    [Fact]
    public void SolderMaskMillingBuildsPocketsForTopPads()
    {
        SaveConicalTool();
        TestSupport.RunSta(() =>
        {
            using var view = new BoardViewControl();
            ApexClass apex = NewApex(view);
            using var form = new SolderMaskForm(apex, view);
            form.Show();
            Application.DoEvents();
            Find<RadioButton>(form, "rbTopLayer").Checked = true;
            Find<CheckBox>(form, "cbPads").Checked = true;
            Find<CheckBox>(form, "cbVias").Checked = false;

            List<string> captions = ClickClosingDialogs(Find<Button>(form, "btnCalculate"));

            Assert.Contains("Soldermask Calculated", captions);
            SolderMaskToolpath toolpath = Assert.Single(apex.SolderMaskToolpaths);
            Assert.Equal("F.Cu", toolpath.Layer);
            Assert.Equal(7, toolpath.Tool!.ToolId);
            int topPads = apex.Model.Pads.Count(p => p.Layer == "*.Cu" || string.Equals(p.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase));
            Assert.True(topPads > 0);
            Assert.Equal(topPads, toolpath.Pockets.Count);
            Assert.Empty(apex.LaserAblationToolpaths);
            form.Close();
        });
    }

    [Fact]
    public void SolderMaskLaserChoicesLockedUnderBasic()
    {
        SaveConicalTool();
        TestSupport.RunSta(() =>
        {
            using var view = new BoardViewControl();
            ApexClass apex = NewApex(view);
            Assert.False(apex.Limits.AllowLaser);
            // A saved laser preference is ignored without the laser entitlement.
            apex.CuttingDefaults.SolderMaskRemoval.UseLaserAblation = true;
            using var form = new SolderMaskForm(apex, view);
            form.Show();
            Application.DoEvents();

            var useLaser = Find<CheckBox>(form, "cbUseLaserAblation");
            Assert.False(useLaser.Checked);
            Assert.False(useLaser.Enabled);
            Assert.True(Find<Control>(form, "tableLaserLock").Visible);
            Assert.False(Find<ComboBox>(form, "cmbLaserPattern").Enabled);
            Assert.False(Find<NumericUpDown>(form, "numLaserPower").Enabled);
            Assert.True(Find<GroupBox>(form, "grpMilling").Enabled);
            form.Close();
        });
    }

    [Fact]
    public void SilkscreenScreenLockedUnderBasicAndCenterlineStrokesStillReorder()
    {
        // Behind the lock: the two stroke ends round into one 0.001 mm grid cell but lie 0.0014 mm apart.
        var first = new SilkscreenStroke();
        first.Points.AddRange(new[] { (0.0, 0.0), (0.99951, -0.00049) });
        var second = new SilkscreenStroke();
        second.Points.AddRange(new[] { (1.00049, 0.00049), (2.0, 0.0) });
        Assert.Equal(new[] { 2, 2 }, SilkscreenStrokeOptimizer.Optimize(new[] { first, second }).Select(s => s.Points.Count));

        TestSupport.UseTemporaryAppData();
        TestSupport.RunSta(() =>
        {
            using var view = new BoardViewControl();
            ApexClass apex = NewApex(view);
            using var form = new SilkscreenForm(apex, view);
            form.Show();
            Application.DoEvents();

            Assert.True(apex.Model.Silkscreen.Front.Count > 0);
            Assert.True(Find<Control>(form, "tableLaserLock").Visible);
            Assert.False(Find<Control>(form, "settingsLayout").Enabled);
            Assert.False(Find<Button>(form, "btnCalculate").Enabled);
            Assert.Equal("Laser silkscreen marking is available only in FendaTor Pro.", Find<Label>(form, "lblStatus").Text);
            Assert.Empty(apex.SilkscreenToolpaths);
            form.Close();
        });
    }

    [Fact]
    public void LaserCalibrationLockedUnderBasicAndLoadsSavedSettings()
    {
        string appData = TestSupport.UseTemporaryAppData();
        var saved = new LaserCalibrationSettings { BeamDiameter = 0.2 };
        saved.SolderMask.PowerStart = 20;
        saved.Overlap.Samples[1].Enabled = false;
        Assert.True(LaserCalibrationSettingsService.TrySave(saved, out _));
        Assert.True(File.Exists(Path.Combine(appData, "LaserCalibrationSettings.json")));

        LaserCalibrationSettings loaded = LaserCalibrationSettingsService.Load(out string? warning);
        Assert.Null(warning);
        Assert.Equal(20, loaded.SolderMask.PowerStart);
        Assert.Equal(0.2, loaded.BeamDiameter);
        Assert.False(loaded.Overlap.Samples[1].Enabled);

        TestSupport.RunSta(() =>
        {
            ApexClass apex = NewApex();
            using var form = new LaserCalibrationForm(apex);
            form.Show();
            Application.DoEvents();

            Assert.True(Find<Control>(form, "pnlProLock").Visible);
            Assert.False(Find<Button>(form, "btnCalculate").Enabled);
            Assert.False(Find<Button>(form, "btnGenerate").Enabled);
            Assert.Contains("FendaTor Pro feature", Find<Label>(form, "lblStatus").Text);
            // The saved inputs are shown, read-only.
            var powerStart = Find<NumericUpDown>(form, "numPowerStart");
            Assert.Equal(20m, powerStart.Value);
            Assert.False(powerStart.Enabled);
            Assert.False(Find<CheckBox>(form, "cbOverlap2").Checked);
            form.Close();
        });
    }

    [Fact]
    public void CalibrationMatrixAndOverlapCouponGiveLaserGCode()
    {
        TestSupport.UseTemporaryAppData();
        ApexClass apex = NewApex();
        PostProcessorProfile profile = apex.ActivePostProcessorProfile;

        LaserCalibrationToolpath matrix = LaserCalibrationToolpathBuilder.Build(new LaserCalibrationBuildSettings
        {
            Target = LaserCalibrationTarget.SolderMaskRemoval,
            PowerStartValue = 10, PowerEndValue = 30, PowerStepValue = 10,
            FeedStartMmPerMinute = 500, FeedEndMmPerMinute = 1000, FeedStepMmPerMinute = 500,
            Passes = 1, BeamDiameter = 0.15, LineWidth = 0.5, PassOverlapPercent = 80
        });
        Assert.Equal(new[] { 500, 1000 }, matrix.Rows.Select(r => r.FeedRateMmPerMinute));
        Assert.All(matrix.Rows, r => Assert.Equal(3, r.PowerMarks.Count));

        string gcode = LaserCalibrationGCodeBuilder.BuildProgram(matrix, apex, profile).GCodeText;
        Assert.Contains("M3 S10", gcode);
        Assert.Contains("M3 S30", gcode);
        Assert.Contains("F1000", gcode);
        Assert.EndsWith("M30", gcode.TrimEnd());

        LaserOverlapCalibrationToolpath coupon = LaserOverlapCalibrationToolpathBuilder.Build(new LaserOverlapCalibrationBuildSettings
        {
            PowerValue = 15, FeedRateMmPerMinute = 800, BeamDiameter = 0.1, LineWidth = 0.25, FeatureSpacing = 1,
            OverlapPercentages = new[] { 50.0, 80.0 }
        });
        Assert.Equal(2, coupon.Samples.Count);
        string couponCode = LaserCalibrationGCodeBuilder.BuildProgram(coupon, apex, profile).GCodeText;
        Assert.Contains("M3 S15", couponCode);
        Assert.Contains("F800", couponCode);
    }

    [Fact]
    public void CalibrationValuesOutOfRangeAreRefused()
    {
        var error = Assert.Throws<ArgumentException>(() => LaserCalibrationToolpathBuilder.Build(new LaserCalibrationBuildSettings
        {
            PowerStartValue = 50, PowerEndValue = 10, PowerStepValue = 10,
            FeedStartMmPerMinute = 500, FeedEndMmPerMinute = 1000, FeedStepMmPerMinute = 500,
            BeamDiameter = 0.15, LineWidth = 0.5, PassOverlapPercent = 80
        }));
        Assert.Equal("Power End must be greater than or equal to Power Start.", error.Message);

        var overlapError = Assert.Throws<ArgumentException>(() => LaserOverlapCalibrationToolpathBuilder.Build(new LaserOverlapCalibrationBuildSettings
        {
            PowerValue = 15, FeedRateMmPerMinute = 800, BeamDiameter = 0.3, LineWidth = 0.25, FeatureSpacing = 1,
            OverlapPercentages = new[] { 50.0 }
        }));
        Assert.Equal("Test Line Width cannot be smaller than the Laser Beam Diameter.", overlapError.Message);
    }
}
