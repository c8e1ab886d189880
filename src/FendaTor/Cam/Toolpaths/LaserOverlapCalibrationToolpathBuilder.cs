/*
 * Builds a sheet of identical test columns, one per overlap percentage, placed left to right with
 * FeatureSpacing between them. Each column has its label at the top, horizontal and vertical lines
 * of equal length and width in the middle, and a round pad, a rectangular pad and four small pads
 * along the bottom. Columns differ only in their label and in the overlap used to space the fill
 * passes. Lines are widened with LaserCalibrationToolpathBuilder.ExpandStroke, while pads are
 * filled here with rings or back-and-forth passes that stay inside the pad outline.
 */
namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// Builds a visual beam-overlap calibration sheet with one standard-size test
/// pattern for every selected overlap percentage.
/// </summary>
public static class LaserOverlapCalibrationToolpathBuilder
{
    private const double TextHeight = 2.5;
    private const double Margin = 0.5;
    private const double ComparisonLineLength = 6.0;
    private const double RoundPadDiameter = 2.0;
    private const double SmdPadWidth = 2.8;
    private const double SmdPadHeight = 1.2;
    private const double IcPadWidth = 0.8;
    private const double IcPadHeight = 1.4;
    private const double IcPadPitch = 1.25;
    private const double IcRowDistance = 2.2;
    private const int IcPadCountPerRow = 2;

    public static LaserOverlapCalibrationToolpath Build(LaserOverlapCalibrationBuildSettings settings)
    {
        ArgumentNullException.ThrowIfNull(settings);
        Validate(settings);

        // The IC block is the widest and tallest pad feature: 2.05 wide and 3.6 high.
        // comparisonHeight is really the horizontal span of the comparison block (the 6-long line,
        // the gap, then the vertical line's width), which is why it is compared with the pad row
        // width.
        double icPadBlockWidth = (IcPadPitch * (IcPadCountPerRow - 1)) + IcPadWidth;
        double icPadBlockHeight = IcRowDistance + IcPadHeight;
        double padRowWidth = RoundPadDiameter + settings.FeatureSpacing
            + SmdPadWidth + settings.FeatureSpacing + icPadBlockWidth;
        double comparisonHeight = ComparisonLineLength + settings.FeatureSpacing
            + settings.LineWidth;
        double columnWidth = Math.Max(padRowWidth, comparisonHeight);
        // Layout stacks upward: pads sit at the margin, the comparison lines above the IC block
        // plus a gap, and the label above the vertical line plus a gap. With spacing 0.5 and line
        // width 0.2: column width max(7.85, 6.7) = 7.85, comparison lines at 4.6, label at 11.1
        // and sheet height 14.1.
        double labelBottom = Margin;
        double comparisonBottom = labelBottom + icPadBlockHeight + settings.FeatureSpacing;
        double columnTextBottom = comparisonBottom + ComparisonLineLength + settings.FeatureSpacing;
        double height = columnTextBottom + TextHeight + Margin;

        // Width covers both margins, every column and one gap between each pair. Three columns of
        // 7.85 with spacing 0.5 give 1 + 23.55 + 1 = 25.55.
        var toolpath = new LaserOverlapCalibrationToolpath
        {
            PowerValue = settings.PowerValue,
            FeedRateMmPerMinute = settings.FeedRateMmPerMinute,
            FocusZ = settings.FocusZ,
            BeamDiameter = settings.BeamDiameter,
            LineWidth = settings.LineWidth,
            FeatureSpacing = settings.FeatureSpacing,
            Width = (Margin * 2.0) + (settings.OverlapPercentages.Count * columnWidth)
                + ((settings.OverlapPercentages.Count - 1) * settings.FeatureSpacing),
            Height = height,
        };

        for (int sampleIndex = 0; sampleIndex < settings.OverlapPercentages.Count; sampleIndex++)
        {
            double overlapPercent = settings.OverlapPercentages[sampleIndex];
            double originX = Margin + (sampleIndex * (columnWidth + settings.FeatureSpacing));

            // The label rounds the overlap to a whole number, so 33.3 shows as O33 while the fills
            // use the exact value.
            var sample = new LaserOverlapCalibrationSample
            {
                OverlapPercent = overlapPercent,
                Label = "O" + overlapPercent.ToString("0", System.Globalization.CultureInfo.InvariantCulture),
            };

            // Strokes are appended in this order: label, comparison lines, round pad, rectangular
            // pad, then the four IC pads.
            AddLabel(sample, originX, columnTextBottom, settings);
            AddDirectionLines(sample, originX, comparisonBottom, settings, overlapPercent);

            double roundPadLeft = originX;
            double smdPadLeft = roundPadLeft + RoundPadDiameter + settings.FeatureSpacing;
            double icPadLeft = smdPadLeft + SmdPadWidth + settings.FeatureSpacing;

            AddFilledCircle(sample, roundPadLeft + (RoundPadDiameter / 2), labelBottom + (RoundPadDiameter / 2),
                RoundPadDiameter, settings, overlapPercent);
            AddFilledRectangle(sample, smdPadLeft, labelBottom, SmdPadWidth, SmdPadHeight,
                settings, overlapPercent);
            AddIcPads(sample, icPadLeft, labelBottom, settings, overlapPercent);

            toolpath.Samples.Add(sample);
        }

        return toolpath;
    }

