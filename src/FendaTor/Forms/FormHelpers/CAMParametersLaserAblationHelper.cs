using System.Windows.Forms;
using BraleTia.Forms;
using FendaTor.Cam.Toolpaths;
using FendaTor.Core.Settings;

namespace FendaTor.Forms.FormHelpers;

/// <summary>
/// Loads and saves the laser defaults: beam, focus and head offsets shared by every laser job,
/// the solder mask ablation values and the silkscreen marking values. The form keeps the tab
/// locked and refuses the save without a laser licence.
/// </summary>
internal sealed class CAMParametersLaserAblationHelper
{
    /// <summary>
    /// Same order as the items the designer puts in the pattern and direction combo boxes.
    /// </summary>
    private static readonly LaserAblationPattern[] Patterns =
    {
        LaserAblationPattern.Concentric, LaserAblationPattern.HorizontalRaster, LaserAblationPattern.VerticalRaster
    };
    private static readonly LaserPathDirection[] Directions =
    {
        LaserPathDirection.Clockwise, LaserPathDirection.CounterClockwise
    };

    private readonly CAMParametersForm _form;

    public CAMParametersLaserAblationHelper(CAMParametersForm form)
    {
        _form = form;
        // The designer leaves the strategy list empty.
        _form.CmbLaserSilkscreenStrategy.DataSource = Enum.GetValues(typeof(SilkscreenStrategy));
    }

    public void LoadFromSettings(CuttingDefaults settings)
    {
        var laser = settings.LaserAblation;
        var mask = laser.SolderMask;
        var silk = laser.Silkscreen;

        _form.TxtSMLaserBeamDiameter.Text = laser.BeamDiameter.ToString();
        _form.TxtLaserFocusZ.Text = laser.FocusZReminder.ToString();
        SetNumericValue(_form.NumLaserHeadOffsetX, laser.LaserHeadOffsetX);
        SetNumericValue(_form.NumLaserHeadOffsetY, laser.LaserHeadOffsetY);

        // A pattern not in the list leaves nothing selected; save then keeps the stored pattern.
        _form.CmbSMLaserPattern.SelectedIndex = Array.IndexOf(Patterns, mask.Pattern);
        _form.CmbSMLaserDirection.SelectedIndex = Array.IndexOf(Directions, mask.Direction);
        _form.TxtLaserOverlap.Text = mask.PassOverlapPercent.ToString();
        _form.TxtSMLaserPasses.Text = mask.Passes.ToString();
        _form.TxtSMLaserPower.Text = mask.PowerValue.ToString();
        _form.TxtSMLaserFeed.Text = mask.FeedRate.ToString();

        _form.TxtLaserSilkscreenTopLayer.Text = silk.FrontLayerName;
        _form.TxtLaserSilkscreenBottomLayer.Text = silk.BackLayerName;
        _form.TxtLaserSilkscreenWidth.Text = silk.WidthOverride.ToString();
        _form.TxtLaserSilkscreenBeamDiameter.Text = silk.BeamDiameter.ToString();
        _form.TxtLaserSilkscreenPower.Text = silk.PowerValue.ToString();
        _form.TxtLaserSilkscreenFeed.Text = silk.FeedRate.ToString();
        _form.TxtLaserSilkscreenOverlap.Text = silk.PassOverlapPercent.ToString();
        _form.TxtLaserSilkscreenPasses.Text = silk.Passes.ToString();
        _form.TxtLaserSilkscreenZDelta.Text = silk.LaserZDelta.ToString();
        _form.CmbLaserSilkscreenStrategy.SelectedItem = silk.Strategy;

        _form.RefreshCalculatedLaserSpacing();
        _form.LblLaserAblationSave.Text = "";
    }

