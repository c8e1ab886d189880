/*
 * Rebuilds each zone's copper surfaces from its filled polygons. The polygons are scaled to
 * integers and unioned by Clipper2 under nonzero fill, so overlapping fills merge. The result tree
 * is then walked into outlines with holes, each marked electrical and named after the zone's
 * layer. Process replaces every zone's CleanSurfaces list with that result.
 */
using Clipper2Lib;
using System.Numerics;
using FendaTor.ViewModel;

namespace FendaTor.Regions;

public static class ZoneCleanup
{
    /// <summary>
    /// Coordinates are multiplied by 1000 and rounded, e.g. 1.2346 becomes 1235, so finer detail is
    /// lost.
    /// </summary>
    private const double Scale = 1000.0;

    public static void Process(BoardViewModel model)
    {
        // A null model or zone list leaves everything untouched.
        if (model == null || model.Zones == null) return;

        foreach (var zone in model.Zones)
        {
            // Cleared before refilling so repeated calls do not accumulate surfaces.
            zone.CleanSurfaces.Clear();
            zone.CleanSurfaces.AddRange(BuildZoneSurfaces(zone));
        }
    }

    /// <summary>
    /// Converts a zone's filled polygons to copper surfaces via the same
    /// Clipper2 union/PolyTree conversion used for trace and via cleanup,
    /// so overlapping filled polygons merge and all zones are accessed
    /// identically.
    /// </summary>
    public static List<CopperSurface> BuildZoneSurfaces(FendaTor.Geometry.Zone zone)
    {
        var paths = new Paths64();
        foreach (var pts in zone.FilledPolygons)
        {
            paths.Add(ToPath64(pts));
        }

        var clipper = new Clipper64();
        clipper.AddSubject(paths);

        var tree = new PolyTree64();
        clipper.Execute(ClipType.Union, FillRule.NonZero, tree);

        return ToCopperSurfaces(tree, zone.Layer);
    }

    private static Path64 ToPath64(IReadOnlyList<Vector2> points)
    {
        // Consecutive points that round to the same integer point are collapsed.
        var path = new Path64(points.Count);
        foreach (var pt in points)
        {
            var pt64 = new Point64(
                (long)Math.Round(pt.X * Scale),
                (long)Math.Round(pt.Y * Scale));

            if (path.Count == 0 || path[^1] != pt64)
            {
                path.Add(pt64);
            }
        }

        // Clipper paths must not repeat the first point as a closing vertex.
        if (path.Count > 1 && path[0] == path[^1])
        {
            path.RemoveAt(path.Count - 1);
        }

        return path;
    }

    private static List<CopperSurface> ToCopperSurfaces(PolyTree64 tree, string layer)
    {
        var result = new List<CopperSurface>();

        int index = 0;
        for (int childIndex = 0; childIndex < tree.Count; childIndex++)
        {
            // Ids count up across the whole zone, e.g. two separate islands become
            // <layer>_merged_0 and <layer>_merged_1.
            TraversePolyTree(tree.Child(childIndex), false, null, result, layer, ref index);
        }

        return result;
    }

    private static void TraversePolyTree(
        PolyPath64 node,
        bool isHole,
        List<IReadOnlyList<(double X, double Y)>>? currentHoles,
        List<CopperSurface> result,
        string layer,
        ref int index)
    {
        // Degenerate nodes with fewer than three vertices are skipped, together with their
        // subtrees.
        if (node.Polygon.Count < 3) return;

        if (!isHole)
        {
            var holes = new List<IReadOnlyList<(double X, double Y)>>();

            var merged = new CopperSurface(
                $"{layer}_merged_{index++}",
                FromPath64(node.Polygon),
                holes) { IsElectrical = true };
            result.Add(merged);

            for (int childIndex = 0; childIndex < node.Count; childIndex++)
            {
                TraversePolyTree(node.Child(childIndex), true, holes, result, layer, ref index);
            }
        }
        else
        {
            // Hole contours are attached to the enclosing surface. Islands nested inside a hole
            // are emitted as new surfaces.
            currentHoles?.Add(FromPath64(node.Polygon));

            for (int childIndex = 0; childIndex < node.Count; childIndex++)
            {
                TraversePolyTree(node.Child(childIndex), false, null, result, layer, ref index);
            }
        }
    }

    private static List<(double X, double Y)> FromPath64(Path64 path)
    {
        return path.Select(p => (X: p.X / Scale, Y: p.Y / Scale)).ToList();
    }
}
