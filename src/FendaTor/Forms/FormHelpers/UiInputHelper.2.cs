using System;
using System.Globalization;
using System.Windows.Forms;

namespace FendaTor.Forms.FormHelpers
{
    public static class UiInputHelper
    {
        public static decimal ReadDecimal(TextBox tb, decimal currentValue, string fieldName)
        {
            // Parses with the current culture, unlike ReadDouble; on failure warns and keeps the
            // previous value.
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
            // Returns an empty string, never null.
            return tb.Text?.Trim() ?? "";
        }

        // --- UI Number input Validation helpers ---

        public static double ReadDouble(
            TextBox box,
            double fallback,
            string name,
            double? min = null,
            double? max = null)
        {
            var text = box.Text.Trim();

            // Empty input silently keeps the fallback without a message.
            if (string.IsNullOrWhiteSpace(text))
                return fallback;

            // Allow comma as fallback
            text = text.Replace(',', '.');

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

            var originalValue = value;

            // Limits
            if (min.HasValue && value < min.Value)
                value = min.Value;

            if (max.HasValue && value > max.Value)
                value = max.Value;

            if (value != originalValue)
            {
                string rangeText;

                if (min.HasValue && max.HasValue)
                {
                    rangeText =
                        $"Allowed range: {min.Value} to {max.Value}";
                }
                else if (min.HasValue)
                {
                    rangeText =
                        $"Minimum allowed value: {min.Value}";
                }
                else
                {
                    rangeText =
                        $"Maximum allowed value: {max.Value}";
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

                // Writes the clamped value back in invariant format so the box shows what was
                // stored.
                box.Text = value.ToString(
                    CultureInfo.InvariantCulture);
            }

            return value;
        }
        public static int ReadInt(
            TextBox tb,
            int fallback,
            string fieldName,
            int? min = null,
            int? max = null)
        {
            var text = tb.Text.Trim();

            if (string.IsNullOrWhiteSpace(text))
                return fallback;

            // Uses the current culture and default integer style, so "1.5" or a value beyond int
            // range is rejected.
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

            if (min.HasValue && value < min.Value)
                value = min.Value;

            if (max.HasValue && value > max.Value)
                value = max.Value;

            if (value != originalValue)
            {
                string rangeText;

                if (min.HasValue && max.HasValue)
                {
                    rangeText =
                        $"Allowed range: {min.Value} to {max.Value}";
                }
                else if (min.HasValue)
                {
                    rangeText =
                        $"Minimum allowed value: {min.Value}";
                }
                else
                {
                    rangeText =
                        $"Maximum allowed value: {max.Value}";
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

                // Shows the clamped value so the user sees what was saved, for example 0 becomes 1
                // for the auto-save interval.
                tb.Text = value.ToString();
            }

            return value;
        }
    }
}
