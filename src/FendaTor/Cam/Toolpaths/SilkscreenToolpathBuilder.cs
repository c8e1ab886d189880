/*
 * Turns silkscreen geometry into laser strokes collected in a SilkscreenToolpath. Build checks the
 * settings, then handles each primitive in one of two ways: centerline mode traces the shape
 * itself, and the other modes outline it by offsetting its polyline with Clipper by half the line
 * width. Text is drawn either from GDI+ glyph outlines or from single-line vector-font strokes.
 * BuildSurfaceRemoval instead fills each surface with inward offset rings spaced by the beam
 * diameter less the overlap. Coordinates move between millimeter doubles and Clipper integers
 * through ClipperScale, every stroke passes through AddStroke, and only Build's strokes are
 * reordered by SilkscreenStrokeOptimizer.
 */
using Clipper2Lib;
using FendaTor.Cam.Tools;
using FendaTor.Geometry.Silkscreen;
using FendaTor.Geometry;
using FendaTor.Regions;

namespace FendaTor.Cam.Toolpaths
{
    public static class SilkscreenToolpathBuilder
    {
        /// <summary>
        /// Maximum spacing in millimeters between samples when arcs, circles and Bézier curves are
        /// flattened. For example, a circle of 1 mm radius gets ceil(2π·1/0.1) = 63 segments.
        /// </summary>
        const double MaximumCurveStepMillimeters = 0.1;
        /// <summary>
        /// Millimeters are multiplied by this and then rounded to Clipper's Int64 coordinates, so
        /// one unit is 0.1 µm. For example, 1.23456 mm becomes 12346.
        /// </summary>
        const double ClipperScale = 10000.0;
        /// <summary>
        /// Caps the number of inward-offset rings per surface, so a fill that cannot shrink fast
        /// enough throws instead of looping for a very long time.
        /// </summary>
        const int MaximumSurfaceRemovalLevels = 10000;

        /// <summary>
        /// Every numeric setting is checked before any geometry is built, so a bad argument throws
        /// and no partial toolpath is returned. A widthOverride of 0 means each primitive keeps its
        /// own width. passOverlapPercent is only stored here.
        /// </summary>
        public static SilkscreenToolpath Build(
            IReadOnlyList<SilkscreenPrimitive> primitives,
            string layer,
            SilkscreenStrategy strategy,
            double beamDiameter,
            double widthOverride,
            double passOverlapPercent,
            int passes,
            double powerValue,
            double feedRate,
            double laserZDelta)
        {
            ArgumentNullException.ThrowIfNull(primitives);
            if (string.IsNullOrWhiteSpace(layer))
                throw new ArgumentException("A silkscreen layer is required.", nameof(layer));
            // Rejects enum values cast from out-of-range integers. Every defined strategy other
            // than Centerline, SurfaceRemoval included, takes the outlined path.
            if (!Enum.IsDefined(strategy))
                throw new NotSupportedException($"Silkscreen strategy '{strategy}' is not implemented.");
            if (!double.IsFinite(beamDiameter) || beamDiameter <= 0)
                throw new ArgumentOutOfRangeException(nameof(beamDiameter));
            if (!double.IsFinite(widthOverride) || widthOverride < 0)
                throw new ArgumentOutOfRangeException(nameof(widthOverride));
            if (!double.IsFinite(passOverlapPercent) || passOverlapPercent < 0 || passOverlapPercent >= 100)
                throw new ArgumentOutOfRangeException(nameof(passOverlapPercent));
            if (passes < 1)
                throw new ArgumentOutOfRangeException(nameof(passes));
            if (!double.IsFinite(powerValue) || powerValue < 0)
                throw new ArgumentOutOfRangeException(nameof(powerValue));
            if (!double.IsFinite(feedRate) || feedRate <= 0)
                throw new ArgumentOutOfRangeException(nameof(feedRate));
            if (!double.IsFinite(laserZDelta))
                throw new ArgumentOutOfRangeException(nameof(laserZDelta));

            // The settings are copied onto the toolpath so that later stages read them together
            // with the strokes.
            var toolpath = new SilkscreenToolpath
            {
                Layer = layer,
                Strategy = strategy,
                BeamDiameter = beamDiameter,
                WidthOverride = widthOverride,
                PassOverlapPercent = passOverlapPercent,
                Passes = passes,
                PowerValue = powerValue,
                FeedRate = feedRate,
                LaserZDelta = laserZDelta
            };

            // Primitive types that neither switch matches add nothing and raise no error.
            foreach (var primitive in primitives)
            {
                if (strategy == SilkscreenStrategy.Centerline)
                    AddCenterlinePrimitive(toolpath, primitive);
                else
                    AddPrimitive(toolpath, primitive, widthOverride);
            }

            // Reordering runs once, after all strokes exist, so it can see the whole stroke set.
            SilkscreenStrokeOptimizer.OptimizeInPlace(toolpath);
            return toolpath;
        }

