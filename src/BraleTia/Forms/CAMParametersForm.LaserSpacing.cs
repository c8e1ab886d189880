using System;
using System.Windows.Forms;

namespace BraleTia.Forms;

public partial class CAMParametersForm : Form
{
    internal void RefreshCalculatedLaserSpacing()
    {
        // Overlap must lie in [0, 100) so the spacing stays positive; anything unparsed or outside
        // shows a dash instead.
        if (!TryParseLaserValue(txtSMLaserBeamDiameter.Text, out var beamDiameterMils)
            || !TryParseLaserValue(txtLaserOverlap.Text, out var overlapPercent)
            || beamDiameterMils <= 0
            || overlapPercent < 0
            || overlapPercent >= 100)
        {
            txtSMLaserSpacing.Text = "—";
            return;
        }

        // Spacing is the beam diameter minus the overlapped part, e.g. 4 mils at 25% overlap gives
        // 4 × 0.75 = 3 mils.
        var calculated = beamDiameterMils * (1.0 - overlapPercent / 100.0);
        txtSMLaserSpacing.Text = calculated.ToString("0.####", System.Globalization.CultureInfo.CurrentCulture);
    }

    private void laserSpacingSource_TextChanged(object? sender, EventArgs e)
        => RefreshCalculatedLaserSpacing();

    /// <summary>
    /// Current culture is tried first, then invariant, so "2.5" is accepted even where the comma is
    /// the decimal separator.
    /// </summary>
    private static bool TryParseLaserValue(string text, out double value)
        => double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out value)
            || double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);

    private sealed record ClearingToolDefaultChoice(int ToolId, string DisplayName);

    /// <summary>
    /// Adds a unit suffix to a label without stacking suffixes on repeated calls. The first
    /// call stores the designer text in Tag, and every later call rebuilds from that text.
    /// (Same as in CAMParametersForm.cs, which is left out of the build.)
    /// </summary>
    private void SetLabelWithUnit(Label label, string unit)
    {
        if (label.Tag == null)
        {
            // Store the original label text once
            label.Tag = label.Text;
        }

        var baseText = label.Tag.ToString();

        label.Text = $"{baseText} ({unit})";
    }

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
