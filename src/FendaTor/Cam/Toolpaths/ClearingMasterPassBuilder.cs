using Clipper2Lib;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Validation;
using FendaTor.Regions;
using static FendaTor.Regions.ClearingRegionBuilder;

namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// Builds the first clearing pass only, one zone per reachable region.
/// </summary>
public static class ClearingMasterPassBuilder
{
   /// <summary>
   /// Creates one master centreline contour set for every clearing region by
   /// eroding the region with the effective tool radius. Regions that vanish
   /// under the erosion are recorded as unreachable.
   /// </summary>
   public static ClearingToolpath Build(
      IReadOnlyList<ClearingRegion> clearingRegions,
      Tool tool,
      double cutDepth,
      double overlapPercentage)
   {
      ArgumentNullException.ThrowIfNull(clearingRegions);
      ArgumentNullException.ThrowIfNull(tool);
      if (!double.IsFinite(cutDepth) || cutDepth < 0)
      {
         throw new ArgumentOutOfRangeException(nameof(cutDepth));
      }

      // Overlap is a fraction, not a percentage: 1 would make the step-over zero.
      if (!double.IsFinite(overlapPercentage) ||
          overlapPercentage < 0 ||
          overlapPercentage >= 1)
      {
         throw new ArgumentOutOfRangeException(nameof(overlapPercentage));
      }

      // The diameter follows the shared cut-depth calculation instead of the
      // tool's shank diameter.
      double toolDiameter = ToolGeometryCalculator.CalculateEffectiveCuttingDiameter(
         tool,
         cutDepth);
      double toolRadius = toolDiameter / 2;
      // Example: a 0.2 mm effective diameter with 0.25 overlap gives a 0.15 mm step-over.
      double stepOver = toolDiameter * (1 - overlapPercentage);
      if (toolDiameter <= 0 || stepOver <= 0)
      {
         throw new InvalidOperationException(
            "Clearing tool diameter and step-over must be positive.");
      }

      ClearingToolpath toolpath = new()
      {
         ToolId = tool.ToolId,
         CutDepth = cutDepth,
         EffectiveToolDiameter = toolDiameter,
         PassOverlap = overlapPercentage,
         StepOver = stepOver
      };

      // Regions are processed by sort index so zones keep a stable machining order.
      foreach (ClearingRegion clearingRegion in clearingRegions.OrderBy(region => region.SortIndex))
      {
         // The toolpath is defined by the tool centreline, so each region is
         // eroded by the tool radius before its contours are generated.
         Paths64 toolPath = ClearingToolpathValidator.OffsetPolygons(
            ClearingToolpathValidator.ToPaths64(new ClearingRegion[] { clearingRegion }),
            -toolRadius);
         if (toolPath.Count == 0)
         {
            // A geometrically valid region may still be too small for the tool.
            // Record it instead of throwing away the entire batch.
            toolpath.UnreachableRegions.Add(clearingRegion);
            continue;
         }

         ClearingZoneToolpath zone = new()
         {
            SortIndex = clearingRegion.SortIndex,
            SourceRegion = clearingRegion
         };
         AppendContours(toolPath, toolDiameter, zone.MasterContours);
         // A zone whose offset paths all have fewer than three points is left out entirely, not
         // reported as unreachable.
         if (zone.MasterContours.Count > 0)
         {
            toolpath.Zones.Add(zone);
         }
      }

      return toolpath;
   }

   private static void AppendContours(
      Paths64 paths,
      double toolDiameter,
      ICollection<ToolpathContour> destination)
   {
      foreach (PathD path in ClearingToolpathValidator.ToPathsD(paths))
      {
         // Paths with fewer than three points cannot form a closed contour.
         if (path.Count < 3)
         {
            continue;
         }

         ToolpathContour contour = new()
         {
            ToolDiameter = toolDiameter
         };
         foreach (PointD point in path)
         {
            contour.Path.Add((point.x, point.y));
         }
         // The first point is repeated so every contour is explicitly closed.
         contour.Path.Add(contour.Path[0]);
         destination.Add(contour);
      }
   }
}
