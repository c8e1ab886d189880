/*
 * Bundles the view transform, display flags and colours that the renderers read. The transform
 * scalars are pass-through properties that read the ViewTransform struct on each access, so they
 * always agree with T. Every member except LayerAlpha is required and init-only, so a RenderState
 * must be built with an object initializer. After that, only LayerAlpha can be reassigned.
 */
using System.Collections.Generic;
using System.Drawing;
using FendaTor.Regions;
using FendaTor.ViewModel;
namespace FendaTor.Rendering
{
    public sealed class RenderState
    {
        public required ViewTransform T { get; init; }

        // Expose transform as plain scalars (keeps all your existing renderer code unchanged)
        public float Scale => T.Scale;
        public float OffsetX => T.OffsetX;
        public float OffsetY => T.OffsetY;
        public float BoardMaxY => T.BoardMaxY;
        public float ModelMinY => T.ModelMinY;
        public float AvailHeight => T.AvailHeight;
        public float Margin => T.Margin;

        // Display settings
        public required float Zoom { get; init; }
        public required bool ShowDrillsOnly { get; init; }
        public required bool ShowEdgeCutPreview { get; init; }
        /// <summary>
        /// May be null, and RenderDrills then draws the regions passed to it; any non-null list,
        /// even an empty one, switches to preview drawing.
        /// </summary>
        public required IReadOnlyList<DrillRegion> PreviewDrillRegions { get; init; }
        public float LayerAlpha { get; set; } = 1.0f;

        // Colors
        public required Color ViewPortBackground { get; init; }
        public required Color TopCopper { get; init; }
        public required Color BottomCopper { get; init; }
        public required Color ViaCopper { get; init; }
        public required Color PadCopper { get; init; }
        public required Color PcbSubstrateColor { get; init; }
        public required Color PcbSubstrateEdge { get; init; }
        public required Color DrillHole { get; init; }
        public required Color ExcellonPreview { get; init; }
        public required Color ExcellonText { get; init; }
        public required Color RegionOutline { get; init; }
    }
}
