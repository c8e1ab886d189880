/*
 * Accumulates what the import walkers produce: pads, pending plated drill hits, mechanical holes,
 * copper segments, arcs and zones, edge outline pieces, silkscreen artwork and a running bounding
 * box. The lists are get-only and start empty, so callers add to them in place.
 */
using System.Collections.Generic;
using FendaTor.Geometry;
using FendaTor.Geometry.Silkscreen;
using FendaTor.Regions;
using FendaTor.ViewModel;

namespace FendaTor.Parser
{
    public class GerberImportResult
    {
        public List<Pad> Pads { get; } = new();
        public List<DrillHole> PendingPthDrillHits { get; } = new();
        public List<DrillHole> MechanicalDrillHoles { get; } = new();

        public List<Segment> Segments { get; } = new();
        public List<ArcSegment> ArcSegments { get; } = new();
        public List<Zone> Zones { get; } = new();

        public List<EdgeLine> EdgeLines { get; } = new();
        public List<EdgeArc> EdgeArcs { get; } = new();
        public List<EdgeCircle> EdgeCircles { get; } = new();
        public List<EdgeCurve> EdgeCurves { get; } = new();

        public SilkscreenArtwork Silkscreen { get; } = new();

        public BoardViewModel Model { get; set; }

        /// <summary>
        /// Bounds start inverted so the first UpdateBounds call sets all four; if no point is
        /// added, MinX stays above MaxX.
        /// </summary>
        public float MinX { get; set; } = float.MaxValue;
        public float MinY { get; set; } = float.MaxValue;
        public float MaxX { get; set; } = float.MinValue;
        public float MaxY { get; set; } = float.MinValue;

        public void UpdateBounds(double x, double y)
        {
            // Points (2,3) then (-1,5) give a minimum of (-1,3) and a maximum of (2,5).
            float fx = (float)x;
            float fy = (float)y;

            if (fx < MinX) MinX = fx;
            if (fy < MinY) MinY = fy;
            if (fx > MaxX) MaxX = fx;
            if (fy > MaxY) MaxY = fy;
        }
    }
}
