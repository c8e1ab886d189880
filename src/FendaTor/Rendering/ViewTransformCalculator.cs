/*
 * Computes the zoom-dependent mapping from board coordinates to pixels and stores it in an
 * immutable struct. Compute reserves a 20 px margin on each side and picks the largest scale at
 * which the board's width and height fit in the remaining area. It multiplies that scale by zoom
 * and centres the scaled board. E.g. an 840 × 640 client and a 100 × 50 board from (0, 0) at zoom
 * 1 give an available area of 800 × 600 and scale min(8, 12) = 8. The scaled board is then 800 ×
 * 400, with offsetX 20 and offsetY 20 + 100 + 50·8 = 520.
 */
using System;
using System.Drawing;
using FendaTor.ViewModel;
namespace FendaTor.Rendering
{
    public readonly struct ViewTransform
    {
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
    public static class ViewTransformCalculator
    {
        public static ViewTransform Compute(Size size, BoardViewModel model, float zoom)
        {
            // Width and height come from the model's bounding box; with zoom above 1 the scaled
            // board can exceed the available area, and the centring terms then turn negative.
            float modelW = model.MaxX - model.MinX;
            float modelH = model.MaxY - model.MinY;

            float availWidth = size.Width - 40f;
            float availHeight = size.Height - 40f;

            float scale =
                Math.Min(availWidth / modelW, availHeight / modelH) * zoom;

            float scaledW = modelW * scale;
            float scaledH = modelH * scale;

            float offsetX = 20 + (availWidth - scaledW) / 2f - model.MinX * scale;
            float offsetY = 20 + (availHeight - scaledH) / 2f + model.MaxY * scale;

            return new ViewTransform(
                scale: scale,
                offsetX: offsetX,
                offsetY: offsetY,
                margin: 20f,
                boardMaxY: model.MaxY,
                modelMinY: model.MinY,
                availHeight: availHeight
                );
        }
    }
}
