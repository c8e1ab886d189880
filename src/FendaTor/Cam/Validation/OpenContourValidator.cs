/*
 * Finds stretches of the expected isolation contour around each copper surface that the calculated
 * toolpath never comes near. For each surface, the outline and holes are rebuilt into an expected
 * single-pass contour. Each expected span is probed at sub-span midpoints against a grid index of
 * the actual toolpath's segments. Consecutive uncovered sub-spans become runs, and runs meeting at
 * a closed path's seam are merged. A surface that yields no expected contour is reported whole as
 * its closed outline.
 */
namespace FendaTor.Cam.Validation;

using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Core.Settings;
using FendaTor.Regions;

public static class OpenContourValidator
{
   /// <summary>
   /// Default largest distance, in path coordinate units, from a probe point to an actual segment
   /// for that point to count as covered.
   /// </summary>
   private const double DefaultCoverageTolerance = 0.1;

   /// <summary>
   /// A null calculated toolpath gives an empty index, so every expected contour comes back
   /// entirely as missing.
   /// </summary>
   public static List<List<(double X, double Y)>> FindMissingPaths(
      IReadOnlyCollection<CopperSurface> sourceSurfaces,
      Toolpath? calculatedToolpath,
      Tool tool,
      double cutDepth,
      CutSide cutSide,
      double extraOffset,
      double coverageTolerance = DefaultCoverageTolerance)
   {
      ArgumentNullException.ThrowIfNull(sourceSurfaces);
      ArgumentNullException.ThrowIfNull(tool);

      // The tolerance must be positive because span lengths are divided by half of it to get the
      // probe count.
      if (!double.IsFinite(coverageTolerance) || coverageTolerance <= 0)
      {
         throw new ArgumentOutOfRangeException(nameof(coverageTolerance));
      }

      List<List<(double X, double Y)>> missingPaths = [];
      ToolpathSegmentIndex actualSegments = new(
         calculatedToolpath?.Contours ?? Enumerable.Empty<ToolpathContour>(),
         coverageTolerance);

      foreach (CopperSurface surface in sourceSurfaces)
      {
         List<List<(double X, double Y)>> geometry = BuildSurfaceGeometry(surface);
         if (geometry.Count == 0)
         {
            continue;
         }

         // The expected path uses the same tool, cut side and offset, but a fixed single isolation
         // pass and no board boundary. The cut depth is passed as a magnitude, so a negative depth
         // is accepted.
         Toolpath expectedToolpath = ContourToolpathBuilder.Build(
            geometry,
            tool,
            Math.Abs(cutDepth),
            cutSide,
            extraOffset,
            ContourRangeMode.FixedPassCount,
            boardBoundary: null, isolationPasses: 1);

         // A surface whose geometry produces no expected contour is reported as missing in full.
         if (expectedToolpath.Contours.Count == 0)
         {
            missingPaths.Add(ClosePath(surface.Outline));
            continue;
         }

         foreach (ToolpathContour expectedContour in expectedToolpath.Contours)
         {
            missingPaths.AddRange(FindMissingRuns(expectedContour.Path, actualSegments, coverageTolerance));
         }
      }

      return missingPaths;
   }

   /// <summary>
   /// Keeps the outline and each hole that has at least three points; if none qualify, the caller
   /// skips the surface.
   /// </summary>
   private static List<List<(double X, double Y)>> BuildSurfaceGeometry(CopperSurface surface)
   {
      List<List<(double X, double Y)>> geometry = [];

      if (surface.Outline.Count >= 3)
      {
         geometry.Add(surface.Outline.ToList());
      }

      foreach (IReadOnlyList<(double X, double Y)> hole in surface.Holes)
      {
         if (hole.Count >= 3)
         {
            geometry.Add(hole.ToList());
         }
      }

      return geometry;
   }

