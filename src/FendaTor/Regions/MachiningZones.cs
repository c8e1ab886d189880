/*
 * Turns copper surfaces and a board outline into three polygon sets for machining: the copper
 * outlines as the forbidden set, the board outline as the board set, and the board minus the
 * copper as the candidate set. Build is the only way to get an instance. It fills the first two
 * sets and then hands both to a Clipper2 difference, converting points to integer coordinates and
 * back on the way. Each set is a flat list of vertex rings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaTor.Geometry;
using FendaTor.Regions;

namespace FendaTor.Regions
{
    public sealed class MachiningZones
    {
        /// <summary>
        /// Holds only each surface's Outline ring and none of its holes, so the area inside a
        /// surface's holes is also subtracted from the board.
        /// </summary>
        public List<List<(double X, double Y)>> ForbiddenZone { get; private set; } =
            new List<List<(double X, double Y)>>();
        public List<List<(double X, double Y)>> BoardZone { get; private set; } =
            new List<List<(double X, double Y)>>();
        public List<List<(double X, double Y)>> CandidateZone { get; private set; } =
            new List<List<(double X, double Y)>>();

        /// <summary>
        /// Points are multiplied by this before the cast to long, so coordinates keep three decimal
        /// places; the cast truncates toward zero, e.g. 12.3456 becomes 12345 and comes back as
        /// 12.345.
        /// </summary>
        private const double CLIP_SCALE = 1000.0;

        private MachiningZones() { }

        public static MachiningZones Build(
            IEnumerable<CopperSurface> copperSurfaces,
            IReadOnlyList<(double X, double Y)> boardOutline)
        {
            var zones = new MachiningZones();

            // Null surfaces are skipped, and each remaining outline is copied into a new list.
            zones.ForbiddenZone = copperSurfaces
                .Where(s => s != null)
                .Select(s => s.Outline.ToList())
                .ToList();

            zones.BoardZone = new List<List<(double, double)>> { boardOutline.ToList() };

            zones.CandidateZone = BuildCandidateZone(zones.BoardZone, zones.ForbiddenZone);

            return zones;
        }

        private static List<List<(double X, double Y)>> BuildCandidateZone(
            List<List<(double X, double Y)>> boardZone,
            List<List<(double X, double Y)>> forbiddenZone)
        {
            var subject = ToClipPaths(boardZone);
            var clip = ToClipPaths(forbiddenZone);
            var solution = new Clipper2Lib.Paths64();

            var clipper = new Clipper2Lib.Clipper64();
            clipper.AddSubject(subject);
            clipper.AddClip(clip);
            // NonZero fill makes overlapping forbidden rings act as one area. The output is a flat
            // path list, so an opening left inside the board comes back as just another ring, with
            // no marker saying it is a hole.
            clipper.Execute(
                Clipper2Lib.ClipType.Difference,
                Clipper2Lib.FillRule.NonZero,
                solution);

            return FromClipPaths(solution);
        }

        private static Clipper2Lib.Paths64 ToClipPaths(List<List<(double X, double Y)>> polys)
        {
            var paths = new Clipper2Lib.Paths64();
            // A null set contributes no paths.
            if (polys == null) return paths;

            foreach (var poly in polys)
            {
                // Null rings and rings with fewer than three vertices enclose no area and are
                // dropped.
                if (poly == null || poly.Count < 3) continue;
                var path = new Clipper2Lib.Path64(poly.Count);
                foreach (var p in poly)
                    path.Add(ToClip(p));
                paths.Add(path);
            }

            return paths;
        }

        private static List<List<(double X, double Y)>> FromClipPaths(Clipper2Lib.Paths64 paths)
        {
            var result = new List<List<(double X, double Y)>>();
            foreach (var path in paths)
            {
                // Degenerate rings coming back from the clipper are dropped the same way as on
                // input.
                if (path.Count < 3) continue;
                var poly = new List<(double X, double Y)>(path.Count);
                foreach (var p in path)
                    poly.Add(FromClip(p));
                result.Add(poly);
            }
            return result;
        }

        private static Clipper2Lib.Point64 ToClip((double X, double Y) p) =>
            new Clipper2Lib.Point64((long)(p.X * CLIP_SCALE), (long)(p.Y * CLIP_SCALE));

        private static (double X, double Y) FromClip(Clipper2Lib.Point64 p) =>
            (p.X / CLIP_SCALE, p.Y / CLIP_SCALE);
    }
}
