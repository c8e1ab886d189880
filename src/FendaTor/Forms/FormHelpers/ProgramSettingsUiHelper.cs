/*
 * Transfers sixteen display colors between ProgramSettings hex strings and panel/textbox pairs on
 * the form. LoadFromSettings hands each stored hex to SetColorRow, and SaveToSettings reads each
 * pair back through GetValidatedColorHex. The two methods must list the same pairs: a color added
 * only to LoadFromSettings would show but never be saved.
 */
using System.Linq;
using System.Windows.Forms;
using BraleTia.Forms;
using FendaTor.Core.Settings;
using FendaTor.Core;

namespace FendaTor.Forms.FormHelpers
{
    public sealed class ProgramSettingsUiHelper
    {
        private readonly ProgramSettingsForm _form;

        public ProgramSettingsUiHelper(ProgramSettingsForm form)
        {
            _form = form;
        }

        /// <summary>
        /// Each row is set independently, so the order of these calls has no effect; the argument
        /// order is panel, textbox, hex.
        /// </summary>
        public void LoadFromSettings(ProgramSettings settings)
        {
            // Show each stored color in its panel and textbox
            ProgramSettingsForm.SetColorRow(_form.PnlTopLayer, _form.TxtTopLayer, settings.TopLayerColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlBottomLayer, _form.TxtBottomLayer, settings.BottomLayerColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlTopZones, _form.TxtTopZones, settings.TopZoneColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlBottomZones, _form.TxtBottomZones, settings.BottomZoneColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlPads, _form.TxtPads, settings.PadsColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlVias, _form.TxtVias, settings.ViasColorHex);
            // The DrillHoles row holds DrillHolesColorHex, which is separate from the Drills row
            // that holds ExcellonHolesColorHex.
            ProgramSettingsForm.SetColorRow(_form.PnlDrillHoles, _form.TxtDrillHoles, settings.DrillHolesColorHex);
            // The Pcb and Copper rows hold the two substrate colors.
            ProgramSettingsForm.SetColorRow(_form.PnlPcb, _form.TxtPcb, settings.PcbSubstrateColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlCopper, _form.TxtCopper, settings.CopperSubstrateColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlContours, _form.TxtContours, settings.ContoursColorHex);
            // The Drills and Labels rows hold the Excellon hole and label colors.
            ProgramSettingsForm.SetColorRow(_form.PnlDrills, _form.TxtDrills, settings.ExcellonHolesColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlLabels, _form.TxtLabels, settings.ExcellonLabelsColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlEdgeCut, _form.TxtEdgeCut, settings.EdgeCutSlotsColorHex);
            // The SolderMask row holds SoldermaskRemovalColorHex.
            ProgramSettingsForm.SetColorRow(_form.PnlSolderMask, _form.TxtSolderMask, settings.SoldermaskRemovalColorHex);
            // The Pins row holds AlignmentPinsColorHex.
            ProgramSettingsForm.SetColorRow(_form.PnlPins, _form.TxtPins, settings.AlignmentPinsColorHex);
            ProgramSettingsForm.SetColorRow(_form.PnlBackground, _form.TxtBackground, settings.BackgroundColorHex);
        }

        /// <summary>
        /// Here the argument order is textbox, panel, the reverse of SetColorRow's panel, textbox
        /// order.
        /// </summary>
        public void SaveToSettings(ProgramSettings settings)
        {
            // Get color from textbox & panel as hex (with fallback)
            settings.TopLayerColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtTopLayer, _form.PnlTopLayer);
            settings.BottomLayerColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtBottomLayer, _form.PnlBottomLayer);
            settings.TopZoneColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtTopZones, _form.PnlTopZones);
            settings.BottomZoneColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtBottomZones, _form.PnlBottomZones);
            settings.PadsColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtPads, _form.PnlPads);
            settings.ViasColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtVias, _form.PnlVias);
            // Must stay paired with the DrillHoles row, not the Drills row below.
            settings.DrillHolesColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtDrillHoles, _form.PnlDrillHoles);
            settings.PcbSubstrateColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtPcb, _form.PnlPcb);
            settings.CopperSubstrateColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtCopper, _form.PnlCopper);
            settings.ContoursColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtContours, _form.PnlContours);
            // Drills and Labels feed the Excellon properties, mirroring LoadFromSettings.
            settings.ExcellonHolesColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtDrills, _form.PnlDrills);
            settings.ExcellonLabelsColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtLabels, _form.PnlLabels);
            settings.EdgeCutSlotsColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtEdgeCut, _form.PnlEdgeCut);
            // SolderMask feeds SoldermaskRemovalColorHex, as in LoadFromSettings.
            settings.SoldermaskRemovalColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtSolderMask, _form.PnlSolderMask);
            settings.AlignmentPinsColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtPins, _form.PnlPins);
            settings.BackgroundColorHex = ProgramSettingsForm.GetValidatedColorHex(_form.TxtBackground, _form.PnlBackground);
        }

        public void WireEvents()
        {
            // No special events for UI tab
        }
    }
}
