/*
 * Turns feed and power ranges into a grid of filled text marks for a laser test. Build checks the
 * settings, expands each range into integer steps and lays out one row per feed value. Each row
 * holds a padded feed label, a divider and one power label per power value.
 * LaserCalibrationVectorFont draws every label as centre-line strokes, and ExpandStroke widens
 * those into parallel lanes that fill the line width, so the beam diameter and pass overlap decide
 * how many lanes each stroke gets. ExpandStroke is internal because the overlap calibration
 * builder reuses it.
 */
using System.Globalization;

namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// Builds the filled-text laser calibration test.
/// </summary>
public static class LaserCalibrationToolpathBuilder
{
    private const double TextHeight = 3.5;
    private const double MarkSpacing = 2.0;
    /// <summary>
    /// Limits on the matrix: feed rows, power labels per row, and their product. Build checks them
    /// after both ranges are expanded.
    /// </summary>
    private const int MaximumRows = 50;
    private const int MaximumPowerMarks = 20;
    private const int MaximumTotalMarks = 500;

    /// <summary>
    /// Creates one row per feed rate. Every row contains one feed-rate label, one pipe divider, and
    /// one power label for each configured power level.
    /// </summary>
    public static LaserCalibrationToolpath Build(LaserCalibrationBuildSettings settings)
    {
        ArgumentNullException.ThrowIfNull(settings);
        Validate(settings);

        // Both ranges ascend and include start plus every step that stays within end. For example,
        // feed 600..1000 with step 200 gives 600, 800, 1000, while step 300 gives 600, 900 and
        // stops short of end.
        var feedValues = BuildInclusiveRange(settings.FeedStartMmPerMinute, settings.FeedEndMmPerMinute, settings.FeedStepMmPerMinute);
        var powerValues = BuildInclusiveRange(settings.PowerStartValue, settings.PowerEndValue, settings.PowerStepValue);
        if (feedValues.Count > MaximumRows || powerValues.Count > MaximumPowerMarks || feedValues.Count * powerValues.Count > MaximumTotalMarks)
        {
            throw new InvalidOperationException("The requested calibration matrix is too large. Reduce the feed or power range.");
        }

        // Target, Passes and FocusZ take no part in the geometry below and are only copied onto
        // the result.
        var toolpath = new LaserCalibrationToolpath
        {
            Target = settings.Target,
            Passes = settings.Passes,
            FocusZ = settings.FocusZ,
            BeamDiameter = settings.BeamDiameter,
            LineWidth = settings.LineWidth,
            PassOverlapPercent = settings.PassOverlapPercent
        };

        // Row pitch is 3.5 of text height plus 2.0 of clear space between rows.
        const double rowAdvance = 5.5;
        // A margin of half the line width keeps the widened outer lanes of left- and bottom-edge
        // strokes from going below zero.
        double leftMargin = settings.LineWidth / 2.0;
        double bottomMargin = leftMargin;
        double maxWidth = 0.0;
        // Feed numbers are zero-padded to the digit count of FeedEnd, with a minimum of 4, so all
        // labels in a sheet have the same number of digits. With FeedEnd 12000, feed 800 becomes
        // F00800; with FeedEnd 900, feed 300 becomes F0300.
        int feedLabelWidth = Math.Max(4, settings.FeedEndMmPerMinute.ToString(CultureInfo.InvariantCulture).Length);

        for (int rowIndex = 0; rowIndex < feedValues.Count; rowIndex++)
        {
            var feed = feedValues[rowIndex];
            // The first and lowest feed goes at the top and the last at the bottom. With three
            // rows and LineWidth 0.4, the baselines are at 11.2, 5.7 and 0.2.
            double rowY = bottomMargin + (feedValues.Count - rowIndex - 1) * rowAdvance;
            string feedText = "F" + feed.ToString($"D{feedLabelWidth}", CultureInfo.InvariantCulture);
            double feedWidth = LaserCalibrationVectorFont.MeasureTextWidth(feedText, TextHeight);
            double dividerX = leftMargin + feedWidth + 1.0;
            var row = new LaserCalibrationRow { FeedRateMmPerMinute = feed };
            // Feed label and divider take the starting power and IsFeedLabel true, which sets them
            // apart from the power marks.
            row.FeedLabel = CreateMark(feedText, feed, settings.PowerStartValue, true, leftMargin, rowY, settings);
            row.Divider = CreateMark("|", feed, settings.PowerStartValue, true, dividerX, rowY, settings);

            // Power labels start one unit past the divider glyph, which is 0.42 wide at this
            // height. Each label then advances by its measured width plus MarkSpacing: P100
            // measures 8.645, so the next label starts 10.645 further right.
            double x = dividerX + LaserCalibrationVectorFont.MeasureTextWidth("|", TextHeight) + 1.0;
            foreach (var power in powerValues)
            {
                string powerText = "P" + power.ToString(CultureInfo.InvariantCulture);
                var mark = CreateMark(powerText, feed, power, false, x, rowY, settings);
                row.PowerMarks.Add(mark);
                x += LaserCalibrationVectorFont.MeasureTextWidth(powerText, TextHeight) + MarkSpacing;
            }

            // After the loop, x is one MarkSpacing past the last label, so that spacing is removed
            // before taking the row width.
            maxWidth = Math.Max(maxWidth, x - MarkSpacing);
            toolpath.Rows.Add(row);
        }

        // maxWidth already contains the left margin, so adding leftMargin again leaves the same
        // margin on the right.
        toolpath.Width = maxWidth + leftMargin;
        // The top baseline plus text height plus half a line width below and above gives the sheet
        // height.
        toolpath.Height = TextHeight + (feedValues.Count - 1) * rowAdvance + settings.LineWidth;
        return toolpath;
    }

