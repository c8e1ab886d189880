/*
 * Combines copper regions with filled zones into one set of copper surfaces per board side. For
 * each side, the region surfaces and the zone surfaces on that layer are each unioned on their
 * own. The two results are then unioned with each other into a Clipper2 tree, which is walked to
 * rebuild outer outlines with their holes. Points are converted to integer units at 1000 per unit
 * and back, rounded to the nearest step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using FendaTor.Geometry;
using FendaTor.Regions;

namespace FendaTor.Regions
{
    public static class RegionsZonesMerger
    {
        private const double Scale = 1000.0;

        public static CopperSurfaceSet Merge(
            CopperRegionBuilder.CopperRegionSet regionSet,
            IEnumerable<Zone> zones)
        {
            var set = new CopperSurfaceSet();
            // The region lists are already split by side and are taken whole, while zones are
            // filtered by these exact layer names.
            set.Top.AddRange(MergeLayer(regionSet.Top, zones, "F.Cu"));
            set.Bottom.AddRange(MergeLayer(regionSet.Bottom, zones, "B.Cu"));
            return set;
        }

        private static List<CopperSurface> MergeLayer(
            IEnumerable<CopperRegion> regions,
            IEnumerable<Zone> zones,
            string layer)
        {
            var regionUnion = SelfUnion(regions.SelectMany(r => r.Surfaces).ToList());
            var zoneUnion = SelfUnion(zones
                .Where(z => z.Layer == layer)
                .SelectMany(z => z.CleanSurfaces)
                .ToList());
            // With nothing on either side, the clipper is skipped and the layer gets an empty
            // list.
            if (regionUnion.Count == 0 && zoneUnion.Count == 0)
                return new List<CopperSurface>();

            var clipper = new Clipper2Lib.Clipper64();
            if (regionUnion.Count > 0) clipper.AddSubject(regionUnion);
            if (zoneUnion.Count > 0) clipper.AddClip(zoneUnion);
            var solutionTree = new Clipper2Lib.PolyTree64();
            // Each input was already self-unioned into non-overlapping outlines and holes, so
            // EvenOdd fills each set as intended. The union keeps any area covered by a region or
            // a zone.
            clipper.Execute(Clipper2Lib.ClipType.Union, Clipper2Lib.FillRule.EvenOdd, solutionTree);

            return ToCopperSurfaces(solutionTree, layer);
        }

        private static Clipper2Lib.Paths64 SelfUnion(IEnumerable<CopperSurface> surfaces)
        {
            var subject = new Clipper2Lib.Paths64();
            foreach (var surface in surfaces)
            {
                // A surface whose outline has fewer than three points is skipped together with its
                // holes. Outlines and holes go into one path list, and under NonZero a hole stays
                // open only when it winds opposite to its outline.
                if (surface.Outline == null || surface.Outline.Count < 3) continue;
                var outerPath = ToPath64(surface.Outline);
                if (outerPath.Count >= 3)
                    subject.Add(outerPath);
                foreach (var hole in surface.Holes)
                {
                    if (hole.Count < 3) continue;
                    var holePath = ToPath64(hole);
                    if (holePath.Count >= 3)
                        subject.Add(holePath);
                }
            }

            if (subject.Count == 0)
                return new Clipper2Lib.Paths64();

            var clipper = new Clipper2Lib.Clipper64();
            clipper.AddSubject(subject);
            var tree = new Clipper2Lib.PolyTree64();
            clipper.Execute(Clipper2Lib.ClipType.Union, Clipper2Lib.FillRule.NonZero, tree);
            // The tree is flattened back to plain paths so the result can be passed as subject or
            // clip to the second union.
            return Clipper2Lib.Clipper.PolyTreeToPaths64(tree);
        }

        private static Clipper2Lib.Path64 ToPath64(IReadOnlyList<(double X, double Y)> points)
        {
            var path = new Clipper2Lib.Path64(points.Count);
            foreach (var point in points)
            {
                // Math.Round uses its default midpoint rule; e.g. 2.3456 becomes 2346, which reads
                // back as 2.346.
                var clip = new Clipper2Lib.Point64(
                    (long)Math.Round(point.X * Scale),
                    (long)Math.Round(point.Y * Scale));
                // Points that round onto the previous point are dropped, so a ring can shrink
                // below three vertices; callers check the count again.
                if (path.Count == 0 || path[path.Count - 1] != clip)
                    path.Add(clip);
            }

            // An explicit closing point equal to the first is removed because Clipper2 closes
            // paths implicitly.
            if (path.Count > 1 && path[0] == path[path.Count - 1])
                path.RemoveAt(path.Count - 1);

            return path;
        }

        /// <summary>
        /// Same conversion as above, for float vector input.
        /// </summary>
        private static Clipper2Lib.Path64 ToPath64(IReadOnlyList<Vector2> points)
        {
            var path = new Clipper2Lib.Path64(points.Count);
            foreach (var point in points)
            {
                var clip = new Clipper2Lib.Point64(
                    (long)Math.Round(point.X * Scale),
                    (long)Math.Round(point.Y * Scale));
                if (path.Count == 0 || path[path.Count - 1] != clip)
                    path.Add(clip);
            }

            if (path.Count > 1 && path[0] == path[path.Count - 1])
                path.RemoveAt(path.Count - 1);

            return path;
        }

        private static List<CopperSurface> ToCopperSurfaces(Clipper2Lib.PolyTree64 tree, string layer)
        {
            var result = new List<CopperSurface>();
            // The index runs across all surfaces of the layer, so the generated names are unique
            // within it.
            int index = 0;
            for (int i = 0; i < tree.Count; i++)
                TraversePolyTree(tree.Child(i), false, null, result, layer, ref index);
            return result;
        }

        private static void TraversePolyTree(
            Clipper2Lib.PolyPath64 node,
            bool isHole,
            List<IReadOnlyList<(double X, double Y)>>? currentHoles,
            List<CopperSurface> result,
            string layer,
            ref int index)
        {
            // A node with fewer than three points is skipped along with everything nested inside
            // it.
            if (node.Polygon.Count < 3) return;

            // Outer nodes become new surfaces marked electrical. Their direct children are holes,
            // which are appended after construction to the same list object that was passed to the
            // constructor.
            if (!isHole)
            {
                var holes = new List<IReadOnlyList<(double X, double Y)>>();
                var surface = new CopperSurface($"{layer}_merged_{index++}", FromPath64(node.Polygon), holes);
                surface.IsElectrical = true;
                result.Add(surface);
                for (int i = 0; i < node.Count; i++)
                    TraversePolyTree(node.Child(i), true, holes, result, layer, ref index);
            }
            else
            {
                // A hole's children are islands inside it, and each one starts a new surface of
                // its own.
                currentHoles?.Add(FromPath64(node.Polygon));
                for (int i = 0; i < node.Count; i++)
                    TraversePolyTree(node.Child(i), false, null, result, layer, ref index);
            }
        }

        private static List<(double X, double Y)> FromPath64(Clipper2Lib.Path64 path)
        {
            return path.Select(p => (p.X / Scale, p.Y / Scale)).ToList();
        }
    }
}
