/*
 * Draws short labels as straight two-point strokes on a fixed glyph grid and measures them with
 * the same spacing rules. Each character is upper-cased and looked up as a width factor plus a
 * list of segments in a unit box. BuildText scales that box by the text height and glyph width,
 * emits one stroke per segment, and moves a cursor right by the glyph width plus a gap between
 * characters. MeasureTextWidth repeats that cursor arithmetic without making strokes, so callers
 * can place the next label exactly where BuildText would end.
 */
namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// Minimal vector text is used so the generated stroke widths can be controlled by the
/// laser beam diameter. The goal is a compact machine-readable test mark, not decorative text.
/// </summary>
internal static class LaserCalibrationVectorFont
{
    /// <summary>
    /// These factors scale glyph width by text height.
    /// </summary>
    private const double DefaultGlyphWidthFactor = 0.6;
    /// <summary>
    /// The digit one and the dot use 0.22 of the text height and the divider 0.12, against 0.6 for
    /// other glyphs. At height 3.5 a digit is 2.1 wide and a one is 0.77.
    /// </summary>
    private const double NarrowOneWidthFactor = 0.22;
    private const double DividerWidthFactor = 0.12;
    /// <summary>
    /// Gap between neighbouring characters as a fraction of height, 0.525 at height 3.5; no gap
    /// follows the last character.
    /// </summary>
    private const double CharacterGapFactor = 0.15;

    /// <summary>
    /// Segment coordinates lie in a unit box with (0,0) at the lower left and (1,1) at the upper
    /// right; x is scaled by glyph width and y by text height. These first seven segments form the
    /// seven-segment outline used by digits and most letters.
    /// </summary>
    private static readonly VectorSegment Top = new(0.0, 1.0, 1.0, 1.0);
    private static readonly VectorSegment UpperLeft = new(0.0, 1.0, 0.0, 0.5);
    private static readonly VectorSegment UpperRight = new(1.0, 1.0, 1.0, 0.5);
    private static readonly VectorSegment Middle = new(0.0, 0.5, 1.0, 0.5);
    private static readonly VectorSegment LowerLeft = new(0.0, 0.5, 0.0, 0.0);
    private static readonly VectorSegment LowerRight = new(1.0, 0.5, 1.0, 0.0);
    private static readonly VectorSegment Bottom = new(0.0, 0.0, 1.0, 0.0);
    /// <summary>
    /// The digit one uses centred halves, so its strokes sit in the middle of its narrow cell.
    /// </summary>
    private static readonly VectorSegment OneUpper = new(0.5, 1.0, 0.5, 0.5);
    private static readonly VectorSegment OneLower = new(0.5, 0.5, 0.5, 0.0);
    /// <summary>
    /// Same coordinates as CenterVertical, but used with the narrow divider width.
    /// </summary>
    private static readonly VectorSegment Divider = new(0.5, 1.0, 0.5, 0.0);
    /// <summary>
    /// A short horizontal tick just above the baseline, a tenth of the glyph width long.
    /// ExpandStroke skips zero-length segments, so a single point would produce no lanes.
    /// </summary>
    private static readonly VectorSegment Dot = new(0.45, 0.02, 0.55, 0.02);
    private static readonly VectorSegment CenterVertical = new(0.5, 1.0, 0.5, 0.0);
    private static readonly VectorSegment CenterLower = new(0.5, 0.5, 0.5, 0.0);
    private static readonly VectorSegment RightMiddle = new(0.5, 0.5, 1.0, 0.5);
    private static readonly VectorSegment UpperLeftToCenter = new(0.0, 1.0, 0.5, 0.5);
    private static readonly VectorSegment UpperRightToCenter = new(1.0, 1.0, 0.5, 0.5);
    private static readonly VectorSegment CenterToUpperRight = new(0.5, 0.5, 1.0, 1.0);
    private static readonly VectorSegment CenterToLowerRight = new(0.5, 0.5, 1.0, 0.0);
    private static readonly VectorSegment UpperLeftToLowerRight = new(0.0, 1.0, 1.0, 0.0);
    private static readonly VectorSegment LowerLeftToUpperRight = new(0.0, 0.0, 1.0, 1.0);
    private static readonly VectorSegment UpperLeftToBottomCenter = new(0.0, 1.0, 0.5, 0.0);
    private static readonly VectorSegment UpperRightToBottomCenter = new(1.0, 1.0, 0.5, 0.0);
    private static readonly VectorSegment LowerLeftToCenter = new(0.0, 0.0, 0.5, 0.5);

