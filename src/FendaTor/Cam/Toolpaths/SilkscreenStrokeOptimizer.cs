/*
 * Rebuilds centerline silkscreen strokes as a graph. Each segment endpoint becomes a node, merged
 * with nearby endpoints through a grid lookup, and each segment becomes an edge. Each connected
 * component is gathered by breadth-first search. Its odd-degree nodes are paired by virtual edges
 * so that every degree is even, and an Eulerian circuit is walked over it. The circuit is cut at
 * the virtual edges into continuous trails, which become new strokes. The strokes from all
 * components are then ordered and flipped so that each starts near where the previous one ended.
 */
namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// Reduces centerline silkscreen motion without modifying any generated
/// vector geometry. Existing points are reordered into Eulerian trails, and
/// only zero-burn jump moves are added where the topology requires them.
/// </summary>
public static class SilkscreenStrokeOptimizer
{
    /// <summary>
    /// Graph vertex for one merged endpoint. Edges holds indices into the shared edge list, and its
    /// count is the node's degree, with each parallel segment counted separately.
    /// </summary>
    private sealed class Node
    {
        public (double X, double Y) Point { get; }
        public List<int> Edges { get; } = new();

        public Node((double X, double Y) point) => Point = point;
    }

    /// <summary>
    /// A and B are node indices. Virtual marks a jump that pairs two odd-degree nodes and is never
    /// emitted as a trail.
    /// </summary>
    private readonly record struct Edge(int A, int B, bool Virtual);

    /// <summary>
    /// One traversal of an edge in walk direction, From then To, which may be the reverse of the
    /// edge's A and B.
    /// </summary>
    private readonly record struct Step(int EdgeIndex, int From, int To);

    /// <summary>
    /// Grid cell size for merging endpoints. The merge test and SamePoint use the same 0.001 mm
    /// distance, expressed as a squared threshold of 1e-6.
    /// </summary>
    private const double EndpointToleranceMillimeters = 0.001;

    public static void OptimizeInPlace(SilkscreenToolpath toolpath)
    {
        ArgumentNullException.ThrowIfNull(toolpath);

        // Fewer than two strokes leave nothing to reorder, and other strategies are left as
        // generated.
        if (toolpath.Strategy != SilkscreenStrategy.Centerline
            || toolpath.Strokes.Count < 2)
        {
            return;
        }

        // Optimize reads the same list it replaces, so the result must be complete before Clear
        // runs.
        var optimized = Optimize(toolpath.Strokes);
        toolpath.Strokes.Clear();
        toolpath.Strokes.AddRange(optimized);
    }

    public static List<SilkscreenStroke> Optimize(
        IReadOnlyList<SilkscreenStroke> sourceStrokes)
    {
        ArgumentNullException.ThrowIfNull(sourceStrokes);

        var nodes = new List<Node>();
        var nodeByKey = new Dictionary<(long X, long Y), int>();
        var edges = new List<Edge>();

        foreach (var stroke in sourceStrokes)
        {
            for (int index = 1; index < stroke.Points.Count; index++)
            {
                AddEdge(stroke.Points[index - 1], stroke.Points[index],
                    nodes, nodeByKey, edges);
            }

            // The closing segment is implied by Closed rather than stored as a repeated point.
            // With only two points the closing edge would retrace the single segment, and none is
            // added.
            if (stroke.Closed && stroke.Points.Count > 2)
            {
                AddEdge(stroke.Points[^1], stroke.Points[0],
                    nodes, nodeByKey, edges);
            }
        }

        var result = new List<SilkscreenStroke>();
        // Shared across all components so each node is collected once. Nodes without edges, from
        // single-point strokes or only zero-length segments, are skipped and drop out of the
        // output.
        var visited = new bool[nodes.Count];

        for (int seed = 0; seed < nodes.Count; seed++)
        {
            if (visited[seed] || nodes[seed].Edges.Count == 0)
                continue;

            var component = CollectComponent(seed, nodes, edges, visited);
            // BuildMinimumTrails appends virtual edges to the shared lists, but only between nodes
            // already visited, so later seeds are unaffected.
            result.AddRange(BuildMinimumTrails(component, nodes, edges));
        }

        return SortByNearestEndpoint(result);
    }

