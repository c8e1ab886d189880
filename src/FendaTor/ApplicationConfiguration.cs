namespace FendaTor;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

/// <summary>
/// Configures Windows Put here any custom configuration logic that should be executed on start-up.
/// </summary>
internal static class ApplicationConfiguration
{
    /// <summary>
    /// Configures Windows Forms.
    /// </summary>
    public static void Initialize()
    {
        // These must run before the first window is created. SetCompatibleTextRenderingDefault
        // throws if a window already exists.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
    }
}
