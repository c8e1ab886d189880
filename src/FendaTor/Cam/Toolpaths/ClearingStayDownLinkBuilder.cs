/*
 * Links consecutive cutting contours inside each clearing zone with straight stay-down moves where
 * the tool can travel without leaving its region. For each neighbouring pair, it tries up to three
 * start vertices on the next contour, or for an open path either of its ends, nearest first. A
 * connector counts as safe when the tool-radius sweep along it stays inside the zone's source
 * region grown by a small tolerance. When a connector is accepted, the next contour is rotated or
 * reversed in place to begin where the connector ends, and the link is recorded on the zone.
 * Counts and timings are gathered per zone and in total; a transition without a link needs a
 * retract.
 */
using System.Diagnostics;

using Clipper2Lib;

using FendaTor.Cam.Validation;

namespace FendaTor.Cam.Toolpaths;

public static class ClearingStayDownLinkBuilder
{
    private const double Scale = 1_000_000.0;
    /// <summary>
    /// The source region is grown by this amount before the containment test, so swept shapes that
    /// touch the boundary exactly still pass.
    /// </summary>
    private const double GeometryToleranceMm = 1e-5;
    /// <summary>
    /// The largest leftover area, in square millimetres, that a swept connector may have outside
    /// the tolerated region and still count as safe.
    /// </summary>
    private const double AreaToleranceMm2 = 1e-6;
    private const double ClosedPathToleranceMm = 1e-6;

    public static ClearingStayDownBuildResult Apply(ClearingToolpath toolpath)
    {
        ArgumentNullException.ThrowIfNull(toolpath);

        Stopwatch totalStopwatch = Stopwatch.StartNew();
        int candidateTransitionCount = 0;
        int evaluatedConnectorCount = 0;
        int linkedTransitionCount = 0;
        List<ClearingStayDownZoneMetrics> zoneMetrics = [];

        foreach (ClearingZoneToolpath zone in toolpath.Zones.OrderBy(zone => zone.SortIndex))
        {
            Stopwatch zoneStopwatch = Stopwatch.StartNew();
            int zoneCandidateCount = 0;
            int zoneEvaluatedConnectorCount = 0;
            int zoneLinkedCount = 0;

            // Clearing first makes a second run on the same toolpath replace the links rather than
            // add to them.
            zone.StayDownLinks.Clear();
            var contours = zone.EnumerateCuttingContours()
                .Where(contour => contour.Path.Count >= 2)
                .ToList();
            // One contour has no transition to link, so the zone only records its contour count.
            if (contours.Count < 2)
            {
                zoneStopwatch.Stop();
                zoneMetrics.Add(new ClearingStayDownZoneMetrics(
                    zone.SortIndex,
                    contours.Count,
                    0,
                    0,
                    0,
                    zoneStopwatch.Elapsed));
                continue;
            }

            // The tolerated region is built once per zone and shared by every connector test in
            // that zone.
            Paths64 toleratedSource = ClearingToolpathValidator.OffsetPolygons(
                ClearingToolpathValidator.ToPaths64(new[] { zone.SourceRegion }),
                GeometryToleranceMm);

            for (int connectorIndex = 0; connectorIndex < contours.Count - 1; connectorIndex++)
            {
                candidateTransitionCount++;
                zoneCandidateCount++;
                ToolpathContour current = contours[connectorIndex];
                ToolpathContour next = contours[connectorIndex + 1];
                // The last point of the current contour already reflects any rotation or reversal
                // applied when it was the "next" contour in the previous step; this chaining
                // depends on walking the pairs in order.
                var start = current.Path[^1];
                var candidate = FindBestSafeCandidate(
                    start,
                    next,
                    toolpath.ToolRadius,
                    toleratedSource,
                    out int connectorsEvaluated);
                evaluatedConnectorCount += connectorsEvaluated;
                zoneEvaluatedConnectorCount += connectorsEvaluated;
                if (candidate is not null)
                {
                    // Reorienting before the connector is built makes next.Path[0] the chosen
                    // start point. For a closed contour, its end point moves to the same place,
                    // which becomes the following start.
                    ApplyCandidateOrientation(next, candidate.Value);

                    var connector = new ToolpathContour
                    {
                        ToolDiameter = toolpath.EffectiveToolDiameter
                    };
                    connector.Path.Add(start);
                    connector.Path.Add(next.Path[0]);
                    zone.StayDownLinks.Add(new ClearingStayDownLink(current, next, connector));
                    linkedTransitionCount++;
                    zoneLinkedCount++;
                }
            }

            zoneStopwatch.Stop();
            zoneMetrics.Add(new ClearingStayDownZoneMetrics(
                zone.SortIndex,
                contours.Count,
                zoneCandidateCount,
                zoneEvaluatedConnectorCount,
                zoneLinkedCount,
                zoneStopwatch.Elapsed));
            Debug.WriteLine(
                $"[ClearingStayDown] Zone {zone.SortIndex}: paths={contours.Count}, evaluated={zoneEvaluatedConnectorCount}, links={zoneLinkedCount}, elapsed={zoneStopwatch.Elapsed.TotalMilliseconds:F1} ms");
        }

        totalStopwatch.Stop();
        ClearingStayDownBuildResult result = new(
            candidateTransitionCount,
            evaluatedConnectorCount,
            linkedTransitionCount,
            totalStopwatch.Elapsed,
            zoneMetrics);
        // Zones are written out slowest first, to show where the connector tests spent their time.
        foreach (ClearingStayDownZoneMetrics metric in result.ZoneMetrics.OrderByDescending(metric => metric.Elapsed))
        {
            Debug.WriteLine(
                $"[ClearingStayDown] Slowest S{metric.ZoneSortIndex}: {metric.Elapsed.TotalMilliseconds:F1} ms, paths={metric.ContourCount}, evaluated={metric.EvaluatedConnectorCount}, links={metric.LinkedTransitionCount}");
        }

        return result;
    }

