/*
 * Scales lengths from board units to pixels and maps a screen point back to board coordinates by
 * inverting the drawing transform; it also holds the font shared by drill labels.
 */
using System.Drawing;
using System.Drawing.Text;
using FendaTor.ViewModel;
namespace FendaTor.Rendering
{
    public static class RenderCoordinateHelper
    {
        public static float WorldToScreen(float worldLength, float scale)
        {
            return worldLength * scale;
        }
        public static (double x, double y) ScreenToWorld(Point screen, ViewTransform t)
        {
            // Inverse of:
            // xs = xw * scale + OffsetX
            // ys = Margin + (BoardMaxY - yw) * scale + (availHeight - (BoardMaxY - MinY) * scale)/2f;

            double xw = (screen.X - t.OffsetX) / t.Scale;

            // Solves the ToScreenY formula for y; e.g. Margin 20, BoardMaxY 50, ModelMinY 0,
            // AvailHeight 600 and scale 8 turn screen Y 120 into 50 − (120 − 20 − 100)/8 = 50.
            double yw = t.BoardMaxY - ((screen.Y - t.Margin -(t.AvailHeight - (t.BoardMaxY - t.ModelMinY) * t.Scale) / 2.0) / t.Scale);

            return (xw, yw);
        }
        /// <summary>
        /// Created once when the class is initialised and shared by every drill label draw.
        /// </summary>
        public static Font drillFont = new Font(SystemFonts.DefaultFont.FontFamily, 7f);
    }
}
