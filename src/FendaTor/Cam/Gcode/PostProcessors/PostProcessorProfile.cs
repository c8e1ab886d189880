/*
 * Holds a post-processor profile's settings and program blocks as a JSON-serializable object, with
 * defaults matching the generic built-in profile. CreateCustomCopy derives an editable user
 * profile from any profile, including a built-in one.
 */
using System;
using System.Text.Json.Serialization;

namespace FendaTor.Cam.Gcode.PostProcessors;

public sealed class PostProcessorProfile
{
    public const int CurrentSchemaVersion = 1;

    /// <summary>
    /// New and copied profiles carry CurrentSchemaVersion, so a serialized profile records which
    /// layout it was written with.
    /// </summary>
    public int SchemaVersion { get; set; } = CurrentSchemaVersion;

    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public string BaseProcessorId { get; set; } = BuiltInPostProcessorProfiles.GenericIsoId;

    public string FileExtension { get; set; } = ".nc";

    public int DecimalPlaces { get; set; } = 4;

    public decimal PolygonCompressionToleranceMm { get; set; }

    public PostProcessorLineEnding LineEnding { get; set; }

    public PostProcessorCommentStyle CommentStyle { get; set; } = PostProcessorCommentStyle.Parentheses;

    public bool SuppressTrailingZeros { get; set; }

    public bool AddLineNumbers { get; set; }

    public int LineNumberStart { get; set; } = PostProcessorOutputFormatter.DefaultLineNumberStart;

    public int LineNumberIncrement { get; set; } = PostProcessorOutputFormatter.DefaultLineNumberIncrement;

    public bool KeepBlankLines { get; set; } = true;

    public PostProcessorProgramBlocks ProgramBlocks { get; set; } = new();

    /// <summary>
    /// JsonIgnore keeps the flag out of saved JSON, so a profile read back from JSON is never
    /// built-in. The internal setter limits who can mark a profile as built-in.
    /// </summary>
    [JsonIgnore]
    public bool IsBuiltIn { get; internal set; }

    /// <summary>
    /// The copy gets a new id of "custom-" followed by 32 hex digits, since the Guid is formatted
    /// with N. It resets the schema version to the current one, copies the program blocks through
    /// CreateCopy and is never built-in. All other settings carry over unchanged.
    /// </summary>
    public PostProcessorProfile CreateCustomCopy(string newName) =>
        new()
        {
            SchemaVersion = CurrentSchemaVersion,
            Id = $"custom-{Guid.NewGuid():N}",
            Name = newName,
            Description = Description,
            BaseProcessorId = BaseProcessorId,
            FileExtension = FileExtension,
            DecimalPlaces = DecimalPlaces,
            PolygonCompressionToleranceMm = PolygonCompressionToleranceMm,
            LineEnding = LineEnding,
            CommentStyle = CommentStyle,
            SuppressTrailingZeros = SuppressTrailingZeros,
            AddLineNumbers = AddLineNumbers,
            LineNumberStart = LineNumberStart,
            LineNumberIncrement = LineNumberIncrement,
            KeepBlankLines = KeepBlankLines,
            ProgramBlocks = ProgramBlocks.CreateCopy(),
            IsBuiltIn = false
        };
}