    /// <summary>
    /// StartIndex picks the entry vertex of a closed contour; for an open contour only
    /// ReverseOpenPath matters and the entry is the first or last point.
    /// </summary>
    private readonly record struct LinkCandidate(
        int StartIndex,
        bool ReverseOpenPath,
        double DistanceSquared);

    private static LinkCandidate? FindBestSafeCandidate(
        (double X, double Y) start,
        ToolpathContour next,
        double toolRadius,
        Paths64 toleratedSource,
        out int evaluatedConnectorCount)
    {
        evaluatedConnectorCount = 0;
        IEnumerable<LinkCandidate> candidates;
        if (IsClosed(next.Path))
        {
            // Closed paths repeat their first point at the end, so the distinct vertex count is
            // one less than Path.Count.
            int ringCount = next.Path.Count - 1;
            int nearestIndex = 0;
            double nearestDistance = double.MaxValue;
            for (int index = 0; index < ringCount; index++)
            {
                double distance = DistanceSquared(start, next.Path[index]);
                // The strict comparison keeps the first vertex found among equally near ones.
                if (distance >= nearestDistance)
                    continue;

                nearestIndex = index;
                nearestDistance = distance;
            }

            // The two ring neighbours of the nearest vertex are fallbacks. Example: with 5
            // distinct vertices and nearest index 0, the neighbours are 4 and 1.
            int previousIndex = (nearestIndex - 1 + ringCount) % ringCount;
            int nextIndex = (nearestIndex + 1) % ringCount;
            candidates =
            [
                new LinkCandidate(nearestIndex, false, nearestDistance),
                new LinkCandidate(previousIndex, false, DistanceSquared(start, next.Path[previousIndex])),
                new LinkCandidate(nextIndex, false, DistanceSquared(start, next.Path[nextIndex]))
            ];
            // With only two distinct vertices, both neighbours are the same index, so duplicates
            // are removed before testing.
            candidates = candidates.DistinctBy(candidate => candidate.StartIndex);
        }
        else
        {
            // An open contour can be entered at its first point as it is, or at its last point by
            // reversing it.
            candidates =
            [
                new LinkCandidate(0, false, DistanceSquared(start, next.Path[0])),
                new LinkCandidate(0, true, DistanceSquared(start, next.Path[^1]))
            ];
        }

        // The ordering is stable, so at equal distance the nearest vertex is still tried before
        // its neighbours; the first candidate whose connector is safe is returned.
        foreach (LinkCandidate candidate in candidates.OrderBy(item => item.DistanceSquared))
        {
            evaluatedConnectorCount++;
            var firstConnectorPoint = candidate.ReverseOpenPath
                ? next.Path[^1]
                : next.Path[candidate.StartIndex];
            if (!IsConnectorSafe(start, firstConnectorPoint, toolRadius, toleratedSource))
                continue;

            return candidate;
        }

        return null;
    }