   /// <summary>
   /// Returns maximal runs of consecutive uncovered sub-spans. The open run is kept across
   /// vertices, so a gap spanning several spans stays one run.
   /// </summary>
   private static List<List<(double X, double Y)>> FindMissingRuns(
      IReadOnlyList<(double X, double Y)> expectedPath,
      ToolpathSegmentIndex actualSegments,
      double coverageTolerance)
   {
      List<List<(double X, double Y)>> missingRuns = [];
      List<(double X, double Y)>? currentRun = null;
      if (expectedPath.Count < 2)
      {
         return missingRuns;
      }

      // Midpoint probes can bridge the sharp outside gap on a steep turn before the
      // tool tip arrives, so split spans by the allowed coverage distance before
      // testing the midpoint of each sub-span.
      double maximumProbeInterval = coverageTolerance / 2;

      for (int vertexIndex = 1; vertexIndex < expectedPath.Count; vertexIndex++)
      {
         (double X, double Y) spanStart = expectedPath[vertexIndex - 1];
         (double X, double Y) spanEnd = expectedPath[vertexIndex];
         double spanLength = Distance(spanStart, spanEnd);
         // Example: tolerance 0.1 gives a probe interval of 0.05, so a 0.23 span becomes ceil(4.6)
         // = 5 sub-spans. A zero-length span still gets one sub-span.
         int subspanCount = Math.Max(1, (int)Math.Ceiling(spanLength / maximumProbeInterval));

         for (int subspanIndex = 0; subspanIndex < subspanCount; subspanIndex++)
         {
            double startFraction = subspanIndex / (double)subspanCount;
            double endFraction = (subspanIndex + 1) / (double)subspanCount;
            (double X, double Y) subspanStart = Interpolate(spanStart, spanEnd, startFraction);
            (double X, double Y) subspanEnd = Interpolate(spanStart, spanEnd, endFraction);
            (double X, double Y) subspanMidpoint = Interpolate(subspanStart, subspanEnd, 0.5);

            // An uncovered sub-span opens a run at its start if none is open, then extends it to
            // its end, so adjacent sub-spans share points without duplicates.
            if (!actualSegments.HasSegmentWithin(subspanMidpoint, coverageTolerance))
            {
               if (currentRun == null)
               {
                  currentRun = [subspanStart];
               }

               currentRun.Add(subspanEnd);
               continue;
            }

            // A covered sub-span closes any open run.
            if (currentRun != null)
            {
               missingRuns.Add(currentRun);
               currentRun = null;
            }
         }
      }

      // A run still open at the last vertex is kept so it can be merged with the first run.
      if (currentRun != null)
      {
         missingRuns.Add(currentRun);
      }

      // A perfectly closed source path wraps from its closing point into its first
      // span. If coverage begins after that shared closure point, the run continues
      // through the start of the first gap and must not be split at the endpoint.
      MergeClosedPathEndRuns(missingRuns, expectedPath);

      return missingRuns;
   }

   /// <summary>
   /// Joins the last run onto the first when the path is closed and the two runs meet at the
   /// closing point, so one gap across the seam is reported once.
   /// </summary>
   private static void MergeClosedPathEndRuns(
      List<List<(double X, double Y)>> missingRuns,
      IReadOnlyList<(double X, double Y)> expectedPath)
   {
      // Closure and meeting checks use a fixed 0.001 distance, independent of the coverage
      // tolerance.
      if (missingRuns.Count < 2 || Distance(expectedPath[0], expectedPath[^1]) > 0.001)
      {
         return;
      }

      List<(double X, double Y)> firstRun = missingRuns[0];
      List<(double X, double Y)> lastRun = missingRuns[^1];
      (double X, double Y) closingPoint = lastRun[^1];

      if (Distance(closingPoint, firstRun[0]) > 0.001)
      {
         return;
      }

      // Preserve the closing endpoint exactly once, then continue from the first
      // missing point at the source path's beginning.
      lastRun.AddRange(firstRun.Skip(1));
      // The first run's points now end the last run, so its own entry is removed.
      missingRuns.RemoveAt(0);
   }

   /// <summary>
   /// Copies the points and appends the first point when the ends are over 0.001 apart; an empty
   /// input stays empty.
   /// </summary>
   private static List<(double X, double Y)> ClosePath(IReadOnlyList<(double X, double Y)> source)
   {
      List<(double X, double Y)> path = source.ToList();
      if (path.Count > 0 && Distance(path[0], path[^1]) > 0.001)
      {
         path.Add(path[0]);
      }
      return path;
   }

   private static (double X, double Y) Interpolate(
      (double X, double Y) start,
      (double X, double Y) end,
      double fraction)
   {
      return (
         start.X + ((end.X - start.X) * fraction),
         start.Y + ((end.Y - start.Y) * fraction));
   }

