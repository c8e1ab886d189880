using BraleTia.Forms;
using FendaTor.Core.Settings;

namespace FendaTor.Forms.FormHelpers;

/// <summary>
/// Loads and saves the solder mask removal defaults: the milling values, which pads and vias are
/// cleared, and whether laser ablation replaces milling. The laser values themselves are on the
/// laser ablation tab.
/// </summary>
internal sealed class CAMParametersSolderMaskHelper
{
    private readonly CAMParametersForm _form;

    public CAMParametersSolderMaskHelper(CAMParametersForm form)
    {
        _form = form;
    }

    public void LoadFromSettings(CuttingDefaults settings)
    {
        var mask = settings.SolderMaskRemoval;

        if (mask.DefaultToolId is { } id)
            _form.CmbSMTool.SelectedValue = id;
        else
            _form.CmbSMTool.SelectedIndex = -1;

        _form.TxtSMOverlap.Text = mask.PassOverlapPercent.ToString();
        _form.TxtSMCutZ.Text = mask.CutDepth.ToString();
        _form.TxtSMFeed.Text = mask.FeedRate.ToString();
        _form.TxtSMInnerOffset.Text = mask.InnerOffset.ToString();
        // A NumericUpDown throws on a value outside its limits, so a stored count is clamped to them.
        _form.NumSMRemovalPasses.Value = Math.Clamp(mask.RemovalPasses, _form.NumSMRemovalPasses.Minimum, _form.NumSMRemovalPasses.Maximum);
        _form.CbSMPads.Checked = mask.RemovePads;
        _form.CbSMVias.Checked = mask.RemoveVias;
        // The form clears this box afterwards when there is no laser licence.
        _form.CbSMLaserAblation.Checked = mask.UseLaserAblation;
        _form.LblSolderMask.Text = "";
    }

    public void SaveToSettings(CuttingDefaults settings)
    {
        var mask = settings.SolderMaskRemoval;

        mask.DefaultToolId = _form.CmbSMTool.SelectedValue is int id ? id : null;
        // Overlap uses the same 10-90 percent bounds as the solder mask screen.
        mask.PassOverlapPercent = UiInputHelper.ReadDouble(_form.TxtSMOverlap, mask.PassOverlapPercent, "Pass overlap", 10, 90);
        mask.CutDepth = UiInputHelper.ReadDouble(_form.TxtSMCutZ, mask.CutDepth, "Cut depth", 0.0001, 1);
        mask.FeedRate = UiInputHelper.ReadDouble(_form.TxtSMFeed, mask.FeedRate, "Feed rate", minValue: 0);
        mask.InnerOffset = UiInputHelper.ReadDouble(_form.TxtSMInnerOffset, mask.InnerOffset, "Inner offset", minValue: 0);
        mask.RemovalPasses = (int)_form.NumSMRemovalPasses.Value;
        mask.RemovePads = _form.CbSMPads.Checked;
        mask.RemoveVias = _form.CbSMVias.Checked;
        mask.UseLaserAblation = _form.CbSMLaserAblation.Checked;
        _form.LblSolderMask.Text = "Saved";
    }
}
