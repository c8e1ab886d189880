/*
 * Describes a laser calibration pattern. The settings give start, end and step values for power
 * and feed. The toolpath groups marks into rows, and each row holds one feed rate with its power
 * marks, a feed label and a divider. Every mark is drawn as strokes, which are lists of points.
 */
using System.Collections.Generic;

namespace FendaTor.Cam.Toolpaths
{
    public sealed class LaserCalibrationBuildSettings
    {
        public LaserCalibrationTarget Target { get; init; }
        public int PowerStartValue { get; init; }
        public int PowerEndValue { get; init; }
        public int PowerStepValue { get; init; }
        public int FeedStartMmPerMinute { get; init; }
        public int FeedEndMmPerMinute { get; init; }
        public int FeedStepMmPerMinute { get; init; }
        /// <summary>
        /// Defaults to one pass, while LaserCalibrationToolpath.Passes has no default and stays 0
        /// unless it is set.
        /// </summary>
        public int Passes { get; init; } = 1;
        public double FocusZ { get; init; }
        public double BeamDiameter { get; init; }
        public double LineWidth { get; init; }
        public double PassOverlapPercent { get; init; }
    }

    public sealed class LaserCalibrationToolpath
    {
        public LaserCalibrationTarget Target { get; init; }
        public int Passes { get; init; }
        public double FocusZ { get; init; }
        public double BeamDiameter { get; init; }
        public double LineWidth { get; init; }
        public double PassOverlapPercent { get; init; }
        /// <summary>
        /// Width and Height can only be set from inside this assembly; outside code only reads
        /// them.
        /// </summary>
        public double Width { get; internal set; }
        public double Height { get; internal set; }
        public List<LaserCalibrationRow> Rows { get; } =
            new List<LaserCalibrationRow>();
    }

    public sealed class LaserCalibrationRow
    {
        public int FeedRateMmPerMinute { get; init; }
        public List<LaserCalibrationMark> PowerMarks { get; } =
            new List<LaserCalibrationMark>();
        /// <summary>
        /// FeedLabel and Divider are assigned per row; nothing here gives them a starting value.
        /// </summary>
        public LaserCalibrationMark FeedLabel { get; set; }
        public LaserCalibrationMark Divider { get; set; }
    }

    public sealed class LaserCalibrationMark
    {
        public int FeedRateMmPerMinute { get; init; }
        public int PowerValue { get; init; }
        /// <summary>
        /// IsFeedLabel marks a mark that carries the row's feed label rather than a power sample.
        /// </summary>
        public bool IsFeedLabel { get; init; }
        public string Text { get; init; } = string.Empty;
        public List<LaserCalibrationStroke> Strokes { get; } =
            new List<LaserCalibrationStroke>();
    }

    public sealed class LaserCalibrationStroke
    {
        public List<(double X, double Y)> Points { get; } =
            new List<(double X, double Y)>();
    }
}
