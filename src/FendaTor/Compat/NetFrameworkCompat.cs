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