        /// <summary>
        /// Creates a laser cleanup pass that scans the complete Surface Data as a compound area with holes.
        /// Offset adjacency is based on beam energy diameter rather than the Silkscreen line width.
        /// </summary>
        public static SilkscreenToolpath BuildSurfaceRemoval(
            IReadOnlyList<SilkscreenSurface> surfaces,
            string layer,
            double beamDiameter,
            double widthOverride,
            double passOverlapPercent,
            int passes,
            double powerValue,
            double feedRate,
            double laserZDelta)
        {
            // Validation matches Build except that there is no strategy to check, because this
            // method always uses SurfaceRemoval.
            ArgumentNullException.ThrowIfNull(surfaces);
            if (string.IsNullOrWhiteSpace(layer))
                throw new ArgumentException("A silkscreen layer is required.", nameof(layer));
            if (!double.IsFinite(beamDiameter) || beamDiameter <= 0)
                throw new ArgumentOutOfRangeException(nameof(beamDiameter));
            if (!double.IsFinite(widthOverride) || widthOverride < 0)
                throw new ArgumentOutOfRangeException(nameof(widthOverride));
            if (!double.IsFinite(passOverlapPercent) || passOverlapPercent < 0 || passOverlapPercent >= 100)
                throw new ArgumentOutOfRangeException(nameof(passOverlapPercent));
            if (passes < 1)
                throw new ArgumentOutOfRangeException(nameof(passes));
            if (!double.IsFinite(powerValue) || powerValue < 0)
                throw new ArgumentOutOfRangeException(nameof(powerValue));
            if (!double.IsFinite(feedRate) || feedRate <= 0)
                throw new ArgumentOutOfRangeException(nameof(feedRate));
            if (!double.IsFinite(laserZDelta))
                throw new ArgumentOutOfRangeException(nameof(laserZDelta));

            var toolpath = new SilkscreenToolpath
            {
                Layer = layer,
                Strategy = SilkscreenStrategy.SurfaceRemoval,
                BeamDiameter = beamDiameter,
                WidthOverride = widthOverride,
                PassOverlapPercent = passOverlapPercent,
                Passes = passes,
                PowerValue = powerValue,
                FeedRate = feedRate,
                LaserZDelta = laserZDelta
            };

            // For example, a 0.1 mm beam with 30 % overlap gives 0.07 mm between rings. The check
            // that overlap stays under 100 keeps this spacing positive, so each ring strictly
            // shrinks the remaining area.
            double spacing = beamDiameter * (1 - passOverlapPercent / 100.0);

            // Each surface is filled on its own, and this toolpath is not passed to the stroke
            // optimizer.
            foreach (var surface in surfaces)
                AddSurfaceRemovalLoops(toolpath, surface, beamDiameter / 2.0, spacing);

            return toolpath;
        }

