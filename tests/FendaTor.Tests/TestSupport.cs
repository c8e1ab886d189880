namespace FendaTor.Tests;

/// <summary>
/// Runs a test body on an STA thread (Windows Forms needs one) and points the AppData folder at a
/// temporary one, so no test reads or writes the user's settings.
/// </summary>
internal static class TestSupport
{
    private static readonly object AppDataLock = new();

    public static string UseTemporaryAppData()
    {
        lock (AppDataLock)
        {
            string home = Path.Combine(Path.GetTempPath(), "FendaTorTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            // Mono resolves ApplicationData from XDG_CONFIG_HOME on every call.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            return Path.Combine(home, "FendaTor");
        }
    }

    public static void RunSta(Action body)
    {
        Exception? failure = null;
        var thread = new Thread(() =>
        {
            try { body(); }
            catch (Exception ex) { failure = ex; }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null)
            throw new Xunit.Sdk.XunitException("STA body failed: " + failure);
    }
}
