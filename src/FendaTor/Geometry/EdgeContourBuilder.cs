/*
 * Chains loose edge primitives into closed loops. BuildAll drops null and near-zero-length edges,
 * then puts every endpoint into a grid whose cell size equals the 0.05 snap tolerance. It then
 * starts a walk from each edge not yet claimed by a finished loop. TryBuildSingleContour keeps
 * taking the nearest unused endpoint within tolerance of the current free end until that end comes
 * back near the start edge's Start. Edges keep their stored direction, and the walk only tracks
 * which end is free. Build returns the loop with the most edges.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace FendaTor.Geometry;




public static class EdgeContourBuilder
{
    /// <summary>
    /// Edges whose ends are no farther apart than this (0.0001) are discarded as degenerate.
    /// </summary>
    private const double EPS_ZERO = 0.0001;
    /// <summary>
    /// Endpoints within this distance count as joined. It is also the grid cell size, so any match
    /// lies in the 3x3 cells around a point.
    /// </summary>
    private const double SNAP_TOL = 0.05;

    public static List<List<IEdgePrimitive>> BuildAll(IEnumerable<IEdgePrimitive> edges)
    {
        if (edges == null)
            return new List<List<IEdgePrimitive>>();

        var cleaned = edges
            .Where(e => e != null)
            .Where(e => !IsZeroLength(e))
            .ToList();

        if (cleaned.Count == 0)
            return new List<List<IEdgePrimitive>>();

        var pointIndex = BuildPointIndex(cleaned);

        var contours = new List<List<IEdgePrimitive>>();
        var globallyUsed = new HashSet<IEdgePrimitive>();

        foreach (var edge in cleaned)
        {
            if (globallyUsed.Contains(edge))
                continue;

            // Edges claimed by a failed walk stay free for later starts, because only a successful
            // walk's set is merged into globallyUsed.
            var locallyUsed = new HashSet<IEdgePrimitive>();
            var contour = TryBuildSingleContour(edge, pointIndex, globallyUsed, locallyUsed, cleaned.Count);

            if (contour is not null && contour.Count >= 2)
            {
                contours.Add(contour);
                foreach (var e in locallyUsed)
                    globallyUsed.Add(e);
            }
        }

        return contours;
    }

    public static List<IEdgePrimitive> Build(IEnumerable<IEdgePrimitive> edges)
    {
        var contours = BuildAll(edges);
        if (contours.Count == 0)
            throw new FendaTor.ErrorHandling.BoardOutlineException("No closed Edge.Cuts contour could be built.");

        // Ties in edge count go to the loop found first, since OrderByDescending keeps the input
        // order of equal keys.
        return contours.OrderByDescending(c => c.Count).First();
    }

    private static List<IEdgePrimitive>? TryBuildSingleContour(
        IEdgePrimitive startEdge,
        Dictionary<(long, long), List<EndpointRef>> pointIndex,
        HashSet<IEdgePrimitive> globallyUsed,
        HashSet<IEdgePrimitive> locallyUsed,
        int maxEdgeCount)
    {
        if (globallyUsed.Contains(startEdge))
            return null;

        var contour = new List<IEdgePrimitive>();
        var contourStart = startEdge.Start;
        var currentEnd = startEdge.End;

        contour.Add(startEdge);
        locallyUsed.Add(startEdge);

        int guard = 0;
        // Each iteration adds one edge, so running past the edge count means the walk is not
        // progressing. At least 16 iterations are allowed.
        int guardMax = Math.Max(16, maxEdgeCount + 5);

        while (guard++ < guardMax)
        {
            // Closing needs at least two edges, so a single edge whose own ends meet keeps
            // searching instead of returning alone.
            if (CanConnect(currentEnd, contourStart))
            {
                if (contour.Count >= 2)
                    return contour;
            }

            var candidates = FindCandidates(currentEnd, pointIndex, globallyUsed, locallyUsed);
            if (candidates.Count == 0)
                return null;

            var next = SelectBestCandidate(candidates, currentEnd);
            if (next is null)
                return null;

            var nextEdge = next.Edge;
            contour.Add(nextEdge);
            locallyUsed.Add(nextEdge);

            // If the matched endpoint was the next edge's Start, the walk continues from its End,
            // and the reverse.
            currentEnd = next.IsStart ? nextEdge.End : nextEdge.Start;
        }

        return null;
    }

    private sealed class EndpointRef
    {
        public IEdgePrimitive Edge { get; }
        public bool IsStart { get; }
        public (double X, double Y) Point { get; }

        public EndpointRef(IEdgePrimitive edge, bool isStart, (double X, double Y) point)
        {
            Edge = edge;
            IsStart = isStart;
            Point = point;
        }
    }

    private static Dictionary<(long, long), List<EndpointRef>> BuildPointIndex(List<IEdgePrimitive> edges)
    {
        var index = new Dictionary<(long, long), List<EndpointRef>>();

        foreach (var edge in edges)
        {
            AddEndpoint(index, new EndpointRef(edge, true, edge.Start));
            AddEndpoint(index, new EndpointRef(edge, false, edge.End));
        }

        return index;
    }

    private static void AddEndpoint(Dictionary<(long, long), List<EndpointRef>> index, EndpointRef endpoint)
    {
        var cell = GridCell(endpoint.Point);
        if (!index.TryGetValue(cell, out var list))
        {
            list = new List<EndpointRef>();
            index[cell] = list;
        }
        list.Add(endpoint);
    }

    private static List<EndpointRef> FindCandidates(
        (double X, double Y) point,
        Dictionary<(long, long), List<EndpointRef>> index,
        HashSet<IEdgePrimitive> globallyUsed,
        HashSet<IEdgePrimitive> locallyUsed)
    {
        var candidates = new List<EndpointRef>();
        var baseCell = GridCell(point);

        for (int dx = -1; dx <= 1; dx++)
        {
            for (int dy = -1; dy <= 1; dy++)
            {
                var cell = (baseCell.Item1 + dx, baseCell.Item2 + dy);
                if (!index.TryGetValue(cell, out var bucket))
                    continue;

                foreach (var endpoint in bucket)
                {
                    if (globallyUsed.Contains(endpoint.Edge))
                        continue;

                    if (locallyUsed.Contains(endpoint.Edge))
                        continue;

                    // Squared distances are compared so no square root is needed. A point 0.03
                    // away gives 0.0009, which is within 0.0025.
                    if (DistanceSquared(point, endpoint.Point) <= SNAP_TOL * SNAP_TOL)
                        candidates.Add(endpoint);
                }
            }
        }

        return candidates;
    }

    private static EndpointRef? SelectBestCandidate(List<EndpointRef> candidates, (double X, double Y) currentPoint)
    {
        if (candidates.Count == 0)
            return null;

        return candidates
            .OrderBy(c => DistanceSquared(currentPoint, c.Point))
            .First();
    }

    /// <summary>
    /// Floor rather than truncation keeps negative coordinates in their own cell. x = -0.01 gives
    /// -0.2 and cell -1, while x = 0.01 gives cell 0.
    /// </summary>
    private static (long, long) GridCell((double X, double Y) point)
    {
        return (
            (long)Math.Floor(point.X / SNAP_TOL),
            (long)Math.Floor(point.Y / SNAP_TOL));
    }

    private static bool IsZeroLength(IEdgePrimitive edge)
    {
        return DistanceSquared(edge.Start, edge.End) <= EPS_ZERO * EPS_ZERO;
    }

    private static bool CanConnect((double X, double Y) a, (double X, double Y) b)
    {
        return DistanceSquared(a, b) <= SNAP_TOL * SNAP_TOL;
    }

    private static double DistanceSquared((double X, double Y) a, (double X, double Y) b)
    {
        double dx = a.X - b.X;
        double dy = a.Y - b.Y;
        return dx * dx + dy * dy;
    }
}