        /// <summary>
        /// The first ring is inset by half the beam so the beam's edge lies on the surface
        /// boundary. Each later ring is inset a further lineSpacing until Clipper returns nothing.
        /// For example, a 1 mm-wide strip with a 0.1 mm beam and 0.07 mm spacing has widths of 0.9,
        /// 0.76, 0.62, 0.48, 0.34, 0.20 and 0.06 mm, giving seven levels before the next inset
        /// empties it.
        /// </summary>
        static void AddSurfaceRemovalLoops(
            SilkscreenToolpath toolpath,
            SilkscreenSurface surface,
            double beamRadius,
            double lineSpacing)
        {
            var compound = BuildCompoundSurfacePaths(surface);
            // Happens when every outline and hole path was rejected as non-finite or too short.
            if (compound.Count == 0)
                return;

            var remainingArea = OffsetSurface(compound, -beamRadius);
            int level = 0;
            while (remainingArea.Count > 0)
            {
                level++;
                // Throws rather than returning a partially filled surface.
                if (level > MaximumSurfaceRemovalLevels)
                    throw new InvalidOperationException("Silkscreen Surface Removal requires too many offset levels. Increase beam diameter or reduce pass overlap.");

                foreach (var contour in remainingArea)
                {
                    // Degenerate Clipper output with fewer than three points encloses no area, so
                    // it is skipped.
                    if (contour.Count < 3)
                        continue;
                    AddStroke(toolpath, true, contour.Select(point =>
                        (point.X / ClipperScale, point.Y / ClipperScale)));
                }

                // Offsets the previous result rather than the first inset, so rings follow the
                // shrinking shape, including places where it splits apart.
                remainingArea = OffsetSurface(remainingArea, -lineSpacing);
            }
        }

        /// <summary>
        /// The outline and the holes go in as one subject set under an EvenOdd union, so a hole
        /// inside the outline becomes a gap whatever its winding direction. The flattened result
        /// keeps outer and hole paths together, so a single offset treats them as one area with
        /// holes.
        /// </summary>
        static Paths64 BuildCompoundSurfacePaths(SilkscreenSurface surface)
        {
            var subjects = new Paths64();
            AddClosedPath(subjects, surface.Outline);

            foreach (var hole in surface.Holes)
                AddClosedPath(subjects, hole);

            if (subjects.Count == 0)
                return subjects;

            PolyTree64 polyTree = new PolyTree64();
            var clipper = new Clipper64();
            clipper.AddSubject(subjects);
            clipper.Execute(ClipType.Union, FillRule.EvenOdd, polyTree);
            return Clipper.PolyTreeToPaths64(polyTree);
        }

        /// <summary>
        /// Converts points to Clipper units and drops consecutive points that round to the same
        /// spot, plus a last point that repeats the first. For example, a square given as five
        /// points with the last equal to the first becomes four. A single non-finite point discards
        /// the whole path, and fewer than three distinct points adds nothing.
        /// </summary>
        static void AddClosedPath(Paths64 destination, IReadOnlyList<(double X, double Y)> points)
        {
            var path = new Path64(points.Count);
            foreach (var point in points)
            {
                if (!double.IsFinite(point.X) || !double.IsFinite(point.Y))
                    return;

                var candidate = new Point64(
                    (long)Math.Round(point.X * ClipperScale),
                    (long)Math.Round(point.Y * ClipperScale));
                if (path.Count == 0 || path[^1] != candidate)
                    path.Add(candidate);
            }

            if (path.Count > 1 && path[0] == path[^1])
                path.RemoveAt(path.Count - 1);
            if (path.Count >= 3)
                destination.Add(path);
        }

        /// <summary>
        /// EndType.Polygon treats the paths as filled areas, so a negative delta shrinks outlines
        /// and grows holes. The result can split into several pieces or come back empty.
        /// </summary>
        static Paths64 OffsetSurface(Paths64 source, double deltaMillimeters)
        {
            var offset = new ClipperOffset(2.0);
            offset.AddPaths(source, JoinType.Round, EndType.Polygon);
            var result = new Paths64();
            offset.Execute(deltaMillimeters * ClipperScale, result);
            return result;
        }

