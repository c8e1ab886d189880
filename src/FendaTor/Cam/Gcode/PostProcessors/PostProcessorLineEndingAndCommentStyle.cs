/*
 * Declares post-processor line-ending and comment-style options, written to JSON by member name
 * through JsonStringEnumConverter.
 */
using System.Text.Json.Serialization;

namespace FendaTor.Cam.Gcode.PostProcessors;

/// <summary>
/// Renaming a member changes its stored JSON string.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PostProcessorLineEnding>))]
public enum PostProcessorLineEnding
{
    CrLf,
    Lf
}

[JsonConverter(typeof(JsonStringEnumConverter<PostProcessorCommentStyle>))]
public enum PostProcessorCommentStyle
{
    Parentheses,
    Semicolon,
    None
}
