/*
 * Stores the full activation response, signature included, as indented JSON in
 * FendaTor.license.v2. A loaded response is not checked here and still has to go through
 * LicenseValidatorV2.
 */
using System;
using System.IO;
using System.Text.Json;
using FendaTor.Core;

namespace FendaTor.Licensing;

public static class LicenseStorageV2
{
    private static string LicensePath =>
        Path.Combine(
            AppCore.AppDataFolder,
            "FendaTor.license.v2");

    public static void Save(ActivationResponseV2 response)
    {
        ArgumentNullException.ThrowIfNull(response);

        AppCore.EnsureDataFolders();

        var json = JsonSerializer.Serialize(
            response,
            new JsonSerializerOptions
            {
                WriteIndented = true
            });

        // Writing to a .tmp file and then moving it over the target replaces the old file in one
        // step instead of rewriting it in place.
        var temporaryPath = LicensePath + ".tmp";
        File.WriteAllText(temporaryPath, json);
        File.Move(temporaryPath, LicensePath, overwrite: true);
    }

    /// <summary>
    /// A missing file, bad JSON or an IOException gives null. Other exceptions, such as
    /// UnauthorizedAccessException, propagate to the caller.
    /// </summary>
    public static ActivationResponseV2? Load()
    {
        if (!File.Exists(LicensePath))
            return null;

        try
        {
            var json = File.ReadAllText(LicensePath);
            return JsonSerializer.Deserialize<ActivationResponseV2>(json);
        }
        catch (JsonException)
        {
            return null;
        }
        catch (IOException)
        {
            return null;
        }
    }
}
