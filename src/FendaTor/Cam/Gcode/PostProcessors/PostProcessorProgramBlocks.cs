namespace FendaTor.Cam.Gcode.PostProcessors;

/// <summary>
/// Stores user-editable program fragments.
/// </summary>
public sealed class PostProcessorProgramBlocks
{
    /// <summary>
    /// Gets or sets the optional operation-block start header.
    /// </summary>
    public string ProgramHeader { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the operation-block change text.
    /// </summary>
    public string ToolChange { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the safe-height move emitted after a Z-only stepper transition.
    /// Its height is the profile's required Safe Z Move / Retract.
    /// </summary>
    public string FirstMoveAfterToolChange { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Spindle/Laser (M3) block. It is emitted only when the run enables the spindle.
    /// </summary>
    public string SpindleStart { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Spindle/Laser disable/off (M5) block.
    /// </summary>
    public string SpindleStop { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Laser mode on block. It may use {LaserPower}.
    /// </summary>
    public string LaserStart { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Laser mode off block.
    /// </summary>
    public string LaserStop { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the comment line template.
    /// </summary>
    public string Comment { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the optional operation-block termination footer.
    /// </summary>
    public string ProgramFooter { get; set; } = string.Empty;

    /// <summary>
    /// Creates a task-safe standalone copy.
    /// </summary>
    public PostProcessorProgramBlocks CreateCopy()
    {
        // Strings are immutable, so copying the references is enough to make the copy independent
        // of later edits to this instance.
        return new PostProcessorProgramBlocks
        {
            ProgramHeader = ProgramHeader,
            ToolChange = ToolChange,
            FirstMoveAfterToolChange = FirstMoveAfterToolChange,
            SpindleStart = SpindleStart,
            SpindleStop = SpindleStop,
            LaserStart = LaserStart,
            LaserStop = LaserStop,
            Comment = Comment,
            ProgramFooter = ProgramFooter
        };
    }
}
