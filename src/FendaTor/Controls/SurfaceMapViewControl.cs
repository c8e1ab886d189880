/*
 * Draws a fixed, non-interactive picture of a triangulated surface mesh. With no mesh bound,
 * OnPaint shows a grid and a prompt; otherwise it passes the mesh to DrawSurface. DrawSurface
 * projects every vertex through Project and fits the projected bounds into the client area with
 * one uniform scale. It then sorts triangles by average depth and paints filled faces, wireframe
 * edges, probe dots and an outline, in that order. SetSurface and ClearSurface store or drop the
 * mesh and colour scale together and request a repaint.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FendaTor.Cnc.SurfaceMapping;

namespace FendaTor.Controls;

/// <summary>A still WinForms renderer for PlanetCNC surface-map meshes.</summary>
public sealed class SurfaceMapViewControl : Control
{
    private SurfaceMesh? _mesh;
    private SurfaceMapColorScale? _colorScale;

    public SurfaceMapViewControl()
    {
        // Double buffering with all painting in WM_PAINT avoids flicker. ResizeRedraw repaints on
        // resize, since the fit depends on ClientSize.
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, value: true);
        BackColor = Color.FromArgb(24, 27, 31);
        ForeColor = Color.Gainsboro;
        MinimumSize = new Size(320, 180);
    }

    /// <summary>
    /// These settings are hidden from the designer and not serialized. Setting them does not call
    /// Invalidate, so a change appears on the next repaint.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowSurface { get; set; } = true;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowWireframe { get; set; } = true;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowProbePoints { get; set; }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public SurfaceMapViewMode ViewMode { get; set; }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double ZExaggeration { get; set; } = 10d;

    /// <summary>Binds an imported still PlanetCNC surface map to this view.</summary>
    public void SetSurface(SurfaceMesh mesh, SurfaceMapColorScale colorScale)
    {
        _mesh = mesh ?? throw new ArgumentNullException(nameof(mesh));
        _colorScale = colorScale ?? throw new ArgumentNullException(nameof(colorScale));
        Invalidate();
    }

    /// <summary>Removes an imported surface map.</summary>
    public void ClearSurface()
    {
        _mesh = null;
        _colorScale = null;
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        e.Graphics.Clear(BackColor);

        // Both fields are checked even though SetSurface and ClearSurface always set or clear them
        // together.
        if (_mesh is null || _colorScale is null)
        {
            DrawPlaceholderGrid(e.Graphics);
            TextRenderer.DrawText(e.Graphics, "Import a PlanetCNC surface map to begin", Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            return;
        }

        DrawSurface(e.Graphics, _mesh, _colorScale);
    }

    private void DrawSurface(Graphics graphics, SurfaceMesh mesh, SurfaceMapColorScale colorScale)
    {
        if (mesh.Vertices.Count == 0)
        {
            return;
        }

        // Vertices are centred on the midpoint of their XY extent, so the rotation in Project
        // turns the map about its own middle.
        double centerX = (mesh.Vertices.Min(vertex => vertex.X) + mesh.Vertices.Max(vertex => vertex.X)) / 2d;
        double centerY = (mesh.Vertices.Min(vertex => vertex.Y) + mesh.Vertices.Max(vertex => vertex.Y)) / 2d;
        var projectedVertices = mesh.Vertices.Select(vertex => Project(vertex, centerX, centerY, colorScale.NeutralZ)).ToArray();

        double minX = projectedVertices.Min(vertex => vertex.X), maxX = projectedVertices.Max(vertex => vertex.X);
        double minY = projectedVertices.Min(vertex => vertex.Y), maxY = projectedVertices.Max(vertex => vertex.Y);
        // 68 pixels are reserved, 34 per side. Example: a 500x300 client gives 432x232. Projected
        // bounds of 100x50 then give scale min(4.32, 4.64) = 4.32, a rendered box of 432x216 and
        // origin (34, 42).
        float availableWidth = Math.Max(1f, ClientSize.Width - 68), availableHeight = Math.Max(1f, ClientSize.Height - 68);
        // A zero extent becomes double.Epsilon, so that axis's ratio overflows to infinity and Min
        // uses the other axis.
        double projectedWidth = Math.Max(maxX - minX, double.Epsilon), projectedHeight = Math.Max(maxY - minY, double.Epsilon);
        float scale = (float)Math.Min(availableWidth / projectedWidth, availableHeight / projectedHeight);
        float renderedWidth = (float)(projectedWidth * scale), renderedHeight = (float)(projectedHeight * scale);
        float originX = (ClientSize.Width - renderedWidth) / 2f, originY = (ClientSize.Height - renderedHeight) / 2f;

        // Screen Y grows downward, so projected Y is flipped within the rendered box: minY lands
        // on its bottom edge.
        PointF ToScreen(ProjectedVertex vertex)
            => new(originX + (float)((vertex.X - minX) * scale), originY + renderedHeight - (float)((vertex.Y - minY) * scale));

        // Faces are painted in ascending average depth, so higher-depth faces cover lower-depth
        // ones. In Top mode every depth is 0, and the stable OrderBy keeps mesh order.
        var drawTriangles = mesh.Triangles.Select(triangle =>
        {
            double depth = (projectedVertices[triangle.A].Depth + projectedVertices[triangle.B].Depth + projectedVertices[triangle.C].Depth) / 3d;
            return new ProjectedTriangle(triangle, depth);
        }).OrderBy(triangle => triangle.AverageDepth).ToArray();

        if (ShowSurface)
        {
            foreach (var item in drawTriangles)
            {
                var triangle = item.Triangle;
                var first = mesh.Vertices[triangle.A];
                var second = mesh.Vertices[triangle.B];
                var third = mesh.Vertices[triangle.C];
                // Colour follows the mean of the raw Z values, not the exaggerated height used for
                // projection.
                double averageZ = (first.Z + second.Z + third.Z) / 3d;
                var colour = colorScale.GetColor(averageZ);
                using var brush = new SolidBrush(Color.FromArgb(colour.Red, colour.Green, colour.Blue));
                graphics.FillPolygon(brush, new[] { ToScreen(projectedVertices[triangle.A]), ToScreen(projectedVertices[triangle.B]), ToScreen(projectedVertices[triangle.C]) });
            }
        }

        if (ShowWireframe)
        {
            using var pen = new Pen(Color.FromArgb(150, 20, 24, 28), 1f);
            foreach (var item in drawTriangles)
            {
                var triangle = item.Triangle;
                var points = new[] { ToScreen(projectedVertices[triangle.A]), ToScreen(projectedVertices[triangle.B]), ToScreen(projectedVertices[triangle.C]) };
                graphics.DrawPolygon(pen, points);
            }
        }

        if (ShowProbePoints)
        {
            using var brush = new SolidBrush(Color.FromArgb(235, 25, 25, 25));
            // projectedVertices shares indices with mesh.Vertices. Each dot is 6 pixels wide and
            // centred on its projected point.
            for (int index = 0; index < mesh.Vertices.Count; index++)
            {
                PointF point = ToScreen(projectedVertices[index]);
                graphics.FillEllipse(brush, point.X - 3f, point.Y - 3f, 6f, 6f);
            }
        }

        // The outline frames the fitted projection bounds, not the mesh's XY footprint.
        using var outline = new Pen(Color.FromArgb(180, 210, 215, 220), 1f);
        graphics.DrawRectangle(outline, originX, originY, renderedWidth, renderedHeight);
    }

    private ProjectedVertex Project(SurfaceMapPoint vertex, double centerX, double centerY, double neutralZ)
    {
        double x = vertex.X - centerX;
        double y = vertex.Y - centerY;

        // Top view is a plain plan: centred X and Y are unchanged, with no height and zero depth.
        if (ViewMode == SurfaceMapViewMode.Top)
        {
            return new ProjectedVertex(x, y, 0d);
        }

        const double azimuth = Math.PI / 4d;
        const double elevation = 0.6154729074232804;
        // Rotates the plan 45 degrees about Z. For x = 10 and y = 0, both azimuthX and azimuthY
        // become about 7.07.
        double azimuthX = (x * Math.Cos(azimuth)) - (y * Math.Sin(azimuth));
        double azimuthY = (x * Math.Sin(azimuth)) + (y * Math.Cos(azimuth));
        // Height is measured from the colour scale's NeutralZ and multiplied by ZExaggeration,
        // which is clamped to at least 1.
        double height = (vertex.Z - neutralZ) * Math.Max(1d, ZExaggeration);
        // Tilting by the fixed elevation angle mixes plan Y and height into screen Y. The
        // complementary mix gives the depth used for sorting.
        double projectedY = azimuthY * Math.Sin(elevation) - height * Math.Cos(elevation);
        double depth = azimuthY * Math.Cos(elevation) + height * Math.Sin(elevation);
        return new ProjectedVertex(azimuthX, projectedY, depth);
    }

    private void DrawPlaceholderGrid(Graphics graphics)
    {
        if (ClientSize.Width < 2 || ClientSize.Height < 2)
        {
            return;
        }

        using var gridPen = new Pen(Color.FromArgb(48, 120, 130, 140));
        using var borderPen = new Pen(Color.FromArgb(110, 150, 160, 170));
        // Steps 1 to 9 draw the nine interior lines at tenths of the width and height. The edges
        // come from the border rectangle.
        for (int step = 1; step < 10; step++)
        {
            float x = ClientSize.Width * step / 10f, y = ClientSize.Height * step / 10f;
            graphics.DrawLine(gridPen, x, 0, x, ClientSize.Height);
            graphics.DrawLine(gridPen, 0, y, ClientSize.Width, y);
        }

        // Width - 1 and Height - 1 keep the one-pixel border inside the client area.
        graphics.DrawRectangle(borderPen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
    }

    private readonly record struct ProjectedVertex(double X, double Y, double Depth);

    private readonly record struct ProjectedTriangle(SurfaceMeshTriangle Triangle, double AverageDepth);
}