    private static bool IsConnectorSafe(
        (double X, double Y) start,
        (double X, double Y) end,
        double toolRadius,
        Paths64 toleratedSource)
    {
        // A connector shorter than 1e-6 adds no travel outside the contours and is accepted
        // without a geometry test.
        if (DistanceSquared(start, end) <= 1e-12)
            return true;

        Path64 connector = new()
        {
            ToPoint64(start),
            ToPoint64(end)
        };
        var offset = new ClipperOffset(2.0, 0.0, false, false);
        // Offsetting the two-point open path with round ends by the tool radius gives the stadium
        // shape the tool sweeps along the straight move.
        offset.AddPath(connector, JoinType.Round, EndType.Round);

        Paths64 swept = new();
        offset.Execute(toolRadius * Scale, swept);
        Paths64 uncutById = ClearingToolpathValidator.Difference(
            ClearingToolpathValidator.Normalize(swept),
            toleratedSource);
        // The connector is safe only if the part of the sweep outside the tolerated source region
        // is no larger than the area tolerance.
        return ClearingToolpathValidator.AreaMm2(uncutById) <= AreaToleranceMm2;
    }

    private static void ApplyCandidateOrientation(
        ToolpathContour contour,
        LinkCandidate candidate)
    {
        if (IsClosed(contour.Path))
        {
            RotateClosedPath(contour.Path, candidate.StartIndex);
            return;
        }

        if (candidate.ReverseOpenPath)
            contour.Path.Reverse();
    }

    private static void RotateClosedPath(
        List<(double X, double Y)> path,
        int startIndex)
    {
        // Example: [A,B,C,D,A] with startIndex 2 has four distinct vertices and becomes
        // [C,D,A,B,C]; the closing point is added again afterwards.
        int ringCount = path.Count - 1;
        if (ringCount <= 0 || startIndex == 0)
            return;

        List<(double X, double Y)> rotated = new(path.Count);
        for (int offset = 0; offset < ringCount; offset++)
            rotated.Add(path[(startIndex + offset) % ringCount]);
        rotated.Add(rotated[0]);
        path.Clear();
        path.AddRange(rotated);
    }

    /// <summary>
    /// A path is treated as closed when it has more than two points and its ends lie within 1e-6 of
    /// each other.
    /// </summary>
    private static bool IsClosed(IReadOnlyList<(double X, double Y)> path)
        => path.Count > 2 && DistanceSquared(path[0], path[^1]) <= 1e-12;

    private static Point64 ToPoint64(
        (double X, double Y) point)
        => new(
            (long)Math.Round(point.X * Scale),
            (long)Math.Round(point.Y * Scale));

    private static double DistanceSquared(
        (double X, double Y) first,
        (double X, double Y) second)
    {
        double deltaX = second.X - first.X;
        double deltaY = second.Y - first.Y;
        return deltaX * deltaX + deltaY * deltaY;
    }
}

public sealed record ClearingStayDownBuildResult(
    int CandidateTransitionCount,
    int EvaluatedConnectorCount,
    int LinkedTransitionCount,
    TimeSpan Elapsed,
    IReadOnlyList<ClearingStayDownZoneMetrics> ZoneMetrics)
{
    /// <summary>
    /// Every transition that found no safe connector still needs a retract, so this is the
    /// candidate count minus the linked count.
    /// </summary>
    public int RequiredRetractCount
        => CandidateTransitionCount - LinkedTransitionCount;
}
