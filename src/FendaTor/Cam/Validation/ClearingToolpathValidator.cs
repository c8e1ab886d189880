/*
 * Checks a clearing toolpath for sound geometry and for where the swept cutter lands relative to
 * the board and protected areas. Validate first checks the tool diameter and zones, and checks
 * that each contour is closed. It then converts everything to integer Clipper paths scaled by
 * Scale and builds the swept area as a tool-radius band around each pass. Finally it measures how
 * much of that area lies outside the slightly grown board and inside the slightly shrunk
 * copper-plus-keep-out region. Problems go into Errors, unreachable regions go into Warnings, and
 * both measured areas are stored on the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;
using FendaTor.Cam.Toolpaths;
using FendaTor.Regions;

namespace FendaTor.Cam.Validation;

/// <summary>
/// Proves that the swept clearing tool remains inside the board and never
/// encroaches on copper or configured keep-outs.
/// </summary>
public static class ClearingToolpathValidator
{
    /// <summary>
    /// Millimetres are multiplied by this before rounding to Clipper's integer coordinates, so 1 mm
    /// becomes 1,000,000 units and 12.3456789 mm becomes 12,345,679.
    /// </summary>
    private const double Scale = 1_000_000;
    private const double ClosureToleranceMm = 1e-6;
    /// <summary>
    /// Areas at or below this many mm² are treated as zero, which absorbs rounding slivers from the
    /// integer offsets.
    /// </summary>
    private const double AreaToleranceMm2 = 1e-6;

    /// <summary>
    /// Findings are collected rather than returned early, so one call reports every problem it
    /// finds; only bad arguments throw.
    /// </summary>
    public static ClearingToolpathValidationResult Validate(
        ClearingToolpath toolpath,
        PathsD boardSubstrate,
        IEnumerable<CopperSurface> protectedCopper,
        double extraCopperClearance = 0,
        PathsD? keepOuts = null,
        double boundaryToleranceMm = 0.01,
        bool allowToolSizedContourReduction = true,
        bool allowPreviousContourSettling = true)
    {
        ArgumentNullException.ThrowIfNull(toolpath);
        ArgumentNullException.ThrowIfNull(boardSubstrate);
        ArgumentNullException.ThrowIfNull(protectedCopper);
        if (!double.IsFinite(extraCopperClearance) || extraCopperClearance < 0)
            throw new ArgumentOutOfRangeException(nameof(extraCopperClearance));
        if (!double.IsFinite(boundaryToleranceMm) || boundaryToleranceMm < 0)
            throw new ArgumentOutOfRangeException(nameof(boundaryToleranceMm));

        var result = new ClearingToolpathValidationResult();
        if (toolpath.EffectiveToolDiameter <= 0)
            result.Errors.Add("The effective clearing-tool diameter is not positive.");
        if (allowPreviousContourSettling && toolpath.Zones.Count == 0)
            result.Errors.Add("No reachable clearing zones produced a toolpath.");

        foreach (var zone in toolpath.Zones)
        {
            if (allowToolSizedContourReduction && zone.MasterContours.Count == 0)
                result.Errors.Add($"Clearing zone {zone.SortIndex} has no master contour.");
            ValidateClosedPaths(zone.MasterContours, zone.SortIndex, "master contour", result);
            ValidateClosedPaths(zone.ClearingPasses, zone.SortIndex, "clearing pass", result);
            ValidateClosedPaths(zone.ResidualPasses, zone.SortIndex, "residual pass", result);
        }

        var machiningPasses = toolpath.EnumerateMachiningOrder();
        var swept = BuildSweptArea(machiningPasses, toolpath.ToolRadius);
        var board = Normalize(ToPaths64(boardSubstrate));
        // Growing the board by the tolerance means a cutter that passes within boundaryToleranceMm
        // of the edge is not counted as leaving it.
        var boardBoundary = boundaryToleranceMm > 0
            ? OffsetPolygons(board, boundaryToleranceMm)
            : board;
        // Whatever part of the swept area the grown board does not cover is the excursion; with an
        // empty board, the whole swept area counts.
        var outside = Difference(swept, boardBoundary);
        result.OutsideBoardAreaMm2 = AreaMm2(outside);
        if (result.OutsideBoardAreaMm2 > AreaToleranceMm2)
        {
            result.Errors.Add(
                $"The clearing tool leaves the board boundary by {result.OutsideBoardAreaMm2:0.######} mm².");
        }

        var protectedArea = Normalize(ToPaths64(protectedCopper));
        // The copper is grown by the extra clearance before keep-outs are added, so keep-outs get
        // no extra margin.
        if (extraCopperClearance > 0 && protectedArea.Count > 0)
            protectedArea = OffsetPolygons(protectedArea, extraCopperClearance);
        if (keepOuts is not null && keepOuts.Count > 0)
        {
            // Keep-outs are appended and re-unioned so that overlaps with copper are not counted
            // twice in the collision area.
            protectedArea.AddRange(ToPaths64(keepOuts));
            protectedArea = Normalize(protectedArea);
        }
        // Shrinking by the same tolerance used on the board lets the tool graze protected edges by
        // up to boundaryToleranceMm without an error.
        if (boundaryToleranceMm > 0 && protectedArea.Count > 0)
            protectedArea = OffsetPolygons(protectedArea, -boundaryToleranceMm);

        var collision = Intersection(swept, protectedArea);
        result.ProtectedAreaCollisionMm2 = AreaMm2(collision);
        if (result.ProtectedAreaCollisionMm2 > AreaToleranceMm2)
        {
            result.Errors.Add(
                $"The clearing tool intersects protected copper or a keep-out by {result.ProtectedAreaCollisionMm2:0.######} mm².");
        }

        // Unreachable regions only produce a warning, so they leave IsValid true.
        if (toolpath.UnreachableRegions.Count > 0)
        {
            result.Warnings.Add(
                $"{toolpath.UnreachableRegions.Count} clearing region(s) are unreachable " +
                "with the selected tool.");
        }

        return result;
    }

    /// <summary>
    /// Contours are numbered from 1 within each collection, and one with too few points is reported
    /// once and skips the gap test. The gap is the straight distance between the first and last
    /// points: (0,0) and (0,0.002) give 0.002 mm, which is above ClosureToleranceMm, so the contour
    /// is reported as open.
    /// </summary>
    private static void ValidateClosedPaths(
        IEnumerable<ToolpathContour> contours,
        int zoneIndex,
        string description,
        ClearingToolpathValidationResult result)
    {
        var index = 0;
        foreach (var contour in contours)
        {
            index++;
            // Four points is the smallest closed path: a triangle plus its repeated starting
            // point.
            if (contour.Path.Count < 4)
            {
                result.Errors.Add($"Zone {zoneIndex} {description} {index} has too few points.");
                continue;
            }

            var first = contour.Path[0];
            var last = contour.Path[^1];
            var gap = Math.Sqrt(Math.Pow(last.X - first.X, 2) + Math.Pow(last.Y - first.Y, 2));
            if (gap > ClosureToleranceMm)
            {
                result.Errors.Add(
                    $"Zone {zoneIndex} {description} {index} is open " +
                    $"by {gap:0.######} mm.");
            }
        }
    }

    /// <summary>
    /// Each pass becomes a band of half-width toolRadius, which is the area a cutter of that
    /// diameter touches while following it. All bands are unioned so that overlapping passes are
    /// counted once.
    /// </summary>
    internal static Paths64 BuildSweptArea(IEnumerable<ToolpathContour> contours, double toolRadius)
    {
        var result = new Paths64();
        foreach (var contour in contours)
        {
            // Closure is judged on the raw millimetre points, per axis, because ToPath64 drops the
            // repeated end point and would hide it.
            var closed = contour.Path.Count > 2 &&
                         Math.Abs(contour.Path[0].X - contour.Path[^1].X) <= ClosureToleranceMm &&
                         Math.Abs(contour.Path[0].Y - contour.Path[^1].Y) <= ClosureToleranceMm;
            var path = ToPath64(contour.Path);
            // Once the closing point is dropped, a closed loop needs three distinct points to
            // enclose anything, and an open path needs two to have a direction.
            if (path.Count < 2 || closed && path.Count < 3)
                continue;

            var offset = new ClipperOffset();
            offset.AddPath(
                path,
                JoinType.Round,
                closed ? EndType.Joined : EndType.Round);
            var band = new Paths64();
            offset.Execute(toolRadius * Scale, band);
            result.AddRange(band);
        }

        return Normalize(result);
    }

    /// <summary>
    /// Unlike the copper overload, this one unions its output before returning it.
    /// </summary>
    internal static Paths64 ToPaths64(IEnumerable<ClearingRegionBuilder.ClearingRegion> regions)
    {
        var result = new Paths64();
        foreach (var region in regions)
        {
            result.Add(ToPath64(region.Outline));
            result.AddRange(region.Holes.Select(ToPath64));
        }

        return Normalize(result);
    }

    private static Paths64 ToPaths64(IEnumerable<CopperSurface> surfaces)
    {
        var result = new Paths64();
        foreach (var surface in surfaces)
        {
            result.Add(ToPath64(surface.Outline));
            result.AddRange(surface.Holes.Select(ToPath64));
        }

        return result;
    }

    internal static Paths64 ToPaths64(PathsD paths) =>
        new(paths.Select(path => ToPath64(path.Select(point => (point.x, point.y)))));

    internal static Path64 ToPath64(IReadOnlyList<(double X, double Y)> points) =>
        ToPath64(points.AsEnumerable());

    /// <summary>
    /// Consecutive points that round to the same integer point are dropped. A final point equal to
    /// the first is also removed, because Clipper treats these paths as implicitly closed.
    /// </summary>
    private static Path64 ToPath64(IEnumerable<(double X, double Y)> points)
    {
        var result = new Path64();
        foreach (var (x, y) in points)
        {
            var point = new Point64((long)Math.Round(x * Scale), (long)Math.Round(y * Scale));
            if (result.Count == 0 || result[^1] != point)
                result.Add(point);
        }
        if (result.Count > 1 && result[0] == result[^1])
            result.RemoveAt(result.Count - 1);
        return result;
    }

    /// <summary>
    /// A positive distance grows the polygons and a negative one shrinks them, with rounded
    /// corners; the result is unioned.
    /// </summary>
    internal static Paths64 OffsetPolygons(Paths64 paths, double distance)
    {
        if (paths.Count == 0)
            return new Paths64();
        var offset = new ClipperOffset();
        offset.AddPaths(paths, JoinType.Round, EndType.Polygon);
        var result = new Paths64();
        offset.Execute(distance * Scale, result);
        return Normalize(result);
    }

    /// <summary>
    /// A NonZero union merges overlapping paths into one set of non-overlapping polygons; an empty
    /// input returns an empty set without calling Clipper.
    /// </summary>
    internal static Paths64 Normalize(Paths64 paths)
    {
        if (paths.Count == 0)
            return new Paths64();
        var clip = new Clipper64();
        clip.AddSubject(paths);
        var result = new Paths64();
        clip.Execute(ClipType.Union, FillRule.NonZero, result);
        return result;
    }

    internal static Paths64 Difference(Paths64 subject, Paths64 clip) =>
        Boolean(subject, clip, ClipType.Difference);

    internal static Paths64 Intersection(Paths64 subject, Paths64 clip) =>
        Boolean(subject, clip, ClipType.Intersection);

    /// <summary>
    /// An empty clip set is left out, so Difference returns the subject and Intersection returns
    /// nothing.
    /// </summary>
    private static Paths64 Boolean(Paths64 subject, Paths64 clip, ClipType type)
    {
        if (subject.Count == 0)
            return new Paths64();
        var clipper = new Clipper64();
        clipper.AddSubject(subject);
        if (clip.Count > 0)
            clipper.AddClip(clip);
        var result = new Paths64();
        clipper.Execute(type, FillRule.NonZero, result);
        return result;
    }

    /// <summary>
    /// Signed areas are summed so that oppositely wound holes subtract, then the total is divided
    /// by Scale squared: a 1 mm square of 1e12 units² yields 1 mm².
    /// </summary>
    internal static double AreaMm2(Paths64 paths) =>
        Math.Abs(paths.Sum(Clipper.Area)) / (Scale * Scale);

    internal static PathsD ToPathsD(Paths64 paths) =>
        new(paths.Select(path => new PathD(path.Select(point =>
            new PointD(point.X / Scale, point.Y / Scale)))));
}

/// <summary>
/// Only Errors decide validity; Warnings and the two measured areas are informational.
/// </summary>
public sealed class ClearingToolpathValidationResult
{
    public List<string> Errors { get; } = [];
    public List<string> Warnings { get; } = [];
    public double ProtectedAreaCollisionMm2 { get; internal set; }
    public double OutsideBoardAreaMm2 { get; internal set; }
    public bool IsValid => Errors.Count == 0;
}
