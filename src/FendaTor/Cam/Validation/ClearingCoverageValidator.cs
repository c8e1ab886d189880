/*
 * Checks whether a clearing toolpath covers the requested regions by comparing the tool's swept
 * area with the part of those regions that a tool of that radius can reach. Validate converts the
 * regions to integer paths and finds the reachable area with an inward then an outward offset by
 * the tool radius. It then subtracts the swept area and reports the missed reachable area and the
 * unreachable area in a ClearingCoverageResult.
 */
using Clipper2Lib;
using FendaTor.Cam.Toolpaths;
using static FendaTor.Regions.ClearingRegionBuilder;

namespace FendaTor.Cam.Validation;

/// <summary>Clearing-specific coverage comparison.</summary>
public static class ClearingCoverageValidator
{
    public static ClearingCoverageResult Validate(IReadOnlyList<ClearingRegion> requestedRegions, ClearingToolpath toolpath, double areaToleranceMm2 = 0.0001)
    {
        ArgumentNullException.ThrowIfNull(requestedRegions);
        ArgumentNullException.ThrowIfNull(toolpath);
        if (!double.IsFinite(areaToleranceMm2) || areaToleranceMm2 < 0) throw new ArgumentOutOfRangeException(nameof(areaToleranceMm2));
        var requested = ClearingToolpathValidator.ToPaths64(requestedRegions);
        // Morphological opening: regions narrower than the tool are unreachable; ordinary regions keep full footprints.
        var reachable = ClearingToolpathValidator.OffsetPolygons(ClearingToolpathValidator.OffsetPolygons(requested, -toolpath.ToolRadius), toolpath.ToolRadius);
        // Intersecting with the requested shape keeps the reachable area inside the original
        // outline, so the unreachable difference below holds only area the tool cannot enter.
        reachable = ClearingToolpathValidator.Intersection(requested, reachable);
        var swept = ClearingToolpathValidator.BuildSweptArea(toolpath.EnumerateMachiningOrder(), toolpath.ToolRadius);
        var missedReachable = ClearingToolpathValidator.Difference(reachable, swept);
        var unreachable = ClearingToolpathValidator.Difference(requested, reachable);
        var missedArea = ClearingToolpathValidator.AreaMm2(missedReachable);
        var unreachableArea = ClearingToolpathValidator.AreaMm2(unreachable);
        // Completeness depends only on the missed reachable area, so unreachable area of any size
        // does not fail the check.
        return new ClearingCoverageResult
        {
            IsComplete = missedArea <= areaToleranceMm2,
            MissedReachableAreaMm2 = missedArea,
            UnreachableAreaMm2 = unreachableArea,
            MissedReachableRegions = ClearingToolpathValidator.ToPathsD(missedReachable),
            UnreachableRegions = ClearingToolpathValidator.ToPathsD(unreachable)
        };
    }
}

public sealed class ClearingCoverageResult
{
    public bool IsComplete { get; init; }
    public double MissedReachableAreaMm2 { get; init; }
    public double UnreachableAreaMm2 { get; init; }
    /// <summary>
    /// This is true whenever any unreachable area exists, even an area smaller than the tolerance
    /// that IsComplete allows.
    /// </summary>
    public bool HasRestMaterial => UnreachableAreaMm2 > 0;
    public PathsD MissedReachableRegions { get; init; } = [];
    public PathsD UnreachableRegions { get; init; } = [];
}
