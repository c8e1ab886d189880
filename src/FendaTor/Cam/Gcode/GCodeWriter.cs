using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace FendaTor.Cam.Gcode;

/// <summary>
/// GCodeWriter - utility class for writing G-Code commands
/// </summary>
public class GCodeWriter
{
    private readonly StringBuilder _sb = new();
    /// <summary>
    /// Coordinates, feed rates and arc offsets are all multiplied by this scale. It stays at 1.0
    /// (mm) until SetUnits is called.
    /// </summary>
    private double _unitScale = 1.0;

    /// <summary>
    /// Adds a line to the G-Code output
    /// </summary>
    public void AddLine(string line)
    {
        // AppendLine ends each line with Environment.NewLine.
        _sb.AppendLine(line);
    }

    /// <summary>
    /// Formats a double value to string using invariant culture
    /// </summary>
    public string Format(double value, string format)
    {
        // Invariant culture keeps '.' as the decimal separator whatever the Windows locale, as
        // G-code requires.
        return value.ToString(format, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Generates X coordinate string with unit conversion
    /// </summary>
    public string X(double v, string format)
    {
        return "X" + Format(v * _unitScale, format);
    }

    /// <summary>
    /// Generates Y coordinate string with unit conversion
    /// </summary>
    public string Y(double v, string format)
    {
        return "Y" + Format(v * _unitScale, format);
    }

    /// <summary>
    /// Generates Z coordinate string with unit conversion
    /// </summary>

    public string Z(double v, string format)
    {
        return "Z" + Format(v * _unitScale, format);
    }

    /// <summary>
    /// Generates feed rate string with unit conversion
    /// </summary>
    public string F(double v, string format)
    {
        return "F" + Format(v * _unitScale, format);
    }

    /// <summary>
    /// Generates arc centre I offset string with unit conversion
    /// </summary>
    public string I(double v, string format)
    {
        return "I" + Format(v * _unitScale, format);
    }

    /// <summary>
    /// Generates arc centre J offset string with unit conversion
    /// </summary>
    public string J(double v, string format)
    {
        return "J" + Format(v * _unitScale, format);
    }

    /// <summary>
    /// Clears the current G-Code buffer
    /// </summary>
    public void Clear()
    {
        _sb.Clear();
    }

    /// <summary>
    /// Gets the generated G-Code text
    /// </summary>
    public string GetText()
    {
        return _sb.ToString();
    }

    /// <summary>
    /// Sets the unit scale based on unit mode
    /// </summary>
    /// <param name="unitsMm">True for millimetres, false for inches</param>
    public void SetUnits(bool unitsMm)
    {
        // 25.4 mm becomes 1.0 inch, and a feed of 254 mm/min becomes 10 inch/min.
        _unitScale = unitsMm ? 1.0 : 1.0 / 25.4;
    }
}
