/*
 * Builds closed contour toolpaths around copper islands. The islands are scaled to integer
 * coordinates and merged with Clipper, then offset by the tool radius plus an extra offset, and
 * each resulting ring becomes a closed ToolpathContour. In fixed-count mode it emits a set number
 * of rings spaced by the step-over. In boundary mode it keeps growing outward rings, clipped to
 * the board outline shrunk by the tool radius, until they stop gaining area or fill that outline.
 * The effective diameter at the cut depth drives the offsets, the step-over and the diameter
 * stored on each contour.
 */
using Clipper2Lib;
using FendaTor.Cam.Tools;
using FendaTor.Core.Settings;

namespace FendaTor.Cam.Toolpaths
{
    public static class ContourToolpathBuilder
    {
        private const double CLIP_SCALE = 1000.0; // mm -> integer micrometers
        /// <summary>
        /// Upper limit checked by CalculateMaximumBoundaryPasses before any boundary pass is built.
        /// </summary>
        private const int MAX_BOUNDARY_PASSES = 10_000;
        /// <summary>
        /// Compared against Clipper areas, which are in scaled square units, so 1.0 is one square
        /// micrometre.
        /// </summary>
        private const double AREA_EPSILON = 1.0;

        public static Toolpath Build(
            List<List<(double X, double Y)>> copperIslands,
            Tool tool,
            double cutDepth,
            CutSide cutSide,
            double extraOffset,
            ContourRangeMode rangeMode,
            IReadOnlyList<(double X, double Y)> boardBoundary,
            int isolationPasses = 1,
            double overlapPercentage = 0.1
        )
        {
            Toolpath result = new Toolpath { ToolId = tool.ToolId };
            // Null or empty input returns a toolpath with only ToolId set, before the mode or
            // board outline is checked.
            if (copperIslands == null || copperIslands.Count == 0)
                return result;

            Paths64 braleTias = new Paths64();
            foreach (List<(double X, double Y)> island in copperIslands)
                braleTias.Add(ToClipperPath(island));

            // Under EvenOdd an area covered by an odd number of input paths counts as inside, so a
            // path nested inside another reads as a hole.
            braleTias = Clipper.Union(braleTias, FillRule.EvenOdd);

            double effectiveDiameter =
                ToolGeometryCalculator.CalculateEffectiveCuttingDiameter(tool, cutDepth);
            double effectiveToolRadius = effectiveDiameter / 2.0;
            // Example: diameter 0.2 mm with overlap 0.1 gives 0.2 × 0.9 = 0.18 mm between passes.
            double stepOverPerPass = effectiveDiameter * (1.0 - overlapPercentage);
            double baseOffset = GetBaseOffset(cutSide, effectiveToolRadius);

            if (rangeMode == ContourRangeMode.UntilBoardBoundary)
            {
                if (cutSide != CutSide.Outside)
                    throw new InvalidOperationException(
                        "Contouring until the board boundary requires Outside cut side."
                    );

                Paths64 safeBoundary = BuildSafeBoundary(boardBoundary, effectiveToolRadius);
                BuildBoundaryPasses(
                    braleTias,
                    safeBoundary,
                    effectiveDiameter,
                    baseOffset + extraOffset,
                    stepOverPerPass,
                    result
                );
                return result;
            }

            // Any mode other than the two handled here throws.
            if (rangeMode != ContourRangeMode.FixedPassCount)
                throw new ArgumentOutOfRangeException(nameof(rangeMode));

            // A pass count of zero or less adds no contours. Example with radius 0.1, step 0.18
            // and no extra offset: Outside gives offsets 0.1, 0.28 and 0.46, and Inside gives
            // -0.1, -0.28 and -0.46.
            for (int index = 0; index < isolationPasses; index++)
            {
                double offset = cutSide switch
                {
                    CutSide.Inside => baseOffset - (index * stepOverPerPass) + extraOffset,
                    CutSide.Center => baseOffset + (index * stepOverPerPass) + extraOffset,
                    CutSide.Outside => baseOffset + (index * stepOverPerPass) + extraOffset,
                    _ => baseOffset + (index * stepOverPerPass) + extraOffset,
                };

                Paths64 offsetPaths = OffsetPaths(braleTias, offset);
                AppendContours(offsetPaths, effectiveDiameter, result);
            }

            return result;
        }

