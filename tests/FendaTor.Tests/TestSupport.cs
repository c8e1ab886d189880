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

    private static readonly System.Collections.Concurrent.BlockingCollection<Action> StaQueue = StartStaThread();

    /// <summary>
    /// Runs the body on the one STA thread that every test shares: Mono's Windows Forms posts
    /// async continuations to the first UI thread, so a second one would never see them.
    /// </summary>
    public static void RunSta(Action body)
    {
        Exception? failure = null;
        using var done = new ManualResetEventSlim();
        StaQueue.Add(() =>
        {
            try { body(); }
            catch (Exception ex) { failure = ex; }
            finally { done.Set(); }
        });
        done.Wait();
        if (failure != null)
            throw new Xunit.Sdk.XunitException("STA body failed: " + failure);
    }

    private static System.Collections.Concurrent.BlockingCollection<Action> StartStaThread()
    {
        var queue = new System.Collections.Concurrent.BlockingCollection<Action>();
        var thread = new Thread(() =>
        {
            foreach (Action action in queue.GetConsumingEnumerable())
                action();
        })
        { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return queue;
    }

    public static T Find<T>(Control root, string name) where T : Control =>
        (T)root.Controls.Find(name, true).Single();

    /// <summary>Presses the button, closes the message boxes it opens and returns their captions.</summary>
    public static List<string> ClickClosingDialogs(Button button)
    {
        var captions = new List<string>();
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                captions.Add(dialog.Text);
                dialog.Close();
            }
        };
        timer.Start();
        button.PerformClick();
        timer.Stop();
        return captions;
    }

    /// <summary>A form's own control field, for controls the designer gives no Name.</summary>
    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.GetValue(owner)!;

    /// <summary>An ApexClass as the main window starts it: settings from AppData, post-processor, licence.</summary>
    public static FendaTor.Core.ApexClass StartedApex()
    {
        var apex = new FendaTor.Core.ApexClass();
        apex.ProgramSettings = FendaTor.Core.Settings.ProgramSettingsService.Load(out _);
        apex.CuttingDefaults = FendaTor.Core.Settings.CuttingDefaultsService.Load(out _);
        var profiles = new FendaTor.Cam.Gcode.PostProcessors.PostProcessorProfileService();
        apex.PostProcessorProfiles = profiles.LoadAll(out _);
        apex.ActivePostProcessorProfile = profiles.ResolveOrDefault(apex.PostProcessorProfiles, apex.ProgramSettings.ActivePostProcessorId);
        apex.InitializeLicense();
        return apex;
    }
}
