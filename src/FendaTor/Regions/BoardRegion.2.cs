namespace FendaTor.Regions
{
	/// <summary>
	/// Represents the PCB board outline region.
	/// Single responsibility: hold board outline geometry in world coordinates.
	/// </summary>
	public sealed class BoardRegion
	{
		/// <summary>
		/// Ordered polygon vertices in world space (mm).
		/// Polygon is closed by convention (last point == first point).
		/// </summary>
		public IReadOnlyList<(double X, double Y)> Outline { get; }

		/// <summary>
		/// The list is held as given, not copied, so later changes by the caller show through
		/// Outline.
		/// </summary>
		public BoardRegion(List<(double X, double Y)> outline)
		{
			Outline = outline;
		}
	}
}
