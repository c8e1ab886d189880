/*
 * Turns an ordered list of X/Y points into a sequence of line and arc motions. Optimize first
 * cleans up the points, then tries to express a whole closed path as two half-circle arcs.
 * Otherwise it walks the points greedily, taking the longest valid arc at each index and falling
 * back to the longest straight run. Arc candidates come from a least-squares circle fit. They are
 * then checked for turn direction, per-point radius error, chord-midpoint error and sweep limits,
 * and optionally for whether they still pass GRBL radius checks after rounding to output decimals.
 * All helpers are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaTor.Cam.Gcode;

/// <summary>
///     Converts sampled planar polyline paths into line/arc motion primitives.
/// </summary>
public sealed class ToolpathMotionOptimizer
{
    /// <summary>
    /// Absolute tolerance for coincident points, near-zero determinants and sweep comparisons; it
    /// is not scaled to the size of the path.
    /// </summary>
    private const double GeometryEpsilon = 0.0000000001;
    private const double TwoPi = 2d * Math.PI;
    /// <summary>
    /// These GRBL limits are fixed and ignore the options: the minimum rounded radius and the
    /// largest allowed start/end radius difference after rounding.
    /// </summary>
    private const double GrblMinimumArcRadiusMm = 0.25;
    private const double GrblMaximumRadiusMismatchMm = 0.001;

    /// <summary>
    ///     Optimizes adjacent planar polyline segments into line and arc motions using the given tolerances.
    /// </summary>
    /// <param name="sourcePoints">Ordered X/Y points in millimeters that describe the source polyline.</param>
    /// <param name="isClosed">True when the path is a closed contour and should loop back into itself.</param>
    /// <param name="options">Optional conversion and fitting tolerances, defaulting to standard settings.</param>
    /// <returns>A motion path containing merged lines and arcs plus conversion statistics.</returns>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="sourcePoints"/> is null.</exception>
    /// <exception cref="ArgumentException">Thrown when any point contains non-finite coordinates.</exception>
    public MotionOptimizationResult Optimize(
        IReadOnlyList<(double, double)> sourcePoints,
        bool isClosed,
        MotionOptimizationOptions? options = null)
    {
        ArgumentNullException.ThrowIfNull(sourcePoints);
        // Validate runs after the default is substituted, so supplied options and default options
        // are both checked.
        options ??= new MotionOptimizationOptions();
        options.Validate();

        var statistics = new MotionOptimizationStatistics { OriginalPointCount = sourcePoints.Count };
        var points = NormalizePoints(sourcePoints, isClosed);
        statistics.NormalizedPointCount = points.Count;
        // Counts segments of the normalized list, clamped to zero so an empty input does not
        // report -1.
        statistics.OriginalSegmentCount = Math.Max(0, points.Count - 1);

        // Empty input, or input whose points all coincide, gives an empty path, but the statistics
        // are still returned.
        if (points.Count < 2)
        {
            return new MotionOptimizationResult(new MotionPath([], isClosed), statistics);
        }

        // A closed path that fits one circle is emitted as exactly two arcs and skips the greedy
        // walk entirely.
        if (isClosed && TryCreateClosedCircleMotions(points, options, out var circleMotions))
        {
            statistics.OutputMotionCount = circleMotions.Count;
            statistics.LineMotionCount = 0;
            statistics.ArcMotionCount = circleMotions.Count;
            return new MotionOptimizationResult(new MotionPath(circleMotions, true), statistics);
        }

        var motions = new List<MotionPrimitive>();
        var index = 0;
        // Each pass moves index forward by at least one: an arc needs at least three fitted points
        // and a line ends at least one point ahead. The loop therefore stops exactly on the last
        // point, and consecutive motions share endpoints.
        while (index < points.Count - 1)
        {
            // Arcs are tried before lines at every index, so a run that fits both becomes an arc.
            if (TryFindLongestArc(points, index, options, out var arc))
            {
                motions.Add(new ArcMotion(points[index], points[arc.EndIndex], arc.Center, arc.Clockwise, arc.Radius, arc.SweepRadians));
                index = arc.EndIndex;
                continue;
            }

            var lineEnd = FindLongestLineEnd(points, index, options.LineToleranceMm);
            motions.Add(new LineMotion(points[index], points[lineEnd]));
            index = lineEnd;
        }

        statistics.OutputMotionCount = motions.Count;
        statistics.LineMotionCount = motions.Count(motion => motion is LineMotion);
        statistics.ArcMotionCount = motions.Count(motion => motion is ArcMotion);
        return new MotionOptimizationResult(new MotionPath(motions, isClosed), statistics);
    }

    /// <summary>
    /// Converts tuples to points, rejects NaN or infinity, and drops a point only when it is within
    /// GeometryEpsilon of the point just kept. For example, (0,0),(0,0),(1,0) becomes (0,0),(1,0);
    /// duplicates that are not adjacent are kept.
    /// </summary>
    private static List<MotionPoint> NormalizePoints(IReadOnlyList<(double, double)> sourcePoints, bool isClosed)
    {
        var points = new List<MotionPoint>(sourcePoints.Count + 1);
        foreach (var sourcePoint in sourcePoints)
        {
            var point = new MotionPoint(sourcePoint.Item1, sourcePoint.Item2);
            if (!point.IsFinite)
            {
                throw new ArgumentException("Motion paths cannot contain non-finite coordinates.", nameof(sourcePoints));
            }

            if (points.Count == 0 || !PointsEqual(points[^1], point))
            {
                points.Add(point);
            }
        }

        // Closed paths get the first point appended unless they already end on it; the capacity
        // reserved one extra slot for this.
        if (isClosed && points.Count > 1 && !PointsEqual(points[0], points[^1]))
        {
            points.Add(points[0]);
        }

        return points;
    }

    /// <summary>
    /// Grows the end index from the smallest allowed point count and remembers the last Valid
    /// candidate. InsufficientSweep means the fit passed but is too short, so the search keeps
    /// extending. Any Incompatible end stops the search even if a longer run would fit again.
    /// </summary>
    private static bool TryFindLongestArc(
        IReadOnlyList<MotionPoint> points,
        int startIndex,
        MotionOptimizationOptions options,
        out ArcCandidate longestArc)
    {
        longestArc = default;
        var foundArc = false;

        // For example, with MinimumArcPointCount 5 and startIndex 10, the first end tried is 14,
        // which spans five points.
        for (var endIndex = startIndex + options.MinimumArcPointCount - 1; endIndex < points.Count; endIndex++)
        {
            var status = TryCreateArcCandidate(points, startIndex, endIndex, options, out var candidate);
            if (status == ArcFitStatus.Valid)
            {
                longestArc = candidate;
                foundArc = true;
                continue;
            }

            if (status != ArcFitStatus.InsufficientSweep)
            {
                break;
            }
        }

        return foundArc;
    }

    /// <summary>
    /// The fit uses only the distinct points 0..pointCount-1, leaving out the repeated closing
    /// point. Direction and validation run over the full list, so the summed sweep covers the whole
    /// loop back to the start.
    /// </summary>
    private static bool TryCreateClosedCircleMotions(
        IReadOnlyList<MotionPoint> points,
        MotionOptimizationOptions options,
        out IReadOnlyList<MotionPrimitive> motions)
    {
        motions = Array.Empty<MotionPrimitive>();
        var pointCount = points.Count - 1;
        if (pointCount < options.MinimumArcPointCount
            || !PointsEqual(points[0], points[^1])
            || !TryFitCircleLeastSquares(points, 0, pointCount - 1, out var center, out var radius)
            || radius < options.MinimumArcRadiusMm
            || radius > options.MaximumArcRadiusMm
            || !TryResolveDirection(points, 0, points.Count - 1, center, out var clockwise)
            || !ValidateArcPointsAndChords(
                points,
                0,
                points.Count - 1,
                center,
                radius,
                options.ArcToleranceMm,
                options.ArcChordToleranceMm,
                clockwise,
                out var sweepRadians))
        {
            return false;
        }

        // Accepts only a total sweep within 5 degrees (about 0.087 rad) of a full turn, so a path
        // that stops short of a full turn, or goes around more than once, falls through to the
        // greedy walk.
        if (Math.Abs(sweepRadians - TwoPi) > DegreesToRadians(5))
        {
            return false;
        }

        var start = points[0];
        var startAngle = Angle(center, start);
        // Adding or subtracting π lands on the same point directly across from the start, so both
        // halves sweep exactly π.
        var middleAngle = clockwise ? startAngle - Math.PI : startAngle + Math.PI;
        var middle = new MotionPoint(
            center.X + (radius * Math.Cos(middleAngle)),
            center.Y + (radius * Math.Sin(middleAngle)));

        if (options.RequireGrblCompatibleArcs)
        {
            // Each half is checked separately, with the rounding applied to its own start point.
            if (!IsGrblCompatibleArc(start, middle, center, radius, options)
                || !IsGrblCompatibleArc(middle, start, center, radius, options))
            {
                return false;
            }
        }

        motions =
        [
            new ArcMotion(start, middle, center, clockwise, radius, Math.PI),
            new ArcMotion(middle, start, center, clockwise, radius, Math.PI)
        ];
        return true;
    }

    /// <summary>
    /// The checks run in a fixed order, and any failure returns Incompatible. The sweep minimum is
    /// tested last, after the candidate has been filled in, so InsufficientSweep always means every
    /// other check passed.
    /// </summary>
    private static ArcFitStatus TryCreateArcCandidate(
        IReadOnlyList<MotionPoint> points,
        int startIndex,
        int endIndex,
        MotionOptimizationOptions options,
        out ArcCandidate candidate)
    {
        candidate = default;
        if (!TryFitCircleLeastSquares(points, startIndex, endIndex, out var center, out var radius))
        {
            return ArcFitStatus.Incompatible;
        }

        if (radius < options.MinimumArcRadiusMm || radius > options.MaximumArcRadiusMm)
        {
            return ArcFitStatus.Incompatible;
        }

        if (!TryResolveDirection(points, startIndex, endIndex, center, out var clockwise))
        {
            return ArcFitStatus.Incompatible;
        }

        if (!ValidateArcPointsAndChords(
                points,
                startIndex,
                endIndex,
                center,
                radius,
                options.ArcToleranceMm,
                options.ArcChordToleranceMm,
                clockwise,
                out var sweepRadians))
        {
            return ArcFitStatus.Incompatible;
        }

        // Each step is capped at π in validation, but the total can exceed that, so this option
        // bounds the whole arc.
        var maximumArcSweepRadians = DegreesToRadians(options.MaximumArcSweepDegrees);
        if (sweepRadians > maximumArcSweepRadians + GeometryEpsilon)
        {
            return ArcFitStatus.Incompatible;
        }

        if (options.RequireGrblCompatibleArcs
            && !IsGrblCompatibleArc(points[startIndex], points[endIndex], center, radius, options))
        {
            return ArcFitStatus.Incompatible;
        }

        candidate = new ArcCandidate(endIndex, center, radius, clockwise, sweepRadians);
        if (sweepRadians + GeometryEpsilon < DegreesToRadians(options.MinimumArcSweepDegrees))
        {
            return ArcFitStatus.InsufficientSweep;
        }

        return ArcFitStatus.Valid;
    }

    /// <summary>
    /// One segment to the next point is always accepted. The end is then extended while every point
    /// in between stays near the chord from the start to the candidate end.
    /// </summary>
    private static int FindLongestLineEnd(IReadOnlyList<MotionPoint> points, int startIndex, double toleranceMm)
    {
        var longestEnd = startIndex + 1;

        for (var endIndex = startIndex + 2; endIndex < points.Count; endIndex++)
        {
            if (!PointsFollowLine(points, startIndex, endIndex, toleranceMm))
            {
                break;
            }

            longestEnd = endIndex;
        }

        return longestEnd;
    }

    /// <summary>
    /// Projects each inner point onto the chord as a parameter t between 0 and 1, requiring t to
    /// rise strictly and stay below 1 so the path never doubles back or overshoots. For example,
    /// start (0,0), end (10,0) and point (5,0.02) give t=0.5 and an error of 0.02.
    /// </summary>
    private static bool PointsFollowLine(IReadOnlyList<MotionPoint> points, int startIndex, int endIndex, double toleranceMm)
    {
        var start = points[startIndex];
        var end = points[endIndex];
        var deltaX = end.X - start.X;
        var deltaY = end.Y - start.Y;
        var lengthSquared = (deltaX * deltaX) + (deltaY * deltaY);
        // Compares squared values to avoid a square root; a zero-length chord cannot define a
        // line.
        if (lengthSquared <= GeometryEpsilon * GeometryEpsilon)
        {
            return false;
        }

        var previousProjection = 0d;
        for (var pointIndex = startIndex + 1; pointIndex < endIndex; pointIndex++)
        {
            var point = points[pointIndex];
            var projection = (((point.X - start.X) * deltaX) + ((point.Y - start.Y) * deltaY)) / lengthSquared;
            if (projection <= previousProjection || projection >= 1)
            {
                return false;
            }

            var projectedX = start.X + (projection * deltaX);
            var projectedY = start.Y + (projection * deltaY);
            var horizontalError = point.X - projectedX;
            var verticalError = point.Y - projectedY;
            if (Math.Sqrt((horizontalError * horizontalError) + (verticalError * verticalError)) > toleranceMm)
            {
                return false;
            }

            previousProjection = projection;
        }

        return true;
    }

    /// <summary>
    /// Algebraic circle fit on coordinates centered at the mean. The center offset (a,b) solves
    /// Sxx·a+Sxy·b=Sxz/2 and Sxy·a+Syy·b=Syz/2 by Cramer's rule. The radius is the mean distance
    /// from the fitted center. For example, (1,0),(0,1),(-1,0) give a mean of (0,1/3), offset
    /// (0,-1/3), center (0,0) and radius 1.
    /// </summary>
    private static bool TryFitCircleLeastSquares(
        IReadOnlyList<MotionPoint> points,
        int startIndex,
        int endIndex,
        out MotionPoint center,
        out double radius)
    {
        var pointCount = endIndex - startIndex + 1;
        // Three points are the minimum that determine a circle; shorter spans always fail here.
        if (pointCount < 3)
        {
            center = default;
            radius = 0;
            return false;
        }

        var meanX = 0d;
        var meanY = 0d;
        for (var index = startIndex; index <= endIndex; index++)
        {
            meanX += points[index].X;
            meanY += points[index].Y;
        }

        meanX /= pointCount;
        meanY /= pointCount;

        var sumXxCentered = 0d;
        var sumYyCentered = 0d;
        var sumXyCentered = 0d;
        var sumXzCentered = 0d;
        var sumYzCentered = 0d;

        for (var index = startIndex; index <= endIndex; index++)
        {
            var x = points[index].X - meanX;
            var y = points[index].Y - meanY;
            var z = (x * x) + (y * y);
            sumXxCentered += x * x;
            sumYyCentered += y * y;
            sumXyCentered += x * y;
            sumXzCentered += x * z;
            sumYzCentered += y * z;
        }

        // The determinant is near zero when the points are collinear or coincide, because the
        // centered x and y are then proportional.
        var determinant = (sumXxCentered * sumYyCentered) - (sumXyCentered * sumXyCentered);
        if (Math.Abs(determinant) <= GeometryEpsilon)
        {
            center = default;
            radius = 0;
            return false;
        }

        var centerOffsetX = ((sumXzCentered * sumYyCentered) - (sumYzCentered * sumXyCentered))
                            / (2d * determinant);
        var centerOffsetY = ((sumYzCentered * sumXxCentered) - (sumXzCentered * sumXyCentered))
                            / (2d * determinant);
        center = new MotionPoint(meanX + centerOffsetX, meanY + centerOffsetY);

        var totalRadius = 0d;
        for (var index = startIndex; index <= endIndex; index++)
        {
            totalRadius += center.DistanceTo(points[index]);
        }

        radius = totalRadius / pointCount;
        // Rejects centers that diverged to infinity for nearly straight input and radii that
        // collapse to zero.
        return center.IsFinite && double.IsFinite(radius) && radius > GeometryEpsilon;
    }

    /// <summary>
    /// Every point must lie within pointToleranceMm of the circle. Every step must turn the chosen
    /// way by more than epsilon and at most π. Every chord midpoint must lie within
    /// chordToleranceMm of the circle, which limits the sag between samples: a 90° step on radius
    /// 10 has its midpoint about 7.07 from the center, an error of 2.93.
    /// </summary>
    private static bool ValidateArcPointsAndChords(
        IReadOnlyList<MotionPoint> points,
        int startIndex,
        int endIndex,
        MotionPoint center,
        double radius,
        double pointToleranceMm,
        double chordToleranceMm,
        bool clockwise,
        out double sweepRadians)
    {
        sweepRadians = 0d;
        var previousAngle = Angle(center, points[startIndex]);

        for (var index = startIndex; index <= endIndex; index++)
        {
            var point = points[index];
            if (Math.Abs(center.DistanceTo(point) - radius) > pointToleranceMm)
            {
                return false;
            }

            if (index == startIndex)
            {
                continue;
            }

            var currentAngle = Angle(center, point);
            var sweep = DirectedSweep(previousAngle, currentAngle, clockwise);
            // A backward or zero step normalizes to near 0 or near 2π, so both limits are needed
            // to reject it.
            if (sweep <= GeometryEpsilon || sweep > Math.PI)
            {
                return false;
            }

            sweepRadians += sweep;
            previousAngle = currentAngle;

            var previous = points[index - 1];
            var midpoint = new MotionPoint((previous.X + point.X) / 2d, (previous.Y + point.Y) / 2d);
            if (Math.Abs(center.DistanceTo(midpoint) - radius) > chordToleranceMm)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Sums cross products of consecutive radius vectors about the center, which is twice the
    /// signed area of the fan. Positive means counterclockwise with Y up, and negative means
    /// clockwise; a near-zero total gives no usable direction.
    /// </summary>
    private static bool TryResolveDirection(
        IReadOnlyList<MotionPoint> points,
        int startIndex,
        int endIndex,
        MotionPoint center,
        out bool clockwise)
    {
        var signedArea = 0d;
        for (var index = startIndex + 1; index <= endIndex; index++)
        {
            var previous = points[index - 1];
            var current = points[index];
            signedArea += ((previous.X - center.X) * (current.Y - center.Y))
                          - ((previous.Y - center.Y) * (current.X - center.X));
        }

        if (Math.Abs(signedArea) <= GeometryEpsilon)
        {
            clockwise = false;
            return false;
        }

        clockwise = signedArea < 0;
        return true;
    }

    private static double Angle(MotionPoint center, MotionPoint point) =>
        Math.Atan2(point.Y - center.Y, point.X - center.X);

    /// <summary>
    /// Normalizes the turn into [0, 2π). For example, clockwise from 0.1 to -0.2 gives 0.3, and
    /// counterclockwise from 3.0 to -3.0 gives -6.0+2π, about 0.283.
    /// </summary>
    private static double DirectedSweep(double startAngle, double endAngle, bool clockwise)
    {
        var sweep = clockwise ? startAngle - endAngle : endAngle - startAngle;
        while (sweep < 0)
        {
            sweep += TwoPi;
        }

        while (sweep >= TwoPi)
        {
            sweep -= TwoPi;
        }

        return sweep;
    }

    /// <summary>
    /// Simulates output rounding: it rounds start and end, rounds the center as an offset from the
    /// unrounded start, then rebuilds the center from the rounded start. It requires a rounded
    /// radius of at least 0.25 mm, a start/end radius difference of at most 0.001 mm, and a chord
    /// of at least max(0.05 mm, four output steps).
    /// </summary>
    internal static bool IsGrblCompatibleArc(
        MotionPoint start,
        MotionPoint end,
        MotionPoint center,
        double radius,
        MotionOptimizationOptions options)
    {
        if (radius < GrblMinimumArcRadiusMm)
        {
            return false;
        }

        var unitScale = options.OutputUnitsMm ? 1d : 1d / 25.4d;
        // This is the size of one output step, in mm. With inches and 3 decimals it is 0.0254 mm,
        // so the minimum chord becomes 0.1016 mm; with mm and 3 decimals it is 0.001 mm and the
        // 0.05 mm floor applies.
        var outputQuantumMm = Math.Pow(10d, -options.OutputDecimalPlaces) / unitScale;
        var roundedStart = RoundForOutput(start, unitScale, options.OutputDecimalPlaces);
        var roundedEnd = RoundForOutput(end, unitScale, options.OutputDecimalPlaces);

        var centerFromStart = new MotionPoint(
            RoundScalarForOutput(center.X - start.X, unitScale, options.OutputDecimalPlaces),
            RoundScalarForOutput(center.Y - start.Y, unitScale, options.OutputDecimalPlaces));
        var roundedCenter = new MotionPoint(
            roundedStart.X + centerFromStart.X,
            roundedStart.Y + centerFromStart.Y);

        var startRadius = roundedCenter.DistanceTo(roundedStart);
        var endRadius = roundedCenter.DistanceTo(roundedEnd);
        var radiusMismatch = Math.Abs(startRadius - endRadius);
        var maximumRadiusMismatch = GrblMaximumRadiusMismatchMm;
        var chordLength = roundedStart.DistanceTo(roundedEnd);
        var minimumChordLength = Math.Max(0.05, outputQuantumMm * 4d);

        return startRadius >= GrblMinimumArcRadiusMm
               && chordLength >= minimumChordLength
               && radiusMismatch <= maximumRadiusMismatch;
    }

    private static MotionPoint RoundForOutput(MotionPoint point, double unitScale, int decimalPlaces) =>
        new(
            RoundScalarForOutput(point.X, unitScale, decimalPlaces),
            RoundScalarForOutput(point.Y, unitScale, decimalPlaces));

    /// <summary>
    /// Scales to output units, rounds (Math.Round defaults to round-half-to-even), and converts
    /// back to mm.
    /// </summary>
    private static double RoundScalarForOutput(double valueMm, double unitScale, int decimalPlaces) =>
        Math.Round(valueMm * unitScale, decimalPlaces) / unitScale;

    /// <summary>
    /// Equality is Euclidean distance within GeometryEpsilon, not a per-coordinate match.
    /// </summary>
    private static bool PointsEqual(MotionPoint first, MotionPoint second) => first.DistanceTo(second) <= GeometryEpsilon;

    private static double DegreesToRadians(double degrees) => degrees * Math.PI / 180d;

    /// <summary>
    /// EndIndex refers to the normalized point list, not the caller's source points.
    /// </summary>
    private readonly record struct ArcCandidate(
        int EndIndex,
        MotionPoint Center,
        double Radius,
        bool Clockwise,
        double SweepRadians);

    /// <summary>
    /// InsufficientSweep is the only non-valid status that lets the arc search keep extending.
    /// </summary>
    private enum ArcFitStatus
    {
        Valid,
        InsufficientSweep,
        Incompatible
    }
}
