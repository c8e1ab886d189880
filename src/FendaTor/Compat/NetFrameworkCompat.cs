namespace FendaTor;

/// <summary>
/// Windows Forms on .NET Framework 4.8 and Mono has no per-monitor DPI mode API; DPI awareness is
/// left to the platform there, so the call keeps its place and does nothing.
/// </summary>
public enum HighDpiMode
{
    DpiUnaware,
    SystemAware,
    PerMonitor,
    PerMonitorV2,
    DpiUnawareGdiScaled
}

internal static class NetFrameworkCompat
{
    extension(Application)
    {
        public static bool SetHighDpiMode(HighDpiMode highDpiMode) => false;
    }
}

/// <summary>
/// Members of newer .NET that .NET Framework 4.8 lacks and that no package supplies.
/// </summary>
internal static class NetFrameworkMemberCompat
{
    extension(double)
    {
        public static bool IsFinite(double d) => !double.IsNaN(d) && !double.IsInfinity(d);
    }

    extension(float)
    {
        public static bool IsFinite(float f) => !float.IsNaN(f) && !float.IsInfinity(f);
    }

    extension(string s)
    {
        /// <summary>Replaces every occurrence of oldValue, compared as comparisonType says.</summary>
        public string Replace(string oldValue, string? newValue, StringComparison comparisonType)
        {
            if (string.IsNullOrEmpty(oldValue))
                throw new ArgumentException("The old value must not be empty.", nameof(oldValue));
            var result = new System.Text.StringBuilder();
            int start = 0;
            int index;
            while ((index = s.IndexOf(oldValue, start, comparisonType)) >= 0)
            {
                result.Append(s, start, index - start).Append(newValue);
                start = index + oldValue.Length;
            }
            return result.Append(s, start, s.Length - start).ToString();
        }
    }
}
