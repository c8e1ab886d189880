/*
 * Persists a last-seen UTC time and a fingerprint as JSON in FendaTor.runtime under
 * AppCore.AppDataFolder. Load returns null when the file is absent. Read errors and bad JSON are
 * not caught in Load, so those exceptions reach the caller.
 */
using System;
using System.IO;
using System.Text.Json;
using FendaTor.Core;

namespace FendaTor.Licensing;

public sealed class LicenseRuntimeState
{
    public DateTime LastSeenUtc { get; set; }
    public string Fingerprint { get; set; } = string.Empty;
}

public static class LicenseRuntimeStorage
{
    private static string RuntimePath =>
        Path.Combine(AppCore.AppDataFolder, "FendaTor.runtime");

    public static LicenseRuntimeState? Load()
    {
        if (!File.Exists(RuntimePath))
            return null;

        var json = File.ReadAllText(RuntimePath);
        return JsonSerializer.Deserialize<LicenseRuntimeState>(json);
    }

    public static void Save(LicenseRuntimeState state)
    {
        // Runs before the write, because File.WriteAllText fails if the folder does not exist.
        AppCore.EnsureDataFolders();

        var json = JsonSerializer.Serialize(state);
        File.WriteAllText(RuntimePath, json);
    }
}
