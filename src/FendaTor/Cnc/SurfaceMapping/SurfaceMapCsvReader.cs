/*
 * Turns delimited text into a SurfaceMap. Read keeps non-blank, non-comment lines with their
 * source line numbers, picks the delimiter from the first kept line, and treats that line as a
 * header only when it does not parse as three numbers in columns 0, 1 and 2. Each later row is
 * split, checked for enough fields and parsed into a point. Every failure surfaces as a
 * SurfaceMapCsvException carrying a source line number, including argument errors raised by
 * SurfaceMap itself, such as duplicate XY.
 */
using System.Globalization;

namespace FendaTor.Cnc.SurfaceMapping;

/// <summary>
/// Reads comma-, tab-, or semicolon-separated surface-height files.
/// Supported rows are either "X, Y, Z" or with a header containing X, Y, and Z.
/// Blank lines and # or // comments are ignored.
/// </summary>
public sealed class SurfaceMapCsvReader
{
    /// <summary>Reads a map from a file path.</summary>
    public SurfaceMap Read(string filePath)
    {
        // The path overload opens the file itself and passes only the file name, not the
        // directory, as the source label.
        if (string.IsNullOrWhiteSpace(filePath)) throw new ArgumentException("A CSV path is required.", nameof(filePath));

        using StreamReader reader = new(filePath);
        return Read(reader, Path.GetFileName(filePath));
    }

    /// <summary>Reads a map from any text reader.</summary>
    public SurfaceMap Read(TextReader reader, string? sourceName = null)
    {
        ArgumentNullException.ThrowIfNull(reader);

        // Original line numbers are kept beside each row so that later errors point at the real
        // file line even after blank or comment lines were skipped.
        List<(int LineNumber, string Text)> rows = [];
        int sourceLineNumber = 0;
        for (string? line = reader.ReadLine(); line is not null; line = reader.ReadLine())
        {
            sourceLineNumber++;
            string text = line.Trim();
            if (text.Length > 0 && !text.StartsWith('#') && !text.StartsWith("//", StringComparison.Ordinal))
            {
                rows.Add((sourceLineNumber, text));
            }
        }

        if (rows.Count == 0)
        {
            throw new SurfaceMapCsvException("No probe points were found.", 1);
        }

        // Only the first kept row decides the delimiter, and every later row is split with it.
        char delimiter = DetectDelimiter(rows[0].Text);
        string[] firstFields = Split(rows[0].Text, delimiter);
        // For example "X;Y;Z" fails to parse, so it becomes a header, while "1,2,3" parses, so it
        // is data and the columns default to 0, 1 and 2.
        bool hasHeader = !CanParsePoint(firstFields, 0, 1, 2, out _);
        (int xColumn, int yColumn, int zColumn) = hasHeader
            ? ResolveHeader(firstFields, rows[0].LineNumber)
            : (0, 1, 2);

        List<SurfaceMapPoint> points = [];
        for (int rowIndex = hasHeader ? 1 : 0; rowIndex < rows.Count; rowIndex++)
        {
            (int lineNumber, string rawLine) = rows[rowIndex];
            string[] fields = Split(rawLine, delimiter);
            // For a header "Z,X,Y" the columns are X=1, Y=2, Z=0, so each row needs at least three
            // fields.
            int requiredFieldCount = Math.Max(xColumn, Math.Max(yColumn, zColumn)) + 1;
            if (fields.Length < requiredFieldCount)
            {
                throw new SurfaceMapCsvException("The row does not contain all X, Y and Z values.", lineNumber);
            }

            if (!CanParsePoint(fields, xColumn, yColumn, zColumn, out SurfaceMapPoint point))
            {
                throw new SurfaceMapCsvException("X, Y or Z is not a finite number.", lineNumber);
            }

            points.Add(point);
        }

        // Only reachable when a header was found and no data rows follow it.
        if (points.Count == 0)
        {
            throw new SurfaceMapCsvException("The file contains a header but no probe points.", rows[0].LineNumber);
        }

        try
        {
            return new SurfaceMap(points, sourceName);
        }
        catch (ArgumentException exception)
        {
            // SurfaceMap does not say which point failed, so the last data row's line is reported
            // with its message.
            throw new SurfaceMapCsvException(exception.Message, rows[^1].LineNumber);
        }
    }