    /// <summary>
    /// Breadth-first search from seed that marks every reachable node visited and returns them in
    /// discovery order, seed first. BuildMinimumTrails starts its circuit at component[0].
    /// </summary>
    private static List<int> CollectComponent(int seed, List<Node> nodes, List<Edge> edges,
        bool[] visited)
    {
        var component = new List<int>();
        var queue = new Queue<int>();
        queue.Enqueue(seed);
        visited[seed] = true;

        while (queue.Count > 0)
        {
            int nodeIndex = queue.Dequeue();
            component.Add(nodeIndex);

            foreach (int edgeIndex in nodes[nodeIndex].Edges)
            {
                var edge = edges[edgeIndex];
                // An edge is listed at both endpoints, so the far end is whichever endpoint is not
                // the current node.
                int neighbor = edge.A == nodeIndex ? edge.B : edge.A;

                if (visited[neighbor])
                    continue;

                visited[neighbor] = true;
                queue.Enqueue(neighbor);
            }
        }

        return component;
    }

    private static List<SilkscreenStroke> BuildMinimumTrails(IReadOnlyList<int> component,
        List<Node> nodes, List<Edge> edges)
    {
        // By the handshake rule a component always has an even number of odd-degree nodes, so the
        // loop below pairs them all and leaves every degree even, as an Eulerian circuit requires.
        var oddNodes = component.Where(node => nodes[node].Edges.Count % 2 == 1).ToList();

        // Pair odd-degree nodes greedily with nearest-neighbour virtual edges.
        // No geometry is duplicated; only zero-burn jump trails are synthetic.
        while (oddNodes.Count >= 2)
        {
            // The first remaining node is paired with its nearest remaining odd node. For example,
            // odd nodes at x=0, 5, 1, 6 pair as 0–1 and then 5–6.
            int origin = oddNodes[0];
            int nearestPosition = 1;
            double nearestDistance = double.MaxValue;

            for (int candidate = 1; candidate < oddNodes.Count; candidate++)
            {
                double distance = DistanceSquared(nodes[origin].Point,
                    nodes[oddNodes[candidate]].Point);

                if (distance >= nearestDistance)
                    continue;

                nearestDistance = distance;
                nearestPosition = candidate;
            }

            int destination = oddNodes[nearestPosition];
            // nearestPosition is at least 1, so removing it first keeps index 0 pointing at
            // origin.
            oddNodes.RemoveAt(nearestPosition);
            oddNodes.RemoveAt(0);

            // Appending keeps earlier edge indices valid.
            int virtualEdgeIndex = edges.Count;
            edges.Add(new Edge(origin, destination, Virtual: true));
            nodes[origin].Edges.Add(virtualEdgeIndex);
            nodes[destination].Edges.Add(virtualEdgeIndex);
        }

        var usedEdges = new HashSet<int>();
        var reversedCircuit = new List<Step>();

        // Hierholzer's algorithm: steps are recorded after the walk from their end node is done,
        // so the list comes out in reverse. An explicit stack keeps call depth constant.
        void BuildCircuit(int node)
        {
            // Virtual edges are all added before the circuit is built, so no node's edge list
            // grows during the walk.
            var stack = new Stack<(int Node, int Position, Step? Incoming)>();
            // Each frame holds a node, the next position to scan in its edge list, and the step
            // that reached it.
            stack.Push((node, 0, null));

            while (stack.Count > 0)
            {
                var (current, position, incoming) = stack.Pop();
                var currentEdges = nodes[current].Edges;

                // Edges already walked from their other end are skipped here, so no edge is
                // traversed twice.
                while (position < currentEdges.Count && usedEdges.Contains(currentEdges[position]))
                    position++;

                if (position < currentEdges.Count)
                {
                    int edgeIndex = currentEdges[position];
                    usedEdges.Add(edgeIndex);

                    var edge = edges[edgeIndex];
                    int next = edge.A == current ? edge.B : edge.A;
                    // The current frame is pushed back with the advanced position before the
                    // neighbour, so the walk resumes here once the neighbour's branch is
                    // exhausted.
                    stack.Push((current, position + 1, incoming));
                    stack.Push((next, 0, new Step(edgeIndex, current, next)));
                    continue;
                }

                // A node with no unused edges left completes its incoming step. The root frame has
                // no incoming step and records nothing.
                if (incoming is Step step)
                    reversedCircuit.Add(step);
            }
        }

        // A connected component with all degrees even has one circuit covering every edge, so any
        // start node reaches them all.
        BuildCircuit(component[0]);
        reversedCircuit.Reverse();

        // Rotate the circuit so it begins right after a virtual edge and ends
        // with it, so no physical trail is split across the wrap-around.
        int firstVirtualStep = reversedCircuit.FindIndex(step => edges[step.EdgeIndex].Virtual);

        // For example, steps p1, v1, p2, v2, p3 become p2, v2, p3, p1, v1, so p3 and p1, which
        // meet at the start node, form one trail. With no virtual edge the order is unchanged and
        // yields one closed stroke.
        if (firstVirtualStep >= 0)
        {
            reversedCircuit = reversedCircuit.Skip(firstVirtualStep + 1)
                .Concat(reversedCircuit.Take(firstVirtualStep + 1))
                .ToList();
        }

        var result = new List<SilkscreenStroke>();
        List<(double X, double Y)>? trail = null;

        // Consecutive physical steps share a node, the To of one being the From of the next, so a
        // trail stores its first From point and then each To.
        foreach (var step in reversedCircuit)
        {
            if (edges[step.EdgeIndex].Virtual)
            {
                // A jump ends the current trail. CommitTrail ignores the null left when two jumps
                // are adjacent.
                CommitTrail(result, trail);
                trail = null;
                continue;
            }

            if (trail == null)
                trail = new List<(double X, double Y)> { nodes[step.From].Point };

            trail.Add(nodes[step.To].Point);
        }

        // After rotation the last step is virtual whenever any exist, so this flushes a trail only
        // for a circuit without jumps.
        CommitTrail(result, trail);
        return result;
    }

