using System.Drawing;
using FendaTor.ViewModel;

namespace FendaTor.Rendering
{
	/// <summary>
	/// Produces the single mapping from world millimetres to screen pixels used by rendering and
	/// hit testing.
	/// </summary>
	public static class ViewTransformCalculator
	{
		public static ViewTransform Compute(
			Size size,
			BoardViewModel model,
			float zoom,
			double? rawSubstrateWidthMm = null,   // optional parameter
			double? rawSubstrateHeightMm = null,   // optional parameter
			float panOffsetX = 0f,
			float panOffsetY = 0f)
		{
			// Start from content bounds; the substrate size may only widen them, never shrink
			// them.
			float effectiveMinX = model.MinX;
			float effectiveMinY = model.MinY;
			float effectiveMaxX = model.MaxX;
			float effectiveMaxY = model.MaxY;

			// Calculate center of actual content
			float cx = (model.MinX + model.MaxX) / 2f;
			// The substrate is centred on the content centre, not on the content's minimum corner.
			float cy = (model.MinY + model.MaxY) / 2f;

			// Expand logical bounds if raw substrate is larger
			if (rawSubstrateWidthMm.HasValue && rawSubstrateWidthMm.Value > 0 && double.IsFinite(rawSubstrateWidthMm.Value))
			{
				// Example: content X 0..80 with a 100 mm substrate gives cx = 40 and effective X
				// -10..90.
				float halfWidth = (float)rawSubstrateWidthMm.Value / 2f;
				effectiveMinX = Math.Min(effectiveMinX, cx - halfWidth);
				effectiveMaxX = Math.Max(effectiveMaxX, cx + halfWidth);
			}
			// Null, zero, negative, NaN or infinite sizes are ignored and the content bounds stay
			// as they are.
			if (rawSubstrateHeightMm.HasValue && rawSubstrateHeightMm.Value > 0 && double.IsFinite(rawSubstrateHeightMm.Value))
			{
				float halfHeight = (float)rawSubstrateHeightMm.Value / 2f;
				effectiveMinY = Math.Min(effectiveMinY, cy - halfHeight);
				effectiveMaxY = Math.Max(effectiveMaxY, cy + halfHeight);
			}

			// Calculate modelWidth/Height from effective bounds
			float modelWidth = Math.Max(effectiveMaxX - effectiveMinX, float.Epsilon);
			// float.Epsilon keeps the fit divisions below from dividing by zero for a single point
			// or an empty model.
			float modelHeight = Math.Max(effectiveMaxY - effectiveMinY, float.Epsilon);

			// Compute available space
			const float Margin = 20f;
			float availWidth = size.Width - (2 * Margin);
			// A window smaller than 40 px gives a negative available size and therefore a negative
			// scale.
			float availHeight = size.Height - (2 * Margin);

			// Uniform scale that fits content inside available area
			float scaleToFit = Math.Min(availWidth / modelWidth, availHeight / modelHeight);
			// The smaller ratio keeps aspect ratio; example 760 / 100 = 7.6 and 560 / 50 = 11.2
			// gives 7.6 before zoom.
			float scale = scaleToFit * zoom;

			// Center the content on screen
			float contentWidth = modelWidth * scale;
			float contentHeight = modelHeight * scale;

			// Calculate content origin in screen space using effective bounds
			float offsetX = Margin + (availWidth - contentWidth) / 2f - effectiveMinX * scale + panOffsetX;
			// Adding effectiveMaxY * scale places the board top at the top of the centred box
			// after the Y flip.
			float offsetY = Margin + (availHeight - contentHeight) / 2f + effectiveMaxY * scale + panOffsetY;
			
			// Bounds are stored after substrate expansion, so they can be wider than the model's
			// own bounds.
			return new ViewTransform(
				scale: scale,
				offsetX: offsetX,
				offsetY: offsetY,
				margin: Margin,
				boardMaxY: effectiveMaxY,          // Use effective bounds
				modelMinY: effectiveMinY,          // Use effective bounds
				availHeight: availHeight
			);
		}
	}
}
