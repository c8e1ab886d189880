/*
 * Moves the import-tab settings between ProgramSettings and the form: a geometry tolerance in a
 * NumericUpDown, the default units, two tolerance texts and an auto-match flag.
 */
using System;
using System.Windows.Forms;
using BraleTia.Forms;
using FendaTor.Core.Settings;
using FendaTor.Core;

namespace FendaTor.Forms.FormHelpers
{
    internal sealed class ProgramSettingsImportHelper
    {
        private readonly ProgramSettingsForm _form;

        public ProgramSettingsImportHelper(ProgramSettingsForm form)
        {
            _form = form;
        }

        public void LoadFromSettings(ProgramSettings settings)
        {
            // Clamp to the NumericUpDown's range so out-of-range stored values
            // (defaults) load gracefully instead of throwing.
            decimal minTol = _form.NumGeometryTolerance.Minimum;
            decimal maxTol = _form.NumGeometryTolerance.Maximum;
            decimal clampedTol = Math.Clamp(settings.GeometryMatchToleranceMm, minTol, maxTol);
            // If a stored tolerance lies outside the control's range, the control shows the
            // nearest bound, and SaveToSettings later writes that bound back.
            _form.NumGeometryTolerance.Value = clampedTol;

            // Any stored value other than "inch" in any letter case, including null, selects "mm".
            _form.CmbDefaultUnits.SelectedItem = string.Equals(
                settings.DefaultUnits, "inch", StringComparison.OrdinalIgnoreCase) ? "Inch" : "mm";
            _form.TxtArcTolerance.Text = settings.ArcTolerance;
            _form.TxtSegmentResolution.Text = settings.SegmentResolution;
            _form.CbAutoMatch.Checked = settings.AutoMatchExcellonFile;
        }

        public void SaveToSettings(ProgramSettings settings)
        {
            settings.GeometryMatchToleranceMm = _form.NumGeometryTolerance.Value;
            // Saved units are always lowercase "inch" or "mm"; no selection saves "mm".
            settings.DefaultUnits = string.Equals(
                _form.CmbDefaultUnits.SelectedItem?.ToString(), "Inch", StringComparison.OrdinalIgnoreCase) ? "inch" : "mm";
            // Both tolerance fields are stored as trimmed text with no numeric check here.
            settings.ArcTolerance = _form.TxtArcTolerance.Text.Trim();
            settings.SegmentResolution = _form.TxtSegmentResolution.Text.Trim();
            settings.AutoMatchExcellonFile = _form.CbAutoMatch.Checked;
        }

        public void WireEvents()
        {
            // No special events for import tab
        }
    }
}
