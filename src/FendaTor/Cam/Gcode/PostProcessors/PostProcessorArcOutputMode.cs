using System.Text.Json.Serialization;

namespace FendaTor.Cam.Gcode.PostProcessors;

/// <summary>
/// Selects how arcs are emitted in generated G-code.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PostProcessorArcOutputMode>))]
public enum PostProcessorArcOutputMode
{
    /// <summary>
    /// Values are stored in JSON by name, so renaming a member makes saved profiles that use it
    /// fail to load.
    /// </summary>
    LinearMoves,
    CircularInterpolation,
    GrblCompatibleCircularInterpolation
}
