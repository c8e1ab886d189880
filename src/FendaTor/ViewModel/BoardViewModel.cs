/*
 * Holds one imported board for display: its bounding box, thickness, pads, drill holes, vias,
 * tracks, outline pieces, zones and silkscreen. Most collections are stored as the same list
 * objects the constructor receives. Outline arcs and circles are instead copied into private
 * lists, which the Add and Remove methods change later, so EdgeArcs and EdgeCircles show those
 * edits.
 */
using FendaTor.Geometry;
using FendaTor.Geometry.Silkscreen;
using FendaTor.Regions;

namespace FendaTor.ViewModel;

public sealed class BoardViewModel
{
    public float MinX { get; }
    public float MinY { get; }
    public float MaxX { get; }
    public float MaxY { get; }

    public float BoardThickness { get; set; }

    public IReadOnlyList<Pad> Pads { get; }
    public IReadOnlyList<DrillHole> ImportedPthDrillHoles { get; }
    public IReadOnlyList<DrillHole> MechanicalDrillHoles { get; }
    public IReadOnlyList<Via> Vias { get; }
    public IReadOnlyList<EdgeLine> EdgeLines { get; }
    public IReadOnlyList<EdgeArc> EdgeArcs { get { return _edgeArcs; } }
    public IReadOnlyList<EdgeCurve> EdgeCurves { get; }
    public IReadOnlyList<EdgeCircle> EdgeCircles { get { return _edgeCircles; } }
    public IReadOnlyList<Segment> Segments { get; }
    public IReadOnlyList<ArcSegment> ArcSegments { get; }
    /// <summary>
    /// Alias that returns the same list as EdgeLines, not a separate set of cut lines.
    /// </summary>
    public IReadOnlyList<EdgeLine> EdgeCuts => EdgeLines;
    public IReadOnlyList<Zone> Zones { get; }
    /// <summary>
    /// Front and back silkscreen artwork, from the KiCad silkscreen layers or the Gerber
    /// silkscreen files.
    /// </summary>
    public SilkscreenArtwork Silkscreen { get; }

    /// <summary>
    /// Backing lists for EdgeArcs and EdgeCircles, and the only collections this class changes
    /// after construction.
    /// </summary>
    private readonly List<EdgeArc> _edgeArcs = new();
    private readonly List<EdgeCircle> _edgeCircles = new();

    public BoardViewModel(
        float minX,
        float minY,
        float maxX,
        float maxY,
        float boardThickness,
        IReadOnlyList<Pad> pads,
        IReadOnlyList<DrillHole> mechanicalDrillHoles,
        IReadOnlyList<DrillHole> importedPthDrillHoles,
        IReadOnlyList<Via> vias,
        IReadOnlyList<EdgeLine> edgeLines,
        IReadOnlyList<EdgeArc> edgeArcs,
        IReadOnlyList<EdgeCurve> edgeCurves,
        IReadOnlyList<EdgeCircle> edgeCircles,
        IReadOnlyList<Segment> segments,
        IReadOnlyList<ArcSegment> arcSegments,
        IReadOnlyList<Zone> zones,
        SilkscreenArtwork silkscreen)
    {

        MinX = minX;
        MinY = minY;
        MaxX = maxX;
        MaxY = maxY;
        BoardThickness = boardThickness;

        this.Pads = pads;
        this.MechanicalDrillHoles = mechanicalDrillHoles;
        this.ImportedPthDrillHoles = importedPthDrillHoles;
        this.Vias = vias;
        this.EdgeLines = edgeLines;
        this.EdgeCurves = edgeCurves;

        // A null input leaves the list empty instead of failing. The elements are copied, so later
        // edits here do not touch the caller's list.
        if (edgeArcs != null)
            _edgeArcs.AddRange(edgeArcs);

        if (edgeCircles != null)
            _edgeCircles.AddRange(edgeCircles);

        this.Segments = segments;
        this.ArcSegments = arcSegments;
        this.Zones = zones;
        this.Silkscreen = silkscreen;

    }

    public void AddEdgeArc(EdgeArc arc)
    {
        // A null arc is ignored, so this method never puts null into EdgeArcs.
        if (arc == null)
            return;

        _edgeArcs.Add(arc);
    }

    public void AddEdgeCircle(EdgeCircle circle)
    {
        if (circle == null)
            return;

        _edgeCircles.Add(circle);
    }

    public void RemoveEdgeArc(EdgeArc arc)
    {
        if (arc == null)
            return;

        // List.Remove drops only the first matching entry, so an arc added twice is still listed
        // once.
        _edgeArcs.Remove(arc);
    }

    public void RemoveEdgeArcs(IEnumerable<EdgeArc> arcs)
    {
        if (arcs == null)
            return;

        // A set makes each membership test constant time, and every occurrence of a listed arc is
        // removed, including duplicates.
        var set = arcs.ToHashSet();

        // Walking from the end means RemoveAt shifts only entries already checked, so no element
        // is skipped.
        for (int i = _edgeArcs.Count - 1; i >= 0; i--)
        {
            if (set.Contains(_edgeArcs[i]))
                _edgeArcs.RemoveAt(i);
        }
    }

}
