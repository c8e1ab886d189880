/*
 * Moves the pocket-clearing defaults between settings.Clearing and the clearing controls of a
 * CAMParametersForm. Each tool slot (single, master, bulk, rest) has its own tool id and optional
 * feed and plunge rates. On load, a null per-tool rate shows the shared FeedRate or PlungeRate. On
 * save, the single-tool choice and rates are copied back into DefaultToolId and the shared fields.
 * The private helpers map tool ids to and from combo selections, using -1 for no tool.
 */
using System.Windows.Forms;
using BraleTia.Forms;
using FendaTor.Cam.Manufacturing;
using FendaTor.Core.Settings;

namespace FendaTor.Forms.FormHelpers;

internal sealed class CAMParametersClearingHelper
{
    private readonly CAMParametersForm _form;

    public CAMParametersClearingHelper(CAMParametersForm form)
    {
        _form = form;
    }

    public void LoadFromSettings(CuttingDefaults settings)
    {
        var clearing = settings.Clearing;
        // The strategy combo is positional: index 1 means MultiTool and any other index means
        // SingleTool, the same mapping SaveToSettings uses.
        _form.CmbClearingStrategy.SelectedIndex = clearing.Strategy == ClearingStrategy.MultiTool ? 1 : 0;
        // Single and master slots fall back to DefaultToolId when unset, while bulk has no
        // fallback and rest passes -1, so both select nothing when unset.
        SelectTool(_form.CmbClearingTool, clearing.SingleToolId ?? clearing.DefaultToolId);
        SelectTool(_form.CmbClearingMasterTool, clearing.MasterToolId ?? clearing.DefaultToolId);
        SelectTool(_form.CmbClearingBulkTool, clearing.BulkToolId);
        SelectTool(_form.CmbClearingRestTool, clearing.RestToolId ?? -1);
        _form.TxtClearingDepth.Text = clearing.CutDepth.ToString();
        // Each null per-tool rate displays the shared rate instead; for example, a null
        // BulkToolFeedRate with FeedRate 300 shows 300.
        _form.TxtClearingFeed.Text = (clearing.SingleToolFeedRate ?? clearing.FeedRate).ToString();
        _form.TxtClearingPlunge.Text = (clearing.SingleToolPlungeRate ?? clearing.PlungeRate).ToString();
        _form.TxtClearingBulkFeed.Text = (clearing.BulkToolFeedRate ?? clearing.FeedRate).ToString();
        _form.TxtClearingBulkPlunge.Text = (clearing.BulkToolPlungeRate ?? clearing.PlungeRate).ToString();
        _form.TxtClearingRestFeed.Text = (clearing.RestToolFeedRate ?? clearing.FeedRate).ToString();
        _form.TxtClearingRestPlunge.Text = (clearing.RestToolPlungeRate ?? clearing.PlungeRate).ToString();
        _form.TxtClearingMasterFeed.Text = (clearing.MasterToolFeedRate ?? clearing.FeedRate).ToString();
        _form.TxtClearingMasterPlunge.Text = (clearing.MasterToolPlungeRate ?? clearing.PlungeRate).ToString();
        _form.TxtClearingInnerLoopSafeZ.Text = clearing.InnerLoopSafeZ.ToString();
        _form.TxtClearingOverlap.Text = clearing.PassOverlapPercent.ToString();
        _form.TxtClearingExtraClearance.Text = clearing.ExtraClearance.ToString();
        _form.TxtClearingValidationTolerance.Text = clearing.ValidationTolerance.ToString();
        _form.CmbClearingLayer.SelectedItem = clearing.Layer;
        _form.LblSaveClearing.Text = string.Empty;
    }

