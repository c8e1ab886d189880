/*
 * Transfers the drilling defaults between settings.Drilling and the drill controls of a
 * CAMParametersForm. Load fills the text boxes and check boxes and clears the status label. Save
 * parses the values back through UiInputHelper with a lower bound of 0.
 */
using BraleTia.Forms;
using FendaTor.Core.Settings;

namespace FendaTor.Forms.FormHelpers;

internal sealed class CAMParametersDrillingHelper
{
    private readonly CAMParametersForm _form;

    public CAMParametersDrillingHelper(CAMParametersForm form)
    {
        _form = form;
    }

    public void LoadFromSettings(CuttingDefaults settings)
    {
        var drilling = settings.Drilling;
        _form.TxtDrillExtraZ.Text = drilling.ExtraDepth.ToString();
        _form.CbDrillPeck.Checked = drilling.EnableDrillPeck;
        _form.TxtDrillPeckDepth.Text = drilling.PeckDepth.ToString();
        _form.CbDrillRetract.Checked = drilling.EnableRetract;
        // The text box used for plunge feed holds BoringSpeed, and SaveToSettings reads it back
        // into that same field.
        _form.TxtDrillPlunge.Text = drilling.BoringSpeed.ToString();
        _form.LblSaveDrilling.Text = "";
    }

    public void SaveToSettings(CuttingDefaults settings)
    {
        var drilling = settings.Drilling;
        drilling.ExtraDepth = UiInputHelper.ReadDouble(_form.TxtDrillExtraZ, drilling.ExtraDepth, "Extra depth below PCB", minValue: 0);
        drilling.EnableDrillPeck = _form.CbDrillPeck.Checked;
        // Peck depth is read and stored whether or not pecking is enabled.
        drilling.PeckDepth = UiInputHelper.ReadDouble(_form.TxtDrillPeckDepth, drilling.PeckDepth, "Peck depth", minValue: 0);
        drilling.EnableRetract = _form.CbDrillRetract.Checked;
        drilling.BoringSpeed = UiInputHelper.ReadDouble(_form.TxtDrillPlunge, drilling.BoringSpeed, "Plunge feed", minValue: 0);
    }

    public void WireEvents()
    {
    }
}
