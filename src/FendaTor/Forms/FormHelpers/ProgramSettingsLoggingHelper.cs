/*
 * Copies the logging switch and log folder path between ProgramSettings and the form's controls,
 * trimming the folder text on save.
 */
using System;
using System.Windows.Forms;
using BraleTia.Forms;
using FendaTor.Core.Settings;
using FendaTor.Core;

namespace FendaTor.Forms.FormHelpers
{
    internal sealed class ProgramSettingsLoggingHelper
    {
        private readonly ProgramSettingsForm _form;

        public ProgramSettingsLoggingHelper(ProgramSettingsForm form)
        {
            _form = form;
        }

        public void LoadFromSettings(ProgramSettings settings)
        {
            _form.CbLogging.Checked = settings.EnableLogging;
            _form.TxtLogFolder.Text = settings.LogFolderPath;
        }

        public void SaveToSettings(ProgramSettings settings)
        {
            settings.EnableLogging = _form.CbLogging.Checked;
            // Only trimmed; nothing here checks that the folder exists.
            settings.LogFolderPath = _form.TxtLogFolder.Text.Trim();
        }

        public void WireEvents()
        {
            // No special events for logging tab
        }
    }
}