        /// <summary>
        /// Each pass offsets all islands again from scratch by a larger distance and clips the
        /// result to the safe boundary.
        /// </summary>
        private static void BuildBoundaryPasses(
            Paths64 allIslands,
            Paths64 safeBoundary,
            double effectiveDiameter,
            double firstOffset,
            double stepOver,
            Toolpath result
        )
        {
            if (stepOver <= 0.0)
                throw new InvalidOperationException(
                    "Contour step-over must be greater than zero."
                );

            double boundaryArea = CalculateArea(safeBoundary);
            double? previousArea = null;
            int maxPasses = CalculateMaximumBoundaryPasses(
                safeBoundary,
                firstOffset,
                stepOver
            );

            // The loop can end early at any of three checks: nothing survives clipping, the area
            // fails to grow, or the area has filled the boundary.
            for (int index = 0; index < maxPasses; index++)
            {
                double offset = firstOffset + (index * stepOver);
                Paths64 offsetPaths = OffsetPaths(allIslands, offset);
                Paths64 boundedPaths = IntersectPaths(offsetPaths, safeBoundary);

                if (boundedPaths.Count == 0)
                    break;

                double area = CalculateArea(boundedPaths);
                // A pass that adds no more than AREA_EPSILON over the previous one is dropped
                // unappended, so a ring already pressed flat against the boundary is not repeated.
                if (previousArea.HasValue && area <= previousArea.Value + AREA_EPSILON)
                    break;

                AppendContours(boundedPaths, effectiveDiameter, result);
                previousArea = area;

                // Checked after appending, so the pass that fills the boundary is still emitted.
                if (boundaryArea - area <= AREA_EPSILON)
                    break;
            }
        }

        private static Paths64 BuildSafeBoundary(
            IReadOnlyList<(double X, double Y)> boardBoundary,
            double toolRadius
        )
        {
            if (boardBoundary == null || boardBoundary.Count < 3)
                throw new InvalidOperationException(
                    "A valid PCB board outline is required for boundary contouring."
                );

            Paths64 boundary = new Paths64();
            boundary.Add(ToClipperPath(boardBoundary));
            boundary = Clipper.Union(boundary, FillRule.EvenOdd);

            // Shrinking the outline by the tool radius keeps a cutter centred on any clipped pass
            // inside the board; an empty result means the outline is narrower than the tool.
            Paths64 safeBoundary = OffsetPaths(boundary, -toolRadius);
            if (safeBoundary.Count == 0)
                throw new InvalidOperationException(
                    "The selected tool is too large for the PCB board outline."
                );

            return safeBoundary;
        }

        private static Paths64 OffsetPaths(Paths64 paths, double offset)
        {
            ClipperOffset clipperOffset = new(
                miterLimit: 2.0,
                arcTolerance: 0.0,
                preserveCollinear: false,
                reverseSolution: false
            );
            // Round joins keep the offset at a constant distance around convex corners, matching a
            // round cutter; the miter limit does not apply to them.
            clipperOffset.AddPaths(paths, JoinType.Round, EndType.Polygon);

            Paths64 result = new Paths64();
            // The distance is scaled like the coordinates; a positive value grows the regions, a
            // negative one shrinks them.
            clipperOffset.Execute(offset * CLIP_SCALE, result);
            return result;
        }

