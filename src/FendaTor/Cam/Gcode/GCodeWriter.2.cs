using System.Globalization;
using System.Text;

namespace FendaTor.Cam.Gcode
{
    public class GCodeWriter
    {
        private readonly GCodeBuildResult _sharedResult;
        private readonly StringBuilder _sb = new StringBuilder();
        private double _unitScale = 1.0;

        public GCodeWriter()
        {
        }

        public GCodeWriter(GCodeBuildResult sharedResult)
        {
            _sharedResult = sharedResult ?? throw new System.ArgumentNullException(nameof(sharedResult));
        }

        /// <summary>
        /// Shared mode appends through the result with "\n"; private mode uses AppendLine, which
        /// writes Environment.NewLine.
        /// </summary>
        public void AddLine(string line)
        {
            if (_sharedResult != null)
                _sharedResult.AddLine(line);
            else
                _sb.AppendLine(line);
        }

        public string Format(double value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public string X(double v, string format)
        {
            return "X" + Format(v * _unitScale, format);
        }

        public string Y(double v, string format)
        {
            return "Y" + Format(v * _unitScale, format);
        }

        public string Z(double v, string format)
        {
            return "Z" + Format(v * _unitScale, format);
        }

        public string F(double v, string format)
        {
            return "F" + Format(v * _unitScale, format);
        }

        public string I(double v, string format)
        {
            return "I" + Format(v * _unitScale, format);
        }

        public string J(double v, string format)
        {
            return "J" + Format(v * _unitScale, format);
        }

        public void Clear()
        {
            if (_sharedResult != null)
                _sharedResult.GCodeText = string.Empty;
            else
                _sb.Clear();
        }

        public string GetText()
        {
            return _sharedResult?.GCodeText ?? _sb.ToString();
        }

        public void SetUnits(bool unitsMm)
        {
            // Inches divide by 25.4, so 25.4 mm becomes X1 and a feed of 254 mm/min becomes F10.
            _unitScale = unitsMm ? 1.0 : 1.0 / 25.4;
        }
    }
}
