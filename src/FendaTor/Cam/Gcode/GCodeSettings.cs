using FendaTor.Core.Settings;
using FendaTor.Cam.Tools;


namespace FendaTor.Cam.Gcode;

/// <summary>
/// G-Code settings - holds machine parameters
/// </summary>
public class GCodeSettings
{
    // Safe heights
    public double SafeZ;
    public double SafeTravelXY;
    public double SafeTravelZ;

    // Cutting
    public double CutDepth;
    /// <summary>
    /// Emitters write Z as the negated DrillDepth, so the sign stored here decides whether the tool
    /// ends below or above zero.
    /// </summary>
    public double DrillDepth { get; set; } = -1.6;
    public bool   MultiDepthEnabled;
    public double MaxDepthPerPass;
    public double PassOverlapPercent;
    public PathDirection PathDirection;

    // Feeds & speeds
    public double FeedXY;
    public double FeedZ;
    public int    SpindleRpm;
    public bool   SpindleOn;
    public int    MinSpindleRpm;
    public int    MaxSpindleRpm;

    // Units
    public bool UnitsMm;  // true = mm, false = inches

    // Board / origin
    public double BoardWidth;
    public double BoardHeight;
    public double OriginX;
    public double OriginY;
}
