/*
 * Summarizes how edge-cut primitives connected: the closed contours found, the primitives left
 * loose, where those loose ones end, and an overall state. The constructor normalizes its inputs
 * by dropping nulls and empty contours and copying them into arrays. It then derives OpenEndpoints
 * and State from the normalized data, so none of them change after construction. Open endpoints
 * come from clustering the endpoints of the unconnected primitives within 0.05 of each other and
 * keeping clusters that hold a single endpoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaTor.Geometry;

public sealed class EdgeCutTopologyResult
{
    public EdgeCutTopologyState State { get; }
    public int SourcePrimitiveCount { get; }

    public IReadOnlyList<IReadOnlyList<IEdgePrimitive>> ClosedContours { get; }

    public IReadOnlyList<IEdgePrimitive> UnconnectedPrimitives { get; }

    public IReadOnlyList<(double X, double Y)> OpenEndpoints { get; }

    public bool HasEdgeGeometry => SourcePrimitiveCount > 0;
    public bool HasClosedContours => ClosedContours.Count > 0;
    public bool HasOpenGeometry => UnconnectedPrimitives.Count > 0;

    public EdgeCutTopologyResult(
        int sourcePrimitiveCount,
        IEnumerable<IEnumerable<IEdgePrimitive>> closedContours,
        IEnumerable<IEdgePrimitive> unconnectedPrimitives)
    {
        if (sourcePrimitiveCount < 0)
            throw new ArgumentOutOfRangeException(nameof(sourcePrimitiveCount));

        ArgumentNullException.ThrowIfNull(closedContours);
        ArgumentNullException.ThrowIfNull(unconnectedPrimitives);

        SourcePrimitiveCount = sourcePrimitiveCount;
        // A null contour throws, null entries inside a contour are removed, and a contour left
        // empty is dropped entirely.
        ClosedContours = closedContours
            .Select(contour =>
            {
                ArgumentNullException.ThrowIfNull(contour);
                return (IReadOnlyList<IEdgePrimitive>)contour.Where(primitive => primitive is not null).ToArray();
            })
            .Where(contour => contour.Count > 0)
            .ToArray();

        UnconnectedPrimitives = unconnectedPrimitives
            .Where(primitive => primitive is not null)
            .ToArray();
        OpenEndpoints = FindOpenEndpoints(UnconnectedPrimitives);
        State = DetermineState(SourcePrimitiveCount, ClosedContours.Count, UnconnectedPrimitives.Count);
    }

    private static IReadOnlyList<(double X, double Y)> FindOpenEndpoints(
        IReadOnlyList<IEdgePrimitive> primitives)
    {
        // The contour builder uses the same 0.05 join distance and grid cell size, so a 3x3 cell
        // lookup covers every possible match.
        const double tolerance = 0.05;
        var clusters = new List<EndpointCluster>();
        var index = new Dictionary<(long X, long Y), List<int>>();

        foreach (var primitive in primitives)
        {
            AddEndpoint(primitive.Start, tolerance, clusters, index);
            AddEndpoint(primitive.End, tolerance, clusters, index);
        }

        // A cluster holding one endpoint is a free end. For example, lines (0,0)-(1,0) and
        // (1,0.01)-(1,1) put (1,0) and (1,0.01) into one cluster of two, leaving (0,0) and (1,1)
        // as open endpoints.
        return clusters
            .Where(cluster => cluster.ConnectionCount == 1)
            .Select(cluster => cluster.Center)
            .ToArray();
    }

    private static void AddEndpoint(
        (double X, double Y) point,
        double tolerance,
        List<EndpointCluster> clusters,
        Dictionary<(long X, long Y), List<int>> index)
    {
        // Non-finite points are ignored, so they neither form clusters nor produce NaN centers.
        if (!double.IsFinite(point.X) || !double.IsFinite(point.Y))
            return;

        var cell = GridCell(point, tolerance);
        int clusterIndex = -1;
        double radius = tolerance * tolerance;

        for (long dx = -1; dx <= 1; dx++)
        {
            for (long dy = -1; dy <= 1; dy++)
            {
                if (!index.TryGetValue((cell.CellX + dx, cell.CellY + dy), out var bucket))
                    continue;

                foreach (var candidate in bucket)
                {
                    var center = clusters[candidate].Center;
                    double distX = center.X - point.X;
                    double distY = center.Y - point.Y;
                    double distance = distX * distX + distY * distY;
                    if (distance > radius)
                        continue;

                    // Shrinking the radius to each accepted distance means the loop ends holding
                    // the nearest cluster center within tolerance, not the first one found.
                    radius = distance;
                    clusterIndex = candidate;
                }
            }
        }

        if (clusterIndex >= 0)
        {
            clusters[clusterIndex].Add(point);
            return;
        }

        clusterIndex = clusters.Count;
        clusters.Add(new EndpointCluster(point));

        // A new cluster is indexed only under the cell of its first point, even though its Center
        // later moves as the mean of the points added to it.
        if (!index.TryGetValue(cell, out var currentBucket))
        {
            currentBucket = new List<int>();
            index[cell] = currentBucket;
        }

        currentBucket.Add(clusterIndex);
    }

    private static (long CellX, long CellY) GridCell(
        (double X, double Y) point,
        double cellSize)
    {
        return (
            (long)Math.Floor(point.X / cellSize),
            (long)Math.Floor(point.Y / cellSize));
    }

    public static EdgeCutTopologyResult None()
    {
        return new EdgeCutTopologyResult(
            sourcePrimitiveCount: 0,
            closedContours: Array.Empty<IReadOnlyList<IEdgePrimitive>>(),
            unconnectedPrimitives: Array.Empty<IEdgePrimitive>());
    }

    private static EdgeCutTopologyState DetermineState(
        int sourcePrimitiveCount,
        int closedContourCount,
        int unconnectedPrimitiveCount)
    {
        // With zero source primitives the state is None regardless of the lists passed. Any loose
        // primitive, or no contour at all, gives Open. Only fully connected geometry gives Closed.
        if (sourcePrimitiveCount == 0)
            return EdgeCutTopologyState.None;

        if (unconnectedPrimitiveCount > 0 || closedContourCount == 0)
            return EdgeCutTopologyState.Open;

        return EdgeCutTopologyState.Closed;
    }

    private sealed class EndpointCluster
    {
        private double _sumX;
        private double _sumY;

        public int ConnectionCount { get; private set; }

        /// <summary>
        /// The mean of every added point. ConnectionCount is at least 1 because the constructor
        /// adds the first point, so the division never divides by zero.
        /// </summary>
        public (double X, double Y) Center => (
            _sumX / ConnectionCount,
            _sumY / ConnectionCount);

        public EndpointCluster((double X, double Y) point)
        {
            Add(point);
        }

        public void Add((double X, double Y) point)
        {
            _sumX += point.X;
            _sumY += point.Y;
            ConnectionCount++;
        }
    }
}
