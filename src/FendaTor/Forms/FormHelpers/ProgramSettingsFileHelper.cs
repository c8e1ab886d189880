/*
 * Copies the file-tab settings between a ProgramSettings object and the form's controls.
 * LoadFromSettings fills folders, filename template and delimiter, auto-save switch, interval and
 * save location; SaveToSettings writes them back with text trimmed. The helper holds only the form
 * reference, and the settings object is passed into each call.
 */
using System;
using System.Windows.Forms;
using BraleTia.Forms;
using FendaTor.Core.Settings;
using FendaTor.Core;

namespace FendaTor.Forms.FormHelpers
{
    internal sealed class ProgramSettingsFileHelper
    {
        private readonly ProgramSettingsForm _form;

        public ProgramSettingsFileHelper(ProgramSettingsForm form)
        {
            _form = form;
        }

        public void LoadFromSettings(ProgramSettings settings)
        {
            _form.TxtProjectFolder.Text = settings.DefaultProjectFolder;
            _form.TxtGcodeExportFolder.Text = settings.DefaultGcodeExportFolder;
            _form.TxtImportFolder.Text = settings.DefaultImportFolder;
            _form.TxtBackupFolder.Text = settings.DefaultBackupFolder;
            _form.TxtFilenameTemplate.Text = settings.GCodeFilenameTemplate;
            _form.TxtFilenameDelimiter.Text = settings.GCodeFilenameDelimiter;
            _form.CbAutoSave.Checked = settings.AutoSaveEnabled;
            // The interval is shown as plain integer text so that ReadInt can parse it back on
            // save.
            _form.TxtSaveInterval.Text = settings.AutoSaveIntervalMinutes.ToString();
            _form.TxtSaveLocation.Text = settings.DefaultSaveLocation;
        }

        public void SaveToSettings(ProgramSettings settings)
        {
            // Trimming keeps leading or trailing spaces out of stored paths; blank boxes are
            // stored as empty strings.
            settings.DefaultProjectFolder = _form.TxtProjectFolder.Text.Trim();
            settings.DefaultGcodeExportFolder = _form.TxtGcodeExportFolder.Text.Trim();
            settings.DefaultImportFolder = _form.TxtImportFolder.Text.Trim();
            settings.DefaultBackupFolder = _form.TxtBackupFolder.Text.Trim();
            settings.GCodeFilenameTemplate = _form.TxtFilenameTemplate.Text.Trim();
            settings.GCodeFilenameDelimiter = _form.TxtFilenameDelimiter.Text.Trim();
            settings.AutoSaveEnabled = _form.CbAutoSave.Checked;
            settings.DefaultSaveLocation = _form.TxtSaveLocation.Text.Trim();
            // Blank text keeps the current interval silently; non-numeric text keeps it after a
            // warning; 0 becomes 1 and 2000 becomes 1440, with the box rewritten and a warning
            // shown.
            settings.AutoSaveIntervalMinutes = UiInputHelper.ReadInt(
                _form.TxtSaveInterval, settings.AutoSaveIntervalMinutes, "Auto-save interval", minValue: 1, maxValue: 1440);
        }

        public void WireEvents()
        {
            // No special events for file tab
        }
    }
}
