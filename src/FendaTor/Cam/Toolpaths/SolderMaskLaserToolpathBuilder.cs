/*
 * Turns pad and via footprints into a laser-ablation toolpath with one pocket per footprint. Build
 * checks the pattern and numeric settings, derives the line spacing and outlines every pad and
 * via. TryAddPocket then asks SolderMaskPatternBuilder for either concentric loops or raster lines
 * inset by the beam radius. Footprints whose outline is missing, degenerate or yields no contours
 * are counted as skipped instead of failing the build.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths.ToolPathHelpers;
using FendaTor.Core.Settings;
using FendaTor.Geometry;
using FendaTor.Regions;

namespace FendaTor.Cam.Toolpaths;

public static class SolderMaskLaserToolpathBuilder
{
    public static LaserAblationBuildResult Build(IReadOnlyList<Pad> pads, IReadOnlyList<Via> vias, string layer, LaserAblationPattern pattern, double beamDiameter, double passOverlapPercent, LaserPathDirection direction, int passes, double powerValue, double feedRate)
    {
        // Only these three patterns are handled, and any other enum value throws before any
        // geometry is built.
        if (pattern != LaserAblationPattern.Concentric && pattern != LaserAblationPattern.HorizontalRaster && pattern != LaserAblationPattern.VerticalRaster)
            throw new NotSupportedException($"Laser-ablation pattern '{pattern}' is not implemented.");
        ValidateInputs(beamDiameter, passOverlapPercent, passes, powerValue, feedRate);
        // This is the distance between adjacent passes: a 0.1 beam at 25% overlap gives 0.1 × 0.75
        // = 0.075. ValidateInputs keeps overlap below 100, so the spacing stays positive.
        double lineSpacing = beamDiameter * (1.0 - passOverlapPercent / 100.0);
        var toolpath = new LaserAblationToolpath
        {
            Layer = layer, Pattern = pattern, Direction = direction, BeamDiameter = beamDiameter,
            PassOverlapPercent = passOverlapPercent, LineSpacing = lineSpacing, Passes = passes,
            PowerValue = powerValue, FeedRate = feedRate
        };
        int skippedPads = 0;
        int skippedVias = 0;

        // The pattern builder uses the beam radius as the inset from the outline, so the beam's
        // centre runs half a beam width inside the footprint edge.
        double beamRadius = beamDiameter / 2.0;

        foreach (Pad pad in pads)
        {
            var polygon = PadPolygonBuilder.BuildPadOutline(pad);
            // A false result means no pocket was added for this footprint, and the skip counts
            // report those cases.
            if (!TryAddPocket(toolpath, polygon, pattern, beamRadius, lineSpacing, direction))
                skippedPads++;
        }

        foreach (Via via in vias)
        {
            var polygon = ViaPolygonBuilder.BuildViaOutline(via);
            if (!TryAddPocket(toolpath, polygon, pattern, beamRadius, lineSpacing, direction))
                skippedVias++;
        }

        return new LaserAblationBuildResult { Toolpath = toolpath, SkippedPads = skippedPads, SkippedVias = skippedVias };
    }

    /// <summary>
    /// Same as Build with the Concentric pattern fixed.
    /// </summary>
    public static LaserAblationBuildResult BuildInsideOutConcentric(IReadOnlyList<Pad> pads, IReadOnlyList<Via> vias, string layer, double beamDiameter, double passOverlapPercent, LaserPathDirection direction, int passes, double powerValue, double feedRate)
    {
        return Build(pads, vias, layer, LaserAblationPattern.Concentric, beamDiameter, passOverlapPercent, direction, passes, powerValue, feedRate);
    }

    private static void ValidateInputs(double beamDiameter, double passOverlapPercent, int passes, double powerValue, double feedRate)
    {
        if (!double.IsFinite(beamDiameter) || beamDiameter <= 0.0)
            throw new ArgumentOutOfRangeException(nameof(beamDiameter), "Laser beam diameter must be greater than zero.");
        // An overlap of 100% or more would make the line spacing zero or negative, and the pattern
        // builders return nothing for a non-positive spacing.
        if (!double.IsFinite(passOverlapPercent) || passOverlapPercent < 0.0 || passOverlapPercent >= 100.0)
            throw new ArgumentOutOfRangeException(nameof(passOverlapPercent), "Laser pass overlap must be between zero and less than 100 percent.");
        if (passes < 1) throw new ArgumentOutOfRangeException(nameof(passes), "Laser passes must be at least one.");
        if (!double.IsFinite(powerValue) || powerValue < 0.0) throw new ArgumentOutOfRangeException(nameof(powerValue), "Laser power must be a finite, non-negative controller value.");
        if (!double.IsFinite(feedRate) || feedRate <= 0.0) throw new ArgumentOutOfRangeException(nameof(feedRate), "Laser feed rate must be a finite value greater than zero.");
    }

    /// <summary>
    /// Builds the contours for one outline and appends them as a new pocket. It returns false when
    /// the outline is null, has fewer than three points or produces no contours, and adds no empty
    /// pocket in those cases.
    /// </summary>
    private static bool TryAddPocket(LaserAblationToolpath toolpath, List<(double X, double Y)>? polygon, LaserAblationPattern pattern, double beamRadius, double lineSpacing, LaserPathDirection direction)
    {
        if (polygon == null || polygon.Count < 3) return false;
        List<List<(double X, double Y)>> contours;
        if (pattern == LaserAblationPattern.Concentric)
        {
            // Maps the laser direction onto loop winding; any value other than Clockwise becomes
            // CCW.
            var loopDirection = direction == LaserPathDirection.Clockwise ? PathDirection.CW : PathDirection.CCW;
            contours = SolderMaskPatternBuilder.AddInsideOutConcentricLoops(polygon, beamRadius, lineSpacing, loopDirection);
        }
        else
            contours = SolderMaskPatternBuilder.AddRasterLines(polygon, beamRadius, lineSpacing, pattern == LaserAblationPattern.HorizontalRaster, direction);
        // No contours means the inset consumed the whole footprint or the outline collapsed during
        // sanitising.
        if (contours.Count == 0) return false;

        var pocket = new SolderMaskPocket();
        pocket.Contours.AddRange(contours);
        toolpath.Pockets.Add(pocket);
        return true;
    }
}
