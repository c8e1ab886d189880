/*
 * Builds end-mill solder-mask toolpaths made of pockets, one per pad or via footprint. The builder
 * checks its inputs and derives an initial inset and a stepover from the tool's TipSize. Each
 * outline is then either rejected as too small by its bounding box or filled with inside-out
 * concentric loops from SolderMaskPatternBuilder. Finally the pockets are reordered into
 * serpentine rows by their centres, so consecutive pockets lie near each other. Rejected
 * footprints are counted in the result, while degenerate outlines are dropped silently.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Toolpaths.ToolPathHelpers;
using FendaTor.Core.Settings;
using FendaTor.Geometry;
using FendaTor.Regions;

namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// End-mill solder-mask removal toolpath.
///
/// Semantics:
/// - For each pad and via footprint:
///   build insets of that footprint using tool size + optional extra inset,
///   then emit concentric loops from the center outward.
/// </summary>
public sealed class SolderMaskToolpath : IManufacturingToolpath, ISolderMaskPreviewToolpath
{
    public JobType JobType => JobType.SolderMaskRemoval;

    public string Layer { get; set; } = "";

    public Tool? Tool { get; set; }

    public double CutDepth { get; set; }

    /// <summary>
    /// Build rejects values below one, so a built toolpath always holds at least one.
    /// </summary>
    public int RemovalPasses { get; set; } = 1;

    /// <summary>
    /// After Build this list is in serpentine row order, not input order.
    /// </summary>
    public List<SolderMaskPocket> Pockets { get; } = new();
}

public sealed class SolderMaskPocket
{
    /// <summary>
    /// Each entry is one path in the order the pattern builder returned it: for concentric loops,
    /// innermost ring first.
    /// </summary>
    public List<List<(double X, double Y)>> Contours { get; } = new();
}

public sealed class SolderMaskBuildResult
{
    public SolderMaskToolpath? Toolpath { get; set; }
    /// <summary>
    /// Counts only footprints rejected by ToolTooLargeForPolygon; null or degenerate outlines and
    /// footprints yielding no loops are not counted.
    /// </summary>
    public int SkippedPads { get; set; }
    public int SkippedVias { get; set; }
}

public static class SolderMaskToolpathBuilder
{
    public static SolderMaskBuildResult Build(
        IReadOnlyList<Pad> pads,
        IReadOnlyList<Via> vias,
        Tool tool,
        string layer,
        double overlapPercent,
        double innerOffset,
        PathDirection direction,
        double cutDepth = 0.0,
        int removalPasses = 1)
    {
        // Validation throws before any toolpath is created. cutDepth must be finite and
        // non-negative and removalPasses at least one; both are stored as given.
        if (tool == null) throw new ArgumentNullException(nameof(tool));
        if (innerOffset < 0.0)
            throw new ArgumentOutOfRangeException(nameof(innerOffset), "Solder-mask inner offset must be zero or greater.");
        if (!double.IsFinite(cutDepth) || cutDepth < 0.0)
            throw new ArgumentOutOfRangeException(nameof(cutDepth));
        if (removalPasses < 1)
            throw new ArgumentOutOfRangeException(nameof(removalPasses));

        var toolpath = new SolderMaskToolpath
        {
            Layer = layer,
            Tool = tool,
            CutDepth = cutDepth,
            RemovalPasses = removalPasses
        };
        int skippedPads = 0;
        int skippedVias = 0;

        double endMillRadius = tool.TipSize;
        // A non-positive TipSize returns the empty toolpath straight away, so no footprint is
        // outlined and both skip counts stay zero.
        if (endMillRadius <= 0.0)
            return new SolderMaskBuildResult { Toolpath = toolpath, SkippedPads = skippedPads, SkippedVias = skippedVias };

        // This is the first ring's distance inside the outline: half the TipSize plus innerOffset.
        // For example, TipSize 0.2 and innerOffset 0.05 give 0.15.
        double initialInset = (endMillRadius / 2.0) + innerOffset;
        // This is the distance between successive rings: TipSize 0.2 at 40% overlap gives 0.2 ×
        // 0.6 = 0.12. An overlap of 100% or more makes it zero or negative.
        double stepover = endMillRadius * (1.0 - overlapPercent / 100.0);

        // A tiny or non-positive stepover falls back to a tenth of TipSize, which keeps the ring
        // loop advancing. TipSize 0.2 at 100% overlap becomes 0.02.
        if (stepover <= 0.0001)
            stepover = endMillRadius * 0.1;

        foreach (var pad in pads)
        {
            var poly = PadPolygonBuilder.BuildPadOutline(pad);
            // Missing or degenerate outlines are skipped without counting toward SkippedPads.
            if (poly == null || poly.Count < 3)
                continue;

            // Footprints too narrow to take the inset from both sides are the only ones counted as
            // skipped.
            if (ToolTooLargeForPolygon(poly, initialInset))
            {
                skippedPads++;
                continue;
            }

            // Concentric loops from the footprint middle out to the requested offset.
            var pocket = new SolderMaskPocket();
            var loops = SolderMaskPatternBuilder.AddInsideOutConcentricLoops(poly, initialInset, stepover, direction);
            pocket.Contours.AddRange(loops);

            // A footprint that passes the size check can still yield no loops after Clipper
            // rounding, and it is then dropped without being counted.
            if (pocket.Contours.Count > 0)
                toolpath.Pockets.Add(pocket);
        }

        foreach (var via in vias)
        {
            var poly = ViaPolygonBuilder.BuildViaOutline(via);
            if (poly == null || poly.Count < 3)
                continue;

            if (ToolTooLargeForPolygon(poly, initialInset))
            {
                skippedVias++;
                continue;
            }

            // Concentric loops from the footprint middle out to the requested offset.
            var pocket = new SolderMaskPocket();
            var loops = SolderMaskPatternBuilder.AddInsideOutConcentricLoops(poly, initialInset, stepover, direction);
            pocket.Contours.AddRange(loops);

            if (pocket.Contours.Count > 0)
                toolpath.Pockets.Add(pocket);
        }

        // Sorting runs after both loops, so vias are interleaved with pads by position rather than
        // kept after them.
        SortPockets(toolpath);

        return new SolderMaskBuildResult
        {
            Toolpath = toolpath,
            SkippedPads = skippedPads,
            SkippedVias = skippedVias
        };
    }

    /// <summary>
    /// Bounding-box test: it returns true when twice the inset reaches the smaller of width and
    /// height. A 1.0 × 0.3 pad with inset 0.15 gives 0.3 &gt;= 0.3, so it is treated as too small.
    /// It reads poly[0], so callers must pass a non-empty list.
    /// </summary>
    private static bool ToolTooLargeForPolygon(List<(double X, double Y)> poly, double requiredInset)
    {
        double minX = poly[0].X;
        double maxX = poly[0].X;
        double minY = poly[0].Y;
        double maxY = poly[0].Y;

        foreach (var (X, Y) in poly)
        {
            if (X < minX) minX = X;
            if (X > maxX) maxX = X;
            if (Y < minY) minY = Y;
            if (Y > maxY) maxY = Y;
        }

        double width = maxX - minX;
        double height = maxY - minY;
        double minDimension = Math.Min(width, height);

        return requiredInset * 2.0 >= minDimension;
    }

    /// <summary>
    /// Groups pocket centres into rows from the top down and then alternates the direction of each
    /// row, so the tool snakes across the board instead of returning to the left edge every row.
    /// </summary>
    private static void SortPockets(SolderMaskToolpath toolpath)
    {
        if (toolpath == null || toolpath.Pockets.Count <= 1) return;

        var pocketsWithInfo = new List<PocketInfo>();
        foreach (var pocket in toolpath.Pockets)
        {
            var (centerX, centerY) = GetPocketCenter(pocket);
            pocketsWithInfo.Add(new PocketInfo { Pocket = pocket, X = centerX, Y = centerY });
        }

        // Sorts by descending Y and then ascending X, so rows are formed starting from the highest
        // pocket.
        pocketsWithInfo.Sort((a, b) =>
        {
            int yComp = -a.Y.CompareTo(b.Y);
            if (yComp != 0) return yComp;
            return a.X.CompareTo(b.X);
        });

        var rows = new List<List<PocketInfo>>();
        foreach (var info in pocketsWithInfo)
        {
            if (rows.Count == 0)
            {
                rows.Add(new List<PocketInfo> { info });
            }
            else
            {
                var lastRow = rows[rows.Count - 1];
                // Each candidate is compared with the row's first member, not a running average,
                // so a row cannot drift downward beyond the tolerance.
                double lastRowY = lastRow[0].Y;
                // This is a fixed band in coordinate units. Centres at Y 10.0, 8.5 and 7.5 group
                // as {10.0, 8.5} and then {7.5}, because 7.5 is 2.5 from 10.0.
                double tolerance = 2.0;

                if (Math.Abs(info.Y - lastRowY) <= tolerance)
                {
                    lastRow.Add(info);
                }
                else
                {
                    rows.Add(new List<PocketInfo> { info });
                }
            }
        }

        var reorderedPockets = new List<SolderMaskPocket>();
        for (int i = 0; i < rows.Count; i++)
        {
            var row = rows[i];
            // Even-indexed rows run by increasing X and odd-indexed rows by decreasing X, which
            // gives the zig-zag between rows.
            if (i % 2 == 0)
            {
                row.Sort((a, b) => a.X.CompareTo(b.X));
            }
            else
            {
                row.Sort((a, b) => b.X.CompareTo(a.X));
            }

            foreach (var pocketInfo in row)
            {
                reorderedPockets.Add(pocketInfo.Pocket);
            }
        }

        // Pockets has no setter, so the list is refilled in place.
        toolpath.Pockets.Clear();
        toolpath.Pockets.AddRange(reorderedPockets);
    }

    /// <summary>
    /// Returns the centre of the bounding box of the pocket's first contour, or the origin when
    /// there is nothing to measure.
    /// </summary>
    private static (double X, double Y) GetPocketCenter(SolderMaskPocket pocket)
    {
        if (pocket == null || pocket.Contours.Count == 0)
            return (0.0, 0.0);

        // With inside-out ordering, the first contour comes from the deepest inset level, so its
        // box centre approximates the footprint's middle.
        var outerBoundary = pocket.Contours[0];
        if (outerBoundary.Count == 0)
            return (0.0, 0.0);

        double minX = outerBoundary[0].X, maxX = outerBoundary[0].X;
        double minY = outerBoundary[0].Y, maxY = outerBoundary[0].Y;

        foreach (var point in outerBoundary)
        {
            if (point.X < minX) minX = point.X;
            if (point.X > maxX) maxX = point.X;
            if (point.Y < minY) minY = point.Y;
            if (point.Y > maxY) maxY = point.Y;
        }

        return ((minX + maxX) * 0.5, (minY + maxY) * 0.5);
    }

    /// <summary>
    /// Pairs a pocket with its cached centre so the sort and the row grouping do not recompute it.
    /// </summary>
    private sealed class PocketInfo
    {
        public SolderMaskPocket Pocket { get; set; } = null!;
        public double X { get; set; }
        public double Y { get; set; }
    }
}
