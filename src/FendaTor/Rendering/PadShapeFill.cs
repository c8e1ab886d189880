using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FendaTor.Rendering;

public class PadShapeFill
{
    /// <summary>
    /// Fills an oval/stadium pad shape (rectangle with semicircle caps). When
    /// width == height, produces a circle.
    /// </summary>
    /// <param name="g">Graphics context.</param>
    /// <param name="brush">Brush for filling.</param>
    /// <param name="cx">Center X (world coordinates).</param>
    /// <param name="cy">Center Y (world coordinates).</param>
    /// <param name="width">Total width of the oval bounding box.</param>
    /// <param name="height">Total height of the oval bounding box.</param>
    public static void FillOvalPad(Graphics g, Brush brush, float cx, float cy,
        float width, float height)
    {
        // Use GraphicsPath to create oval/stadium shape
        using (GraphicsPath path = new GraphicsPath())
        {
            // Ties go horizontal, so a square pad takes this branch with a zero-length straight
            // part and yields a circle.
            bool isHorizontal = width >= height;
            // The cap radius is half the shorter side; a 6 by 2 pad gets radius 1 and a straight
            // part 4 long.
            float radius = (isHorizontal ? height : width) / 2.0f;

            if (isHorizontal)
            {
                // Rectangle with semicircle caps on left and right
                float straightWidth = width - 2.0f * radius;
                // Left cap spans 90 to 270 degrees; the second arc's start is joined to this one's
                // end by the path's implicit line, forming one straight edge.
                path.AddArc(-straightWidth / 2 - radius, -radius, 2 * radius, 2 * radius, 90, 180);
                path.AddArc(straightWidth / 2 - radius, -radius, 2 * radius, 2 * radius, 270, 180);
            }
            else
            {
                // Rectangle with semicircle caps on top and bottom
                float straightHeight = height - 2.0f * radius;
                // Top cap spans 180 to 360 degrees and the bottom cap 0 to 180, mirroring the
                // horizontal case with axes swapped.
                path.AddArc(-radius, -straightHeight / 2 - radius, 2 * radius, 2 * radius, 180, 180);
                path.AddArc(-radius, straightHeight / 2 - radius, 2 * radius, 2 * radius, 0, 180);
            }
            
            // Closing adds the remaining straight edge from the second cap back to the first.
            path.CloseFigure();
            
            // Transform to world position
            GraphicsState state = g.Save();
            // The path is built around the origin, so translating moves it to the pad centre
            // without rebuilding coordinates.
            g.TranslateTransform(cx, cy);
            g.FillPath(brush, path);
            // Restoring undoes the translation so later drawing on g is not offset.
            g.Restore(state);
        }
    }

    /// <summary>
    /// Fills a rectangular pad (no rotation).
    /// </summary>
    /// <param name="g">Graphics context.</param>
    /// <param name="brush">Brush for filling.</param>
    /// <param name="cx">Center X (world coordinates).</param>
    /// <param name="cy">Center Y (world coordinates).</param>
    /// <param name="width">Width of the rectangle.</param>
    /// <param name="height">Height of the rectangle.</param>
    public static void FillRectPad(Graphics g, Brush brush, float cx, float cy,
        float width, float height)
    {
        // Centre-based inputs are converted to the top-left corner FillRectangle expects; the
        // corners are square.
        float rectX = cx - width / 2.0f;
        float rectY = cy - height / 2.0f;
        g.FillRectangle(brush, rectX, rectY, width, height);
    }

    /// <summary>
    /// Fills a rectangle with rounded corners, optionally rotated.
    /// </summary>
    /// <param name="g">Graphics context.</param>
    /// <param name="brush">Brush for filling.</param>
    /// <param name="cx">Center X (world coordinates).</param>
    /// <param name="cy">Center Y (world coordinates).</param>
    /// <param name="width">Width of the rectangle.</param>
    /// <param name="height">Height of the rectangle.</param>
    /// <param name="radius">Corner radius.</param>
    /// <param name="rotationDeg">Rotation angle in degrees, counter-clockwise positive.</param>
    public static void FillRoundRectPad(Graphics g, Brush brush, float cx, float cy,
        float width, float height, float radius, float rotationDeg)
    {
        // Capping the radius at half the shorter side keeps opposite corner arcs from overlapping;
        // radius 5 on a 4 by 8 pad becomes 2.
        radius = Math.Min(radius, Math.Min(width, height) / 2.0f);
        
        // Geometry is built centred on the origin so rotation turns the pad about its own centre.
        float rectX = -width / 2.0f;
        float rectY = -height / 2.0f;
        
        using (GraphicsPath path = new GraphicsPath())
        {
            // Corners run clockwise from top-left, each arc followed by the straight edge to the
            // next arc's start.
            path.AddArc(rectX, rectY, radius * 2, radius * 2, 180, 90);
            path.AddLine(rectX + radius, rectY, rectX + width - radius, rectY);
            path.AddArc(rectX + width - 2.0f * radius, rectY, radius * 2, radius * 2, 270, 90);
            path.AddLine(rectX + width, rectY + radius, rectX + width, rectY + height - radius);
            path.AddArc(rectX + width - 2.0f * radius, rectY + height - 2.0f * radius, radius * 2, radius * 2, 0, 90);
            path.AddLine(rectX + width - radius, rectY + height, rectX + radius, rectY + height);
            path.AddArc(rectX, rectY + height - 2.0f * radius, radius * 2, radius * 2, 90, 90);
            path.AddLine(rectX, rectY + height - radius, rectX, rectY + radius);
            path.CloseFigure();
            
            // Apply rotation if specified
            if (Math.Abs(rotationDeg) > 0.01f)
            {
                // Rotation is applied before translation; reversing the order would swing the pad
                // around the world origin.
                using (Matrix rotMatrix = new Matrix())
                {
                    rotMatrix.Rotate(rotationDeg);
                    path.Transform(rotMatrix);
                }
            }
            
            // Transform to world position
            using (Matrix translateMatrix = new Matrix())
            {
                // Translation moves the path itself, leaving g's transform untouched.
                translateMatrix.Translate(cx, cy);
                path.Transform(translateMatrix);
            }
            
            g.FillPath(brush, path);
        }
    }

    public static void FillDrillHole(Graphics g, Brush brush, float cx, float cy, float diameter)
    {
        // A diameter below 1 world unit is raised to 1, so even a zero or negative size yields a
        // visible hole.
        diameter = Math.Max(diameter, 1.0f);
        float radius = diameter / 2.0f;
        g.FillEllipse(brush, cx - radius, cy - radius, diameter, diameter);
    }
}
