/*
 * Builds a flat vertex ring that approximates a pad's copper outline in board coordinates. The
 * builder is picked by pad shape, and any other shape returns null. Curved shapes are approximated
 * with fixed vertex counts. Every builder except the circle finishes by rotating its ring about
 * the pad center by the negative of the pad's rotation angle.
 */
using System;
using System.Collections.Generic;
using FendaTor.Geometry;
using FendaTor.Regions;

namespace FendaTor.Regions
{
    /// <summary>
    /// Converts Pad objects to polygon-vertex lists. Handles all KiCad pad shapes:
    /// circle, rect, roundrect, oval, and trapezoid.
    /// </summary>
    public class PadPolygonBuilder
    {
        public static List<(double X, double Y)>? BuildPadOutline(Pad p)
        {
            // Unrecognised shapes give null, so callers must handle a missing outline.
            return p.Shape switch
            {
                PadShape.Circle => BuildPadCircle(p),
                PadShape.Rect => BuildPadRect(p),
                PadShape.RoundRect => BuildRoundRectPad(p),
                PadShape.Oval => BuildPadOval(p),
                PadShape.Trapezoid => BuildPadTrapezoid(p),
                _ => null
            };
        }

        private static List<(double X, double Y)>? BuildPadCircle(Pad p)
        {
            // The larger size is used as the diameter; a zero or negative radius gives null.
            double r = Math.Max(p.SizeX, p.SizeY) / 2.0;
            if (r <= 0) return null;

            var pts = new List<(double X, double Y)>(24);
            // Uses 24 vertices at 15-degree steps. No rotation is applied because rotation leaves
            // a circle unchanged.
            for (int i = 0; i < 24; i++)
            {
                double angle = i * 2.0 * Math.PI / 24.0;
                pts.Add((p.X + r * Math.Cos(angle), p.Y + r * Math.Sin(angle)));
            }
            return pts;
        }

        private static List<(double X, double Y)>? BuildPadRect(Pad p)
        {
            double hw = p.SizeX / 2.0;
            double hh = p.SizeY / 2.0;
            var poly = new List<(double, double)>
            {
                (p.X - hw, p.Y - hh),
                (p.X + hw, p.Y - hh),
                (p.X + hw, p.Y + hh),
                (p.X - hw, p.Y + hh)
            };
            // The rect, roundrect, oval and trapezoid builders all rotate by the negated angle in
            // the same way.
            RotatePolygonInPlace(poly, p.X, p.Y, -p.RotationDeg);
            return poly;
        }

        private static List<(double X, double Y)>? BuildRoundRectPad(Pad p)
        {
            double hw = p.SizeX / 2.0;
            double hh = p.SizeY / 2.0;
            // The corner radius is the ratio times the shorter side, capped at half the shorter
            // side so that opposite arcs can meet but never cross. For example, a 2 x 1 pad with
            // ratio 0.25 gets r = 0.25 and arc centers at X ± 0.75, Y ± 0.25.
            double r = p.RoundRectRatio * Math.Min(p.SizeX, p.SizeY);
            r = Math.Min(r, Math.Min(hw, hh));

            var pts = new List<(double X, double Y)>();

            void AddCornerArc(double cx, double cy, double a0, double a1)
            {
                // Each arc adds 9 points including both ends, so the ring has 36 vertices; with r
                // = 0 every arc collapses to 9 copies of its corner point.
                const int steps = 8;
                for (int i = 0; i <= steps; i++)
                {
                    double t = (double)i / steps;
                    double angle = a0 + (a1 - a0) * t;
                    pts.Add((cx + r * Math.Cos(angle), cy + r * Math.Sin(angle)));
                }
            }

            double x0 = p.X - hw + r, x1 = p.X + hw - r;
            double y0 = p.Y - hh + r, y1 = p.Y + hh - r;

            // The arcs run counterclockwise, starting at the +X+Y corner. The straight sides come
            // from joining the end of one arc to the start of the next.
            AddCornerArc(x1, y1, 0, Math.PI / 2);
            AddCornerArc(x0, y1, Math.PI / 2, Math.PI);
            AddCornerArc(x0, y0, Math.PI, 3 * Math.PI / 2);
            AddCornerArc(x1, y0, 3 * Math.PI / 2, 2 * Math.PI);

            RotatePolygonInPlace(pts, p.X, p.Y, -p.RotationDeg);
            return pts;
        }