    private static char DetectDelimiter(string line)
    {
        // Ties keep array order because OrderByDescending is stable, so tab wins over semicolon
        // and comma; a line with no candidate at all also yields tab.
        return new[] { '\t', ';', ',' }
            .OrderByDescending(candidate => line.Count(character => character == candidate))
            .First();
    }

    private static string[] Split(string line, char delimiter)
    {
        // Empty fields are kept, so "1,,2" yields three fields and fails parsing rather than
        // shifting columns.
        return line.Split(delimiter).Select(field => field.Trim()).ToArray();
    }

    private static (int X, int Y, int Z) ResolveHeader(string[] fields, int lineNumber)
    {
        int xColumn = FindColumn(fields, "x", "xmm", "machinex");
        int yColumn = FindColumn(fields, "y", "ymm", "machiney");
        int zColumn = FindColumn(fields, "z", "zmm", "height", "heightmm", "machinez");
        if (xColumn < 0 || yColumn < 0 || zColumn < 0)
        {
            throw new SurfaceMapCsvException("The header must contain X, Y and Z columns.", lineNumber);
        }

        return (xColumn, yColumn, zColumn);
    }

    private static int FindColumn(string[] fields, params string[] aliases)
    {
        for (int index = 0; index < fields.Length; index++)
        {
            // Only letters and digits survive, lowercased: "X (mm)" becomes "xmm" and "Machine X"
            // becomes "machinex".
            string normalized = new(fields[index]
                .Where(char.IsLetterOrDigit)
                .Select(char.ToLowerInvariant)
                .ToArray());
            // The first matching column wins if several headers normalize to an alias.
            if (aliases.Contains(normalized, StringComparer.Ordinal)) return index;
        }

        return -1;
    }

    private static bool CanParsePoint(string[] fields, int xColumn, int yColumn, int zColumn, out SurfaceMapPoint point)
    {
        point = default;
        int requiredFieldCount = Math.Max(xColumn, Math.Max(yColumn, zColumn)) + 1;
        // The length check comes first so the indexing after it cannot go out of range.
        if (fields.Length < requiredFieldCount ||
            !TryParseFinite(fields[xColumn], out double x) ||
            !TryParseFinite(fields[yColumn], out double y) ||
            !TryParseFinite(fields[zColumn], out double z))
        {
            return false;
        }

        point = new SurfaceMapPoint(x, y, z);
        return true;
    }

    private static bool TryParseFinite(string value, out double number)
    {
        const NumberStyles styles = NumberStyles.Float;
        // Invariant culture is tried first; current culture is the fallback, for example a decimal
        // comma in a semicolon file. Thousands separators are not accepted, so "1,5" does not parse
        // invariantly and falls through to the current culture.
        return (double.TryParse(value, styles, CultureInfo.InvariantCulture, out number) ||
                double.TryParse(value, styles, CultureInfo.CurrentCulture, out number)) &&
            double.IsFinite(number);
    }
}

/// <summary>
/// A source-scoped parse failure suitable for a simple operator-facing import message.
/// </summary>
public sealed class SurfaceMapCsvException : FormatException
{
    /// <summary>
    /// The line number is built into the message so callers that show only Message still report
    /// where parsing stopped.
    /// </summary>
    public SurfaceMapCsvException(string message, int lineNumber)
        : base($"Surface-map CSV line {lineNumber}: {message}")
    {
        LineNumber = lineNumber;
    }

    /// <summary>One-based source line number, including skipped blank/comment lines.</summary>
    public int LineNumber { get; }
}