        /// <summary>
        /// Each shape is flattened to a polyline and outlined at its resolved width. A positive
        /// widthOverride replaces the shape's own width, except for text, whose width handling
        /// differs.
        /// </summary>
        static void AddPrimitive(
            SilkscreenToolpath toolpath,
            SilkscreenPrimitive primitive,
            double widthOverride)
        {
            switch (primitive)
            {
                case SilkscreenLine line:
                    AddOutlinedStroke(toolpath, [line.Start, line.End],
                        closed: false,
                        ResolveWidth(widthOverride, line.Width));
                    break;

                case SilkscreenArc arc:
                    AddArc(toolpath, arc, widthOverride);
                    break;

                case SilkscreenCircle circle:
                    AddCircle(toolpath, circle, widthOverride);
                    break;

                case SilkscreenRectangle rectangle:
                    AddOutlinedStroke(toolpath, rectangle.Corners, closed: true,
                        ResolveWidth(widthOverride, rectangle.Width));
                    break;

                // A polygon with only two points is outlined as an open line with round caps
                // instead of as a closed loop.
                case SilkscreenPolygon polygon:
                    AddOutlinedStroke(
                        toolpath,
                        polygon.Points,
                        closed: polygon.Points.Count >= 3,
                        ResolveWidth(widthOverride, polygon.Width));
                    break;

                case SilkscreenCurve curve:
                    AddCurve(toolpath, curve, widthOverride);
                    break;

                case SilkscreenText text:
                    AddTextContours(toolpath, text, widthOverride);
                    break;
            }
        }

        /// <summary>
        /// Widths are ignored here and the beam follows the geometry itself. Circles and rectangles
        /// become closed strokes, and text uses the single-line vector font.
        /// </summary>
        static void AddCenterlinePrimitive(
            SilkscreenToolpath toolpath,
            SilkscreenPrimitive primitive)
        {
            switch (primitive)
            {
                case SilkscreenLine line:
                    AddStroke(toolpath, false, line.Start, line.End);
                    break;

                case SilkscreenArc arc:
                    AddStroke(toolpath, false, BuildArcPoints(arc));
                    break;

                case SilkscreenCircle circle:
                    AddStroke(toolpath, true, BuildCirclePoints(circle));
                    break;

                case SilkscreenRectangle rectangle:
                    AddStroke(toolpath, true, rectangle.Corners);
                    break;

                case SilkscreenPolygon polygon:
                    AddStroke(
                        toolpath,
                        polygon.Points.Count >= 3,
                        polygon.Points);
                    break;

                case SilkscreenCurve curve:
                    AddStroke(toolpath, false, BuildCurvePoints(curve));
                    break;

                case SilkscreenText text:
                    AddSingleLineText(toolpath, text);
                    break;
            }
        }

        static void AddArc(
            SilkscreenToolpath toolpath,
            SilkscreenArc arc,
            double widthOverride)
        {
            AddOutlinedStroke(toolpath, BuildArcPoints(arc),
                closed: false,
                ResolveWidth(widthOverride, arc.Width));
        }

        static void AddCircle(
            SilkscreenToolpath toolpath,
            SilkscreenCircle circle,
            double widthOverride)
        {
            AddOutlinedStroke(toolpath, BuildCirclePoints(circle),
                closed: true,
                ResolveWidth(widthOverride, circle.Width));
        }

        static void AddCurve(
            SilkscreenToolpath toolpath,
            SilkscreenCurve curve,
            double widthOverride)
        {
            AddOutlinedStroke(toolpath, BuildCurvePoints(curve),
                closed: false,
                ResolveWidth(widthOverride, curve.Width));
        }