        private static List<(double X, double Y)>? BuildPadOval(Pad p)
        {
            // rx and ry hold the full sizes, not radii. The end caps use half the shorter size as
            // their radius, and dx or dy is the distance from the pad center to each cap center;
            // e.g. a 3 x 1 pad gives r = 0.5 and dx = 1.
            double rx = p.SizeX;
            double ry = p.SizeY;
            // Equal sizes fall to the vertical branch with dy = 0, which traces a circle.
            bool isHorizontal = rx > ry;

            double r = Math.Min(rx, ry) / 2.0;
            double dx = isHorizontal ? rx / 2.0 - r : 0;
            double dy = isHorizontal ? 0 : ry / 2.0 - r;

            var pts = new List<(double, double)>();
            if (isHorizontal)
            {
                // Traces the straight edge at Y + r, then the right cap from +90 down to -90
                // degrees, then the edge at Y - r, then the left cap from -90 to -270 degrees,
                // with 17 points per cap, 38 vertices in all. Each cap's first point repeats the
                // edge point added just before it.
                pts.Add((p.X - dx, p.Y + r));
                pts.Add((p.X + dx, p.Y + r));
                for (int i = 0; i <= 16; i++)
                {
                    double angle = Math.PI / 2 - i * Math.PI / 16;
                    pts.Add((p.X + dx + r * Math.Cos(angle), p.Y + r * Math.Sin(angle)));
                }
                pts.Add((p.X + dx, p.Y - r));
                pts.Add((p.X - dx, p.Y - r));
                for (int i = 0; i <= 16; i++)
                {
                    double angle = -Math.PI / 2 - i * Math.PI / 16;
                    pts.Add((p.X - dx + r * Math.Cos(angle), p.Y + r * Math.Sin(angle)));
                }
            }
            else
            {
                // Same pattern turned upright: the edge at X - r, then the cap from 180 down to 0
                // degrees, then the edge at X + r, then the cap from 0 to -180 degrees.
                pts.Add((p.X - r, p.Y - dy));
                pts.Add((p.X - r, p.Y + dy));
                for (int i = 0; i <= 16; i++)
                {
                    double angle = Math.PI - i * Math.PI / 16;
                    pts.Add((p.X + r * Math.Cos(angle), p.Y + dy + r * Math.Sin(angle)));
                }
                pts.Add((p.X + r, p.Y + dy));
                pts.Add((p.X + r, p.Y - dy));
                for (int i = 0; i <= 16; i++)
                {
                    double angle = 0 - i * Math.PI / 16;
                    pts.Add((p.X + r * Math.Cos(angle), p.Y - dy + r * Math.Sin(angle)));
                }
            }

            RotatePolygonInPlace(pts, p.X, p.Y, -p.RotationDeg);
            return pts;
        }

        public static List<(double X, double Y)>? BuildPadTrapezoid(Pad p)
        {
            double hw = p.SizeX / 2.0;
            double hh = p.SizeY / 2.0;

            var poly = new List<(double X, double Y)>
            {
                (p.X - hw, p.Y - hh),
                (p.X + hw, p.Y - hh),
                (p.X + hw, p.Y + hh),
                (p.X - hw, p.Y + hh)
            };

            // Moves the two corners on the X - hw side inward and the two on the X + hw side
            // outward by half of RectDeltaX each. That side lengths become SizeY - RectDeltaX and
            // SizeY + RectDeltaX; e.g. SizeY 2 with a delta of 0.5 gives 1.5 and 2.5. The clamp to
            // ±hh stops either side from going below zero length.
            if (Math.Abs(p.RectDeltaX) > 1e-9)
            {
                double delta = p.RectDeltaX / 2.0;
                delta = Math.Max(-hh, Math.Min(hh, delta));
                poly[0] = (poly[0].Item1, poly[0].Item2 + delta);
                poly[1] = (poly[1].Item1, poly[1].Item2 - delta);
                poly[2] = (poly[2].Item1, poly[2].Item2 + delta);
                poly[3] = (poly[3].Item1, poly[3].Item2 - delta);
            }

            // The sign is flipped here: the edge at Y - hh becomes SizeX + RectDeltaY wide and the
            // edge at Y + hh becomes SizeX - RectDeltaY wide. The clamp again keeps both widths at
            // zero or more. When both deltas are set, both apply to the same corners.
            if (Math.Abs(p.RectDeltaY) > 1e-9)
            {
                double delta = -p.RectDeltaY / 2.0;
                delta = Math.Max(-hw, Math.Min(hw, delta));
                poly[0] = (poly[0].Item1 + delta, poly[0].Item2);
                poly[1] = (poly[1].Item1 - delta, poly[1].Item2);
                poly[2] = (poly[2].Item1 + delta, poly[2].Item2);
                poly[3] = (poly[3].Item1 - delta, poly[3].Item2);
            }

            RotatePolygonInPlace(poly, p.X, p.Y, -p.RotationDeg);
            return poly;
        }

        private static void RotatePolygonInPlace(List<(double X, double Y)> poly, double cx, double cy, double rotationDeg)
        {
            // Angles under 1e-9 degrees leave the ring untouched.
            if (Math.Abs(rotationDeg) < 1e-9) return;
            double rad = rotationDeg * Math.PI / 180.0;
            double cos = Math.Cos(rad);
            double sin = Math.Sin(rad);
            for (int i = 0; i < poly.Count; i++)
            {
                double dx = poly[i].X - cx;
                double dy = poly[i].Y - cy;
                // Standard rotation about (cx, cy), counterclockwise for positive angles with Y
                // up. For example, a pad rotated 90 arrives here as -90, which maps the offset (1,
                // 0) to (0, -1).
                double rx = dx * cos - dy * sin;
                double ry = dx * sin + dy * cos;
                poly[i] = (cx + rx, cy + ry);
            }
        }
    }
}
