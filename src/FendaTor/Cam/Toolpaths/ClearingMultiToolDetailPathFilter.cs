using Clipper2Lib;
using FendaTor.Cam.Validation;

namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// Identifies residual contours and stock that are below the fine-detail
/// plan's effective machining resolution so the detail stage can omit them.
/// </summary>
public static class ClearingMultiToolDetailPathFilter
{
   public const double MinimumDetailSpanMm = 0.1;
   public const double MinimumDetailThicknessMm = 0.1;

   /// <summary>
   /// Splits stock into parts thick enough to machine and parts too narrow, by eroding and
   /// regrowing by half the minimum thickness.
   /// </summary>
   public static ClearingMultiToolStockThicknessFilterResult FilterNarrowStock(PathsD targetStock)
   {
      ArgumentNullException.ThrowIfNull(targetStock);

      Paths64 original = ClearingToolpathValidator.Normalize(
         ClearingToolpathValidator.ToPaths64(targetStock));

      // Eroding by 0.05 mm from each side removes any strip narrower than 0.1 mm.
      double preferredThickness = MinimumDetailThicknessMm / 2;
      Paths64 machinableStock = ClearingToolpathValidator.OffsetPolygons(
         original,
         -preferredThickness);
      // Nothing survives the erosion, so everything counts as ignored.
      Paths64 detailStock = machinableStock.Count == 0
         ? new Paths64()
         : ClearingToolpathValidator.OffsetPolygons(machinableStock, preferredThickness);
      // Regrowing rounds corners outward slightly, so the result is clipped back to the original
      // stock.
      Paths64 acceptedStock = ClearingToolpathValidator.Intersection(original, detailStock);
      Paths64 ignoredStock = ClearingToolpathValidator.Difference(original, acceptedStock);

      return new ClearingMultiToolStockThicknessFilterResult
      {
         MachinableStock = ClearingToolpathValidator.ToPathsD(acceptedStock),
         IgnoredStock = ClearingToolpathValidator.ToPathsD(ignoredStock),
         IgnoredStockMm2 = ClearingToolpathValidator.AreaMm2(ignoredStock)
      };
   }

   /// <summary>
   /// Removes contours below the machining resolution from the detail toolpath,
   /// collects them in a separate ignored toolpath and drops zones left empty.
   /// </summary>
   public static ClearingMultiToolDetailFilterResult Apply(
      ClearingToolpath detailToolpath)
   {
      ArgumentNullException.ThrowIfNull(detailToolpath);

      ClearingToolpath ignoredToolpath = new()
      {
         ToolId = detailToolpath.ToolId,
         CutDepth = detailToolpath.CutDepth,
         EffectiveToolDiameter = detailToolpath.EffectiveToolDiameter,
         PassOverlap = detailToolpath.PassOverlap,
         StepOver = detailToolpath.StepOver
      };
      int ignoredContourCount = 0;

      foreach (ClearingZoneToolpath zone in detailToolpath.Zones)
      {
         // Master contours are never filtered, so a zone with them always survives the later
         // empty-zone cleanup.
         List<ToolpathContour> ignoredClearing =
            [.. zone.ClearingPasses.Where(IsBelowMachiningResolution)];
         List<ToolpathContour> ignoredResidual =
            [.. zone.ResidualPasses.Where(IsBelowMachiningResolution)];
         if (ignoredClearing.Count == 0 && ignoredResidual.Count == 0)
         {
            continue;
         }

         ClearingZoneToolpath ignoredZone = new()
         {
            SortIndex = zone.SortIndex,
            SourceRegion = zone.SourceRegion
         };
         ignoredZone.ClearingPasses.AddRange(ignoredClearing);
         ignoredZone.ResidualPasses.AddRange(ignoredResidual);
         ignoredToolpath.Zones.Add(ignoredZone);
         ignoredContourCount += ignoredClearing.Count + ignoredResidual.Count;
         // The same contour objects are removed from the detail toolpath that were moved to the
         // ignored one.
         zone.ClearingPasses.RemoveAll(ignoredClearing.Contains);
         zone.ResidualPasses.RemoveAll(ignoredResidual.Contains);
      }

      detailToolpath.Zones.RemoveAll(zone =>
         zone.MasterContours.Count == 0 &&
         zone.ClearingPasses.Count == 0 &&
         zone.ResidualPasses.Count == 0);

      return new ClearingMultiToolDetailFilterResult
      {
         IgnoredContourCount = ignoredContourCount,
         IgnoredToolpath = ignoredToolpath
      };
   }

   /// <summary>
   /// Intersects the remaining stock with the area swept by the ignored toolpath
   /// together with the ignored narrow stock, merging overlaps rather than
   /// double-counting copper.
   /// </summary>
   public static double CalculateIgnoredStockMm2(
      PathsD stockAfterFilteredStage,
      ClearingMultiToolDetailFilterResult result)
   {
      ArgumentNullException.ThrowIfNull(stockAfterFilteredStage);
      ArgumentNullException.ThrowIfNull(result);
      // With no ignored contours and no ignored narrow stock the result is zero.
      if (!result.HasIgnoredGeometry)
      {
         return 0;
      }

      Paths64 stock = ClearingToolpathValidator.Normalize(
         ClearingToolpathValidator.ToPaths64(stockAfterFilteredStage));
      // The swept area and narrow stock are normalized together so overlaps are counted only once.
      Paths64 ignoredSwept = ClearingToolpathValidator.Normalize(
         new Paths64(
            ClearingToolpathValidator.BuildSweptArea(
               result.IgnoredToolpath.EnumerateMachiningOrder(),
               result.IgnoredToolpath.ToolRadius)
            .Concat(ClearingToolpathValidator.ToPaths64(result.IgnoredNarrowStock))));
      return ClearingToolpathValidator.AreaMm2(
         ClearingToolpathValidator.Intersection(stock, ignoredSwept));
   }

   private static bool IsBelowMachiningResolution(ToolpathContour contour)
   {
      // An empty contour cannot be machined and is treated as ignored.
      if (contour.Path.Count == 0)
      {
         return true;
      }

      double minimumX = contour.Path.Min(point => point.X);
      double maximumX = contour.Path.Max(point => point.X);
      double minimumY = contour.Path.Min(point => point.Y);
      double maximumY = contour.Path.Max(point => point.Y);
      // The larger side of the bounding box is used, so a long thin contour is kept.
      double boundingSpan = Math.Max(maximumX - minimumX, maximumY - minimumY);

      // Contours whose bounding span does not exceed MinimumDetailSpanMm are
      // below the machining resolution.
      return boundingSpan <= MinimumDetailSpanMm;
   }
}

/// <summary>
/// Result of applying the manufacturing resolution rules to a planned Detail toolpath.
/// </summary>
public sealed class ClearingMultiToolDetailFilterResult
{
   public int IgnoredContourCount { get; init; }
   /// <summary>
   /// Set after construction by the thickness filter step.
   /// </summary>
   public PathsD IgnoredNarrowStock { get; internal set; } = [];
   public int IgnoredNarrowStockPathCount => IgnoredNarrowStock.Count;
   /// <summary>
   /// True when either contours or narrow stock were ignored.
   /// </summary>
   public bool HasIgnoredGeometry => IgnoredContourCount > 0 || IgnoredNarrowStockPathCount > 0;
   public double IgnoredStockMm2
   {
      get; internal set;
   }
   public required ClearingToolpath IgnoredToolpath { get; init; }
}
