/*
 * Reorders the contours inside each zone with a greedy nearest-neighbour search, so each contour
 * starts close to where the previous one ended. Zones are visited by ascending SortIndex, and
 * within each zone the groups run as MasterContours, ClearingPasses, then ResidualPasses. One
 * cursor carries across all zones and groups, starting at the first zone's (MinX, MaxY) corner. An
 * open path may be reversed, and a closed path is rotated to begin at its nearest vertex. All
 * lists are changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// Orders complete toolpath contours with a nearest-neighbor heuristic.
/// </summary>
public static class ClearingPathOrderOptimizer
{
    /// <summary>
    /// The start and end points of a path must lie within this distance for it to count as closed;
    /// the comparison is made on squared distances.
    /// </summary>
    private const double ClosedPathTolerance = 0.000001;

    /// <summary>
    /// Reorders contours within each zone while preserving closed paths and oriented contour points.
    /// </summary>
    public static void Optimize(ClearingToolpath toolpath)
    {
        ArgumentNullException.ThrowIfNull(toolpath);

        (double X, double Y)? cursor = null;

        foreach (var zone in toolpath.Zones.OrderBy(zone => zone.SortIndex))
        {
            // The cursor is set only for the first zone; later zones continue from wherever the
            // previous zone ended.
            cursor ??= (zone.SourceRegion.MinX, zone.SourceRegion.MaxY);

            cursor = OptimizeGroup(zone.MasterContours, cursor.Value);
            cursor = OptimizeGroup(zone.ClearingPasses, cursor.Value);
            cursor = OptimizeGroup(zone.ResidualPasses, cursor.Value);
        }
    }

    private static (double X, double Y) OptimizeGroup(
        List<ToolpathContour> contours,
        (double X, double Y) cursor)
    {
        if (contours.Count == 0)
        {
            return cursor;
        }

        // The list is copied and then cleared, and refilled below in the chosen order.
        var remaining = new List<ToolpathContour>(contours);
        contours.Clear();

        while (remaining.Count > 0)
        {
            int bestIndex = 0;
            var bestDistance = double.MaxValue;
            int startOffset = 0;
            var reverse = false;

            for (int index = 0; index < remaining.Count; index++)
            {
                ToolpathContour candidate = remaining[index];

                // Empty paths are never chosen as nearest. If only empty paths remain, bestIndex
                // stays 0 and they are appended one by one without moving the cursor.
                if (candidate.Path.Count == 0)
                {
                    continue;
                }

                if (IsClosed(candidate.Path))
                {
                    // The last point duplicates the first in a closed path, so it is excluded as a
                    // start candidate.
                    for (int pointIndex = 0; pointIndex < candidate.Path.Count - 1; pointIndex++)
                    {
                        double distance = DistanceSquared(cursor, candidate.Path[pointIndex]);

                        if (distance < bestDistance)
                        {
                            bestDistance = distance;
                            bestIndex = index;
                            startOffset = pointIndex;
                            reverse = false;
                        }
                    }

                    continue;
                }

                // Both ends of an open path are tried. Because the test uses a strict less-than,
                // ties favour the forward direction and the earlier candidate.
                double forwardDistance = DistanceSquared(cursor, candidate.Path[0]);

                if (forwardDistance < bestDistance)
                {
                    bestDistance = forwardDistance;
                    bestIndex = index;
                    startOffset = 0;
                    reverse = false;
                }

                double reverseDistance = DistanceSquared(cursor, candidate.Path[^1]);

                if (reverseDistance < bestDistance)
                {
                    bestDistance = reverseDistance;
                    bestIndex = index;
                    startOffset = 0;
                    reverse = true;
                }
            }

            ToolpathContour selected = remaining[bestIndex];
            remaining.RemoveAt(bestIndex);

            // A closed path is only rotated, never reversed, so its winding is kept.
            if (IsClosed(selected.Path))
            {
                RotateClosedPath(selected.Path, startOffset);
            }
            else if (reverse)
            {
                selected.Path.Reverse();
            }

            contours.Add(selected);

            if (selected.Path.Count > 0)
            {
                // For a closed path, the end point equals its new start.
                cursor = selected.Path[^1];
            }
        }

        return cursor;
    }

    /// <summary>
    /// Rotates a closed path whose last point repeats the first. For A,B,C,D,A with startIndex 2,
    /// the four distinct points become C,D,A,B and are closed again with C.
    /// </summary>
    private static void RotateClosedPath(List<(double X, double Y)> path, int startIndex)
    {
        int pointCount = path.Count - 1;

        if (pointCount <= 0 || startIndex == 0)
        {
            return;
        }

        var rotated = new List<(double X, double Y)>(path.Count);

        for (int offset = 0; offset < pointCount; offset++)
        {
            rotated.Add(path[(startIndex + offset) % pointCount]);
        }

        rotated.Add(rotated[0]);
        path.Clear();
        path.AddRange(rotated);
    }

    private static bool IsClosed(IReadOnlyList<(double X, double Y)> path)
    {
        // A path with fewer than two points is treated as open.
        return path.Count > 1 && DistanceSquared(path[0], path[^1]) <= ClosedPathTolerance * ClosedPathTolerance;
    }

    private static double DistanceSquared((double X, double Y) first, (double X, double Y) second)
    {
        double deltaX = second.X - first.X;
        double deltaY = second.Y - first.Y;
        return (deltaX * deltaX) + (deltaY * deltaY);
    }
}
