/*
 * Turns a post-processor profile's editable block templates into G-code lines appended to a
 * GCodeBuildResult. The constructor checks its arguments and validates every block template
 * against a per-block whitelist of placeholders, so a bad profile fails before any line is
 * written. Each Emit method supplies the values for its block, and AppendResolvedBlock substitutes
 * them, splits the text into lines and appends those lines. Numbers use invariant culture, and
 * FormatNumber applies the profile's decimal places. ValidateLaserControlBlocks is a separate
 * static check of the laser blocks.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using FendaTor.Cam.Tools;
using FendaTor.Core;

namespace FendaTor.Cam.Gcode.PostProcessors;

/// <summary>
/// Renders the externally editable block strings with strict placeholder validation.
/// </summary>
public sealed class PostProcessorTemplateRenderer
{
    /// <summary>
    /// A well-formed placeholder is a brace, a letter, then letters or digits, and a closing brace.
    /// {ToolNumber} matches, while {1x} and {Tool Name} do not and are later caught as malformed.
    /// </summary>
    private static readonly Regex PlaceholderPattern = new(
        @"\{[A-Za-z][A-Za-z0-9]*\}",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// These arrays list the only placeholders each block may contain. ValidateAllTemplates checks
    /// against them, and the matching Emit method supplies exactly these keys.
    /// </summary>
    private static readonly string[] ProgramHeaderPlaceholders =
    {
        "{GeneratedAt}",
        "{UnitsCommand}"
    };

    private static readonly string[] ToolChangePlaceholders =
    {
        "{SpindleStop}",
        "{ToolNumber}",
        "{ToolName}",
        "{ToolChangeZ}",
        "{SpindleRpm}"
    };

    private static readonly string[] SpindleStartPlaceholders =
    {
        "{SpindleRpm}"
    };

    private static readonly string[] LaserStartPlaceholders =
    {
        "{LaserPower}"
    };
    private static readonly string[] CommentPlaceholders =
    {
        "{Comment}"
    };

    private static readonly string[] ProgramFooterPlaceholders =
    {
        "{SpindleStop}",
        "{ToolChangeZ}"
    };

    /// <summary>
    /// Shared empty map for blocks that take no placeholders; any placeholder in such a block then
    /// fails validation.
    /// </summary>
    private static IReadOnlyDictionary<string, string> EmptyValues { get; } =
        new Dictionary<string, string>(StringComparer.Ordinal);


    /// <summary>
    /// Set once in the constructor and read by every Emit call; the tool-change height is reused by
    /// both the tool-change and footer blocks.
    /// </summary>
    private readonly PostProcessorProfile _profile;
    private readonly ApexClass _apex;
    private readonly GCodeBuildResult _result;
    private readonly double _toolChangeZ;

    /// <summary>
    /// Creates a renderer and validates all of the profile's block templates.
    /// </summary>
    public PostProcessorTemplateRenderer(
        PostProcessorProfile profile,
        ApexClass apex,
        GCodeBuildResult result,
        double toolChangeZ)
    {
        _profile = profile
                   ?? throw new ArgumentNullException(nameof(profile));
        _apex = apex
                ?? throw new ArgumentNullException(nameof(apex));
        _result = result
                  ?? throw new ArgumentNullException(nameof(result));

        if (!double.IsFinite(toolChangeZ))
        {
            throw new ArgumentOutOfRangeException(
                nameof(toolChangeZ),
                "Tool-change height must be a finite number.");
        }

        // Checked here as well because the constructor accepts any profile, and FormatNumber
        // builds its format string from this count.
        if (profile.DecimalPlaces < 0 || profile.DecimalPlaces > 8)
        {
            throw new ArgumentOutOfRangeException(
                nameof(profile),
                "Profile decimal places must be between 0 and 8.");
        }

        if (profile.ProgramBlocks == null)
        {
            throw new ArgumentException(
                "The post-processor profile has no program blocks.",
                nameof(profile));
        }

        _toolChangeZ = toolChangeZ;

        // Validating every template up front means a bad placeholder in any block throws before
        // the first line is added to the result, rather than midway through a program.
        ValidateAllTemplates();
    }

    /// <summary>
    /// Emits the optional operation-block start header.
    /// </summary>
    public void EmitProgramHeader()
    {
        // {GeneratedAt} is the local time in invariant yyyy-MM-dd HH:mm:ss form. {UnitsCommand} is
        // G21 when the output units are millimeters and G20 otherwise.
        AppendResolvedBlock(
            "Program header",
            _profile.ProgramBlocks.ProgramHeader,
            Values(
                ("{GeneratedAt}", DateTime.Now.ToString(
                    "yyyy-MM-dd HH:mm:ss",
                    CultureInfo.InvariantCulture)),
                ("{UnitsCommand}", _apex.OutputUnits == Utils.ImportUnits.Millimeters ? "G21" : "G20")));
    }

    /// <summary>
    /// Emits the active tool change block.
    /// </summary>
    public void EmitToolChange(Tool tool, GCodeSettings settings)
    {
        if (tool == null)
        {
            throw new ArgumentNullException(nameof(tool));
        }

        if (settings == null)
        {
            throw new ArgumentNullException(nameof(settings));
        }

        // {SpindleStop} is replaced by the raw Spindle stop template, which was validated to
        // contain no braces, so the inserted text cannot bring in further placeholders. {ToolName}
        // is flattened to one line so a multi-line name cannot add G-code lines.
        AppendResolvedBlock(
            "Tool change",
            _profile.ProgramBlocks.ToolChange,
            Values(
                ("{SpindleStop}", _profile.ProgramBlocks.SpindleStop),
                ("{ToolNumber}", tool.ToolId.ToString(
                    CultureInfo.InvariantCulture)),
                ("{ToolName}", SingleLine(tool.DisplayName)),
                ("{ToolChangeZ}", FormatNumber(_toolChangeZ)),
                ("{SpindleRpm}", settings.SpindleRpm.ToString(
                    CultureInfo.InvariantCulture))));
    }

    /// <summary>
    /// Emits the profile spindle-start block when the run enables the spindle.
    /// </summary>
    public void EmitSpindleStart(GCodeSettings settings)
    {
        if (settings == null)
        {
            throw new ArgumentNullException(nameof(settings));
        }

        // With the spindle off nothing is emitted, not even a blank line.
        if (!settings.SpindleOn)
        {
            return;
        }

        AppendResolvedBlock(
            "Spindle start",
            _profile.ProgramBlocks.SpindleStart,
            Values(
                ("{SpindleRpm}", settings.SpindleRpm.ToString(
                    CultureInfo.InvariantCulture))));
    }

    /// <summary>
    /// Emits the always-applied Spindle/Laser disable block.
    /// </summary>
    public void EmitSpindleStop()
    {
        AppendResolvedBlock(
            "Spindle stop",
            _profile.ProgramBlocks.SpindleStop,
            EmptyValues);
    }

    /// <summary>
    /// Emits the profile's Laser mode-on block with the requested power.
    /// </summary>
    public void EmitLaserStart(double laserPower)
    {
        // Negative, NaN and infinite powers are rejected before formatting.
        if (!double.IsFinite(laserPower) || laserPower < 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(laserPower),
                "Laser power must be a finite, non-negative controller value.");
        }
        
        // Power uses its own 0.######## format, independent of the profile's decimal places: up to
        // eight decimals with trailing zeros dropped. For example, 12.5 stays 12.5 and one third
        // becomes 0.33333333.
        AppendResolvedBlock(
            "Laser start",
            _profile.ProgramBlocks.LaserStart,
            Values(
                ("{LaserPower}", laserPower.ToString(
                    "0.########",
                    CultureInfo.InvariantCulture))));
    }

    /// <summary>
    /// Emits the always-applied Laser mode-off block.
    /// </summary>
    public void EmitLaserStop()
    {
        AppendResolvedBlock(
            "Laser stop",
            _profile.ProgramBlocks.LaserStop,
            EmptyValues);
    }

    /// <summary>
    /// Ensures the selected postprocessor defines the enable and disable blocks
    /// required for laser-process export before any G-code is generated.
    /// </summary>
    public static void ValidateLaserControlBlocks(
        PostProcessorProfile profile)
    {
        // Static so it can run on a profile before any renderer or result exists.
        // AppendResolvedBlock silently skips blank templates, so without this check a missing
        // laser block would yield a program with no laser on or off commands. LaserStart must
        // contain the exact {LaserPower} token, matched ordinally.
        ArgumentNullException.ThrowIfNull(profile);

        if (profile.ProgramBlocks == null)
        {
            throw new InvalidOperationException(
                $"Postprocessor '{profile.Name}' has no program blocks.");
        }

        if (string.IsNullOrWhiteSpace(profile.ProgramBlocks.LaserStart))
        {
            throw new InvalidOperationException(
                $"Postprocessor '{profile.Name}' has no Laser Start block.");
        }

        if (!profile.ProgramBlocks.LaserStart.Contains(
                "{LaserPower}",
                StringComparison.Ordinal))
        {
            throw new InvalidOperationException(
                $"Postprocessor '{profile.Name}' Laser Start must contain {{LaserPower}}.");
        }

        if (string.IsNullOrWhiteSpace(profile.ProgramBlocks.LaserStop))
        {
            throw new InvalidOperationException(
                $"Postprocessor '{profile.Name}' has no Laser Stop block.");
        }
    }
    /// <summary>
    /// Emits a generated metadata comment when requested by the caller.
    /// </summary>
    public void EmitComment(string comment)
    {
        // Optional comments vanish entirely when the style is None or the text is blank.
        if (_profile.CommentStyle == PostProcessorCommentStyle.None)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(comment))
        {
            return;
        }

        AppendResolvedBlock(
            "Comment",
            _profile.ProgramBlocks.Comment,
            Values(("{Comment}", SingleLine(comment))));
    }

    /// <summary>
    /// Emits a required comment, using a plain parenthesized line when the
    /// profile disables comments.
    /// </summary>
    public void EmitRequiredLicenseComment(string comment)
    {
        if (string.IsNullOrWhiteSpace(comment))
        {
            return;
        }

        // With comments enabled, the text goes through the normal Comment template; only the None
        // style takes the direct path below.
        if (_profile.CommentStyle != PostProcessorCommentStyle.None)
        {
            EmitComment(comment);
            return;
        }

        // Written straight to the result, bypassing template validation and AppendResolvedBlock.
        // The text abc becomes the line ( abc ), with any line breaks turned into spaces.
        _result.AddLine("( " + SingleLine(comment) + " )");
    }

    /// <summary>
    /// Emits the optional final operation-block footer.
    /// </summary>
    public void EmitProgramFooter()
    {
        // {SpindleStop} again inserts the raw Spindle stop template text, and {ToolChangeZ} uses
        // the same formatted height as the tool-change block.
        AppendResolvedBlock(
            "Program footer",
            _profile.ProgramBlocks.ProgramFooter,
            Values(
                ("{SpindleStop}", _profile.ProgramBlocks.SpindleStop),
                ("{ToolChangeZ}", FormatNumber(_toolChangeZ))));
    }

    /// <summary>
    /// Formats numeric placeholders with invariant culture and profile precision.
    /// </summary>
    public string FormatNumber(double value)
    {
        // Used for {ToolChangeZ} and also public; non-finite values throw instead of printing NaN
        // or Infinity into the program.
        if (!double.IsFinite(value))
        {
            throw new ArgumentOutOfRangeException(
                nameof(value),
                "Post-processor placeholder values must be finite numbers.");
        }

        // With zero places the value is rounded to a whole number, so 12.4 becomes 12.
        if (_profile.DecimalPlaces == 0)
        {
            return value.ToString("0", CultureInfo.InvariantCulture);
        }

        // With 3 places and SuppressTrailingZeros the format is 0.###, so 12.5 prints as 12.5;
        // without it the format is 0.000, so 12.5 prints as 12.500.
        var trailingDigit = _profile.SuppressTrailingZeros ? '#' : '0';
        var format = "0." + new string(trailingDigit, _profile.DecimalPlaces);

        return value.ToString(format, CultureInfo.InvariantCulture);
    }

    private void AppendResolvedBlock(
        string blockName,
        string template,
        IReadOnlyDictionary<string, string> values)
    {
        // Blank or whitespace-only templates emit nothing, which is how optional blocks are left
        // out.
        if (string.IsNullOrWhiteSpace(template))
        {
            return;
        }

        // Checked again against the keys actually supplied, so a template is never emitted with a
        // placeholder left unresolved.
        ValidateTemplate(blockName, template, values.Keys);

        var resolved = template;
        // Each key is replaced at every occurrence, using ordinal matching.
        foreach (var value in values)
        {
            resolved = resolved.Replace(
                value.Key,
                value.Value,
                StringComparison.Ordinal);
        }

        // CRLF and lone CR are normalized to LF before splitting, so M5 then CRLF then G0 Z5 adds
        // two lines. A trailing line break adds a final empty line.
        var normalized = resolved
            .Replace("\r\n", "\n", StringComparison.Ordinal)
            .Replace('\r', '\n');

        foreach (var gcodeLine in normalized.Split('\n'))
        {
            _result.AddLine(gcodeLine);
        }
    }

    private void ValidateAllTemplates()
    {
        var blocks = _profile.ProgramBlocks;

        ValidateTemplate(
            "Program header",
            blocks.ProgramHeader,
            ProgramHeaderPlaceholders);

        ValidateTemplate(
            "Tool change",
            blocks.ToolChange,
            ToolChangePlaceholders);

        ValidateTemplate(
            "Spindle start",
            blocks.SpindleStart,
            SpindleStartPlaceholders);

        ValidateTemplate(
            "Spindle stop",
            blocks.SpindleStop,
            Array.Empty<string>());

        ValidateTemplate(
            "Laser start",
            blocks.LaserStart,
            LaserStartPlaceholders);

        ValidateTemplate(
            "Laser stop",
            blocks.LaserStop,
            Array.Empty<string>());

        ValidateTemplate(
            "Comment",
            blocks.Comment,
            CommentPlaceholders);

        ValidateTemplate(
            "Program footer",
            blocks.ProgramFooter,
            ProgramFooterPlaceholders);
    }


    private void ValidateTemplate(
        string blockName,
        string template,
        IEnumerable<string> allowedPlaceholders)
    {
        // A null template is an error, while an empty one passes here and later emits nothing.
        if (template == null)
        {
            throw CreateTemplateException(
                blockName,
                "the template value is missing.");
        }

        var allowed = new HashSet<string>(
            allowedPlaceholders,
            StringComparer.Ordinal);

        // Every well-formed token must be in this block's whitelist; the first one that is not
        // throws.
        foreach (Match match in PlaceholderPattern.Matches(template))
        {
            if (!allowed.Contains(match.Value))
            {
                throw CreateTemplateException(
                    blockName,
                    $"placeholder '{match.Value}' is not available in this block.");
            }
        }

        // After all well-formed tokens are removed, any leftover brace counts as malformed.
        // {ToolNumber without its closing brace, {Tool Name} and {{SpindleRpm}}, which leaves {},
        // all fail.
        var withoutCompleteKnownTokens = PlaceholderPattern.Replace(
            template,
            string.Empty);

        if (withoutCompleteKnownTokens.Contains('{')
            || withoutCompleteKnownTokens.Contains('}'))
        {
            throw CreateTemplateException(
                blockName,
                "the template contains an incomplete or malformed placeholder.");
        }
    }

    /// <summary>
    /// The message names the profile and the block, so the template that needs editing can be
    /// found.
    /// </summary>
    private InvalidOperationException CreateTemplateException(
        string blockName,
        string reason)
    {
        return new InvalidOperationException(
            $"Post-processor profile '{_profile.Name}', block '{blockName}': {reason}");
    }

    /// <summary>
    /// Builds an ordinal map from placeholder to value; a repeated placeholder would make
    /// Dictionary.Add throw.
    /// </summary>
    private static IReadOnlyDictionary<string, string> Values(
        params (string Placeholder, string Value)[] values)
    {
        var dictionary = new Dictionary<string, string>(
            StringComparer.Ordinal);

        foreach (var value in values)
        {
            dictionary.Add(value.Placeholder, value.Value);
        }

        return dictionary;
    }

    /// <summary>
    /// Flattens text to one line: null becomes empty, a CRLF pair becomes one space, and each lone
    /// CR or LF becomes a space.
    /// </summary>
    private static string SingleLine(string value)
    {
        return (value ?? string.Empty)
            .Replace("\r\n", " ", StringComparison.Ordinal)
            .Replace('\r', ' ')
            .Replace('\n', ' ');
    }
}
