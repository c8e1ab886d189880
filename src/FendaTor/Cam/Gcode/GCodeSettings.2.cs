using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Core.Settings;

namespace FendaTor.Cam.Gcode
{
    /// <summary>
    /// Plain mutable settings bag. No field is validated here, so ranges are enforced only by
    /// whatever reads them.
    /// </summary>
    public class GCodeSettings
    {
        // ---------------------------------------------------------
        // Machine safety heights
        // ---------------------------------------------------------
        public double SafeZ;            // Normal rapid travel height for board-level moves
        public double InnerLoopSafeZ;   // Optional Z height used only between isolated copper loops
        public double SafeTravelXY;     // X/Y destination used for safe retracts and rapid repositioning
        public double SafeTravelZ;      // Normal travel height used by safe-XY retracts
        public double HelixApproachHeight; // Required milling clearance above board zero before helix entry
        public double? LaserZ;          // Optional temporary Z target used by Laser Calibration
        public double CutDepth;
        /// <summary>
        /// The default is negative, so depths are measured downward from board zero, not as
        /// positive distances.
        /// </summary>
        public double DrillDepth { get; set; } = -1.6;

        // ---------------------------------------------------------
        // Multi-depth milling
        // ---------------------------------------------------------
        public bool MultiDepthEnabled;     // False = single pass at CutDepth/DrillDepth
        public double MaxDepthPerPass;     // Maximum downward distance per pass, in mm
        /// <summary>
        /// With 75 and MaxDepthPerPass 0.2, each pass goes 0.05 deeper, because only the
        /// non-overlapped 25 percent is new depth.
        /// </summary>
        public double PassOverlapPercent;  // Milling only: 75 means 25% deeper each pass

        // ---------------------------------------------------------
        // Isolation routing direction
        // ---------------------------------------------------------
        public PathDirection PathDirection; // CW or CCW detour-loop direction

        // ---------------------------------------------------------
        // Feed rates
        // ---------------------------------------------------------
        public double FeedXY;
        public double FeedZ;

        // ---------------------------------------------------------
        // Spindle
        // ---------------------------------------------------------
        public int SpindleRpm;
        public bool SpindleOn;
        public int MinSpindleRpm;
        public int MaxSpindleRpm;

        // ---------------------------------------------------------
        // WCS / Board origin
        // ---------------------------------------------------------
        public bool UnitsMm;      // false = inches
        /// <summary>
        /// BoardMinX, BoardWidth and BoardHeight describe the imported artwork extents that OriginX
        /// and OriginY are measured within.
        /// </summary>
        public double BoardMinX;   // imported artwork minimum X
        public double BoardWidth;  // imported artwork width
        public double BoardHeight; // imported artwork height
        public double OriginX;     // where machine WCS (0,0) is on imported artwork
        /// <summary>
        /// Y runs downward from the artwork's top edge, so 0 places the origin top-left and
        /// BoardHeight places it bottom-left.
        /// </summary>
        public double OriginY;     // Y = 0 top-left, Y = BoardHeight bottom-left
        public MirrorXCoordinateMode MirrorXCoordinateMode; // symmetric X-coordinate mirroring mode
        public int MotionOutputDecimalPlaces = 4; // final X/Y/I/J motion coordinate precision
        public bool UseLaserHeadOffset;       // false = origin at spindle/laser focus
        /// <summary>
        /// These deltas are meant to be used only when UseLaserHeadOffset is true. Otherwise the
        /// origin stays at the spindle or laser focus.
        /// </summary>
        public double LaserHeadOffsetX;        // X delta from spindle/laser focus to laser/camera
        public double LaserHeadOffsetY;        // Y delta from spindle/laser focus to laser/camera
        public bool OptimizePathMotions; // Isolation only: fit normalized paths to G0/G1/G2/G3 motions
        public PostProcessorArcOutputMode ArcOutputMode; // Explicit Grbl-compatible arc policy
    }
}
