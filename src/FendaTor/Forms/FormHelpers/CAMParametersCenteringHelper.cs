/*
 * Copies the alignment-pin section of CuttingDefaults into the centering controls of a
 * CAMParametersForm and back. LoadFromSettings fills the tool combo, text boxes and check box and
 * clears the status label. SaveToSettings parses each control through UiInputHelper, passing the
 * current value as fallback, then writes the results into settings.AlignmentPins and sets the
 * label to "Saved".
 */
using BraleTia.Forms;
using FendaTor.Core.Settings;

namespace FendaTor.Forms.FormHelpers;

internal sealed class CAMParametersCenteringHelper
{
    private readonly CAMParametersForm _form;

    public CAMParametersCenteringHelper(CAMParametersForm form)
    {
        _form = form;
    }

    public void LoadFromSettings(CuttingDefaults settings)
    {
        var center = settings.AlignmentPins;

        // A null tool id clears the combo selection instead of leaving an earlier choice shown.
        if (center.DefaultToolId is { } id)
            _form.CmbCenterTool.SelectedValue = id;
        else
            _form.CmbCenterTool.SelectedIndex = -1;

        _form.TxtCenterPinSize.Text = center.PinSize.ToString();
        _form.TxtCenterPinDepth.Text = center.PinDepth.ToString();
        _form.CbCenterHelix.Checked = center.HelixEnabled;
        _form.TxtCenterPlunge.Text = center.PlungeRate.ToString();
        _form.TxtCenterXYFeed.Text = center.XYFeedRate.ToString();
        _form.TxtCenterApproachHeight.Text = center.HelixApproachHeight.ToString();
        _form.LblCentering.Text = "";
    }

    public void SaveToSettings(CuttingDefaults settings)
    {
        var center = settings.AlignmentPins;

        // Anything other than a boxed int, including no selection, stores null.
        center.DefaultToolId = _form.CmbCenterTool.SelectedValue is int id ? id : null;
        center.PinSize = UiInputHelper.ReadDouble(_form.TxtCenterPinSize, center.PinSize, "Pin size", minValue: 0.001);
        center.PinDepth = UiInputHelper.ReadDouble(_form.TxtCenterPinDepth, center.PinDepth, "Pin depth", minValue: 0);
        center.HelixEnabled = _form.CbCenterHelix.Checked;
        center.PlungeRate = UiInputHelper.ReadDouble(_form.TxtCenterPlunge, center.PlungeRate, "Plunge speed", minValue: 0);
        center.XYFeedRate = UiInputHelper.ReadDouble(_form.TxtCenterXYFeed, center.XYFeedRate, "XY feed rate", minValue: 0);
        // The upper bound uses the general Safe Z as it stands in settings when this runs. With
        // SafeZ 5 the approach height is bounded by 0.001 and 5; with a SafeZ of 0 or below, both
        // bounds are 0.001.
        center.HelixApproachHeight = UiInputHelper.ReadDouble(
            _form.TxtCenterApproachHeight,
            center.HelixApproachHeight,
            "Helix approach height",
            0.001,
            Math.Max(settings.General.SafeZ, 0.001));
        _form.LblCentering.Text = "Saved";
    }

    public void WireEvents()
    {
    }
}
