/*
 * Holds one copper island on a named layer as separate lists of segments, arcs, pads, vias and
 * surfaces. A region is grown one primitive at a time through the Add overloads and merged with
 * another region through Absorb, which appends that region's lists onto this one.
 */
using System.Collections.Generic;
using FendaTor.Geometry;

namespace FendaTor.Regions;

/// <summary>
/// Represents a physical copper island on a specific layer.
/// A region is simply a bucket of connected physical primitives.
/// </summary>
public sealed class CopperRegion
{
    public string Layer { get; }

    public List<Segment> Segments { get; } = new();
    public List<ArcSegment> ArcSegments { get; } = new();
    public List<Pad> Pads { get; } = new();
    public List<Via> Vias { get; } = new();
    public List<CopperSurface> Surfaces { get; } = new();

    public bool IsElectrical { get; set; } = false;

    public CopperRegion(string layer)
    {
        Layer = layer;
    }

    public void Add(Segment s) => Segments.Add(s);
    public void Add(ArcSegment a) => ArcSegments.Add(a);
    public void Add(Pad p) => Pads.Add(p);
    public void Add(Via v) => Vias.Add(v);

    /// <summary>
    /// Appends each of the other region's lists, surfaces included. The other region keeps its
    /// items, so the caller must drop it or they are counted twice.
    /// </summary>
    public void Absorb(CopperRegion other)
    {
        Segments.AddRange(other.Segments);
        ArcSegments.AddRange(other.ArcSegments);
        Pads.AddRange(other.Pads);
        Vias.AddRange(other.Vias);
        Surfaces.AddRange(other.Surfaces);
    }

    public override string ToString()
    {
        return
            $"CopperRegion[{Layer}]  " +
            $"Seg={Segments.Count}  " +
            $"Arc={ArcSegments.Count}  " +
            $"Pad={Pads.Count}  " +
            $"Via={Vias.Count}";
    }
}
