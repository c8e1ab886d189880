/*
 * Turns each clearing region into offset-based pocketing passes for one tool and collects them
 * into a ClearingToolpath. Build works out the effective diameter and step-over. It then insets
 * every region, in SortIndex order, by the tool radius to get the area the tool centre can reach.
 * That boundary becomes the zone's master contours, and further insets by whole multiples of the
 * step-over become its clearing passes. Regions with no reachable centre area are set aside as
 * unreachable. All geometry is done on Clipper integer paths scaled by Scale and converted back to
 * doubles for the output contours.
 */
using Clipper2Lib;

using FendaTor.Cam.Tools;
using FendaTor.Regions;

namespace FendaTor.Cam.Toolpaths;

public static class ClearingSingleToolToolpathBuilder
{
    /// <summary>
    /// Coordinates are multiplied by this and rounded to long for Clipper, so one integer unit is a
    /// millionth of an input unit; for example, 1.5 becomes 1,500,000.
    /// </summary>
    private const double Scale = 1_000_000.0;
    /// <summary>
    /// Measured in scaled units squared, because Clipper.Area works on the integer paths; in input
    /// units this is 1e-12.
    /// </summary>
    private const double AreaTolerance = 1.0;
    /// <summary>
    /// Caps the shrink loop so that geometry which never empties ends in an exception rather than
    /// an endless loop.
    /// </summary>
    private const int MaximumShrinkPasses = 100000;

    public static ClearingToolpath Build(
        IReadOnlyList<ClearingRegionBuilder.ClearingRegion> clearingRegions,
        Tool tool,
        double cutDepth,
        double overlapPercentage)
    {
        ArgumentNullException.ThrowIfNull(clearingRegions);
        ArgumentNullException.ThrowIfNull(tool);
        if (!double.IsFinite(cutDepth) || cutDepth < 0.0)
            throw new ArgumentOutOfRangeException(nameof(cutDepth));
        if (!double.IsFinite(overlapPercentage) || overlapPercentage < 0.0 || overlapPercentage >= 1.0)
            throw new ArgumentOutOfRangeException(nameof(overlapPercentage), "Overlap must be expressed as a fraction from 0.0 up to, but not including, 1.0.");

        // Example: a diameter of 6 at this depth with overlap 0.25 gives radius 3 and step-over 6
        // × 0.75 = 4.5.
        double effectiveToolDiameter = ToolGeometryCalculator.CalculateEffectiveCuttingDiameter(tool, cutDepth);
        double toolRadius = effectiveToolDiameter / 2.0;
        double stepOver = effectiveToolDiameter * (1.0 - overlapPercentage);
        if (effectiveToolDiameter <= 0.0 || stepOver <= 0.0)
            throw new InvalidOperationException("Clearing tool diameter and step-over must be positive.");

        var toolpath = new ClearingToolpath
        {
            ToolId = tool.ToolId,
            CutDepth = cutDepth,
            EffectiveToolDiameter = effectiveToolDiameter,
            PassOverlap = overlapPercentage,
            StepOver = stepOver
        };

        foreach (ClearingRegionBuilder.ClearingRegion region in clearingRegions.OrderBy(region => region.SortIndex))
        {
            // Insetting by the radius leaves the locus of the tool centre; if the region is
            // narrower than the tool, nothing is left and the region is reported as unreachable.
            Paths64 initialToolCenterArea = Offset(ToPaths64(region), -toolRadius);
            if (initialToolCenterArea.Count == 0)
            {
                toolpath.UnreachableRegions.Add(region);
                continue;
            }

            var zone = new ClearingZoneToolpath
            {
                SortIndex = region.SortIndex,
                SourceRegion = region
            };
            AppendContours(initialToolCenterArea, effectiveToolDiameter, zone.MasterContours);
            // Both the master contours and the shrink passes start from the same inset area; the
            // passes begin one step-over inside it.
            AppendShrinkPasses(initialToolCenterArea, stepOver, effectiveToolDiameter, zone.ClearingPasses);
            toolpath.Zones.Add(zone);
        }

        ClearingPathOrderOptimizer.Optimize(toolpath);
        return toolpath;
    }

