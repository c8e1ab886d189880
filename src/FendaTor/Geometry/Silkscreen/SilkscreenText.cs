/*
 * Immutable silkscreen text item carrying the string, position, rotation, glyph size, stroke
 * thickness, alignment and style flags. The constructor stores every value unchanged except the
 * text.
 */
namespace FendaTor.Geometry.Silkscreen;

public sealed class SilkscreenText : SilkscreenPrimitive
{
    public string Text { get; }
    public double X { get; }
    public double Y { get; }
    public double RotationDeg { get; }
    public double SizeX { get; }
    public double SizeY { get; }
    public double Thickness { get; }
    public SilkscreenTextHorizontalAlignment HorizontalAlignment { get; }
    public SilkscreenTextVerticalAlignment VerticalAlignment { get; }
    public bool Mirrored { get; }
    public bool Bold { get; }
    public bool Italic { get; }

    public SilkscreenText(
        string text,
        double x,
        double y,
        double rotationDeg,
        double sizeX,
        double sizeY,
        double thickness,
        SilkscreenTextHorizontalAlignment horizontalAlignment,
        SilkscreenTextVerticalAlignment verticalAlignment,
        bool mirrored,
        bool bold,
        bool italic)
    {
        // A null string becomes empty, so consumers can read Text without a null check.
        Text = text ?? string.Empty;
        X = x;
        Y = y;
        RotationDeg = rotationDeg;
        SizeX = sizeX;
        SizeY = sizeY;
        Thickness = thickness;
        HorizontalAlignment = horizontalAlignment;
        VerticalAlignment = verticalAlignment;
        Mirrored = mirrored;
        Bold = bold;
        Italic = italic;
    }
}
