/*
 * Declares the enums used by application settings, from drill tool selection and speed and length
 * units to cut side, ramping, mirroring, and laser ablation pattern. A field of any of these types
 * that is never set holds its first member, whose value is zero.
 */
using System;
using System.ComponentModel;
using static System.ComponentModel.TypeDescriptor;

namespace FendaTor.Core.Settings;

public enum DrillToolSelectionMode
{
    Single,
    ClosestSmaller,
    ClosestLarger
}

public enum ClearingStrategy
{
    SingleTool,
    MultiTool
}

public enum SpeedUnit
{
    MPerMin,
    MmPerMin,
    MmPerSec,
    InchPerMin,
    InchPerSec,
}

public enum LengthUnits
{
    Mm,
    Inch
}

public enum CutSide
{
    Inside,
    Center,
    Outside
}

public enum ContourRangeMode
{
    FixedPassCount,
    UntilBoardBoundary
}

public enum LaserPathDirection
{
    Clockwise,
    CounterClockwise
}

public enum PathDirection
{
    Auto,
    CW,
    CCW
}

public enum RampingMode
{
    None,
    Vertical,
    Helix
}

public enum MirrorXCoordinateMode
{
    CartesianAroundPcbReference,
    PcbBoardFlipWithinBounds
}

public enum PreferredAlignmentPin
{
    /// <summary>
    /// Because None takes value 0, Pin1 to Pin4 have the values 1 to 4, which match their numbers.
    /// </summary>
    None,
    Pin1,
    Pin2,
    Pin3,
    Pin4
}

public enum LaserAblationPattern
{
    Spiral,
    HorizontalRaster,
    VerticalRaster,
    CrossHatch,
    Concentric
}
