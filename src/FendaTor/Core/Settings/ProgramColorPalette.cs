/*
 * Turns the hex color strings stored in program settings into Color values for the renderer.
 * FromSettings reads each of the sixteen settings strings and pairs it with the matching value
 * from a freshly constructed ProgramSettings, which serves as that color's fallback. The resulting
 * palette cannot change after creation because every setter is private init.
 */
using System;
using System.Drawing;

namespace FendaTor.Core.Settings;

public sealed class ProgramColorPalette
{
    public Color TopLayer { get; private init; }
    public Color BottomLayer { get; private init; }
    public Color TopZone { get; private init; }
    public Color BottomZone { get; private init; }
    public Color Pads { get; private init; }
    public Color Vias { get; private init; }
    public Color DrillHoles { get; private init; }
    public Color PcbSubstrate { get; private init; }
    public Color CopperSubstrate { get; private init; }
    public Color Contours { get; private init; }
    public Color ExcellonHoles { get; private init; }
    public Color ExcellonLabels { get; private init; }
    public Color EdgeCutSlots { get; private init; }
    public Color SoldermaskRemoval { get; private init; }
    public Color AlignmentPins { get; private init; }
    public Color Background { get; private init; }

    /// <summary>
    /// settings must not be null. Color values are copied at creation, so after settings change a
    /// new palette has to be built.
    /// </summary>
    public static ProgramColorPalette FromSettings(ProgramSettings settings)
    {
        ProgramSettings defaults = new();

        return new ProgramColorPalette
            {
                TopLayer = Parse(settings.TopLayerColorHex, defaults.TopLayerColorHex),
                BottomLayer = Parse(settings.BottomLayerColorHex, defaults.BottomLayerColorHex),
                TopZone = Parse(settings.TopZoneColorHex, defaults.TopZoneColorHex),
                BottomZone = Parse(settings.BottomZoneColorHex, defaults.BottomZoneColorHex),
                Pads = Parse(settings.PadsColorHex, defaults.PadsColorHex),
                Vias = Parse(settings.ViasColorHex, defaults.ViasColorHex),
                DrillHoles = Parse(settings.DrillHolesColorHex, defaults.DrillHolesColorHex),
                PcbSubstrate = Parse(settings.PcbSubstrateColorHex, defaults.PcbSubstrateColorHex),
                CopperSubstrate = Parse(settings.CopperSubstrateColorHex, defaults.CopperSubstrateColorHex),
                Contours = Parse(settings.ContoursColorHex, defaults.ContoursColorHex),
                ExcellonHoles = Parse(settings.ExcellonHolesColorHex, defaults.ExcellonHolesColorHex),
                ExcellonLabels = Parse(settings.ExcellonLabelsColorHex, defaults.ExcellonLabelsColorHex),
                EdgeCutSlots = Parse(settings.EdgeCutSlotsColorHex, defaults.EdgeCutSlotsColorHex),
                SoldermaskRemoval = Parse(settings.SoldermaskRemovalColorHex, defaults.SoldermaskRemovalColorHex),
                AlignmentPins = Parse(settings.AlignmentPinsColorHex, defaults.AlignmentPinsColorHex),
                Background = Parse(settings.BackgroundColorHex, defaults.BackgroundColorHex)
            };
    }

    /// <summary>
    /// A null value uses the fallback directly, and a string that ColorTranslator cannot read
    /// throws and is replaced by the fallback; "#FF0000", for example, gives R=255, G=0, B=0. The
    /// fallbacks are fixed hex literals in ProgramSettings.
    /// </summary>
    private static Color Parse(string value, string fallback)
    {
        try
        {
            return ColorTranslator.FromHtml(value ?? fallback);
        }
        catch (Exception)
        {
            return ColorTranslator.FromHtml(fallback);
        }
    }
}
