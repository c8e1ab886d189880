using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaTor.Forms.FormHelpers
{
    public static class UiScaling
    {
        // Control.DeviceDpi is missing in Mono's Windows Forms; the screen's DPI from a desktop
        // Graphics stands in for it (read once, as the program is not per-monitor DPI aware).
        private static float? _screenDpi;
        private static float ScreenDpi => _screenDpi ??= ReadScreenDpi();

        private static float ReadScreenDpi()
        {
            using var graphics = Graphics.FromHwnd(IntPtr.Zero);
            return graphics.DpiX;
        }

        // Converts a "reference pixel" value (authored at 96 DPI) to the
        // actual pixel value at the control's current DPI.
        //
        // This is the primary primitive. Because everything else routes
        // through it, changing a single stored reference value re-scales
        // all dependent calculations automatically.
        public static int ScalePx(Control control, int px)
        {
            // At 144 DPI the scale is 1.5, so 10 reference pixels become 15.
            float scale = ScreenDpi / 96f;
            // Math.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
            return (int)Math.Round(px * scale);
        }

        // Scales a reference width and height to the control's current DPI.
        public static Size ScaleSize(Control control, int width, int height)
        {
            return new Size(
                ScalePx(control, width),
                ScalePx(control, height));
        }

        // Scales a reference padding value to the control's current DPI.
        public static Padding ScalePadding(Control control, int all)
        {
            int scaled = ScalePx(control, all);
            return new Padding(scaled);
        }

        // Scales individual reference padding components to the control's
        // current DPI.
        public static Padding ScalePadding(
            Control control,
            int left, int top, int right, int bottom)
        {
            return new Padding(
                ScalePx(control, left),
                ScalePx(control, top),
                ScalePx(control, right),
                ScalePx(control, bottom));
        }

        // Scaled row height — measures text height from the control's font
        // then adds vertical padding, both scaled to current DPI.
        public static int TextRowHeight(Control control, int verticalPadding = 10)
        {
            // "Ag" covers an ascender and a descender, so the measured height includes the font's
            // full line extent; that height already reflects the font's DPI, so only the padding
            // is scaled.
            var measured = TextRenderer.MeasureText("Ag", control.Font);
            return measured.Height + ScalePx(control, verticalPadding);
        }

        // Scaled icon size — just wraps ScalePx with a named base so
        // call sites are self-documenting.
        public static int IconSize(Control control, int baseSize)
        {
            return ScalePx(control, baseSize);
        }
    }
}
