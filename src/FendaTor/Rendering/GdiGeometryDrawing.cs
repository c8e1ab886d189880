using System.Drawing;
using System.Drawing.Drawing2D;

namespace FendaTor.Rendering;

/// <summary>
/// GDI+ implementations of geometry drawing operations.
/// </summary>
public static class GdiGeometryDrawing
{
    /// <summary>
    /// Draws an arc using GDI+'s native DrawArc.
    /// </summary>
    /// <param name="centerX">World X coordinate of arc center.</param>
    /// <param name="centerY">World Y coordinate of arc center.</param>
    /// <param name="radius">Radius in world units.</param>
    /// <param name="startAngleDeg">Start angle in degrees.</param>
    /// <param name="sweepAngleDeg">Sweep angle in degrees.</param>
    /// <remarks>
    /// In Y-up world coordinates, DrawArc produces correct visual result:
    /// Start angle 90 (top) sweeps 90 degrees to reach 180 (left).
    /// </remarks>
    public static void DrawArc(Graphics g, Pen pen,
        float centerX, float centerY, float radius,
        float startAngleDeg, float sweepAngleDeg)
    {
        // The bounding square is the circle's extent, centre minus radius on each side; centre
        // (10, 5) with radius 3 gives a rectangle at (7, 2), 6 by 6.
        RectangleF arcRect = new RectangleF(
            centerX - radius,
            centerY - radius,
            radius * 2f,
            radius * 2f);
        // GDI+ measures angles from the positive X axis and sweeps toward positive Y, so the
        // visual direction follows whatever transform is active on g.
        g.DrawArc(pen, arcRect, startAngleDeg, sweepAngleDeg);
    }

    /// <summary>
    /// Draws an arc to a graphics path using GDI+'s native AddArc.
    /// </summary>
    /// <param name="path">GraphicsPath to add the arc to.</param>
    /// <param name="centerX">World X coordinate of arc center.</param>
    /// <param name="centerY">World Y coordinate of arc center.</param>
    /// <param name="radius">Radius in world units.</param>
    /// <param name="startAngleDeg">Start angle in degrees.</param>
    /// <param name="sweepAngleDeg">Sweep angle in degrees.</param>
    public static void AddArcToPath(GraphicsPath path,
        float centerX, float centerY, float radius,
        float startAngleDeg, float sweepAngleDeg)
    {
        // Same bounding square as DrawArc, so an arc added here lines up exactly with one drawn
        // directly.
        RectangleF arcRect = new RectangleF(
            centerX - radius,
            centerY - radius,
            radius * 2f,
            radius * 2f);
        // AddArc joins the arc to the path's current figure with a straight line from the last
        // point when the figure is still open.
        path.AddArc(arcRect, startAngleDeg, sweepAngleDeg);
    }

    /// <summary>
    /// Draws a cubic Bezier curve using 4 control points.
    /// </summary>
    /// <param name="g">Graphics object to draw on.</param>
    /// <param name="pen">Pen to draw the curve with.</param>
    /// <param name="points">Four PointF values in world coordinates (Y-up).</param>
    public static void DrawCurve(Graphics g, Pen pen, PointF[] points)
    {
        // Fewer than four points cannot form one cubic segment, so nothing is drawn rather than
        // letting DrawBeziers reject the array.
        if (points.Length < 4)
        {
            return;
        }

        // DrawBeziers takes 1 + 3n points; any count of four or more that is not of that form is
        // still passed through.
        g.DrawBeziers(pen, points);
    }

    /// <summary>
    /// Adds a cubic Bezier curve to the path using 4 control points.
    /// </summary>
    /// <param name="path">GraphicsPath to add the curve to.</param>
    /// <param name="points">Four PointF values in world coordinates (Y-up).</param>
    public static void AddCurveToPath(GraphicsPath path, PointF[] points)
    {
        // Same four-point minimum as DrawCurve; a short array leaves the path unchanged.
        if (points.Length < 4)
        {
            return;
        }

        // Extra segments reuse each previous end point as their start, so seven points give two
        // joined curves.
        path.AddBeziers(points);
    }

    /// <summary>
    /// Adds a full circle to the path using its bounding rectangle.
    /// </summary>
    /// <param name="path">GraphicsPath to add the circle to.</param>
    /// <param name="centerX">World X coordinate of circle center.</param>
    /// <param name="centerY">World Y coordinate of circle center (Y-up).</param>
    /// <param name="radius">Radius in world units.</param>
    public static void AddCircleToPath(GraphicsPath path,
        float centerX, float centerY, float radius)
    {
        // Bounding square around the centre; the ellipse becomes a circle because width and height
        // are both twice the radius.
        RectangleF circleRect = new RectangleF(
            centerX - radius,
            centerY - radius,
            radius * 2f,
            radius * 2f);
        path.AddEllipse(circleRect);
    }

    /// <summary>
    /// Draws a full circle using its bounding rectangle.
    /// </summary>
    /// <param name="centerX">World X coordinate of circle center.</param>
    /// <param name="centerY">World Y coordinate of circle center (Y-up).</param>
    /// <param name="radius">Radius in world units.</param>
    public static void DrawCircle(Graphics g, Pen pen,
        float centerX, float centerY, float radius)
    {
        // Same bounding square as AddCircleToPath so filled and outlined circles coincide.
        RectangleF circleRect = new RectangleF(
            centerX - radius,
            centerY - radius,
            radius * 2f,
            radius * 2f);
        g.DrawEllipse(pen, circleRect);
    }
}