        /// <summary>
        /// The segment count comes from the arc length so that no chord exceeds 0.1 mm, with a
        /// minimum of 2. For example, a 90° arc of radius 1 mm is 1.571 mm long, giving 16 segments
        /// and 17 points, both ends included. A negative sweep steps the angle backwards.
        /// </summary>
        static List<(double X, double Y)> BuildArcPoints(SilkscreenArc arc)
        {
            if (!double.IsFinite(arc.Radius) || arc.Radius <= 0)
                return [];

            double arcLength = Math.Abs(arc.SweepAngleDeg) * Math.PI / 180.0 * arc.Radius;
            int segments = Math.Max(2, (int)Math.Ceiling(arcLength / MaximumCurveStepMillimeters));
            var points = new List<(double X, double Y)>(segments + 1);
            for (int index = 0; index <= segments; index++)
            {
                double angle = (arc.StartAngleDeg + arc.SweepAngleDeg * index / segments) * Math.PI / 180.0;
                points.Add((arc.CX + Math.Cos(angle) * arc.Radius,
                    arc.CY + Math.Sin(angle) * arc.Radius));
            }

            return points;
        }

        /// <summary>
        /// Uses at least 12 segments. For example, a 0.1 mm radius needs only ceil(6.28) = 7, which
        /// is raised to 12. The start point is not repeated at the end, because callers mark the
        /// stroke as closed.
        /// </summary>
        static List<(double X, double Y)> BuildCirclePoints(SilkscreenCircle circle)
        {
            if (!double.IsFinite(circle.Radius) || circle.Radius <= 0)
                return [];

            int segments = Math.Max(12,
                (int)Math.Ceiling(2.0 * Math.PI * circle.Radius / MaximumCurveStepMillimeters));
            var points = new List<(double X, double Y)>(segments);
            for (int index = 0; index < segments; index++)
            {
                double angle = 2.0 * Math.PI * index / segments;
                points.Add((circle.CX + Math.Cos(angle) * circle.Radius,
                    circle.CY + Math.Sin(angle) * circle.Radius));
            }

            return points;
        }

        /// <summary>
        /// Expects chained cubic Béziers that share endpoints, which is 1 + 3n points (7 points
        /// make two segments); any other count yields nothing. Each segment appends only t in (0,
        /// 1], so shared endpoints appear once.
        /// </summary>
        static List<(double X, double Y)> BuildCurvePoints(SilkscreenCurve curve)
        {
            if (curve.Points.Count < 4 || ((curve.Points.Count - 1) % 3) != 0)
                return [];

            var points = new List<(double X, double Y)> { curve.Points[0] };
            for (int index = 0; index + 3 < curve.Points.Count; index += 3)
            {
                var p0 = curve.Points[index];
                var p1 = curve.Points[index + 1];
                var p2 = curve.Points[index + 2];
                var p3 = curve.Points[index + 3];
                // The length of the control polygon is never less than the curve length, so
                // sampling by it keeps steps at or under 0.1 mm. At least four steps are taken.
                double polylineLength = Distance(p0, p1) + Distance(p1, p2) + Distance(p2, p3);
                int steps = Math.Max(4, (int)Math.Ceiling(polylineLength / MaximumCurveStepMillimeters));
                for (int step = 1; step <= steps; step++)
                {
                    double t = (double)step / steps;
                    double inverse = 1.0 - t;
                    points.Add((
                        inverse * inverse * inverse * p0.X
                        + 3 * inverse * inverse * t * p1.X
                        + 3 * inverse * t * t * p2.X
                        + t * t * t * p3.X,
                        inverse * inverse * inverse * p0.Y
                        + 3 * inverse * inverse * t * p1.Y
                        + 3 * inverse * t * t * p2.Y
                        + t * t * t * p3.Y));
                }
            }

            return points;
        }

