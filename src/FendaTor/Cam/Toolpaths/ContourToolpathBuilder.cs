/*
 * Builds isolation milling contours around copper. Islands are scaled to integer Clipper
 * coordinates and merged, then offset once per pass by a distance built from the tool's effective
 * width, cut side, overlap and extra offset. Each usable offset polygon is converted back to
 * millimetres, closed, and added to one Toolpath carrying the tool's id. The effective width uses
 * the static DefaultCutDepth rather than any value on the Tool, so changing that field affects
 * every later build.
 */
using System;
using System.Collections.Generic;
using Clipper2Lib;
using FendaTor.Core.Settings;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Manufacturing;

namespace FendaTor.Cam.Toolpaths
{
    public static class ContourToolpathBuilder
    {
        /// <summary>
        /// Scale from millimetres to Clipper's integer units: 1 unit is 0.001 mm, so an offset of
        /// 0.4 mm becomes 400.
        /// </summary>
        const double CLIP_SCALE = 1000.0;
        public static double DefaultCutDepth = 0.2;

        public static Toolpath Build(
            List<List<(double X, double Y)>> copperIslands,
            Tool tool,
            CutSide cutSide,
            double extraOffset,
            int isolationPasses = 1,
            double overlapPercentage = 0.1)
        {
            var tp = new Toolpath { ToolId = tool.ToolId };

            // Null or empty input returns a toolpath with only ToolId set and no contours.
            if (copperIslands == null || copperIslands.Count == 0)
                return tp;

            // ---- Union copper coverage (tool centerline constraint) ----
            Paths64 copperCoverage = new Paths64();
            foreach (var island in copperIslands)
                copperCoverage.Add(ToClipperPath(island));

            // Under EvenOdd, any area covered by an even number of input rings counts as empty, so
            // a ring nested inside another becomes a hole.
            copperCoverage = Clipper.Union(copperCoverage, FillRule.EvenOdd);

            // ---- Tool geometry ----
            double effectiveDiameter = GetEffectiveDiameter(tool, DefaultCutDepth );
            double toolRadius = effectiveDiameter / 2.0;
            // overlapPercentage is a fraction: a 0.8 mm straight tool with 0.1 gives a 0.72 mm
            // step, and 1.0 gives a zero step that stacks every pass on one line.
            double passStepBase = effectiveDiameter * (1.0 - overlapPercentage);
            double baseOffset = GetBaseOffset(cutSide, toolRadius);

            // ---- Generate isolation passes ----
            for (int i = 0; i < isolationPasses; i++)
            {
                // With a 0.8 mm straight tool, overlap 0.1 and no extra offset, Outside gives 0.4,
                // 1.12 and 1.84 mm for passes 0 to 2, while Inside gives -0.4, -1.12 and -1.84 mm.
                // Positive offsets grow the copper outline and negative ones shrink it.
                double offsetMm =
                    (cutSide == CutSide.Inside
                        ? baseOffset - (i * passStepBase)
                        : cutSide == CutSide.Center
                            ? baseOffset + (i * passStepBase)
                            : /* Outside */ baseOffset + (i * passStepBase)
                    ) + extraOffset;

                var offsetter = new ClipperOffset(
                    miterLimit: 2.0,
                    arcTolerance: 0.0,
                    preserveCollinear: false,
                    reverseSolution: false
                );

                offsetter.AddPaths(copperCoverage,JoinType.Round,EndType.Polygon);
                var solution = new Paths64();
                offsetter.Execute(offsetMm * CLIP_SCALE,solution);

                foreach (var clipPath in solution)
                {
                    // The recorded diameter is MillDiameter even for conical tools, whose offsets
                    // use the effective diameter instead.
                    var c = new ToolpathContour
                    {
                        ToolDiameter = tool.MillDiameter
                    };

                    foreach (var p in clipPath)
                        c.Path.Add(FromClip(p));

                    // Offset results with fewer than three points enclose no area and are dropped.
                    if (c.Path.Count >= 3)
                    {
                        // Close the contour
                        c.Path.Add(c.Path[0]);
                        tp.Contours.Add(c);
                    }
                }
            }

            return tp;
        }

        private static Path64 ToClipperPath(List<(double X, double Y)> poly)
        {
            var path = new Path64(poly.Count);
            foreach (var p in poly)
                path.Add(ToClip(p));
            return path;
        }

        /// <summary>
        /// The cast truncates toward zero, so 1.2345 mm becomes 1234 units and -1.2345 mm becomes
        /// -1234; FromClip turns 1234 back into 1.234 mm.
        /// </summary>
        private static Point64 ToClip((double X, double Y) p)
            => new Point64(
                (long)(p.X * CLIP_SCALE),
                (long)(p.Y * CLIP_SCALE)
            );

        private static (double X, double Y) FromClip(Point64 p)
            => (p.X / CLIP_SCALE, p.Y / CLIP_SCALE);

        // -------- Tool geometry helpers --------
        // ---- Compute base offset (tool center) ----
        private static double GetBaseOffset(
            CutSide cutSide,
            double toolRadius)
        {
            switch (cutSide)
            {
                case CutSide.Inside:     return -toolRadius;
                case CutSide.Center:     return 0;
                case CutSide.Outside:    return  toolRadius;
                // Any CutSide value not listed is treated like Outside.
                default:                 return  toolRadius; // default
            }
        }

        // -------- Compute effective tool diameter --------
        private static double GetEffectiveDiameter(Tool tool, double cutDepth)
        {
            if (tool.Type == ToolType.Straight)
                return tool.MillDiameter;

            if (tool.Type == ToolType.Conical)
            {
                if (tool.Angle <= 0)
                    throw new InvalidOperationException("Conical tool has invalid angle.");

                // For example, a 60° tool at depth 0.2 gives 2·0.2·tan 30° ≈ 0.231. A 0.3 tip
                // adds 0.3, giving about 0.531.
                double halfAngleRad = (tool.Angle * 0.5) * Math.PI / 180.0;
                double theoretical = 2.0 * cutDepth * Math.Tan(halfAngleRad);
                return tool.TipSize + theoretical;
            }

            throw new InvalidOperationException($"Unknown tool type: {tool.Type}");
        }
    }
}
