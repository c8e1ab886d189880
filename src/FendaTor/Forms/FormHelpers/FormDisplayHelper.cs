using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaTor.Forms.FormHelpers
{
    /// <summary>
    /// Sizes dialogs and their preview cards from logical (96 DPI) sizes so they fit smaller or
    /// high-DPI screens. Call it after InitializeComponent.
    /// </summary>
    public static class FormDisplayHelper
    {
        // The forms were laid out at 200 %: their designers set AutoScaleDimensions to 13 x 32. The
        // runtime replaces AutoScaleDimensions with CurrentAutoScaleDimensions once it has scaled
        // the form, so the designer's value can't be read back after InitializeComponent.
        private static readonly SizeF DesignAutoScaleDimensions = new SizeF(13F, 32F);

        /// <summary>
        /// Gives the form its preferred size and minimum size, both scaled to the current DPI and
        /// capped at the given share of the screen's working area, so on a small screen the form
        /// shrinks and its content scrolls instead of running off the screen.
        /// </summary>
        public static void ConfigureResponsiveForm(
            Form form,
            Size preferredSize,
            Size minimumSize,
            double maximumWorkingAreaRatio = 0.92,
            SizeF designAutoScaleDimensions = default)
        {
            ArgumentNullException.ThrowIfNull(form);

            CompleteAutoScaling(form, designAutoScaleDimensions);

            // The form has no handle yet; the screen under the cursor is the one the owner was
            // clicked on.
            Rectangle workingArea = Screen.FromPoint(Cursor.Position).WorkingArea;
            var maximum = new Size(
                (int)(workingArea.Width * maximumWorkingAreaRatio),
                (int)(workingArea.Height * maximumWorkingAreaRatio));

            Size preferred = UiScaling.ScaleSize(form, preferredSize.Width, preferredSize.Height);
            Size minimum = UiScaling.ScaleSize(form, minimumSize.Width, minimumSize.Height);

            // The minimum comes first, because Size is clamped to MinimumSize when set.
            form.MinimumSize = new Size(
                Math.Min(minimum.Width, maximum.Width),
                Math.Min(minimum.Height, maximum.Height));
            form.Size = new Size(
                Math.Max(form.MinimumSize.Width, Math.Min(preferred.Width, maximum.Width)),
                Math.Max(form.MinimumSize.Height, Math.Min(preferred.Height, maximum.Height)));
        }

        /// <summary>
        /// Scales what Mono's autoscaling leaves at the designer's size: the Absolute rows and
        /// columns of TableLayoutPanels and every control's Padding, Margin, MinimumSize and
        /// MaximumSize (.NET scales these with the form; Mono scales only locations and sizes, so
        /// fixed rows and minimum sizes overflow the shrunken form). Call it once, after
        /// InitializeComponent; ConfigureResponsiveForm calls it.
        /// </summary>
        public static void CompleteAutoScaling(Form form, SizeF designAutoScaleDimensions = default)
        {
            ArgumentNullException.ThrowIfNull(form);
            if (Type.GetType("Mono.Runtime") == null || form.AutoScaleMode != AutoScaleMode.Font)
                return;

            SizeF design = designAutoScaleDimensions.IsEmpty ? DesignAutoScaleDimensions : designAutoScaleDimensions;
            float scaleX = form.CurrentAutoScaleDimensions.Width / design.Width;
            float scaleY = form.CurrentAutoScaleDimensions.Height / design.Height;
            int X(float value) => (int)Math.Round(value * scaleX);
            int Y(float value) => (int)Math.Round(value * scaleY);
            Padding ScalePadding(Padding p) => new Padding(X(p.Left), Y(p.Top), X(p.Right), Y(p.Bottom));

            // Each control is laid out again after its children, so auto-sized parents fit them.
            void Scale(Control control)
            {
                control.SuspendLayout();
                if (control is TableLayoutPanel table)
                {
                    foreach (ColumnStyle column in table.ColumnStyles)
                        if (column.SizeType == SizeType.Absolute)
                            column.Width = X(column.Width);
                    foreach (RowStyle row in table.RowStyles)
                        if (row.SizeType == SizeType.Absolute)
                            row.Height = Y(row.Height);
                }
                control.Padding = ScalePadding(control.Padding);
                control.Margin = ScalePadding(control.Margin);
                control.MaximumSize = new Size(X(control.MaximumSize.Width), Y(control.MaximumSize.Height));
                Size minimum = control.MinimumSize, size = control.Size;
                control.MinimumSize = new Size(X(minimum.Width), Y(minimum.Height));
                // Mono scaled the size but held it at the unscaled minimum: such a side takes the new one.
                control.Size = new Size(
                    size.Width == minimum.Width ? control.MinimumSize.Width : size.Width,
                    size.Height == minimum.Height ? control.MinimumSize.Height : size.Height);
                // Mono draws a Button's text in its client area less Padding and 4 px a side, and
                // drops a line that doesn't fit whole, so a shrunken button shows no text: such a
                // button grows just enough.
                if (control is Button button && !button.AutoSize && button.Text.Length > 0)
                    button.Height = Math.Max(button.Height, TextRenderer.MeasureText(button.Text, button.Font).Height
                        + 8 + button.Padding.Vertical + button.Height - button.ClientSize.Height);
                foreach (Control child in control.Controls)
                    Scale(child);
                control.ResumeLayout(true);
            }

            Scale(form);
        }

        /// <summary>
        /// Lets the preview card shrink with its layout: the card keeps its designer size as the
        /// largest and its aspect ratio, fills the layout's width, and never goes below the given
        /// minimum (logical pixels, scaled to the current DPI).
        /// </summary>
        public static void ConfigurePreviewCard(
            Form form,
            TableLayoutPanel layout,
            Control card,
            int minimumWidth,
            int minimumHeight)
        {
            ArgumentNullException.ThrowIfNull(form);
            ArgumentNullException.ThrowIfNull(layout);
            ArgumentNullException.ThrowIfNull(card);

            Size largest = card.Size;
            card.MinimumSize = UiScaling.ScaleSize(form, minimumWidth, minimumHeight);

            void FitCard()
            {
                int available = layout.ClientSize.Width - layout.Padding.Horizontal - card.Margin.Horizontal;
                int width = Math.Max(card.MinimumSize.Width, Math.Min(largest.Width, available));
                int height = Math.Max(
                    card.MinimumSize.Height,
                    (int)Math.Round(width * (double)largest.Height / Math.Max(1, largest.Width)));
                // Setting the same size again raises no Resize, so an auto-sized layout settles.
                card.Size = new Size(width, height);
            }

            layout.Resize += (_, _) => FitCard();
            FitCard();
        }
    }
}