    /// <summary>
    /// Turns a point list into a stroke. It is marked closed when its ends coincide within
    /// SamePoint's distance, and the repeated end point is dropped, matching the form Optimize
    /// reads with the closing edge implied. Lists shorter than two points are discarded.
    /// </summary>
    private static void CommitTrail(ICollection<SilkscreenStroke> destination,
        List<(double X, double Y)>? points)
    {
        if (points == null || points.Count < 2)
            return;

        bool closed = SamePoint(points[0], points[^1]);

        if (closed)
            points.RemoveAt(points.Count - 1);

        var stroke = new SilkscreenStroke { Closed = closed };
        stroke.Points.AddRange(points);
        destination.Add(stroke);
    }

    /// <summary>
    /// Greedy ordering that starts from the lowest-Y point (lowest X on ties) across all strokes.
    /// It then repeatedly takes the stroke whose start, or for open strokes whose end, is closest
    /// to the current position. Every stroke from CommitTrail has at least two points, so Points[0]
    /// and Points[^1] exist.
    /// </summary>
    private static List<SilkscreenStroke> SortByNearestEndpoint(List<SilkscreenStroke> strokes)
    {
        // A single stroke is returned as is, never reversed.
        if (strokes.Count < 2)
            return strokes;

        var remaining = new List<SilkscreenStroke>(strokes);
        var sorted = new List<SilkscreenStroke>(strokes.Count);
        var current = remaining.SelectMany(stroke => stroke.Points)
            .OrderBy(point => point.Y)
            .ThenBy(point => point.X)
            .First();

        while (remaining.Count > 0)
        {
            int nextIndex = 0;
            bool reverseNext = false;
            double nextDistance = double.MaxValue;

            for (int index = 0; index < remaining.Count; index++)
            {
                var stroke = remaining[index];
                double startDistance = DistanceSquared(current, stroke.Points[0]);

                // Strict comparisons keep the earliest stroke on ties and prefer its start over
                // its end at equal distance.
                if (startDistance < nextDistance)
                {
                    nextDistance = startDistance;
                    nextIndex = index;
                    reverseNext = false;
                }

                if (!stroke.Closed)
                {
                    double endDistance = DistanceSquared(current, stroke.Points[^1]);

                    if (endDistance < nextDistance)
                    {
                        nextDistance = endDistance;
                        nextIndex = index;
                        reverseNext = true;
                    }
                }
            }

            var next = remaining[nextIndex];
            remaining.RemoveAt(nextIndex);

            // Reverse flips the stroke's own point list in place, so an open stroke entered at its
            // end is stored in travel order.
            if (reverseNext)
                next.Points.Reverse();

            sorted.Add(next);
            // The next search measures from the last stored point of the chosen stroke.
            current = next.Points[^1];
        }

        return sorted;
    }