        /// <summary>
        /// Only the parts of the offset rings inside the safe boundary remain, as closed polygons.
        /// </summary>
        private static Paths64 IntersectPaths(Paths64 subject, Paths64 boundary)
        {
            Clipper64 clipper = new();
            clipper.AddSubject(subject);
            clipper.AddClip(boundary);

            Paths64 result = new Paths64();
            clipper.Execute(
                ClipType.Intersection,
                FillRule.EvenOdd,
                result
            );
            return result;
        }

        private static void AppendContours(Paths64 paths, double effectiveDiameter, Toolpath result)
        {
            foreach (Path64 path in paths)
            {
                ToolpathContour contour = new ToolpathContour { ToolDiameter = effectiveDiameter };
                foreach (Point64 point in path)
                    contour.Path.Add(FromClip(point));

                // Fragments under 3 points are dropped; kept ones are closed by repeating the
                // first point, so 4 corners become 5 points.
                if (contour.Path.Count >= 3)
                {
                    contour.Path.Add(contour.Path[0]);
                    result.Contours.Add(contour);
                }
            }
        }

        private static double CalculateArea(Paths64 paths)
        {
            // Signed areas are summed before taking the absolute value, so holes with opposite
            // winding subtract from their outer ring.
            return Math.Abs(paths.Sum(Clipper.Area));
        }

        /// <summary>
        /// Bounds the pass count by the bounding-box diagonal plus the first offset, divided by the
        /// step-over, plus two spare passes. Example: a 100 × 80 mm box has a diagonal of about
        /// 128.06; adding 0.1 gives 128.16, and 128.16 / 0.5 rounds up to 257, so 259 passes.
        /// </summary>
        private static int CalculateMaximumBoundaryPasses(
            Paths64 safeBoundary,
            double firstOffset,
            double stepOver
        )
        {
            // BuildSafeBoundary throws on an empty result, so these Min and Max calls always see
            // points.
            IEnumerable<Point64> points = safeBoundary.SelectMany(path => path);
            long minX = points.Min(point => point.X);
            long maxX = points.Max(point => point.X);
            long minY = points.Min(point => point.Y);
            long maxY = points.Max(point => point.Y);

            double boundaryWidth = (maxX - minX) / CLIP_SCALE;
            double boundaryHeight = (maxY - minY) / CLIP_SCALE;
            double maxDistanceFromFirstOffset =
                Math.Sqrt(
                    (boundaryWidth * boundaryWidth)
                    + (boundaryHeight * boundaryHeight)
                ) + Math.Abs(firstOffset);

            int calculatedPasses =
                (int)Math.Ceiling(maxDistanceFromFirstOffset / stepOver) + 2;

            if (calculatedPasses > MAX_BOUNDARY_PASSES)
                throw new InvalidOperationException(
                    "Boundary contouring would require more than 10,000 passes. "
                        + "Select a larger tool or reduce the pass overlap."
                );

            return Math.Max(1, calculatedPasses);
        }

        private static Path64 ToClipperPath(IReadOnlyList<(double X, double Y)> poly)
        {
            Path64 path = new Path64(poly.Count);
            foreach ((double X, double Y) point in poly)
                path.Add(ToClip(point));
            return path;
        }

        /// <summary>
        /// The cast truncates toward zero, so 1.2345 mm becomes 1234 and converts back as 1.234 mm.
        /// </summary>
        private static Point64 ToClip((double X, double Y) p) =>
            new Point64((long)(p.X * CLIP_SCALE), (long)(p.Y * CLIP_SCALE));

        private static (double X, double Y) FromClip(Point64 p) =>
            (p.X / CLIP_SCALE, p.Y / CLIP_SCALE);

        /// <summary>
        /// Inside gives -r, Center gives 0, and Outside or any other value gives +r.
        /// </summary>
        private static double GetBaseOffset(CutSide cutSide, double toolRadius)
        {
            return cutSide switch
            {
                CutSide.Inside => -toolRadius,
                CutSide.Center => 0.0,
                CutSide.Outside => toolRadius,
                _ => toolRadius,
            };
        }
    }
}
