/*
 * Extends a toolpath with extra closed contours over the reachable area that coverage validation
 * reports as missed. Each round grows the missed regions by half the tool radius and clips them to
 * the area where the tool centre may sit in each zone. That clipped area is filled with inward
 * offset rings, which are added to the zone's ResidualPasses before validating again. Rounds stop
 * at full coverage, when nothing is missed or added, when improvement stalls, or after three
 * rounds. All contours are then reordered, and the counts and areas are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;
using FendaTor.Cam.Validation;
using static FendaTor.Regions.ClearingRegionBuilder;

namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// Adds validated center-path passes for surviving regions that the first clearing passes missed.
/// </summary>
public static class ClearingResidualPassBuilder
{
    /// <summary>
    /// Divisor that turns Point64 coordinates back into the double coordinates stored in contours;
    /// 1,000,000 integer units become 1.0.
    /// </summary>
    private const double Scale = 1000000.0;
    private const int MaximumIterations = 3;
    private const int MaximumOffsetsPerIteration = 10000;
    /// <summary>
    /// A round that cuts the missed area by no more than this many mm² ends the loop.
    /// </summary>
    private const double ImprovementToleranceMm2 = 0.000001;

    /// <summary>
    /// Adds residual passes, sorts paths, and returns the remaining validation result.
    /// </summary>
    /// <param name="regions">Original clearing regions.</param>
    /// <param name="toolpath">Generated first-pass toolpath to extend.</param>
    public static ClearingResidualBuildResult Apply(
        IReadOnlyList<ClearingRegion> regions,
        ClearingToolpath toolpath)
    {
        ArgumentNullException.ThrowIfNull(regions);
        ArgumentNullException.ThrowIfNull(toolpath);

        ClearingCoverageResult coverage = ClearingCoverageValidator.Validate(regions, toolpath, 0.0001);
        // The missed area is recorded before any residual pass, so the result can report both the
        // before and after values.
        double initialMissed = coverage.MissedReachableAreaMm2;
        int addedPathCount = 0;

        for (int iteration = 0; iteration < MaximumIterations && !coverage.IsComplete; iteration++)
        {
            Paths64 missedArea = ClearingToolpathValidator.ToPaths64(coverage.MissedReachableRegions);

            if (missedArea.Count == 0)
            {
                break;
            }

            Paths64 fullMissedArea = ClearingToolpathValidator.OffsetPolygons(missedArea, toolpath.ToolRadius * 0.5);
            int passCountForIteration = 0;

            foreach (ClearingZoneToolpath zone in toolpath.Zones.OrderBy(zone => zone.SortIndex))
            {
                // Shrinking the zone's source region by the full tool radius leaves the area the
                // tool centre can occupy, and intersecting with it keeps added passes inside that
                // area.
                Paths64 detectedCenterPaths = ClearingToolpathValidator.ToPaths64(new[] { zone.SourceRegion });
                Paths64 recoverableCenterArea = ClearingToolpathValidator.OffsetPolygons(
                    detectedCenterPaths,
                    -toolpath.ToolRadius);
                Paths64 recoverableMissedArea = ClearingToolpathValidator.Intersection(
                    recoverableCenterArea,
                    fullMissedArea);
                // The step is the smaller of half the step-over and half the radius; a step-over
                // of 2 and a radius of 3 give min(1, 1.5) = 1.
                double cleanupStep = Math.Min(toolpath.StepOver * 0.5, toolpath.ToolRadius * 0.5);

                // Passes go straight into the toolpath being validated, so the revalidation below
                // already sees them.
                passCountForIteration += AppendFilledCenterPaths(
                    recoverableMissedArea,
                    cleanupStep,
                    toolpath.EffectiveToolDiameter,
                    zone.ResidualPasses);
            }

            if (passCountForIteration == 0)
            {
                break;
            }

            addedPathCount += passCountForIteration;
            double coverageBeforeIteration = coverage.MissedReachableAreaMm2;
            coverage = ClearingCoverageValidator.Validate(regions, toolpath, 0.0001);

            // For example, a missed area falling from 5.0 to 4.9999995 improves by 0.0000005,
            // which is at or below the tolerance, so the loop stops.
            if (coverageBeforeIteration - coverage.MissedReachableAreaMm2 <= ImprovementToleranceMm2)
            {
                break;
            }
        }

        // Ordering runs even when no passes were added.
        ClearingPathOrderOptimizer.Optimize(toolpath);

        return new ClearingResidualBuildResult(
            addedPathCount,
            initialMissed,
            coverage.MissedReachableAreaMm2);
    }

    private static int AppendFilledCenterPaths(
        Paths64 centerArea,
        double step,
        double toolDiameter,
        ICollection<ToolpathContour> destination)
    {
        if (centerArea.Count == 0 || step <= 0)
        {
            return 0;
        }

        // The area's own boundary forms the first ring. Each further ring is offset from the
        // original area by passIndex*step rather than from the previous ring, until the offset
        // leaves nothing.
        int passCount = AppendContours(centerArea, toolDiameter, destination);

        for (int passIndex = 1; passIndex <= MaximumOffsetsPerIteration; passIndex++)
        {
            Paths64 offsetArea = ClearingToolpathValidator.OffsetPolygons(centerArea, -(passIndex * step));

            if (offsetArea.Count == 0)
            {
                return passCount;
            }

            passCount += AppendContours(offsetArea, toolDiameter, destination);
        }

        // This is reached only if the area is still non-empty after 10,000 inward offsets.
        throw new InvalidOperationException("Residual clearing exceeded the maximum number of cleanup offsets.");
    }

    private static int AppendContours(
        Paths64 paths,
        double toolDiameter,
        ICollection<ToolpathContour> destination)
    {
        var count = 0;

        foreach (Path64 path in paths)
        {
            // Paths with fewer than three points, or with an absolute area of at most one square
            // integer unit (1e-12 after scaling), are dropped.
            if (path.Count < 3 || Math.Abs(Clipper.Area(path)) <= 1.0)
            {
                continue;
            }

            var contour = new ToolpathContour { ToolDiameter = toolDiameter };

            foreach (Point64 point in path)
            {
                contour.Path.Add((point.X / Scale, point.Y / Scale));
            }

            // Repeating the first point closes the contour, so the order optimizer rotates it
            // rather than reversing it.
            contour.Path.Add(contour.Path[0]);
            destination.Add(contour);
            count++;
        }

        return count;
    }
}

/// <summary>
/// Summarizes residual-pass generation and remaining validation coverage.
/// </summary>
/// <param name="AddedPassCount">Number of contour paths appended.</param>
/// <param name="InitialMissedReachableAreaMm2">Missed reachable area before residual processing.</param>
/// <param name="RemainingMissedReachableAreaMm2">Missed reachable area after residual processing.</param>
public sealed record ClearingResidualBuildResult(
    int AddedPassCount,
    double InitialMissedReachableAreaMm2,
    double RemainingMissedReachableAreaMm2);