    private static bool SamePoint((double X, double Y) first, (double X, double Y) second)
        => DistanceSquared(first, second) <= 1e-6;

    /// <summary>
    /// Squared distance avoids a square root while keeping comparisons in the same order.
    /// Thresholds such as 1e-6 are squared distances, 0.001 mm here.
    /// </summary>
    private static double DistanceSquared((double X, double Y) first, (double X, double Y) second)
    {
        double deltaX = second.X - first.X;
        double deltaY = second.Y - first.Y;
        return (deltaX * deltaX) + (deltaY * deltaY);
    }

    /// <summary>
    /// Returns the node for a point, reusing an existing node within 0.001 mm. The point is rounded
    /// to a grid cell, and the 3x3 neighbourhood is searched because a nearby point can round into
    /// an adjacent cell. For example, X=0.0014 gives cell 1 and X=0.0016 gives cell 2, yet they are
    /// 0.0002 apart and merge. The tuple is passed by read-only reference, and the collections it
    /// refers to are the shared ones being built.
    /// </summary>
    private static int GetNodeIndex((double X, double Y) point, ref readonly (Dictionary<(long X, long Y), int> nodeByKey,
        List<Node> nodes, List<Edge> edges) state)
    {
        var baseKey = (
            (long)Math.Round(point.X / EndpointToleranceMillimeters),
            (long)Math.Round(point.Y / EndpointToleranceMillimeters)
        );

        for (long xOffset = -1; xOffset <= 1; xOffset++)
        {
            for (long yOffset = -1; yOffset <= 1; yOffset++)
            {
                var key = (baseKey.Item1 + xOffset, baseKey.Item2 + yOffset);

                if (state.nodeByKey.TryGetValue(key, out int existingIndex)
                    && DistanceSquared(state.nodes[existingIndex].Point, point)
                        <= 1e-6)
                {
                    // The first match in scan order wins, not the closest, and the point takes
                    // that node's stored coordinates.
                    return existingIndex;
                }
            }
        }

        int createdIndex = state.nodes.Count;
        state.nodes.Add(new Node(point));
        // Only the first point of a cell is stored; a second distinct point in the same cell
        // keeps its own node, which the grid does not find again.
        if (!state.nodeByKey.ContainsKey(baseKey))
            state.nodeByKey.Add(baseKey, createdIndex);
        return createdIndex;
    }

    /// <summary>
    /// Adds one source segment as an edge after mapping both ends to nodes. Repeated segments
    /// between the same two nodes become parallel edges, and each is kept.
    /// </summary>
    private static void AddEdge((double X, double Y) first, (double X, double Y) second,
        List<Node> nodes, Dictionary<(long X, long Y), int> nodeByKey, List<Edge> edges)
    {
        var state = (nodeByKey, nodes, edges);
        int firstNode = GetNodeIndex(first, in state);
        int secondNode = GetNodeIndex(second, in state);

        if (firstNode == secondNode)
            return; // Remove degenerate zero-length source segments.

        int edgeIndex = edges.Count;
        edges.Add(new Edge(firstNode, secondNode, Virtual: false));
        // Recording the index at both ends counts toward each endpoint's degree, which
        // BuildMinimumTrails uses to find odd nodes.
        nodes[firstNode].Edges.Add(edgeIndex);
        nodes[secondNode].Edges.Add(edgeIndex);
    }
}
