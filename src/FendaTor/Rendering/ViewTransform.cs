/*
 * Holds the values ViewTransformCalculator.Compute derives for one view size, zoom and pan;
 * ScreenToWorld inverts the mapping screen X = world X * Scale + OffsetX, screen Y = OffsetY -
 * world Y * Scale.
 */
using FendaTor.ViewModel;

namespace FendaTor.Rendering
{
	public readonly struct ViewTransform
	{
		// Data bundle – contains no logic
		public readonly float Scale;
		public readonly float OffsetX;
		public readonly float OffsetY;
		public readonly float Margin;
		public readonly float BoardMaxY;
		public readonly float ModelMinY;
		public readonly float AvailHeight;

		public ViewTransform(
			float scale,
			float offsetX,
			float offsetY,
			float margin,
			float boardMaxY,
			float modelMinY,
			float availHeight)
		{
			Scale = scale;
			OffsetX = offsetX;
			OffsetY = offsetY;
			Margin = margin;
			BoardMaxY = boardMaxY;
			ModelMinY = modelMinY;
			AvailHeight = availHeight;
		}
	}
}
