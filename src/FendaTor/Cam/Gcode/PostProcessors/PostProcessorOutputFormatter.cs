/*
 * Reformats finished G-code text for export. It checks the numbering arguments, folds all line
 * endings to LF and splits the text into lines. It optionally drops blank lines and optionally
 * prefixes each non-blank line with an N number. It then joins the lines with the chosen CRLF or
 * LF ending and keeps a trailing ending only if the input had one. Line numbering refuses text
 * that already carries N numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FendaTor.Cam.Gcode.PostProcessors;

public static class PostProcessorOutputFormatter
{
    /// <summary>
    /// This matches a line that already starts with an N word after optional whitespace, ignoring
    /// case, such as "N100 G0" or "  n5 M3".
    /// </summary>
    private static readonly Regex ExistingLineNumberPattern = new(
        @"^\s*N\d+",
        RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    public const int DefaultLineNumberStart = 10;
    public const int DefaultLineNumberIncrement = 10;

    public static string Format(
        string? gCodeText,
        bool removeBlankLines,
        bool addLineNumbers,
        int lineNumberStart,
        int lineNumberIncrement,
        PostProcessorLineEnding lineEnding)
    {
        // The arguments are validated before the empty-text check, so bad numbering settings throw
        // even for empty input.
        if (lineNumberStart < 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(lineNumberStart),
                "The first G-code line number cannot be negative.");
        }

        if (lineNumberIncrement <= 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(lineNumberIncrement),
                "The G-code line-number increment must be greater than zero.");
        }

        string outputLineEnding = lineEnding switch
        {
            PostProcessorLineEnding.CrLf => "\r\n",
            PostProcessorLineEnding.Lf => "\n",
            _ => throw new ArgumentOutOfRangeException(nameof(lineEnding), lineEnding, "Unsupported post-processor line ending.")
        };

        if (string.IsNullOrEmpty(gCodeText))
        {
            return string.Empty;
        }

        // The trailing-ending state is recorded before splitting so it can be restored in the
        // chosen style at the end.
        bool endsWithLineEnding = gCodeText.EndsWith('\n') || gCodeText.EndsWith('\r');

        // Normalize mixed/legacy builder line endings before formatting so the selected
        // post-processor setting is the single authoritative export line ending.
        List<string> lines = gCodeText
            .Replace("\r\n", "\n", StringComparison.Ordinal)
            .Replace('\r', '\n')
            .Split('\n')
            .ToList();

        // Text that ends with an ending splits into a final empty piece, which is dropped here.
        // "G90\nM30\n" gives ["G90","M30"], not three lines.
        if (endsWithLineEnding && lines.Count > 0 && lines[^1].Length == 0)
        {
            lines.RemoveAt(lines.Count - 1);
        }

        if (removeBlankLines)
        {
            // Whitespace-only lines count as blank and are removed too.
            lines.RemoveAll(static line => string.IsNullOrWhiteSpace(line));
        }

        if (addLineNumbers)
        {
            AddLineNumbers(lines, lineNumberStart, lineNumberIncrement);
        }

        // If every line was blank and removed, the result is empty even when the input ended with
        // a line ending.
        if (lines.Count == 0)
        {
            return string.Empty;
        }

        string formatted = string.Join(outputLineEnding, lines);
        // With CrLf, "G90\nM30\n" becomes "G90\r\nM30\r\n"; without the input's trailing newline,
        // there is none at the end either.
        return endsWithLineEnding ? formatted + outputLineEnding : formatted;
    }

    private static void AddLineNumbers(
        IList<string> lines,
        int lineNumberStart,
        int lineNumberIncrement)
    {
        // A long counter lets the int.MaxValue check see overflow. Blank lines are skipped and
        // take no number. With start 10 and increment 10, the lines "G90", "", "M30" become "N10
        // G90", "", "N20 M30".
        long lineNumber = lineNumberStart;
        for (int i = 0; i < lines.Count; i++)
        {
            string line = lines[i];
            if (string.IsNullOrWhiteSpace(line))
            {
                continue;
            }

            // Any line that is already numbered aborts the whole formatting, so that the program
            // never mixes two numbering schemes.
            if (ExistingLineNumberPattern.IsMatch(line))
            {
                throw new InvalidOperationException(
                    "Automatic G-code line numbering cannot be applied because the generated " +
                    "program already contains a manually numbered line: '" + line.Trim() + "'.");
            }

            if (lineNumber > int.MaxValue)
            {
                throw new InvalidOperationException(
                    "Automatic G-code line numbering exceeded the supported number range.");
            }

            lines[i] = $"N{lineNumber} {line}";
            lineNumber += lineNumberIncrement;
        }
    }
}
