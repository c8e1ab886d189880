/*
 * Groups the default cutting parameters by operation. Each group is a mutable settings object with
 * its own initial values, and CuttingDefaults creates one instance of each group eagerly so that
 * no group starts null.
 */
namespace FendaTor.Core.Settings
{
    public sealed class CuttingDefaults
    {
        public GeneralCuttingDefaults General { get; set; } = new();
        public ContouringDefaults Contouring { get; set; } = new();
        public DrillingDefaults Drilling { get; set; } = new();
        public EdgeCutDefaults EdgeCut { get; set; } = new();
        public SolderMaskRemovalDefaults SolderMaskRemoval { get; set; } = new();
        public AlignmentPinsDefaults AlignmentPins { get; set; } = new();

    }
       
    public sealed class GeneralCuttingDefaults
    {
        /// <summary>
        /// Without an initializer this starts at the enum's first value.
        /// </summary>
        public LengthUnits Units { get; set; }
        public double SafeZ { get; set; } = 3.0;
        public double SafeZSpeed { get; set; } = 1000.0;
        public double PlungeFeed { get; set; } = 1000.0;
        public double RetractFeed { get; set; } = 1000.0;
        public double SafeTravelXY { get; set; } = 1000.0;
        /// <summary>
        /// The fallback feeds start at 300 for XY and 100 for Z.
        /// </summary>
        public double FeedXYFallback { get; set; } = 300.0;
        public double FeedZFallback { get; set; } = 100.0;
        public int DefaultSpindleRpm { get; set; } = 12000;
        public int MinSpindleRpm { get; set; } = 1000;
        public int MaxSpindleRpm { get; set; } = 24000;
        public SpeedUnit SpeedUnits { get; set; } = SpeedUnit.MmPerMin;
    }

    public sealed class ContouringDefaults
    {
 
        /// <summary>
        /// Starts unset, unlike the edge cut default, which starts at tool 1.
        /// </summary>
        public int? DefaultToolId { get; set; }
        public double ExtraOffset { get; set; }
        public double CutDepth { get; set; } = 0.2;
        public double MaxDepthPerPass { get; set; } = 0.5;
        public int Passes { get; set; } = 1;
        /// <summary>
        /// Given as a percentage, so 20.0 means a 20 percent overlap.
        /// </summary>
        public double PassOverlapPercent { get; set; } = 20.0;
        public double FeedRate { get; set; } = 300.0;
        public double PlungeRate { get; set; } = 100.0;
        public CutSide CutSide { get; set; } = CutSide.Outside;
        public PathDirection Direction { get; set; }
        public RampingMode Ramping { get; set; }
    }

    public sealed class EdgeCutDefaults
    {
        public bool MultiDepthEnabled { get; set; }
        /// <summary>
        /// Nullable, so callers can clear the initial tool 1.
        /// </summary>
        public int? DefaultToolId { get; set; } = 1;
        /// <summary>
        /// The north and south gaps start off, while east and west start on with a gap size of 1.0.
        /// </summary>
        public bool DefaultGapNorth { get; set; }
        public bool DefaultGapSouth { get; set; }
        /// <summary>
        /// The default board thickness is 1.6, with an extra cut depth of 0.1.
        /// </summary>
        public double BoardThickness { get; set; } = 1.6;
        public double ExtraCutDepth { get; set; } = 0.1;
        public double MaxDepthPerPass { get; set; } = 2.0;
        public double FeedRate { get; set; } = 200.0;
        public double PlungeRate { get; set; } = 80.0;
        public CutSide CutSide { get; set; } = CutSide.Outside;
        public PathDirection Direction { get; set; } = PathDirection.CCW;
        public double DefaultGapSize { get; set; } = 1.0;
        public bool DefaultGapEast { get; set; } = true;
        public bool DefaultGapWest { get; set; } = true;
    }


}