    /// <summary>
    /// Passing the beam diameter as the line width makes ExpandStroke return each font stroke
    /// unchanged, so the label is single-pass whatever the overlap.
    /// </summary>
    private static void AddLabel(LaserOverlapCalibrationSample sample, double originX, double originY,
        LaserOverlapCalibrationBuildSettings settings)
    {
        foreach (var stroke in LaserCalibrationVectorFont.BuildText(
                     sample.Label, originX, originY, TextHeight))
        {
            sample.Strokes.AddRange(LaserCalibrationToolpathBuilder.ExpandStroke(stroke,
                settings.BeamDiameter, settings.BeamDiameter, sample.OverlapPercent));
        }
    }

    /// <summary>
    /// Line ends are pulled in by half a beam and centred half a line width from their edge. After
    /// widening, the horizontal line therefore covers 6 by LineWidth, and the vertical line covers
    /// LineWidth by 6, starting FeatureSpacing to the right.
    /// </summary>
    private static void AddDirectionLines(LaserOverlapCalibrationSample sample, double originX,
        double originY, LaserOverlapCalibrationBuildSettings settings, double overlapPercent)
    {
        var horizontal = new LaserCalibrationStroke();
        horizontal.Points.Add((originX + (settings.BeamDiameter / 2.0),
            originY + (settings.LineWidth / 2.0)));
        horizontal.Points.Add((originX + ComparisonLineLength - (settings.BeamDiameter / 2.0),
            originY + (settings.LineWidth / 2.0)));
        sample.Strokes.AddRange(LaserCalibrationToolpathBuilder.ExpandStroke(horizontal,
            settings.BeamDiameter, settings.LineWidth, overlapPercent));

        var vertical = new LaserCalibrationStroke();
        vertical.Points.Add((originX + ComparisonLineLength + settings.FeatureSpacing
            + (settings.LineWidth / 2.0), originY + (settings.BeamDiameter / 2.0)));
        vertical.Points.Add((originX + ComparisonLineLength + settings.FeatureSpacing
            + (settings.LineWidth / 2.0),
            originY + ComparisonLineLength - (settings.BeamDiameter / 2.0)));
        sample.Strokes.AddRange(LaserCalibrationToolpathBuilder.ExpandStroke(vertical,
            settings.BeamDiameter, settings.LineWidth, overlapPercent));
    }

    /// <summary>
    /// Burns closed rings from the centre outward, with the outermost beam edge on the pad
    /// diameter. The step is shrunk to divide maxRadius evenly, so rings never sit farther apart
    /// than the overlap allows. Example: diameter 2, beam 0.1 and 0% overlap give maxRadius 0.95
    /// and 10 rings 0.095 apart. Because 0.095 exceeds the 0.05 beam radius, ring 0 is added.
    /// </summary>
    private static void AddFilledCircle(LaserOverlapCalibrationSample sample, double centerX,
        double centerY, double diameter, LaserOverlapCalibrationBuildSettings settings,
        double overlapPercent)
    {
        double maxRadius = Math.Max(0.0, (diameter - settings.BeamDiameter) / 2.0);
        double requestedStep = CalculateRequestedStep(settings.BeamDiameter, overlapPercent);
        int ringCount = Math.Max(1, (int)Math.Ceiling(maxRadius / requestedStep));
        double actualStep = maxRadius / ringCount;

        // Ring 0 is a point burn at the center, added only when the first ring's beam would not
        // reach the center.
        for (int ring = actualStep > settings.BeamDiameter / 2.0 ? 0 : 1; ring <= ringCount; ring++)
        {
            double radius = ring * actualStep;
            var stroke = new LaserCalibrationStroke();
            // The last of the 49 points repeats angle zero, which closes the ring; ring 0 puts all
            // its points at the centre.
            const int segmentCount = 48;

            for (int segment = 0; segment <= segmentCount; segment++)
            {
                double angle = segment * Math.PI * 2.0 / segmentCount;
                stroke.Points.Add((centerX + Math.Cos(angle) * radius,
                    centerY + Math.Sin(angle) * radius));
            }

            sample.Strokes.Add(stroke);
        }
    }