    public void SaveToSettings(CuttingDefaults settings)
    {
        var laser = settings.LaserAblation;
        var mask = laser.SolderMask;
        var silk = laser.Silkscreen;

        // Bounds follow the solder mask and silkscreen screens' inputs.
        laser.BeamDiameter = UiInputHelper.ReadDouble(_form.TxtSMLaserBeamDiameter, laser.BeamDiameter, "Beam diameter", 0.001, 10);
        laser.FocusZReminder = UiInputHelper.ReadDouble(_form.TxtLaserFocusZ, laser.FocusZReminder, "Focus Z reminder");
        laser.LaserHeadOffsetX = (double)_form.NumLaserHeadOffsetX.Value;
        laser.LaserHeadOffsetY = (double)_form.NumLaserHeadOffsetY.Value;

        if (_form.CmbSMLaserPattern.SelectedIndex >= 0)
            mask.Pattern = Patterns[_form.CmbSMLaserPattern.SelectedIndex];
        if (_form.CmbSMLaserDirection.SelectedIndex >= 0)
            mask.Direction = Directions[_form.CmbSMLaserDirection.SelectedIndex];
        mask.PassOverlapPercent = UiInputHelper.ReadDouble(_form.TxtLaserOverlap, mask.PassOverlapPercent, "Solder mask pass overlap", 0, 99);
        mask.Passes = UiInputHelper.ReadInt(_form.TxtSMLaserPasses, mask.Passes, "Solder mask passes", 1, 100);
        mask.PowerValue = UiInputHelper.ReadDouble(_form.TxtSMLaserPower, mask.PowerValue, "Solder mask laser power", 0, 1000000);
        mask.FeedRate = UiInputHelper.ReadDouble(_form.TxtSMLaserFeed, mask.FeedRate, "Solder mask feed rate", 1, 100000);

        // A blank layer name keeps the stored one, as a blank number keeps its value.
        silk.FrontLayerName = ReadLayerName(_form.TxtLaserSilkscreenTopLayer, silk.FrontLayerName);
        silk.BackLayerName = ReadLayerName(_form.TxtLaserSilkscreenBottomLayer, silk.BackLayerName);
        silk.WidthOverride = UiInputHelper.ReadDouble(_form.TxtLaserSilkscreenWidth, silk.WidthOverride, "Silkscreen width override", 0, 10);
        silk.BeamDiameter = UiInputHelper.ReadDouble(_form.TxtLaserSilkscreenBeamDiameter, silk.BeamDiameter, "Silkscreen beam diameter", 0.001, 10);
        silk.PowerValue = UiInputHelper.ReadDouble(_form.TxtLaserSilkscreenPower, silk.PowerValue, "Silkscreen laser power", 0, 1000000);
        silk.FeedRate = UiInputHelper.ReadDouble(_form.TxtLaserSilkscreenFeed, silk.FeedRate, "Silkscreen feed rate", 0.001, 1000000);
        silk.PassOverlapPercent = UiInputHelper.ReadDouble(_form.TxtLaserSilkscreenOverlap, silk.PassOverlapPercent, "Silkscreen pass overlap", 0, 99);
        silk.Passes = UiInputHelper.ReadInt(_form.TxtLaserSilkscreenPasses, silk.Passes, "Silkscreen passes", 1, 100);
        silk.LaserZDelta = UiInputHelper.ReadDouble(_form.TxtLaserSilkscreenZDelta, silk.LaserZDelta, "Silkscreen laser Z delta", -100, 100);
        if (_form.CmbLaserSilkscreenStrategy.SelectedItem is SilkscreenStrategy strategy)
            silk.Strategy = strategy;
        _form.LblLaserAblationSave.Text = "Saved";
    }

    private static string ReadLayerName(TextBox textBox, string fallback)
    {
        string name = UiInputHelper.ReadText(textBox);
        return name.Length == 0 ? fallback : name;
    }

    private static void SetNumericValue(NumericUpDown control, double value)
        => control.Value = Math.Clamp((decimal)value, control.Minimum, control.Maximum);
}
