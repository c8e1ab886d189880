/*
 * Loads the contouring section of CuttingDefaults into the contour controls of a
 * CAMParametersForm. On save, it parses those controls back into settings.Contouring through
 * UiInputHelper, passing each current value as the fallback, and marks the status label "Saved".
 */
using BraleTia.Forms;
using FendaTor.Core.Settings;

namespace FendaTor.Forms.FormHelpers;

internal sealed class CAMParametersContouringHelper
{
    private readonly CAMParametersForm _form;

    public CAMParametersContouringHelper(CAMParametersForm form)
    {
        _form = form;
    }

    public void LoadFromSettings(CuttingDefaults settings)
    {
        var contour = settings.Contouring;

        // Without a default tool id, the combo is cleared instead of keeping an earlier selection.
        if (contour.DefaultToolId is { } id)
            _form.CmbContourTool.SelectedValue = id;
        else
            _form.CmbContourTool.SelectedIndex = -1;

        _form.TxtContourPasses.Text = contour.Passes.ToString();
        _form.TxtContourOverlap.Text = contour.PassOverlapPercent.ToString();
        _form.CmbContourCutside.SelectedItem = contour.CutSide;
        _form.TxtExtraOffset.Text = contour.ExtraOffset.ToString();
        _form.TxtContourDepth.Text = contour.CutDepth.ToString();
        _form.TxtContourMaxDepth.Text = contour.MaxDepthPerPass.ToString();
        _form.TxtContourFeed.Text = contour.FeedRate.ToString();
        _form.TxtContourPlunge.Text = contour.PlungeRate.ToString();
        _form.LblSaveContouring.Text = "";
    }

    public void SaveToSettings(CuttingDefaults settings)
    {
        var contour = settings.Contouring;

        contour.DefaultToolId = _form.CmbContourTool.SelectedValue is int id ? id : null;
        // The pass count is read as an integer with a lower bound of 1.
        contour.Passes = UiInputHelper.ReadInt(_form.TxtContourPasses, contour.Passes, "Number of passes", 1);
        // Overlap is bounded by 10 and 90 percent.
        contour.PassOverlapPercent = UiInputHelper.ReadDouble(_form.TxtContourOverlap, contour.PassOverlapPercent, "Pass overlap", 10, 90);
        // The cut side changes only when a CutSide item is selected; otherwise the stored side
        // stays.
        if (_form.CmbContourCutside.SelectedItem is CutSide side)
            contour.CutSide = side;
        // Depths, the extra offset and the rates have only a lower bound of 0 here.
        contour.CutDepth = UiInputHelper.ReadDouble(_form.TxtContourDepth, contour.CutDepth, "Cut depth", minValue: 0);
        contour.ExtraOffset = UiInputHelper.ReadDouble(_form.TxtExtraOffset, contour.ExtraOffset, "Extra offset", minValue: 0);
        contour.MaxDepthPerPass = UiInputHelper.ReadDouble(_form.TxtContourMaxDepth, contour.MaxDepthPerPass, "Max depth per pass", minValue: 0);
        contour.FeedRate = UiInputHelper.ReadDouble(_form.TxtContourFeed, contour.FeedRate, "Feed rate", minValue: 0);
        contour.PlungeRate = UiInputHelper.ReadDouble(_form.TxtContourPlunge, contour.PlungeRate, "Plunge feed", minValue: 0);
        _form.LblSaveContouring.Text = "Saved";
    }

    public void WireEvents()
    {
    }
}
