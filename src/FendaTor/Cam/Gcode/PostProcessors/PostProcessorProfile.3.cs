/*
 * Holds one post-processor's serialisable output settings. A new instance uses the current schema,
 * the "generic-iso" base, ".nc" files, four decimals, kept blank lines and line numbers from 10 in
 * steps of 10.
 */
using System.Text.Json.Serialization;

namespace FendaTor.Cam.Gcode.PostProcessors;

public sealed class PostProcessorProfile
{
    public const int CurrentSchemaVersion = 1;

    public int SchemaVersion { get; set; } = CurrentSchemaVersion;

    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public string BaseProcessorId { get; set; } = "generic-iso";

    public string FileExtension { get; set; } = ".nc";

    public int DecimalPlaces { get; set; } = 4;

    public PostProcessorLineEnding LineEnding { get; set; }

    public PostProcessorCommentStyle CommentStyle { get; set; }

    public bool SuppressTrailingZeros { get; set; }

    public bool AddLineNumbers { get; set; }

    public int LineNumberStart { get; set; } =
        PostProcessorOutputFormatter.DefaultLineNumberStart;

    public int LineNumberIncrement { get; set; }
        = PostProcessorOutputFormatter.DefaultLineNumberIncrement;

    public bool KeepBlankLines { get; set; } = true;

    public bool OptimizePathMotions { get; set; } = true;

    public PostProcessorArcOutputMode ArcOutputMode
    { get; set; } = PostProcessorArcOutputMode.CircularInterpolation;

    public PostProcessorProgramBlocks ProgramBlocks { get; set; } = new();

    /// <summary>
    /// This flag is neither written to nor read from JSON, and only code in the same assembly can
    /// set it.
    /// </summary>
    [JsonIgnore]
    public bool IsBuiltIn { get; internal set; }

    /// <summary>
    /// Copies every setting except Id, Name and IsBuiltIn. The Id becomes "custom-" plus the 32 hex
    /// digits of a new GUID, the schema is reset to the current version, ProgramBlocks goes through
    /// its CreateCopy, and the copy is never built-in.
    /// </summary>
    public PostProcessorProfile CreateCustomCopy(string newName)
    {
        return new PostProcessorProfile
        {
            SchemaVersion = CurrentSchemaVersion,
            Id = $"custom-{Guid.NewGuid():N}",
            Name = newName,
            Description = Description,
            BaseProcessorId = BaseProcessorId,
            FileExtension = FileExtension,
            DecimalPlaces = DecimalPlaces,
            LineEnding = LineEnding,
            CommentStyle = CommentStyle,
            SuppressTrailingZeros = SuppressTrailingZeros,
            AddLineNumbers = AddLineNumbers,
            LineNumberStart = LineNumberStart,
            LineNumberIncrement = LineNumberIncrement,
            KeepBlankLines = KeepBlankLines,
            OptimizePathMotions = OptimizePathMotions,
            ArcOutputMode = ArcOutputMode,
            ProgramBlocks = ProgramBlocks.CreateCopy(),
            IsBuiltIn = false
        };
    }
}