    public void SaveToSettings(CuttingDefaults settings)
    {
        var clearing = settings.Clearing;
        clearing.Strategy = _form.CmbClearingStrategy.SelectedIndex == 1
            ? ClearingStrategy.MultiTool
            : ClearingStrategy.SingleTool;
        clearing.SingleToolId = ReadToolId(_form.CmbClearingTool);
        clearing.MasterToolId = ReadToolId(_form.CmbClearingMasterTool);
        clearing.BulkToolId = ReadToolId(_form.CmbClearingBulkTool);
        clearing.RestToolId = ReadToolId(_form.CmbClearingRestTool);
        // DefaultToolId is kept equal to the single-tool choice, so it becomes null when that
        // combo has no valid selection.
        clearing.DefaultToolId = clearing.SingleToolId;
        clearing.CutDepth = UiInputHelper.ReadDouble(_form.TxtClearingDepth, clearing.CutDepth, "Clearing cut depth", 0.0001);
        clearing.SingleToolFeedRate = UiInputHelper.ReadDouble(_form.TxtClearingFeed, clearing.SingleToolFeedRate ?? clearing.FeedRate, "Single Tool XY feed", 0.1);
        clearing.SingleToolPlungeRate = UiInputHelper.ReadDouble(_form.TxtClearingPlunge, clearing.SingleToolPlungeRate ?? clearing.PlungeRate, "Single Tool plunge rate", 0.1);
        // These fallbacks see the shared FeedRate and PlungeRate as they were before the two lines
        // below overwrite them.
        clearing.BulkToolFeedRate = ReadRate(_form.TxtClearingBulkFeed, clearing.BulkToolFeedRate ?? clearing.FeedRate, "Bulk Tool XY feed");
        clearing.BulkToolPlungeRate = ReadRate(_form.TxtClearingBulkPlunge, clearing.BulkToolPlungeRate ?? clearing.PlungeRate, "Bulk Tool plunge rate");
        clearing.RestToolFeedRate = ReadRate(_form.TxtClearingRestFeed, clearing.RestToolFeedRate ?? clearing.FeedRate, "Rest Tool XY feed");
        clearing.RestToolPlungeRate = ReadRate(_form.TxtClearingRestPlunge, clearing.RestToolPlungeRate ?? clearing.PlungeRate, "Rest Tool plunge rate");
        clearing.MasterToolFeedRate = ReadRate(_form.TxtClearingMasterFeed, clearing.MasterToolFeedRate ?? clearing.FeedRate, "Master Tool XY feed");
        clearing.MasterToolPlungeRate = ReadRate(_form.TxtClearingMasterPlunge, clearing.MasterToolPlungeRate ?? clearing.PlungeRate, "Master Tool plunge rate");
        // The shared rates mirror the single-tool values just read.
        clearing.FeedRate = clearing.SingleToolFeedRate ?? clearing.FeedRate;
        clearing.PlungeRate = clearing.SingleToolPlungeRate ?? clearing.PlungeRate;
        clearing.InnerLoopSafeZ = UiInputHelper.ReadDouble(_form.TxtClearingInnerLoopSafeZ, clearing.InnerLoopSafeZ, "Clearing inner-loop safe Z", minValue: 0, maxValue: 20);
        // Overlap is bounded by 10 and 90 percent, the same bounds the contouring overlap uses.
        clearing.PassOverlapPercent = UiInputHelper.ReadDouble(_form.TxtClearingOverlap, clearing.PassOverlapPercent, "Clearing pass overlap", 10, 90);
        clearing.ExtraClearance = UiInputHelper.ReadDouble(_form.TxtClearingExtraClearance, clearing.ExtraClearance, "Clearing extra clearance", minValue: 0, maxValue: 20);
        clearing.ValidationTolerance = UiInputHelper.ReadDouble(_form.TxtClearingValidationTolerance, clearing.ValidationTolerance, "Clearing validation tolerance", minValue: 0, maxValue: 0.05);
        // Without a BoardLayer selected, the stored layer is left unchanged.
        if (_form.CmbClearingLayer.SelectedItem is BoardLayer layer) clearing.Layer = layer;
        _form.LblSaveClearing.Text = "Saved";
    }

    /// <summary>
    /// Selects the item whose value is toolId, or -1 when toolId is null. When an id is given but
    /// the combo ends with no selected index, the index is set to -1 explicitly.
    /// </summary>
    private static void SelectTool(ComboBox comboBox, int? toolId)
    {
        comboBox.SelectedValue = toolId ?? -1;
        if (toolId is not null && comboBox.SelectedIndex < 0)
            comboBox.SelectedIndex = -1;
    }

    /// <summary>
    /// Only a non-negative int counts as a tool; the -1 placeholder, any negative id or a non-int
    /// value all become null.
    /// </summary>
    private static int? ReadToolId(ComboBox comboBox)
        => comboBox.SelectedValue is int id && id >= 0 ? id : null;

    /// <summary>
    /// Per-tool rates share the 0.1 lower bound that the single-tool rates pass directly.
    /// </summary>
    private static double ReadRate(TextBox textBox, double fallback, string fieldName)
        => UiInputHelper.ReadDouble(textBox, fallback, fieldName, 0.1);
}
