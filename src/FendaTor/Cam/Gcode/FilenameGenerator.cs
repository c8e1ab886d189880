/*
 * Builds file names for generated jobs from a placeholder template: each known token is replaced
 * by a sanitized value from the context, then the result is cleaned of characters not allowed in
 * file names, stripped of surrounding spaces and dots, and rid of doubled or edge delimiters so
 * that empty fields leave no gaps. GenerateSequence applies the same steps to several contexts and
 * joins the names that are not empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FendaTor.Cam.Gcode;

public sealed class FilenameFormatContext
{
    public string JobType { get; init; } = string.Empty;

    public string Layer { get; init; } = string.Empty;

    public string MirrorState { get; init; } = string.Empty;

    /// <summary>
    /// Defaults to the local time when the context is created, not when the name is generated.
    /// </summary>
    public DateTime Timestamp { get; init; } = DateTime.Now;

    public string ToolName { get; init; } = string.Empty;

    public string ToolShaft { get; init; } = "NA";

    public string ToolTipSize { get; init; } = "NA";
}

public static class FilenameGenerator
{
    public const string DefaultTemplate =
        "{JobType}{Delimiter}{Layer}{Delimiter}{IsMirrored}{Delimiter}{Date}";

    public const string DefaultDelimiter = "_";

    public static IReadOnlyList<string> SupportedPlaceholders { get; } =
        Array.AsReadOnly(new[]
        {
            "{Delimiter}",
            "{JobType}",
            "{Layer}",
            "{IsMirrored}",
            "{Date}",
            "{DateTime}",
            "{ToolName}",
            "{ToolShaft}",
            "{ToolTipSize}"
        });

    public static string Generate(
        string template,
        string delimiter,
        FilenameFormatContext context)
    {
        ArgumentNullException.ThrowIfNull(context);

        // A null delimiter means the default underscore, but an empty one stays empty, which also
        // turns off the delimiter cleanup later.
        var normalizedDelimiter = delimiter is null ? DefaultDelimiter : SanitizeFragment(delimiter);
        var pattern = string.IsNullOrWhiteSpace(template)
            ? DefaultTemplate
            : template.Trim();

        // Tokens match case-insensitively, so {layer} works like {Layer}; tokens not in this table
        // are left in the name as written.
        var replacements = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["{Delimiter}"] = normalizedDelimiter,
            ["{JobType}"] = SanitizeFragment(context.JobType),
            ["{Layer}"] = SanitizeFragment(context.Layer),
            ["{IsMirrored}"] = SanitizeFragment(context.MirrorState),
            ["{Date}"] = context.Timestamp.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            ["{DateTime}"] = context.Timestamp.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture),
            ["{ToolName}"] = SanitizeFragment(context.ToolName),
            ["{ToolShaft}"] = SanitizeFragment(context.ToolShaft),
            ["{ToolTipSize}"] = SanitizeFragment(context.ToolTipSize)
        };

        foreach (var (token, value) in replacements)
            pattern = pattern.Replace(token, value, StringComparison.OrdinalIgnoreCase);

        // Sanitizing again here covers literal text typed into the template, which the per-field
        // sanitizing never sees.
        pattern = SanitizeFileName(pattern).Trim(' ', '.');
        // For example, the template {JobType}{Delimiter}{Layer}{Delimiter}{IsMirrored} with Drill,
        // an empty layer and M gives Drill__M, which becomes Drill_M.
        pattern = NormalizeDelimiters(pattern, normalizedDelimiter);

        return string.IsNullOrWhiteSpace(pattern) ? "job" : pattern;
    }

    public static string GenerateSequence(
        string template,
        string delimiter,
        IReadOnlyList<FilenameFormatContext> sequenceContexts)
    {
        ArgumentNullException.ThrowIfNull(sequenceContexts);

        var generatedNames = new List<string>();
        foreach (var context in sequenceContexts)
        {
            var generatedName = Generate(template, delimiter, context);
            // Names that fall back to job are dropped, so a list of all-empty contexts still
            // yields just job rather than job+job.
            if (!string.Equals(generatedName, "job", StringComparison.OrdinalIgnoreCase))
                generatedNames.Add(generatedName);
        }

        return generatedNames.Count == 0 ? "job" : string.Join("+", generatedNames);
    }

    private static string NormalizeDelimiters(string value, string delimiter)
    {
        if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(delimiter))
            return value;

        var repeatedDelimiter = delimiter + delimiter;
        // Replacing repeats in a loop because one pass turns three delimiters into two.
        while (value.Contains(repeatedDelimiter, StringComparison.Ordinal))
            value = value.Replace(repeatedDelimiter, delimiter, StringComparison.Ordinal);

        while (value.StartsWith(delimiter, StringComparison.Ordinal))
            value = value[delimiter.Length..];

        while (value.EndsWith(delimiter, StringComparison.Ordinal))
            value = value[..^delimiter.Length];

        return value;
    }

    private static string SanitizeFragment(string? value)
        => SanitizeFileName(value?.Trim() ?? string.Empty);

    private static string SanitizeFileName(string value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        var invalid = Path.GetInvalidFileNameChars();
        var chars = new char[value.Length];
        for (var i = 0; i < value.Length; i++)
        {
            var ch = value[i];
            // The explicit list keeps names portable: on platforms whose invalid set holds only
            // slash and NUL, characters Windows rejects are still replaced by one underscore each,
            // so the length stays the same.
            chars[i] = invalid.Contains(ch) || ch is '<' or '>' or ':' or '"' or '/' or '\\' or '|' or '?' or '*'
                ? '_'
                : ch;
        }

        return new string(chars);
    }
}
