/*
 * Turns a text surface map into a SurfaceMap. Each line that is not blank and not a comment must
 * hold exactly one X, one Y and one Z token. ParsePoint extracts those tokens with a shared
 * case-insensitive regex and checks that nothing else remains on the line. The path overload opens
 * a stream and delegates to the TextReader overload, which hands the points to SurfaceMap.
 * Argument errors from that constructor are rewrapped as SurfaceMapCsvException with a line
 * number.
 */
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FendaTor.Cnc.SurfaceMapping;

/// <summary>Reads PlanetCNC “Generate still image” surface-map CSV/TXT files.</summary>
public sealed partial class PlanetCncSurfaceMapReader
{
    public SurfaceMap Read(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath)) throw new ArgumentException("A PlanetCNC surface-map path is required.", nameof(filePath));
        using var reader = new StreamReader(filePath);
        // Only the file name, not the full path, becomes the source name.
        return Read(reader, Path.GetFileName(filePath));
    }

    public SurfaceMap Read(TextReader reader, string? sourceName = null)
    {
        ArgumentNullException.ThrowIfNull(reader);
        var points = new List<SurfaceMapPoint>();
        string? line;
        int lineNumber = 0;
        while ((line = reader.ReadLine()) is not null)
        {
            // The count includes skipped lines, so reported numbers match the physical line in the
            // file.
            lineNumber++;
            string trimmed = line.Trim();
            // Blank lines and lines starting with #, ; or // are skipped as comments.
            if (trimmed.Length == 0 || trimmed.StartsWith('#') || trimmed.StartsWith(';') || trimmed.StartsWith("//", StringComparison.Ordinal)) continue;
            points.Add(ParsePoint(trimmed, lineNumber));
        }
        if (points.Count == 0) throw new SurfaceMapCsvException("No PlanetCNC XYZ points were found.", 1);
        // Errors raised by SurfaceMap concern the whole point set, so they carry the last line
        // number read.
        try { return new SurfaceMap(points, sourceName); }
        catch (ArgumentException ex) { throw new SurfaceMapCsvException(ex.Message, lineNumber); }
    }

    private static SurfaceMapPoint ParsePoint(string line, int lineNumber)
    {
        var coordinateMatches = CoordinateTokenRegex().Matches(line);
        var values = new Dictionary<char, double>(3);
        foreach (Match match in coordinateMatches)
        {
            // Matching ignores case, so x and X both map to key 'X'. A repeated axis such as X1 X2
            // is rejected.
            char axis = char.ToUpperInvariant(match.Groups["axis"].Value[0]);
            if (values.ContainsKey(axis)) throw new SurfaceMapCsvException($"Coordinate {axis} occurs more than once.", lineNumber);
            if (!double.TryParse(match.Groups["value"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double parsed) || !double.IsFinite(parsed))
                throw new SurfaceMapCsvException($"Coordinate {axis} does not contain a finite number.", lineNumber);
            values.Add(axis, parsed);
        }

        if (!values.TryGetValue('X', out double x) || !values.TryGetValue('Y', out double y) || !values.TryGetValue('Z', out double z))
            throw new SurfaceMapCsvException("Expected one X, one Y and one Z coordinate, for example X230.6 Y231.9 Z124.225.", lineNumber);

        // Removing every matched token must leave nothing. For X230.6 Y231.9 Z124.225 only spaces
        // remain, but X1 Y2 Z3 F100 leaves F100 and fails.
        string residue = CoordinateTokenRegex().Replace(line, string.Empty).Trim();
        if (residue.Length > 0) throw new SurfaceMapCsvException($"Unexpected content '{residue}'.", lineNumber);
        return new SurfaceMapPoint(x, y, z);
    }

    /// <summary>
    /// Accepts an optional sign, forms like 5, 5. or .5, and an optional exponent such as 1e-3.
    /// Whitespace may sit between the axis letter and the number.
    /// </summary>
    private static readonly Regex CoordinateTokenPattern = new(@"(?<axis>[XYZ])\s*(?<value>[+-]?(?:\d+(?:\.\d*)?|\.\d+)(?:[Ee][+-]?\d+)?)", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
    private static Regex CoordinateTokenRegex() => CoordinateTokenPattern;
}
