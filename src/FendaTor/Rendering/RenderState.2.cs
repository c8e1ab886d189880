/*
 * Bundles the view transform, zoom, display flags, drill preview regions and a palette of colors
 * into one object that a paint pass fills with an object initializer and hands to the renderers.
 * Each property marked required must be set in that initializer or the code does not compile, and
 * those properties are init-only, so their values stay fixed for the pass. The position accessors
 * forward to the contained ViewTransform rather than storing copies, so they always agree with T.
 */
using System.Drawing;
using FendaTor.Regions;
using FendaTor.ViewModel;

namespace FendaTor.Rendering
{
	/// <summary>
	/// Immutable snapshot of all rendering-relevant state.
	/// 
	/// This object is constructed per paint pass and passed explicitly
	/// to all renderers. Renderers must NEVER access global UI state
	/// or production code directly.
	/// </summary>
	public sealed class RenderState
	{
		// --------------------------------------------------
		// Geometry / View
		// --------------------------------------------------
		public required ViewTransform T { get; init; }
		/// <summary>
		/// When T comes from ViewTransformCalculator.Compute, its Scale already includes zoom,
		/// because Compute multiplies the fit scale by the zoom factor.
		/// </summary>
		public required float Zoom { get; init; }

		// ---------------------------------------------------
		// Convenience accessors
		// ---------------------------------------------------
		public float Scale => T.Scale;
		/// <summary>
		/// OffsetX and OffsetY place the world origin on screen; ScreenToWorld inverts this with
		/// (screen.X - OffsetX) / Scale and (OffsetY - screen.Y) / Scale, so world Y grows upward
		/// while screen Y grows downward.
		/// </summary>
		public float OffsetX => T.OffsetX;
		public float OffsetY => T.OffsetY;
		public float BoardMaxY => T.BoardMaxY;
		public float ModelMinY => T.ModelMinY;
		public float AvailHeight => T.AvailHeight;
		public float Margin => T.Margin;

		// --------------------------------------------------
		// Input-independent flags
		// --------------------------------------------------
		public required bool ShowDrillsOnly { get; init; }
		public required bool ShowEdgeCutPreview { get; init; }

		// --------------------------------------------------
		// Drill preview (SEMANTIC LAYER)
		// --------------------------------------------------
		public required IReadOnlyList<DrillRegion> PreviewDrillRegions { get; init; }

		// --------------------------------------------------
		// Precomputed brushes / pens
		// (No Graphics state dependencies!)
		// --------------------------------------------------
		public required Color ViewPortBackground { get; init; }
		/// <summary>
		/// Colors are held as plain values rather than GDI brushes or pens, so this object owns
		/// nothing that needs disposing.
		/// </summary>
		public required Color TopCopper { get; init; }
		public required Color BottomCopper { get; init; }
		public required Color TopZone { get; init; }
		public required Color BottomZone { get; init; }
		public required Color ViaCopper { get; init; }
		public required Color PadCopper { get; init; }
		public required Color TopSilkscreen { get; init; }
		public required Color BottomSilkscreen { get; init; }
		public required Color PcbSubstrateColor { get; init; }
		public required Color PcbSubstrateEdge { get; init; }
		public required Color DrillHole { get; init; }
		public required Color ExcellonPreview { get; init; }
		public required Color ExcellonText { get; init; }
		public required Color RegionOutline { get; init; }
		public required Color Contours { get; init; }
		public required Color EdgeCutSlots { get; init; }
		public required Color SoldermaskRemoval { get; init; }
		public required Color AlignmentPins { get; init; }

		// --------------------------------------------------
		// Optional / future-proofing
		// --------------------------------------------------
		public float LayerAlpha { get; set; } = 1f;
	}
}
