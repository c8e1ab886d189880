/*
 * Defines the two built-in post-processor profiles as factory methods and answers whether an id
 * names one of them. Each profile is filled with fixed settings and text blocks. The blocks are
 * multi-line templates whose braced placeholders, such as {ToolNumber} or {SafeZ}, are left for a
 * renderer to fill. CreateAll returns both profiles. IsBuiltInId and IsKnownBaseProcessor compare
 * an id against the two constant ids, ignoring case.
 */
using System;
using System.Collections.Generic;

namespace FendaTor.Cam.Gcode.PostProcessors;

public static class BuiltInPostProcessorProfiles
{
    /// <summary>
    /// These ids also serve as each built-in profile's BaseProcessorId. Lookups through IsBuiltInId
    /// ignore case, so "GENERIC-ISO" matches as well.
    /// </summary>
    public const string GenericIsoId = "generic-iso";
    public const string MaxMakeId = "maxmake";

    /// <summary>
    /// Every call builds fresh profile instances, so a caller can change one without touching any
    /// other copy.
    /// </summary>
    public static IReadOnlyList<PostProcessorProfile> CreateAll() =>
    [
        CreateGenericIso(),
        CreateMaxMake()
    ];

    /// <summary>
    /// This profile writes parenthesized comments with CRLF endings and emits T and M6 on separate
    /// lines. Its FirstMoveAfterToolChange text is exactly one of the two orders that
    /// CustomProfileProgram.ResolveFirstMoveOrder accepts, so editing that block's wording makes
    /// custom copies of it throw.
    /// </summary>
    public static PostProcessorProfile CreateGenericIso()
    {
        return new PostProcessorProfile
        {
            Id = GenericIsoId,
            Name = "Generic ISO",
            Description = "Standard FendaTor G-code output for ISO-compatible CNC controllers.",
            BaseProcessorId = GenericIsoId,
            FileExtension = ".nc",
            DecimalPlaces = 4,
            PolygonCompressionToleranceMm = 0.0M,
            LineEnding = PostProcessorLineEnding.CrLf,
            CommentStyle = PostProcessorCommentStyle.Parentheses,
            AddLineNumbers = false,
            LineNumberStart = 10,
            LineNumberIncrement = 10,
            KeepBlankLines = true,
            ProgramBlocks = new PostProcessorProgramBlocks
            {
                ProgramHeader = Lines(
                    "( FendaTor - CNC Program )",
                    "( Generated: {GeneratedAt} )",
                    "( ----- Header ----- )",
                    "{UnitsCommand}",
                    "G90",
                    "G94",
                    "G17",
                    "G54"),
                ToolChange = Lines(
                    "(----- Tool change -> {ToolName} -----)",
                    "{SpindleStop}",
                    "G0 Z{ToolChangeZ}",
                    "T{ToolNumber}",
                    "M6"),
                FirstMoveAfterToolChange = Lines(
                    "G0 Z{SafeZ}",
                    "G0 X{X} Y{Y}"),
                SpindleStart = Lines(
                    "S{SpindleRpm}",
                    "M3"),
                SpindleStop = "M5",
                Comment = "( {Comment} )",
                ProgramFooter = Lines(
                    "( ----- End of program ----- )",
                    "{SpindleStop}",
                    "G0 Z{ToolChangeZ}",
                    "M30")
            },
            IsBuiltIn = true
        };
    }

    /// <summary>
    /// This profile writes LF endings and uses CommentStyle None with an empty Comment template.
    /// The tool change is a single "M6 T{ToolNumber}" line. FirstMoveAfterToolChange lists XY
    /// before safe Z, the second order that ResolveFirstMoveOrder accepts.
    /// </summary>
    public static PostProcessorProfile CreateMaxMake()
    {
        return new PostProcessorProfile
        {
            Id = MaxMakeId,
            Name = "MAXMAKE",
            Description = "FendaTor profile for MAXMAKE controllers using comment-free output and XY before safe-Z positioning after a tool change.",
            BaseProcessorId = MaxMakeId,
            FileExtension = ".nc",
            DecimalPlaces = 4,
            PolygonCompressionToleranceMm = 0.0M,
            LineEnding = PostProcessorLineEnding.Lf,
            CommentStyle = PostProcessorCommentStyle.None,
            AddLineNumbers = false,
            LineNumberStart = 10,
            LineNumberIncrement = 10,
            KeepBlankLines = true,
            ProgramBlocks = new PostProcessorProgramBlocks
            {
                ProgramHeader = Lines(
                    "{UnitsCommand}",
                    "G90",
                    "G94",
                    "G17",
                    "G54"),
                ToolChange = Lines(
                    "{SpindleStop}",
                    "G0 Z{ToolChangeZ}",
                    "M6 T{ToolNumber}"),
                FirstMoveAfterToolChange = Lines(
                    "G0 X{X} Y{Y}",
                    "G0 Z{SafeZ}"),
                SpindleStart = Lines(
                    "S{SpindleRpm}",
                    "M3"),
                SpindleStop = "M5",
                Comment = string.Empty,
                ProgramFooter = Lines(
                    "{SpindleStop}",
                    "G0 Z{ToolChangeZ}",
                    "M30")
            },
            IsBuiltIn = true
        };
    }

    /// <summary>
    /// A null id or any other string returns false.
    /// </summary>
    public static bool IsBuiltInId(string? profileId) =>
        string.Equals(profileId, GenericIsoId, StringComparison.OrdinalIgnoreCase) ||
        string.Equals(profileId, MaxMakeId, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The known base processors are exactly the built-in ids, so a custom profile's
    /// BaseProcessorId must name one of the two.
    /// </summary>
    public static bool IsKnownBaseProcessor(string? processorId) =>
        IsBuiltInId(processorId);

    /// <summary>
    /// Blocks are stored with bare '\n' separators. ResolveFirstMoveOrder also folds CR and CRLF to
    /// '\n' before matching, so either form of a stored template still matches.
    /// </summary>
    private static string Lines(params string[] lines) =>
        string.Join('\n', lines);
}