    /// <summary>
    /// Throws on null, empty or whitespace-only text and on a non-positive height, unlike
    /// MeasureTextWidth. Spaces inside the text only advance the cursor. Strokes come out in
    /// character order, and within a character in the order the glyph lists its segments.
    /// </summary>
    public static List<LaserCalibrationStroke> BuildText(string text, double originX, double originY, double textHeight)
    {
        if (string.IsNullOrWhiteSpace(text)) throw new ArgumentException("Calibration text cannot be empty.", nameof(text));
        if (textHeight <= 0) throw new ArgumentOutOfRangeException(nameof(textHeight), "Calibration text height must be greater than zero.");

        double charGap = textHeight * CharacterGapFactor;
        double cursorX = originX;
        var strokes = new List<LaserCalibrationStroke>();

        for (int index = 0; index < text.Length; index++)
        {
            var character = char.ToUpperInvariant(text[index]);
            var glyph = GetGlyph(character);
            // Example: "F1" at origin (0,0) and height 3.5. F is 2.1 wide and its top stroke runs
            // (0,3.5) to (2.1,3.5). The cursor then moves to 2.625, and the upper stroke of the
            // one sits at x 3.01, running from y 3.5 down to 1.75.
            double charWidth = textHeight * glyph.WidthFactor;
            foreach (var segment in glyph.Segments)
            {
                var stroke = new LaserCalibrationStroke();
                stroke.Points.Add((cursorX + segment.StartX * charWidth, originY + segment.StartY * textHeight));
                stroke.Points.Add((cursorX + segment.EndX * charWidth, originY + segment.EndY * textHeight));
                strokes.Add(stroke);
            }

            cursorX += charWidth;
            if (index < text.Length - 1)
            {
                cursorX += charGap;
            }
        }

        return strokes;
    }

    /// <summary>
    /// Returns 0 for null or empty text and does not check the height. Otherwise the result equals
    /// the distance BuildText advances from originX to the right edge of the last glyph. For
    /// example, P100 at 3.5 is 2.1 + 0.77 + 2.1 + 2.1 plus three gaps of 0.525, giving 8.645.
    /// </summary>
    public static double MeasureTextWidth(string text, double textHeight)
    {
        if (string.IsNullOrEmpty(text)) return 0.0;
        double charGap = textHeight * CharacterGapFactor;
        double width = 0.0;
        for (int index = 0; index < text.Length; index++)
        {
            var glyph = GetGlyph(char.ToUpperInvariant(text[index]));
            width += textHeight * glyph.WidthFactor;
            if (index < text.Length - 1) width += charGap;
        }
        return width;
    }

