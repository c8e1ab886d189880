/*
 * Moves the general machine defaults between settings.General and the general controls of a
 * CAMParametersForm. These cover Safe Z and its speed, the plunge and retract feeds, the speed and
 * length units, and the spindle speeds. Values are parsed through UiInputHelper with the current
 * setting passed as fallback.
 */
using BraleTia.Forms;
using FendaTor.Core.Settings;

namespace FendaTor.Forms.FormHelpers;

internal sealed class CAMParametersGeneralHelper
{
    private readonly CAMParametersForm _form;

    public CAMParametersGeneralHelper(CAMParametersForm form)
    {
        _form = form;
    }

    public void LoadFromSettings(CuttingDefaults settings)
    {
        var general = settings.General;
        // The SafeZ saved by this helper is also read by the centering helper as the upper bound
        // for the helix approach height.
        _form.TxtGeneralZHeight.Text = general.SafeZ.ToString();
        _form.TxtGeneralZSpeed.Text = general.SafeZSpeed.ToString();
        _form.TxtPlungeFeed.Text = general.PlungeFeed.ToString();
        _form.TxtRetractFeed.Text = general.RetractFeed.ToString();
        _form.CmbSpeedUnits.SelectedItem = general.SpeedUnits;
        _form.CmbLengthUnits.SelectedItem = general.Units;
        _form.TxtDefaultSpindleRPM.Text = general.DefaultSpindleRpm.ToString();
        _form.TxtGeneralMinRPM.Text = general.MinSpindleRpm.ToString();
        _form.TxtGeneralMaxRPM.Text = general.MaxSpindleRpm.ToString();
        _form.LblGeneral.Text = "";
    }

    public void SaveToSettings(CuttingDefaults settings)
    {
        var general = settings.General;
        general.SafeZ = UiInputHelper.ReadDouble(_form.TxtGeneralZHeight, general.SafeZ, "Safe Z", minValue: 0);
        general.SafeZSpeed = UiInputHelper.ReadDouble(_form.TxtGeneralZSpeed, general.SafeZSpeed, "Safe Z speed", minValue: 0);
        general.PlungeFeed = UiInputHelper.ReadDouble(_form.TxtPlungeFeed, general.PlungeFeed, "Plunge feed", minValue: 0);
        general.RetractFeed = UiInputHelper.ReadDouble(_form.TxtRetractFeed, general.RetractFeed, "Retract feed", minValue: 0);
        // Units change only when the combo holds an item of the expected enum type; otherwise the
        // stored units stay.
        if (_form.CmbSpeedUnits.SelectedItem is SpeedUnit speedUnit)
            general.SpeedUnits = speedUnit;
        if (_form.CmbLengthUnits.SelectedItem is LengthUnits lengthUnit)
            general.Units = lengthUnit;
        // Spindle speeds are read as integers with a lower bound of 0, and the minimum and maximum
        // RPM are each read on their own.
        general.DefaultSpindleRpm = UiInputHelper.ReadInt(_form.TxtDefaultSpindleRPM, general.DefaultSpindleRpm, "Default spindle RPM", minValue: 0);
        general.MinSpindleRpm = UiInputHelper.ReadInt(_form.TxtGeneralMinRPM, general.MinSpindleRpm, "Min spindle RPM", minValue: 0);
        general.MaxSpindleRpm = UiInputHelper.ReadInt(_form.TxtGeneralMaxRPM, general.MaxSpindleRpm, "Max spindle RPM", minValue: 0);
    }

    public void WireEvents()
    {
    }
}
