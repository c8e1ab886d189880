/*
 * Parses text boxes into numbers for the settings forms, reporting problems through modal warning
 * boxes rather than exceptions. ReadInt and ReadDouble return the fallback silently for blank
 * input, warn and return it for text that does not parse, and clamp to optional limits, warning
 * and rewriting the box when clamped. ReadDecimal has no blank or range handling, and ReadText
 * only trims.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace FendaTor.Forms.FormHelpers
{
    public static class UiInputHelper
    {
        /// <summary>
        /// Parses with the current culture; unlike ReadDouble and ReadInt, blank text fails the
        /// parse, so it shows the warning and returns currentValue.
        /// </summary>
        public static decimal ReadDecimal(TextBox tb, decimal currentValue, string fieldName)
        {
            if (!decimal.TryParse(tb.Text, out var value))
            {
                MessageBox.Show(
                    "Invalid value for '" + fieldName + "'.",
                    "Invalid input",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return currentValue;
            }

            return value;
        }
        public static string ReadText(TextBox tb)
        {
            // Returns the trimmed text, or an empty string.
            return tb.Text?.Trim() ?? "";
        }

        // --- UI Number input Validation helpers ---

        public static double ReadDouble(
            TextBox box,
            double fallback,
            string name,
            double? minValue = null,
            double? maxValue = null)
        {
            // Blank or whitespace-only input returns the fallback without any message.
            var text = box.Text.Trim();

            if (string.IsNullOrWhiteSpace(text))
                return fallback;

            // Allow comma as fallback
            text = text.Replace(',', '.');

            // The invariant culture makes '.' the decimal separator after the comma swap above, so
            // "1,5" parses as 1.5, while "1,000.5" becomes "1.000.5" and fails; NumberStyles.Any
            // also accepts forms such as 1e-3.
            if (!double.TryParse(
                text,
                NumberStyles.Any,
                CultureInfo.InvariantCulture,
                out var value))
            {
                MessageBox.Show(
                $"Invalid number for {name}." +
                $"{Environment.NewLine}{Environment.NewLine}" +
                $"Entered value: '{box.Text}'" +
                $"{Environment.NewLine}" +
                $"Using fallback value: {fallback}",
                "Input error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);

                return fallback;
            }

            // The unclamped value is kept so the warning can show what was entered and so a change
            // can be detected.
            var originalValue = value;

            // Limits
            if (minValue.HasValue && value < minValue.Value)
                value = minValue.Value;

            // The maximum is applied after the minimum, so if min exceeded max the result would be
            // max.
            if (maxValue.HasValue && value > maxValue.Value)
                value = maxValue.Value;

            // The value differs only when a limit was applied, so at least one limit is set inside
            // this block.
            if (value != originalValue)
            {
                string rangeText;

                if (minValue.HasValue && maxValue.HasValue)
                {
                    rangeText =
                        $"Allowed range: {minValue.Value} to {maxValue.Value}";
                }
                else if (minValue.HasValue)
                {
                    rangeText =
                        $"Minimum allowed value: {minValue.Value}";
                }
                else
                {
                    // Reached only when maxValue is set, since a change without minValue must come
                    // from the maximum.
                    rangeText =
                        $"Maximum allowed value: {maxValue.Value}";
                }

                MessageBox.Show(
                    $"Value for {name} was out of range " +
                    $"and has been adjusted." +
                    $"{Environment.NewLine}{Environment.NewLine}" +
                    $"Entered value: {originalValue}" +
                    $"{Environment.NewLine}" +
                    $"Adjusted value: {value}" +
                    $"{Environment.NewLine}" +
                    $"{rangeText}",
                    "Input warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                // Example: with limits 0.1 to 10, entering "12" shows the warning, rewrites the
                // box to "10" and returns 10.
                box.Text = value.ToString(
                    CultureInfo.InvariantCulture);
            }

            return value;
        }
        public static int ReadInt(
            TextBox tb,
            int fallback,
            string fieldName,
            int? minValue = null,
            int? maxValue = null)
        {
            // Blank input returns the fallback silently, as in ReadDouble.
            var text = tb.Text.Trim();

            if (string.IsNullOrWhiteSpace(text))
                return fallback;

            // Parsed with the current culture and integer style only, so "1.5" or "1,000" fail and
            // return the fallback with a warning.
            if (!int.TryParse(
                text,
                out var value))
            {
                MessageBox.Show(
                    $"Invalid value for '{fieldName}'." +
                    $"{Environment.NewLine}{Environment.NewLine}" +
                    $"Entered value: '{tb.Text}'" +
                    $"{Environment.NewLine}" +
                    $"Using fallback value: {fallback}",
                    "Input error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return fallback;
            }

            var originalValue = value;

            // Example: with limits 1 to 1440, entering 0 returns 1 and entering 2000 returns 1440.
            if (minValue.HasValue && value < minValue.Value)
                value = minValue.Value;

            if (maxValue.HasValue && value > maxValue.Value)
                value = maxValue.Value;

            if (value != originalValue)
            {
                string rangeText;

                if (minValue.HasValue && maxValue.HasValue)
                {
                    rangeText =
                        $"Allowed range: {minValue.Value} to {maxValue.Value}";
                }
                else if (minValue.HasValue)
                {
                    rangeText =
                        $"Minimum allowed value: {minValue.Value}";
                }
                else
                {
                    rangeText =
                        $"Maximum allowed value: {maxValue.Value}";
                }

                MessageBox.Show(
                    $"Value for '{fieldName}' was out of range " +
                    $"and has been adjusted." +
                    $"{Environment.NewLine}{Environment.NewLine}" +
                    $"Entered value: {originalValue}" +
                    $"{Environment.NewLine}" +
                    $"Adjusted value: {value}" +
                    $"{Environment.NewLine}" +
                    $"{rangeText}",
                    "Input warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                // The box is rewritten so it shows the clamped value that was actually returned.
                tb.Text = value.ToString();
            }

            return value;
        }
    }
}
