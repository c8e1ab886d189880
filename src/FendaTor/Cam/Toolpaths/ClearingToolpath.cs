/*
 * Holds a planned pocket-clearing toolpath as a list of zones, each keeping its own master
 * contours, clearing passes, residual passes and stay-down links. EnumerateMachiningOrder sorts
 * the zones by SortIndex and walks each zone's contours in that order. Between two neighbouring
 * contours it inserts a connector whenever the zone holds a matching link. The flat
 * MasterContours, ClearingPasses and ResidualPasses views walk Zones in list order, not sorted
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using FendaTor.Cam.Manufacturing;
using FendaTor.Regions;

namespace FendaTor.Cam.Toolpaths
{
    /// <summary>
    /// Per-zone counts for stay-down linking, paired with the zone's SortIndex and the time spent.
    /// </summary>
    public sealed record ClearingStayDownZoneMetrics(
        int ZoneSortIndex,
        int ContourCount,
        int CandidateTransitionCount,
        int EvaluatedConnectorCount,
        int LinkedTransitionCount,
        TimeSpan Elapsed
    );

    public sealed class ClearingToolpath : IManufacturingToolpath
    {
        public int ToolId { get; init; }
        public double CutDepth { get; init; }
        public double EffectiveToolDiameter { get; init; }
        public double ToolRadius => EffectiveToolDiameter / 2.0;
        public double PassOverlap { get; init; }
        public double StepOver { get; init; }
        public JobType JobType => JobType.Clearing;

        public List<ClearingZoneToolpath> Zones { get; } = new();
        public List<ClearingRegionBuilder.ClearingRegion> UnreachableRegions { get; } = new();

        /// <summary>
        /// These views are lazy and follow the order of Zones, which can differ from the SortIndex
        /// order used for machining.
        /// </summary>
        public IEnumerable<ToolpathContour> MasterContours =>
            Zones.SelectMany(zone => zone.MasterContours);

        public IEnumerable<ToolpathContour> ClearingPasses =>
            Zones.SelectMany(zone => zone.ClearingPasses);

        public IEnumerable<ToolpathContour> ResidualPasses =>
            Zones.SelectMany(zone => zone.ResidualPasses);

        /// <summary>
        /// Output alternates cutting contours with optional connectors; a connector is only looked
        /// up between contours of the same zone, so the move from one zone to the next never gets
        /// one.
        /// </summary>
        public IEnumerable<ToolpathContour> EnumerateMachiningOrder()
        {
            foreach (
                ClearingZoneToolpath zone in Zones.OrderBy(zone => zone.SortIndex)
            )
            {
                List<ToolpathContour> contours = zone.EnumerateCuttingContours().ToList();

                for (int index = 0; index < contours.Count; index++)
                {
                    ToolpathContour from = contours[index];
                    yield return from;

                    // The last contour of a zone has no successor, so no link is checked for it.
                    if (
                        index < contours.Count - 1
                        && zone.TryGetStayDownLink(
                            from,
                            contours[index + 1],
                            out ClearingStayDownLink? link
                        )
                    )
                        yield return link.Connector;
                }
            }
        }
    }

    /// <summary>
    /// SortIndex sets this zone's place in EnumerateMachiningOrder.
    /// </summary>
    public sealed class ClearingZoneToolpath
    {
        public required int SortIndex { get; init; }
        public required ClearingRegionBuilder.ClearingRegion SourceRegion { get; init; }
        public List<ToolpathContour> MasterContours { get; } = new();
        public List<ToolpathContour> ClearingPasses { get; } = new();
        public List<ToolpathContour> ResidualPasses { get; } = new();
        public List<ClearingStayDownLink> StayDownLinks { get; } = new();

        /// <summary>
        /// Always yields master contours first, then clearing passes, then residual passes; links
        /// must join contours adjacent in this sequence to be used.
        /// </summary>
        public IEnumerable<ToolpathContour> EnumerateCuttingContours()
        {
            foreach (ToolpathContour contour in MasterContours)
                yield return contour;

            foreach (ToolpathContour contour in ClearingPasses)
                yield return contour;

            foreach (ToolpathContour contour in ResidualPasses)
                yield return contour;
        }

        public bool TryGetStayDownLink(
            ToolpathContour from,
            ToolpathContour to,
            out ClearingStayDownLink? link
        )
        {
            // Matches by reference, not by value, so a link applies only when From and To are the
            // exact instances held in this zone's lists; the first match wins when duplicates
            // exist.
            link = StayDownLinks.FirstOrDefault(candidate =>
                ReferenceEquals(candidate.From, from) && ReferenceEquals(candidate.To, to)
            );
            return link != null;
        }
    }

    /// <summary>
    /// Connector is emitted between From and To when both appear back to back in a zone's cutting
    /// order.
    /// </summary>
    public sealed record ClearingStayDownLink(
        ToolpathContour From,
        ToolpathContour To,
        ToolpathContour Connector
    );
}
