/*
 * Moves user preferences between ProgramSettings and the form. Checkboxes are copied directly, the
 * mirror mode goes through a two-entry combo index, and the favorite pin goes through a combo
 * whose item index is used as the PreferredAlignmentPin value.
 */
using System.Windows.Forms;
using BraleTia.Forms;
using FendaTor.Core.Settings;
using FendaTor.Core;

namespace FendaTor.Forms.FormHelpers
{
    internal sealed class ProgramSettingsUserHelper
    {
        private readonly ProgramSettingsForm _form;

        public ProgramSettingsUserHelper(ProgramSettingsForm form)
        {
            _form = form;
        }

        public void LoadFromSettings(ProgramSettings settings)
        {
            _form.CbReopenProject.Checked = settings.ReopenLastProjectOnStartup;
            _form.CbWelcomePanel.Checked = settings.ShowWelcomePanel;
            _form.CbInvertWheel.Checked = settings.InvertMouseWheelZoom;
            _form.CbSplitManufacturingProgram.Checked = settings.SplitManufacturingProgramIntoSeparateFiles;
            // Index 1 is used only for PcbBoardFlipWithinBounds and every other mode shows index
            // 0, so the combo's item order must match this mapping.
            _form.CmbDefaultMirrorXCoordinateMode.SelectedIndex = settings.DefaultMirrorXCoordinateMode == MirrorXCoordinateMode.PcbBoardFlipWithinBounds ? 1 : 0;
            _form.CbWarnBeforeMirroredGCode.Checked = settings.WarnBeforeMirroredGCode;

            // Items are rebuilt on each load, so repeated LoadFromSettings calls do not duplicate
            // entries.
            _form.CmbFavoriteAlignmentPin.Items.Clear();
            _form.CmbFavoriteAlignmentPin.Items.AddRange(["None", "1", "2", "3", "4"]);
            // The enum value is used directly as the item index, treating "None" as 0 and "1" to
            // "4" as 1 to 4; any other number shows "None".
            int pinIndex = (int)settings.FavoriteAlignmentPin;
            _form.CmbFavoriteAlignmentPin.SelectedIndex = (pinIndex >= 0 && pinIndex <= 4) ? pinIndex : 0;
        }

        public void SaveToSettings(ProgramSettings settings)
        {
            settings.ReopenLastProjectOnStartup = _form.CbReopenProject.Checked;
            settings.ShowWelcomePanel = _form.CbWelcomePanel.Checked;
            settings.InvertMouseWheelZoom = _form.CbInvertWheel.Checked;
            settings.SplitManufacturingProgramIntoSeparateFiles = _form.CbSplitManufacturingProgram.Checked;
            // Any index except 1, including -1 for no selection, saves as CartesianAroundPcbReference.
            settings.DefaultMirrorXCoordinateMode = _form.CmbDefaultMirrorXCoordinateMode.SelectedIndex == 1
                ? MirrorXCoordinateMode.PcbBoardFlipWithinBounds
                : MirrorXCoordinateMode.CartesianAroundPcbReference;
            settings.WarnBeforeMirroredGCode = _form.CbWarnBeforeMirroredGCode.Checked;

            // With no selection (-1) the stored favorite is left unchanged.
            if (_form.CmbFavoriteAlignmentPin.SelectedIndex >= 0)
            {
                // Example: selecting "3" gives index 3, which is cast to PreferredAlignmentPin
                // value 3.
                settings.FavoriteAlignmentPin = (PreferredAlignmentPin)_form.CmbFavoriteAlignmentPin.SelectedIndex;
            }
        }

        public void WireEvents()
        {
            // No special events for user tab
        }
    }
}
