/*
 * Reformats generated G-code text for output. It normalises line breaks, optionally drops blank
 * lines, optionally prefixes N numbers, and rejoins the lines with CRLF or LF, keeping a final
 * line break only if the input had one.
 */
using System.Text.RegularExpressions;

namespace FendaTor.Cam.Gcode.PostProcessors;

public static class PostProcessorOutputFormatter
{
    public const int DefaultLineNumberStart = 10;

    public const int DefaultLineNumberIncrement = 10;

    private static readonly Regex ExistingLineNumberPattern = new(@"^\s*N\d+",
        RegexOptions.IgnoreCase |
        RegexOptions.CultureInvariant |
        RegexOptions.Compiled);

    public static string Format(
        string gCodeText,
        bool removeBlankLines,
        bool addLineNumbers,
        int lineNumberStart,
        int lineNumberIncrement,
        PostProcessorLineEnding lineEnding)
    {
        // Arguments are validated before the empty-text check, so bad values throw even for empty
        // input.
        if (lineNumberStart < 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(lineNumberStart),
                "The first G-code line number cannot be negative.");
        }

        if (lineNumberIncrement <= 0) //negative or zero
            throw new ArgumentOutOfRangeException(
            nameof(lineNumberIncrement),
            "The G-code line-number increment must be greater than zero.");

        string outputLineEnding = lineEnding switch
        {
            PostProcessorLineEnding.CrLf => "\r\n",
            PostProcessorLineEnding.Lf => "\n",
            _ => throw new ArgumentOutOfRangeException(
                nameof(lineEnding),
                lineEnding,
                "Unsupported post-processor line ending.")
        };

        if (string.IsNullOrEmpty(gCodeText))
        {
            return string.Empty;
        }

        // Splitting leaves an empty last element after a trailing break. It is removed here and
        // the break is re-added at the end. For example, "G21\nG90\n" with CrLf becomes
        // "G21\r\nG90\r\n".
        bool finalLineEnding = gCodeText.EndsWith('\n') ||
                               gCodeText.EndsWith('\r');
        var lines = gCodeText
            .Replace("\r\n", "\n", StringComparison.Ordinal)
            .Replace('\r', '\n')
            .Split('\n')
            .ToList();

        if (finalLineEnding &&
            lines.Count > 0 &&
            lines[^1].Length == 0)
        {
            lines.RemoveAt(lines.Count - 1);
        }

        if (removeBlankLines)
        {
            lines.RemoveAll(string.IsNullOrWhiteSpace);
        }

        if (addLineNumbers)
        {
            AddLineNumbers(
                lines,
                lineNumberStart,
                lineNumberIncrement);
        }

        // If every line was removed, empty text is returned with no trailing break.
        if (lines.Count == 0)
            return string.Empty;

        var result = string.Join(
            outputLineEnding,
            lines);

        if (!finalLineEnding)
        {
            return result;
        }

        return result + outputLineEnding;
    }

    /// <summary>
    /// Only non-blank lines are numbered: start 10 and increment 10 turn "G21", "", "G90" into "N10
    /// G21", "", "N20 G90". A line already starting with N and digits, in either case, throws. The
    /// counter is a long so it can pass int.MaxValue without wrapping before that check throws.
    /// </summary>
    private static void AddLineNumbers(
    IList<string> lines,
    int lineNumberStart,
    int lineNumberIncrement)
    {
        long nextLineNumber = lineNumberStart;

        for (var index = 0; index < lines.Count; index++)
        {
            var line = lines[index];

            // Keep intentionally empty lines unnumbered so separator blocks remain identical.
            if (string.IsNullOrWhiteSpace(line))
            {
                continue;
            }

            if (ExistingLineNumberPattern.IsMatch(line))
            {
                throw new InvalidOperationException(
                    "Automatic G-code line numbering cannot be applied because the generated program already contains a manually numbered line: '"
                    + line.Trim() + "'.");
            }

            if (nextLineNumber > int.MaxValue)
            {
                throw new InvalidOperationException(
                    "Automatic G-code line numbering exceeded the supported number range.");
            }

            lines[index] = $"N{nextLineNumber} {line}";
            nextLineNumber += lineNumberIncrement;
        }
    }
}