    /// <summary>
    /// Renders text from the given lower-left origin and widens every font stroke, so the mark's
    /// strokes are the lanes ExpandStroke returns, in glyph order.
    /// </summary>
    private static LaserCalibrationMark CreateMark(
        string text,
        int feedRate,
        int powerValue,
        bool isFeedLabel,
        double originX,
        double originY,
        LaserCalibrationBuildSettings settings)
    {
        var mark = new LaserCalibrationMark
        {
            Text = text,
            FeedRateMmPerMinute = feedRate,
            PowerValue = powerValue,
            IsFeedLabel = isFeedLabel
        };

        foreach (var stroke in LaserCalibrationVectorFont.BuildText(text, originX, originY, TextHeight))
        {
            mark.Strokes.AddRange(ExpandStroke(stroke, settings.BeamDiameter, settings.LineWidth, settings.PassOverlapPercent));
        }

        return mark;
    }

    /// <summary>
    /// Returns the centre line itself in a one-item list when it has fewer than two points or the
    /// line width does not exceed the beam. Otherwise each segment becomes passCount + 1 two-point
    /// lanes spread evenly across the extra width, with spacing no wider than the overlap step, so
    /// the outer lanes' beam edges land on the requested width.
    /// </summary>
    internal static List<LaserCalibrationStroke> ExpandStroke(
        LaserCalibrationStroke centerLine,
        double beamDiameter,
        double lineWidth,
        double overlapPercent)
    {
        var strokes = new List<LaserCalibrationStroke>();
        var extraWidth = Math.Max(0.0, lineWidth - beamDiameter);
        var step = beamDiameter * (1.0 - overlapPercent / 100.0);
        if (centerLine.Points.Count < 2 || extraWidth <= 0.000001)
        {
            strokes.Add(centerLine);
            return strokes;
        }

        // Example: beam 0.25, width 1.0 and 50% overlap give extra 0.75 and step 0.125, hence 6
        // intervals and 7 lanes at offsets -0.375 to 0.375. With the beam radius added, the edges
        // reach ±0.5.
        int passCount = Math.Max(1, (int)Math.Ceiling(extraWidth / step));
        double spacing = extraWidth / passCount;
        int lineCount = passCount + 1;

        for (int segment = 1; segment < centerLine.Points.Count; segment++)
        {
            var (startX, startY) = centerLine.Points[segment - 1];
            var (endX, endY) = centerLine.Points[segment];
            double dx = endX - startX;
            double dy = endY - startY;
            double length = Math.Sqrt(dx * dx + dy * dy);
            // A zero-length segment has no direction for the normal and yields no lanes.
            if (length <= 0.000001)
            {
                continue;
            }

            // Add the outer pass offsets perpendicular to the original segment direction.
            double normalX = -dy / length;
            double normalY = dx / length;
            for (int lineIndex = 0; lineIndex < lineCount; lineIndex++)
            {
                double offset = -extraWidth / 2.0 + lineIndex * spacing;
                var lane = new LaserCalibrationStroke();
                var start = (startX + normalX * offset, startY + normalY * offset);
                var end = (endX + normalX * offset, endY + normalY * offset);
                // Alternating the lane direction makes consecutive lanes run back and forth.
                if (lineIndex % 2 == 0)
                {
                    lane.Points.Add(start);
                    lane.Points.Add(end);
                }
                else
                {
                    lane.Points.Add(end);
                    lane.Points.Add(start);
                }
                strokes.Add(lane);
            }
        }

        return strokes;
    }

    /// <summary>
    /// Rejects negative power, descending or zero-step ranges, a non-positive feed, pass count,
    /// beam or line width, and overlap outside [0, 100). Keeping overlap below 100 keeps
    /// ExpandStroke's step positive.
    /// </summary>
    private static void Validate(LaserCalibrationBuildSettings settings)
    {
        if (settings.PowerStartValue < 0 || settings.PowerEndValue < 0) throw new ArgumentOutOfRangeException(nameof(settings), "Laser power values cannot be negative.");
        if (settings.PowerEndValue < settings.PowerStartValue) throw new ArgumentException("Power End must be greater than or equal to Power Start.");
        if (settings.PowerStepValue <= 0) throw new ArgumentException("Power Interval must be greater than zero.");
        if (settings.FeedStartMmPerMinute <= 0 || settings.FeedEndMmPerMinute <= 0) throw new ArgumentException("Feed values must be greater than zero.");
        if (settings.FeedEndMmPerMinute < settings.FeedStartMmPerMinute) throw new ArgumentException("Feed End must be greater than or equal to Feed Start.");
        if (settings.FeedStepMmPerMinute <= 0) throw new ArgumentException("Feed Interval must be greater than zero.");
        if (settings.Passes <= 0) throw new ArgumentException("Passes must be greater than zero.");
        if (settings.BeamDiameter <= 0) throw new ArgumentException("Laser Beam Diameter must be greater than zero.");
        if (settings.LineWidth <= 0) throw new ArgumentException("Line Width must be greater than zero.");
        if (settings.PassOverlapPercent < 0 || settings.PassOverlapPercent >= 100) throw new ArgumentOutOfRangeException(nameof(settings), "Pass Overlap must be at least 0 and less than 100 percent.");
    }

    /// <summary>
    /// Counts up from start while value is at most end. Validation guarantees step &gt; 0 and end ≥
    /// start, so the list always contains start.
    /// </summary>
    private static List<int> BuildInclusiveRange(int start, int end, int step)
    {
        var values = new List<int>();
        for (int value = start; value <= end; value += step)
        {
            values.Add(value);
        }
        return values;
    }
}