        /// <summary>
        /// Non-finite points are filtered out first, and fewer than two remaining points adds
        /// nothing. A zero or invalid width falls back to a plain centerline stroke. Otherwise the
        /// polyline is offset by half the width and each resulting contour becomes a closed stroke.
        /// For example, a 0.15 mm line from (0,0) to (10,0) becomes one capsule contour 10.15 mm
        /// long.
        /// </summary>
        static void AddOutlinedStroke(
            SilkscreenToolpath toolpath,
            IEnumerable<(double X, double Y)> points,
            bool closed,
            double width)
        {
            var sourcePoints = points
                .Where(point => double.IsFinite(point.X) && double.IsFinite(point.Y))
                .ToList();
            if (sourcePoints.Count < 2)
                return;

            if (!double.IsFinite(width) || width <= 0)
            {
                AddStroke(toolpath, closed, sourcePoints);
                return;
            }

            var source = new Path64(sourcePoints.Count);
            foreach (var point in sourcePoints)
            {
                source.Add(new Point64(
                    (long)Math.Round(point.X * ClipperScale),
                    (long)Math.Round(point.Y * ClipperScale)));
            }

            var offset = new ClipperOffset(2.0);
            // Open paths get round end caps. For closed paths, Joined offsets both sides, so a
            // rectangle outline yields both an outer ring and an inner ring.
            offset.AddPath(source, JoinType.Round, closed ? EndType.Joined : EndType.Round);
            var contours = new Paths64();
            offset.Execute(width / 2.0 * ClipperScale, contours);
            foreach (var contour in contours)
            {
                if (contour.Count < 3)
                    continue;
                AddStroke(toolpath, true, contour.Select(point =>
                    (point.X / ClipperScale, point.Y / ClipperScale)));
            }
        }

        /// <summary>
        /// Any positive override wins. Otherwise the source width is used, and if that is zero or
        /// invalid AddOutlinedStroke falls back to a centerline stroke.
        /// </summary>
        static double ResolveWidth(double widthOverride, double sourceWidth)
            => widthOverride > 0.0 ? widthOverride : sourceWidth;

