using static FendaTor.Tests.TestSupport;
using BraleTia.Forms;
using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Core;
using FendaTor.Core.Settings;
using Xunit;

namespace FendaTor.Tests;

[Collection("AppData")]
public class SettingsFormsTests
{
    // Brings the button's tab to the front, presses it, closes the message boxes it opens and
    // returns their captions.
    private static List<string> Press(Form form, string buttonName)
    {
        var button = Find<Button>(form, buttonName);
        for (Control c = button; c != null; c = c.Parent)
            if (c is TabPage page)
                ((TabControl)page.Parent).SelectedTab = page;
        Application.DoEvents();
        return ClickClosingDialogs(button);
    }

    private static void WithForm<T>(Func<ApexClass, T> create, Action<ApexClass, T> body) where T : Form
    {
        TestSupport.UseTemporaryAppData();
        TestSupport.RunSta(() =>
        {
            var apex = StartedApex();
            using var form = create(apex);
            form.Show();
            Application.DoEvents();
            body(apex, form);
            form.Close();
        });
    }

    [Fact]
    public void CamParametersTabSaveComesBackFromLoad() => WithForm(apex => new CAMParametersForm(apex), (apex, form) =>
    {
        form.TxtContourDepth.Text = "0.35";
        form.TxtContourPasses.Text = "3";
        Assert.Empty(Press(form, "btnContouring"));

        ContouringDefaults saved = CuttingDefaultsService.Load(out _).Contouring;
        Assert.Equal(0.35, saved.CutDepth);
        Assert.Equal(3, saved.Passes);
    });

    [Fact]
    public void CamParametersTabClampsOutOfRangeAndRefusesText() => WithForm(apex => new CAMParametersForm(apex), (apex, form) =>
    {
        double feed = apex.CuttingDefaults.Contouring.FeedRate;
        form.TxtContourOverlap.Text = "150";
        form.TxtContourFeed.Text = "fast";

        Assert.Equal(new[] { "Input warning", "Input error" }, Press(form, "btnContouring"));

        ContouringDefaults saved = CuttingDefaultsService.Load(out _).Contouring;
        Assert.Equal(90, saved.PassOverlapPercent);
        Assert.Equal("90", form.TxtContourOverlap.Text);
        Assert.Equal(feed, saved.FeedRate);
    });

    [Fact]
    public void LaserStaysLockedWithoutLicenceAndKeepsStoredChoice()
    {
        TestSupport.UseTemporaryAppData();
        var stored = CuttingDefaultsService.Load(out _);
        stored.SolderMaskRemoval.UseLaserAblation = true;
        CuttingDefaultsService.Save(stored);

        TestSupport.RunSta(() =>
        {
            var apex = StartedApex();
            Assert.False(apex.Limits.AllowLaser);
            using var form = new CAMParametersForm(apex);
            form.Show();
            Application.DoEvents();
            Assert.False(form.CbSMLaserAblation.Checked);
            Assert.False(Find<Panel>(form, "panelLaserSave").Enabled);

            form.TxtSMLaserBeamDiameter.Text = "0.5";
            Press(form, "btnLaserAblationSave");
            Press(form, "btnSolderMask");

            CuttingDefaults saved = CuttingDefaultsService.Load(out _);
            Assert.True(saved.SolderMaskRemoval.UseLaserAblation);
            Assert.Equal(stored.LaserAblation.BeamDiameter, saved.LaserAblation.BeamDiameter);
            form.Close();
        });
    }

    [Fact]
    public void ProgramSettingSavedFromItsTabComesBackFromLoad() => WithForm(apex => new ProgramSettingsForm(apex), (apex, form) =>
    {
        form.CbAutoSave.Checked = !apex.ProgramSettings.AutoSaveEnabled;
        form.TxtSaveInterval.Text = "45";
        Assert.Empty(Press(form, "btnSaveFile"));

        ProgramSettings saved = ProgramSettingsService.Load(out _);
        Assert.Equal(form.CbAutoSave.Checked, saved.AutoSaveEnabled);
        Assert.Equal(45, saved.AutoSaveIntervalMinutes);
    });
}
