/*
 * Copies the board-edge cut defaults in settings.EdgeCut to and from the edge controls of a
 * CAMParametersForm. Besides tool, side, direction, depths and rates, it carries four check boxes
 * choosing which sides (north, east, south, west) get a gap by default, plus the gap size. Save
 * marks the status label "Saved".
 */
using BraleTia.Forms;
using FendaTor.Core.Settings;

namespace FendaTor.Forms.FormHelpers;

internal sealed class CAMParametersEdgeCutHelper
{
    private readonly CAMParametersForm _form;

    public CAMParametersEdgeCutHelper(CAMParametersForm form)
    {
        _form = form;
    }

    public void LoadFromSettings(CuttingDefaults settings)
    {
        var edge = settings.EdgeCut;

        // A null tool id clears the combo selection.
        if (edge.DefaultToolId is { } id)
            _form.CmbEdgeTool.SelectedValue = id;
        else
            _form.CmbEdgeTool.SelectedIndex = -1;

        _form.CmbEdgeCutSide.SelectedItem = edge.CutSide;
        _form.CmbEdgeDirection.SelectedItem = edge.Direction;
        _form.TxtEdgeExtraZ.Text = edge.ExtraCutDepth.ToString();
        _form.CbEdgePasses.Checked = edge.MultiDepthEnabled;
        _form.TxtEdgeMDOC.Text = edge.MaxDepthPerPass.ToString();
        _form.TxtEdgeFeed.Text = edge.FeedRate.ToString();
        _form.TxtEdgePlunge.Text = edge.PlungeRate.ToString();
        _form.TxtEdgeGapSize.Text = edge.DefaultGapSize.ToString();
        _form.CbNorth.Checked = edge.DefaultGapNorth;
        _form.CbEast.Checked = edge.DefaultGapEast;
        _form.CbSouth.Checked = edge.DefaultGapSouth;
        _form.CbWest.Checked = edge.DefaultGapWest;
        _form.LblSaveEdgeCut.Text = "";
    }

    public void SaveToSettings(CuttingDefaults settings)
    {
        var edge = settings.EdgeCut;

        // Any selected value that is not an int, including no selection, stores null as the
        // default tool.
        edge.DefaultToolId = _form.CmbEdgeTool.SelectedValue is int id ? id : null;
        // Side and direction are written only when the selected item has the matching enum type,
        // so an empty selection keeps the stored value.
        if (_form.CmbEdgeCutSide.SelectedItem is CutSide side) edge.CutSide = side;
        if (_form.CmbEdgeDirection.SelectedItem is PathDirection direction) edge.Direction = direction;
        edge.ExtraCutDepth = UiInputHelper.ReadDouble(_form.TxtEdgeExtraZ, edge.ExtraCutDepth, "Extra depth below PCB", minValue: 0);
        edge.MultiDepthEnabled = _form.CbEdgePasses.Checked;
        // Max depth per pass is stored even when multi-depth passes are switched off.
        edge.MaxDepthPerPass = UiInputHelper.ReadDouble(_form.TxtEdgeMDOC, edge.MaxDepthPerPass, "Max depth per pass", minValue: 0);
        edge.FeedRate = UiInputHelper.ReadDouble(_form.TxtEdgeFeed, edge.FeedRate, "Feed rate", minValue: 0);
        edge.PlungeRate = UiInputHelper.ReadDouble(_form.TxtEdgePlunge, edge.PlungeRate, "Plunge feed", minValue: 0);
        // The gap size must be at least 0.001, unlike the other lengths here, which allow 0.
        edge.DefaultGapSize = UiInputHelper.ReadDouble(_form.TxtEdgeGapSize, edge.DefaultGapSize, "Gap size", minValue: 0.001);
        edge.DefaultGapNorth = _form.CbNorth.Checked;
        edge.DefaultGapEast = _form.CbEast.Checked;
        edge.DefaultGapSouth = _form.CbSouth.Checked;
        edge.DefaultGapWest = _form.CbWest.Checked;
        _form.LblSaveEdgeCut.Text = "Saved";
    }

    public void WireEvents()
    {
    }
}