    /// <summary>
    /// Fills with horizontal passes from the bottom up, with beam centres inset half a beam from
    /// every side. lineCount intervals give lineCount + 1 evenly spaced passes. A 1.2-high pad with
    /// a 0.2 beam at 0% overlap leaves 1.0 for centres, giving 6 passes 0.2 apart. Passes alternate
    /// direction, so each one starts at the side where the previous pass ended.
    /// </summary>
    private static void AddFilledRectangle(LaserOverlapCalibrationSample sample, double left,
        double bottom, double width, double height,
        LaserOverlapCalibrationBuildSettings settings, double overlapPercent)
    {
        double maxCenterHeight = Math.Max(0.0, height - settings.BeamDiameter);
        double requestedStep = CalculateRequestedStep(settings.BeamDiameter, overlapPercent);
        int lineCount = Math.Max(1, (int)Math.Ceiling(maxCenterHeight / requestedStep));
        double actualStep = maxCenterHeight / lineCount;
        double lowerY = bottom + (settings.BeamDiameter / 2.0);
        double leftX = left + (settings.BeamDiameter / 2.0);
        double rightX = left + width - (settings.BeamDiameter / 2.0);

        for (int lineIndex = 0; lineIndex <= lineCount; lineIndex++)
        {
            double y = lowerY + (lineIndex * actualStep);
            var stroke = new LaserCalibrationStroke();

            if (lineIndex % 2 == 0)
            {
                stroke.Points.Add((leftX, y));
                stroke.Points.Add((rightX, y));
            }
            else
            {
                stroke.Points.Add((rightX, y));
                stroke.Points.Add((leftX, y));
            }

            sample.Strokes.Add(stroke);
        }
    }

    /// <summary>
    /// Four pads in two columns 1.25 apart and two rows 2.2 apart, each filled like the rectangular
    /// pad. That leaves 0.45 horizontally and 0.8 vertically between neighbouring pads.
    /// </summary>
    private static void AddIcPads(LaserOverlapCalibrationSample sample, double left, double bottom,
        LaserOverlapCalibrationBuildSettings settings, double overlapPercent)
    {
        for (int padIndex = 0; padIndex < IcPadCountPerRow; padIndex++)
        {
            double padLeft = left + (padIndex * IcPadPitch);
            AddFilledRectangle(sample, padLeft, bottom, IcPadWidth, IcPadHeight,
                settings, overlapPercent);
            AddFilledRectangle(sample, padLeft, bottom + IcRowDistance, IcPadWidth,
                IcPadHeight, settings, overlapPercent);
        }
    }

    /// <summary>
    /// Beam times the uncovered fraction, as in ExpandStroke; a 0.1 beam at 25% gives 0.075.
    /// </summary>
    private static double CalculateRequestedStep(double beamDiameter, double overlapPercent)
    {
        return beamDiameter * (1.0 - (overlapPercent / 100.0));
    }

    /// <summary>
    /// A beam narrower than an IC pad keeps each fill pass's two ends apart, and a LineWidth of at
    /// least the beam means the comparison lines never need negative widening. FocusZ is not
    /// checked.
    /// </summary>
    private static void Validate(LaserOverlapCalibrationBuildSettings settings)
    {
        if (settings.PowerValue < 0)
            throw new ArgumentOutOfRangeException(nameof(settings),
                "Laser Power cannot be negative.");

        if (settings.FeedRateMmPerMinute <= 0)
            throw new ArgumentException("Known Feed Rate must be greater than zero.");

        if (settings.BeamDiameter <= 0.0)
            throw new ArgumentException("Laser Beam Diameter must be greater than zero.");

        if (settings.BeamDiameter >= IcPadWidth)
            throw new ArgumentException("Laser Beam Diameter must be smaller than 0.8 mm for the IC-pad test.");

        if (settings.LineWidth < settings.BeamDiameter)
            throw new ArgumentException("Test Line Width cannot be smaller than the Laser Beam Diameter.");

        if (settings.FeatureSpacing < 0.1)
            throw new ArgumentException("Feature Spacing must be at least 0.1 mm.");

        // Duplicate overlap values are accepted and produce identical columns.
        if (settings.OverlapPercentages.Count == 0 || settings.OverlapPercentages.Count > 8)
            throw new ArgumentException("Select between one and eight overlap percentages.");

        if (settings.OverlapPercentages.Any(value => value < 0.0 || value >= 100.0))
            throw new ArgumentException("Every overlap value must be at least 0 and less than 100 percent.");
    }
}