        /// <summary>
        /// Builds glyph outlines from the generic sans-serif font at em size SizeY and flattens
        /// them to polylines. Each point is then stretched in X by SizeX/SizeY (negated when
        /// mirrored), flipped in Y, rotated and moved to text.X and text.Y. A positive
        /// widthOverride grows or shrinks the filled glyphs by half its difference from
        /// text.Thickness.
        /// </summary>
        static void AddTextContours(
            SilkscreenToolpath toolpath,
            SilkscreenText text,
            double widthOverride)
        {
            if (string.IsNullOrEmpty(text.Text) || text.SizeX <= 0 || text.SizeY <= 0)
                return;

            using var path = new System.Drawing.Drawing2D.GraphicsPath();
            using var format = CreateTextFormat(text);

            var style = System.Drawing.FontStyle.Regular;
            if (text.Bold) style |= System.Drawing.FontStyle.Bold;
            if (text.Italic) style |= System.Drawing.FontStyle.Italic;

            // The string is laid out at the origin, and the StringFormat alignment decides where
            // that origin falls relative to the text block.
            path.AddString(
                text.Text,
                System.Drawing.FontFamily.GenericSansSerif,
                (int)style,
                (float)text.SizeY * 100f,
                System.Drawing.PointF.Empty,
                format);
            // Mono's libgdiplus rounds glyph advances to whole path units, which at a 1 mm em runs
            // the letters together; the string is laid out at 100 times the size and scaled back.
            using (var unscale = new System.Drawing.Drawing2D.Matrix(0.01f, 0f, 0f, 0.01f, 0f, 0f)) path.Transform(unscale);
            // Replaces the glyph Béziers with line segments within a 0.03 flatness tolerance, so
            // PathPoints holds only polyline vertices.
            path.Flatten(null, 0.03f);

            // For example, SizeX 0.8 and SizeY 1.0 on mirrored text give -0.8, which narrows the
            // glyphs and flips them left to right.
            double widthScale = text.SizeX / text.SizeY * (text.Mirrored ? -1.0 : 1.0);
            double rotation = text.RotationDeg * Math.PI / 180.0;
            double cos = Math.Cos(rotation);
            double sin = Math.Sin(rotation);
            var pathPoints = path.PathPoints;
            var pathTypes = path.PathTypes;
            var contours = new Paths64();
            List<(double X, double Y)>? currentContour = null;

            for (int pointIndex = 0; pointIndex < pathPoints.Length; pointIndex++)
            {
                // A Start point opens a new figure, so any contour still being built is flushed
                // first.
                if ((pathTypes[pointIndex] & (byte)System.Drawing.Drawing2D.PathPointType.PathTypeMask)
                    == (byte)System.Drawing.Drawing2D.PathPointType.Start)
                {
                    AddTextContour(contours, currentContour);
                    currentContour = [];
                }

                // Covers points that arrive after a closed subpath without a fresh Start marker.
                currentContour ??= [];

                double scaledX = pathPoints[pointIndex].X * widthScale;
                // GDI+ Y grows downward, so negating it turns the glyphs upright in Y-up board
                // coordinates before rotation.
                double scaledY = -pathPoints[pointIndex].Y;
                currentContour.Add((
                    text.X + scaledX * cos - scaledY * sin,
                    text.Y + scaledX * sin + scaledY * cos));

                // The CloseSubpath flag marks the last point of a figure and ends its contour.
                if ((pathTypes[pointIndex] & (byte)System.Drawing.Drawing2D.PathPointType.CloseSubpath) != 0)
                {
                    AddTextContour(contours, currentContour);
                    currentContour = null;
                }
            }

            // Flushes a final figure that never carried a close flag.
            AddTextContour(contours, currentContour);

            var strokes = contours;
            if (widthOverride > 0.0 && contours.Count > 0)
            {
                // For example, Thickness 0.15 and override 0.2 give +0.025 mm, which fattens every
                // glyph outline, while an override of 0.1 thins it. Differences below 0.0001 mm
                // are skipped. If the offset erases everything, the unoffset contours are kept.
                double deltaMillimeters = (widthOverride - text.Thickness) / 2.0;
                if (Math.Abs(deltaMillimeters) > 0.0001)
                {
                    var offset = new ClipperOffset(2.0);
                    offset.AddPaths(contours, JoinType.Round, EndType.Polygon);
                    var offsetResult = new Paths64();
                    offset.Execute(deltaMillimeters * ClipperScale, offsetResult);
                    if (offsetResult.Count > 0)
                        strokes = offsetResult;
                }
            }

            foreach (var contour in strokes)
            {
                if (contour.Count < 3)
                    continue;
                AddStroke(toolpath, true, contour.Select(
                    point => (point.X / ClipperScale, point.Y / ClipperScale)));
            }
        }

        /// <summary>
        /// Uses strokes from LaserCalibrationVectorFont built at the origin with height SizeY.
        /// Alignment shifts are applied before the width scale, so mirroring flips the already
        /// aligned text about the anchor. Rotation and translation then match AddTextContours,
        /// without the Y flip, and each font stroke becomes an open stroke.
        /// </summary>
        static void AddSingleLineText(
            SilkscreenToolpath toolpath,
            SilkscreenText text)
        {
            if (string.IsNullOrEmpty(text.Text) || text.SizeX <= 0 || text.SizeY <= 0)
                return;

            double widthScale = text.SizeX / text.SizeY * (text.Mirrored ? -1.0 : 1.0);
            double textWidth = LaserCalibrationVectorFont.MeasureTextWidth(text.Text, text.SizeY);
            // Right alignment shifts the text by its full measured width, so it ends at the
            // anchor. The default case centres it.
            double offsetX = text.HorizontalAlignment switch
            {
                SilkscreenTextHorizontalAlignment.Left => 0.0,
                SilkscreenTextHorizontalAlignment.Right => -textWidth,
                _ => -textWidth / 2.0
            };
            // Top alignment shifts down by the full SizeY and Bottom leaves it in place. The
            // default case shifts by half.
            double offsetY = text.VerticalAlignment switch
            {
                SilkscreenTextVerticalAlignment.Top => -text.SizeY,
                SilkscreenTextVerticalAlignment.Bottom => 0.0,
                _ => -text.SizeY / 2.0
            };
            double rotation = text.RotationDeg * Math.PI / 180.0;
            double cos = Math.Cos(rotation);
            double sin = Math.Sin(rotation);

            foreach (var stroke in LaserCalibrationVectorFont.BuildText(text.Text, 0.0, 0.0, text.SizeY))
            {
                var transformedPoints = new List<(double X, double Y)>(stroke.Points.Count);
                foreach (var point in stroke.Points)
                {
                    double scaledX = (point.X + offsetX) * widthScale;
                    double scaledY = point.Y + offsetY;
                    transformedPoints.Add((
                        text.X + scaledX * cos - scaledY * sin,
                        text.Y + scaledX * sin + scaledY * cos));
                }

                AddStroke(toolpath, false, transformedPoints);
            }
        }