    private static void AppendShrinkPasses(
        Paths64 initialToolCenterArea,
        double stepOver,
        double toolDiameter,
        ICollection<ToolpathContour> destination)
    {
        double previousArea = AbsoluteArea(initialToolCenterArea);
        for (int pass = 1; pass <= MaximumShrinkPasses; pass++)
        {
            // Each pass offsets the original inset by pass × step-over rather than offsetting the
            // previous result, so rounding from earlier passes does not build up.
            Paths64 currentArea = Offset(initialToolCenterArea, -(pass * stepOver));
            if (currentArea.Count == 0)
                return;

            double currentAreaValue = AbsoluteArea(currentArea);
            // Stops once an inset no longer lowers the area by more than the tolerance, so a shape
            // that stalls does not keep adding near-identical passes.
            if (currentAreaValue >= previousArea - AreaTolerance)
                return;

            AppendContours(currentArea, toolDiameter, destination);
            previousArea = currentAreaValue;
        }

        throw new InvalidOperationException("Clearing exceeded the maximum number of shrink passes.");
    }

    private static void AppendContours(
        Paths64 paths,
        double toolDiameter,
        ICollection<ToolpathContour> destination)
    {
        foreach (Path64 clipperPath in paths)
        {
            // Fewer than three vertices cannot enclose area, so such fragments are dropped.
            if (clipperPath.Count < 3)
                continue;

            var contour = new ToolpathContour { ToolDiameter = toolDiameter };
            foreach (Point64 point in clipperPath)
                contour.Path.Add((point.X / Scale, point.Y / Scale));
            // Repeating the first point closes the ring; ClearingStayDownLinkBuilder.IsClosed
            // depends on this first-equals-last form.
            contour.Path.Add(contour.Path[0]);
            destination.Add(contour);
        }
    }

    private static Paths64 ToPaths64(ClearingRegionBuilder.ClearingRegion region)
    {
        Paths64 subject = new();
        subject.Add(ToPath64(region.Outline));
        subject.AddRange(region.Holes.Select(ToPath64));
        return Normalize(subject);
    }

    private static Path64 ToPath64(IReadOnlyList<(double X, double Y)> polygon)
    {
        Path64 path = new(polygon.Count);
        foreach ((double x, double y) in polygon)
        {
            var point = new Point64(
                (long)Math.Round(x * Scale),
                (long)Math.Round(y * Scale));
            // Consecutive points that round to the same integer point are merged, and a trailing
            // point equal to the first is removed, so Clipper gets an open ring without
            // zero-length edges.
            if (path.Count == 0 || path[^1] != point)
                path.Add(point);
        }

        if (path.Count > 1 && path[0] == path[^1])
            path.RemoveAt(path.Count - 1);
        return path;
    }

    private static Paths64 Offset(Paths64 paths, double distance)
    {
        var offset = new ClipperOffset(2.0, 0.0, false, false);
        offset.AddPaths(paths, JoinType.Round, EndType.Polygon);

        Paths64 result = new();
        offset.Execute(distance * Scale, result);
        return Normalize(result);
    }

    private static Paths64 Normalize(Paths64 paths)
    {
        if (paths.Count == 0)
        {
            return [];
        }

        var clipper = new Clipper64();
        clipper.AddSubject(paths);
        Paths64 result = new();
        // A NonZero union merges overlapping input into one set of outer and hole paths before it
        // is offset or measured.
        clipper.Execute(ClipType.Union, FillRule.NonZero, result);
        return result;
    }

    private static double AbsoluteArea(Paths64 paths)
        => Math.Abs(paths.Sum(Clipper.Area));
}
