/*
 * Applies one edit to the shared program settings, writes them out, and flags the section that
 * saved with a green "Saved" label until a timer blanks every section's label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FendaTor.Core;
using FendaTor.Core.Settings;

namespace BraleTia.Forms
{
    public partial class ProgramSettingsForm : Form
    {
        private void SaveSettings(
            Action<ProgramSettings> saveAction,
            Label statusLabel)
        {
            // The delegate changes the settings in place, so it must run before the save or the
            // old values would be written.
            saveAction(_apex.ProgramSettings);
            ProgramSettingsService.Save(_apex.ProgramSettings);

            // Blanking all labels first leaves only this section showing "Saved".
            ClearSaveMessages();

            statusLabel.Text = "Saved";
            statusLabel.ForeColor = Color.Green;

            // Stopping before starting restarts the countdown, so each new save gets the full
            // display time.
            _saveMessageTimer.Stop();
            _saveMessageTimer.Start();
        }
        private void SaveMessageTimer_Tick(object? sender, EventArgs e)
        {
            // Stopping here makes each save's message clear only once.
            _saveMessageTimer.Stop();
            ClearSaveMessages();
        }
        private void ClearSaveMessages()
        {
            lblSaveUI!.Text = string.Empty;
            lblSaveFile!.Text = string.Empty;
            lblSaveImport!.Text = string.Empty;
            lblUser!.Text = string.Empty;
            lblLogging!.Text = string.Empty;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