        /// <summary>
        /// Maps the text alignments to GDI+ Near, Far and Center relative to the layout origin. The
        /// caller owns the returned format and disposes it.
        /// </summary>
        static System.Drawing.StringFormat CreateTextFormat(SilkscreenText text)
        {
            var format = new System.Drawing.StringFormat();
            format.Alignment = text.HorizontalAlignment switch
            {
                SilkscreenTextHorizontalAlignment.Left => System.Drawing.StringAlignment.Near,
                SilkscreenTextHorizontalAlignment.Right => System.Drawing.StringAlignment.Far,
                _ => System.Drawing.StringAlignment.Center
            };
            format.LineAlignment = text.VerticalAlignment switch
            {
                SilkscreenTextVerticalAlignment.Top => System.Drawing.StringAlignment.Near,
                SilkscreenTextVerticalAlignment.Bottom => System.Drawing.StringAlignment.Far,
                _ => System.Drawing.StringAlignment.Center
            };
            return format;
        }

        /// <summary>
        /// A null contour or one with fewer than three points is ignored, and a single non-finite
        /// point drops the whole contour. Unlike AddClosedPath, this does not remove duplicate
        /// points.
        /// </summary>
        static void AddTextContour(
            Paths64 contours,
            List<(double X, double Y)>? points)
        {
            if (points == null || points.Count < 3)
                return;

            var path = new Path64(points.Count);
            foreach (var point in points)
            {
                if (!double.IsFinite(point.X) || !double.IsFinite(point.Y))
                    return;

                path.Add(new Point64(
                    (long)Math.Round(point.X * ClipperScale),
                    (long)Math.Round(point.Y * ClipperScale)));
            }
            contours.Add(path);
        }

        /// <summary>
        /// Convenience overload for fixed point lists such as a line's two endpoints. The cast
        /// sends the call to the IEnumerable overload instead of back into this one.
        /// </summary>
        static void AddStroke(
            SilkscreenToolpath toolpath,
            bool closed,
            params (double X, double Y)[] points)
        {
            AddStroke(toolpath, closed, (IEnumerable<(double X, double Y)>)points);
        }

        /// <summary>
        /// Every stroke enters the toolpath here. Non-finite points are dropped and fewer than two
        /// remaining points adds nothing. ToList enumerates lazily projected Clipper contours
        /// exactly once.
        /// </summary>
        static void AddStroke(
            SilkscreenToolpath toolpath,
            bool closed,
            IEnumerable<(double X, double Y)> points)
        {
            var finitePoints = points
                .Where(point => double.IsFinite(point.X) && double.IsFinite(point.Y))
                .ToList();
            if (finitePoints.Count < 2)
                return;

            var stroke = new SilkscreenStroke { Closed = closed };
            stroke.Points.AddRange(finitePoints);
            toolpath.Strokes.Add(stroke);
        }

        /// <summary>
        /// Euclidean distance in millimeters, used to size Bézier sampling steps.
        /// </summary>
        static double Distance(
            (double X, double Y) first,
            (double X, double Y) second)
        {
            double deltaX = second.X - first.X;
            double deltaY = second.Y - first.Y;
            return Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
        }
    }
}