    /// <summary>
    /// Any character not listed falls back to the same two-diagonal cross as X, and a space has
    /// width but no segments. Several letters reuse digit outlines, so O draws like 0, B like 8 and
    /// S like 5.
    /// </summary>
    private static GlyphDefinition GetGlyph(char character) => character switch
    {
        '0' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, LowerLeft, LowerRight, Bottom),
        '1' => Glyph(NarrowOneWidthFactor, OneUpper, OneLower),
        '2' => Glyph(DefaultGlyphWidthFactor, Top, UpperRight, Middle, LowerLeft, Bottom),
        '3' => Glyph(DefaultGlyphWidthFactor, Top, UpperRight, Middle, LowerRight, Bottom),
        '4' => Glyph(DefaultGlyphWidthFactor, UpperLeft, UpperRight, Middle, LowerRight),
        '5' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, Middle, LowerRight, Bottom),
        '6' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, Middle, LowerLeft, LowerRight, Bottom),
        '7' => Glyph(DefaultGlyphWidthFactor, Top, UpperRight, LowerRight),
        '8' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, Middle, LowerLeft, LowerRight, Bottom),
        '9' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, Middle, LowerRight, Bottom),
        'A' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, Middle, LowerLeft, LowerRight),
        'B' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, Middle, LowerLeft, LowerRight, Bottom),
        'C' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, LowerLeft, Bottom),
        'D' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, LowerLeft, LowerRight, Bottom),
        'E' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, Middle, LowerLeft, Bottom),
        'F' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, Middle, LowerLeft),
        'G' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, LowerLeft, Bottom, LowerRight, RightMiddle),
        'H' => Glyph(DefaultGlyphWidthFactor, UpperLeft, LowerLeft, Middle, UpperRight, LowerRight),
        'I' => Glyph(DefaultGlyphWidthFactor, Top, CenterVertical, Bottom),
        'J' => Glyph(DefaultGlyphWidthFactor, UpperRight, LowerRight, Bottom, LowerLeft),
        'K' => Glyph(DefaultGlyphWidthFactor, UpperLeft, LowerLeft, CenterToUpperRight, CenterToLowerRight),
        'L' => Glyph(DefaultGlyphWidthFactor, UpperLeft, LowerLeft, Bottom),
        'M' => Glyph(DefaultGlyphWidthFactor, UpperLeft, LowerLeft, UpperRight, LowerRight, UpperLeftToCenter, CenterToUpperRight),
        'N' => Glyph(DefaultGlyphWidthFactor, UpperLeft, LowerLeft, UpperRight, LowerRight, UpperLeftToLowerRight),
        'O' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, LowerLeft, LowerRight, Bottom),
        'P' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, Middle, LowerLeft),
        'Q' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, LowerLeft, LowerRight, Bottom, CenterToLowerRight),
        'R' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, UpperRight, Middle, LowerLeft, CenterToLowerRight),
        'S' => Glyph(DefaultGlyphWidthFactor, Top, UpperLeft, Middle, LowerRight, Bottom),
        'T' => Glyph(DefaultGlyphWidthFactor, Top, CenterVertical),
        'U' => Glyph(DefaultGlyphWidthFactor, UpperLeft, LowerLeft, UpperRight, LowerRight, Bottom),
        'V' => Glyph(DefaultGlyphWidthFactor, UpperLeftToBottomCenter, UpperRightToBottomCenter),
        'W' => Glyph(DefaultGlyphWidthFactor, UpperLeft, LowerLeft, UpperRight, LowerRight, LowerLeftToCenter, CenterToLowerRight),
        'X' => Glyph(DefaultGlyphWidthFactor, UpperLeftToLowerRight, LowerLeftToUpperRight),
        'Y' => Glyph(DefaultGlyphWidthFactor, UpperLeftToCenter, UpperRightToCenter, CenterLower),
        'Z' => Glyph(DefaultGlyphWidthFactor, Top, LowerLeftToUpperRight, Bottom),
        '-' => Glyph(DefaultGlyphWidthFactor, Middle),
        '_' => Glyph(DefaultGlyphWidthFactor, Bottom),
        '.' => Glyph(0.22, Dot),
        ' ' => Glyph(DefaultGlyphWidthFactor),
        '|' => Glyph(DividerWidthFactor, Divider),
        _ => Glyph(DefaultGlyphWidthFactor, UpperLeftToLowerRight, LowerLeftToUpperRight)
    };

    private static GlyphDefinition Glyph(double widthFactor, params VectorSegment[] segments) => new(widthFactor, segments);

    /// <summary>
    /// WidthFactor times text height gives the glyph's width; Segments use the unit box described
    /// with the segment fields.
    /// </summary>
    private readonly record struct GlyphDefinition(double WidthFactor, IReadOnlyList<VectorSegment> Segments);
    private readonly record struct VectorSegment(double StartX, double StartY, double EndX, double EndY);
}
