/*
 * Keeps optional raw substrate width and height in millimetres; a guide counts as present when
 * either value is above zero.
 */
namespace FendaTor.Core.Session
{
    public sealed class BoardDimensionsSessionState
    {
        public double? RawSubstrateWidthMm { get; set; }
        public double? RawSubstrateHeightMm { get; set; }

        public bool HasRawSubstrateGuide =>
            (RawSubstrateWidthMm.HasValue && RawSubstrateWidthMm.Value > 0) ||
            (RawSubstrateHeightMm.HasValue && RawSubstrateHeightMm.Value > 0);
    }
}
