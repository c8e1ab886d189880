/*
 * Builds the two built-in post-processor profiles and answers whether an id names one of them.
 * Each profile's ProgramBlocks hold G-code templates with {Placeholder} tokens that the renderer
 * fills in at output time. Every factory call returns a new PostProcessorProfile, so callers can
 * change the result without affecting later calls. Each profile's Id doubles as its
 * BaseProcessorId, and those two ids are the only ones that IsBuiltInId and IsKnownBaseProcessor
 * accept, ignoring case.
 */
using System;
using System.Collections.Generic;

namespace FendaTor.Cam.Gcode.PostProcessors;

public static class BuiltInPostProcessorProfiles
{
    public const string GenericIsoId = "generic-iso";
    public const string MaxMakeId = "maxmake";

    public static IReadOnlyList<PostProcessorProfile> CreateAll()
    {
        return
        [
            CreateGenericIso(),
            CreateMaxMake()
        ];
    }

    public static PostProcessorProfile CreateGenericIso()
    {
        // FirstMoveAfterToolChange here puts safe Z before XY. That text, joined by Lines, is one
        // of the two exact templates that CustomProfileProgram.ResolveFirstMoveOrder accepts.
        return new PostProcessorProfile
        {
            Id = GenericIsoId,
            Name = "Generic ISO",
            Description = "Standard FendaTor G-code output for ISO-compatible CNC controllers.",
            BaseProcessorId = GenericIsoId,
            FileExtension = ".nc",
            DecimalPlaces = 4,
            LineEnding = PostProcessorLineEnding.CrLf,
            CommentStyle = PostProcessorCommentStyle.Parentheses,
            AddLineNumbers = false,
            LineNumberStart = 10,
            LineNumberIncrement = 10,
            KeepBlankLines = true,
            OptimizePathMotions = true,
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
                LaserStart = Lines("M3 S{LaserPower}"),
                LaserStop = "M5",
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
    /// Compared with the generic profile, this one uses LF endings, no comment style with an empty
    /// Comment template, and a one-line "M6 T" tool change. Laser power goes on its own S line, and
    /// the first move after a tool change runs XY before safe Z, the other accepted order.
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
            LineEnding = PostProcessorLineEnding.Lf,
            CommentStyle = PostProcessorCommentStyle.None,
            AddLineNumbers = false,
            LineNumberStart = 10,
            LineNumberIncrement = 10,
            KeepBlankLines = true,
            OptimizePathMotions = true,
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
                LaserStart = Lines(
                    "S{LaserPower}",
                    "M3"),
                LaserStop = "M5",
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
    /// Returns false for null and for any other string. Surrounding whitespace is not trimmed here,
    /// so callers that read stored ids trim them first, as ProgramBuilder does.
    /// </summary>
    public static bool IsBuiltInId(string? profileId)
    {
        return string.Equals(profileId, GenericIsoId, StringComparison.OrdinalIgnoreCase) ||
               string.Equals(profileId, MaxMakeId, StringComparison.OrdinalIgnoreCase);
    }

    public static bool IsKnownBaseProcessor(string? processorId)
    {
        // Base processor ids and built-in profile ids are the same set, so a base id is known
        // exactly when it is a built-in id.
        return IsBuiltInId(processorId);
    }

    private static string Lines(params string[] lines)
    {
        // Joins with a bare '\n' whatever LineEnding the profile sets. ResolveFirstMoveOrder
        // compares against this '\n' form after it turns CR and CRLF into LF.
        return string.Join('\n', lines);
    }
}
