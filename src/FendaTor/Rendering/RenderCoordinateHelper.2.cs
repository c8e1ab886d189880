using System.Drawing;
using System.Drawing.Drawing2D;

namespace FendaTor.Rendering
{
	/// <summary>
	/// Central helper for all coordinate transforms between:
	/// - world millimeters (model / Gerber coordinates)
	/// - render normalized coordinates (Y = 0 at board top)
	/// - GDI screen coordinates
	///
	/// IMPORTANT:
	/// - No transform logic is duplicated across renderers
	/// - No ad-hoc vertical fixes are allowed
	/// - No artifacts are required to mirror Y
	/// 
	/// This class DOES NOT contain any rendering logic!
	/// </summary>
	public static class RenderCoordinateHelper
	{
		/// <summary>
		/// Converts a world-space length (mm) to screen length (pixels).
		/// Only length / width conversions are allowed.
		/// Absolute positions must use WorldToRenderNormalized or WorldToScreen.
		/// </summary>
		public static float WorldToScreen(float worldLength, float scale)
		{
			// Pure scaling with no offset, so it is valid only for lengths; a 0.25 mm trace at
			// scale 8 becomes 2 px.
			return worldLength * scale;
		}

		/// <summary>
		/// Unified inverse transformation for all interaction logic.
		/// </summary>
		public static (double X, double Y) ScreenToWorld(System.Drawing.Point screen, ViewTransform t)
		{
			// Inverse of the calculator's X mapping: screen X = OffsetX + world X * Scale, solved
			// for world X.
			double wx = (screen.X - t.OffsetX) / t.Scale;
			// Screen Y grows downward while world Y grows upward, so the offset is subtracted from
			// rather than added to.
			double wy = (t.OffsetY - screen.Y) / t.Scale;
			return (wx, wy);
		}

		/// <summary>
		/// Created once and shared for the process lifetime; it is never disposed here.
		/// </summary>
		public static Font drillFont = new Font(SystemFonts.DefaultFont.FontFamily, 7, FontStyle.Regular);
	}
}