   private static double Distance((double X, double Y) start, (double X, double Y) end)
   {
      return Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2));
   }

   /// <summary>
   /// A uniform grid over the actual segments: each segment is listed in every cell its bounding
   /// box touches, so a query checks only nearby cells.
   /// </summary>
   private sealed class ToolpathSegmentIndex
   {
      private readonly Dictionary<(int X, int Y), List<Segment>> _cells = [];
      private readonly double _cellSize;

      public ToolpathSegmentIndex(
         IEnumerable<ToolpathContour> contours,
         double searchDistance)
      {
         // The cell size equals the search distance but is kept from dropping below 0.01.
         _cellSize = Math.Max(0.01, searchDistance);

         foreach (ToolpathContour contour in contours)
         {
            for (int vertexIndex = 1; vertexIndex < contour.Path.Count; vertexIndex++)
            {
               Add(new Segment(contour.Path[vertexIndex - 1], contour.Path[vertexIndex]));
            }
         }
      }

      public bool HasSegmentWithin((double X, double Y) point, double maximumDistance)
      {
         (int X, int Y) centerCell = GetCell(point);
         // Searching at least one ring of neighbours reaches segments near a cell edge. For
         // example, a cell size of 0.1 and a distance of 0.1 check the 3-by-3 block around the
         // point.
         int cellRadius = Math.Max(1, (int)Math.Ceiling(maximumDistance / _cellSize));
         double maximumDistanceSquared = maximumDistance * maximumDistance;

         for (int x = centerCell.X - cellRadius; x <= centerCell.X + cellRadius; x++)
         {
            for (int y = centerCell.Y - cellRadius; y <= centerCell.Y + cellRadius; y++)
            {
               if (!_cells.TryGetValue((x, y), out List<Segment>? segments))
               {
                  continue;
               }

               foreach (Segment segment in segments)
               {
                  if (DistanceToSegmentSquared(point, segment) <= maximumDistanceSquared)
                  {
                     return true;
                  }
               }
            }
         }

         return false;
      }

      private void Add(Segment segment)
      {
         (int X, int Y) minimumCell = GetCell((
            Math.Min(segment.Start.X, segment.End.X),
            Math.Min(segment.Start.Y, segment.End.Y)));
         (int X, int Y) maximumCell = GetCell((
            Math.Max(segment.Start.X, segment.End.X),
            Math.Max(segment.Start.Y, segment.End.Y)));

         // A diagonal segment can be listed in cells it never crosses; this only adds candidates,
         // because queries still test exact distances.
         for (int x = minimumCell.X; x <= maximumCell.X; x++)
         {
            for (int y = minimumCell.Y; y <= maximumCell.Y; y++)
            {
               if (!_cells.TryGetValue((x, y), out List<Segment>? segments))
               {
                  segments = [];
                  _cells[(x, y)] = segments;
               }

               segments.Add(segment);
            }
         }
      }

      /// <summary>
      /// Floor keeps negative coordinates in the right cell: with a cell size of 0.1, -0.05 maps to
      /// -1, not 0.
      /// </summary>
      private (int X, int Y) GetCell((double X, double Y) point)
      {
         return (
            (int)Math.Floor(point.X / _cellSize),
            (int)Math.Floor(point.Y / _cellSize));
      }

      /// <summary>
      /// Projects the point onto the segment's line and clamps the projection to the segment. It
      /// returns the squared distance to that point, so callers compare against a squared limit.
      /// </summary>
      private static double DistanceToSegmentSquared((double X, double Y) point, Segment segment)
      {
         double deltaX = segment.End.X - segment.Start.X;
         double deltaY = segment.End.Y - segment.Start.Y;
         double lengthSquared = (deltaX * deltaX) + (deltaY * deltaY);

         // A degenerate segment is measured as a single point.
         if (lengthSquared <= double.Epsilon)
         {
                return Math.Pow(point.X - segment.Start.X, 2) +
                   Math.Pow(point.Y - segment.Start.Y, 2);
         }

         // Example: segment (0,0)-(1,0) and point (2,1) project to 2, which clamps to 1, giving a
         // squared distance of 1 + 1 = 2.
         double projection = (((point.X - segment.Start.X) * deltaX) + ((point.Y - segment.Start.Y) * deltaY)) / lengthSquared;
         projection = Math.Clamp(projection, 0, 1);

         double projectedX = segment.Start.X + (projection * deltaX);
         double projectedY = segment.Start.Y + (projection * deltaY);
         return Math.Pow(point.X - projectedX, 2) + Math.Pow(point.Y - projectedY, 2);
      }

      private readonly record struct Segment((double X, double Y) Start, (double X, double Y) End);
   }
}
