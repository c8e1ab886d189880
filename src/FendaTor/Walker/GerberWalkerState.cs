/*
 * Holds the running state for walking Gerber commands, and FromGerberText seeds the units and
 * coordinate digit counts by scanning the raw text.
 */
using System.Collections.Generic;
using System.Numerics;
using FendaTor.Parser;

namespace FendaTor.Walker;

public sealed class GerberWalkerState
{
    public int CurrentApertureCode { get; set; }
    public int CurrentDCode { get; set; }
    public double CurrentX { get; set; }
    public double CurrentY { get; set; }
    public bool InRegion { get; set; }
    public GerberInterpolationMode InterpolationMode { get; set; }
    /// <summary>
    /// Factor from file units to millimetres: 25.4 for inch files, otherwise 1.0.
    /// </summary>
    public double UnitScale { get; set; } = 1.0;
    public int XIntegerDigits { get; set; } = 4;
    public int XDecimalDigits { get; set; } = 6;
    public int YIntegerDigits { get; set; } = 4;
    public int YDecimalDigits { get; set; } = 6;
    public Dictionary<int, GerberAperture> Apertures { get; } = new();
    public List<Vector2> RegionPoints { get; } = new();

    public static GerberWalkerState FromGerberText(string text)
    {
        var state = new GerberWalkerState();

        if (text.Contains("%MOIN*%", System.StringComparison.OrdinalIgnoreCase))
            state.UnitScale = 25.4;
        else
            state.UnitScale = 1.0;

        // Matches a format spec such as %FSLAX46Y46*%, where each group is a single digit, so the
        // digit counts are 4 integer and 6 decimal for both axes.
        var formatMatch = System.Text.RegularExpressions.Regex.Match(
            text,
            @"%FS[LT]AX(\d)(\d)Y(\d)(\d)\*%",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        // With no format spec, the 4/6 defaults stay in place.
        if (formatMatch.Success)
        {
            state.XIntegerDigits = int.Parse(formatMatch.Groups[1].Value);
            state.XDecimalDigits = int.Parse(formatMatch.Groups[2].Value);
            state.YIntegerDigits = int.Parse(formatMatch.Groups[3].Value);
            state.YDecimalDigits = int.Parse(formatMatch.Groups[4].Value);
        }

        return state;
    }
}
