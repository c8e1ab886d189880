/*
 * Keeps user post-processor profiles as one JSON file per profile in a single folder, each named
 * after its profile ID, and merges them with the built-in profiles. LoadAll reads the top-level
 * .json files and checks each one for size, content, TryValidate rules, file name and ID
 * uniqueness. Any file that fails is renamed so later loads skip it. TrySave, TrySaveAs and
 * TryDelete refuse built-in profiles, derive the file path from the ID through GetProfilePath, and
 * report failures through an error message. ResolveOrDefault picks the active profile from a
 * loaded list and falls back to generic ISO.
 */
using System.Text;
using System.Text.Json;

namespace FendaTor.Cam.Gcode.PostProcessors;

/// <summary>
/// Loads, validates, saves, copies, and deletes external post-processor profiles.
/// </summary>
public sealed class PostProcessorProfileService
{
    /// <summary>
    /// Stores the folder containing custom post-processor profile JSON files.
    /// </summary>
    public string ProfilesFolder { get; }

    /// <summary>
    /// Upper bound for one profile file, 1,048,576 bytes. LoadAll compares the file length with it
    /// before reading, so a file of exactly this size is still read and one byte more is rejected.
    /// </summary>
    private const long MaximumProfileFileSize = 1024L * 1024L;

    /// <summary>
    /// Shared by reading in LoadAll and writing in TrySave. Written files use camelCase names and
    /// indentation, while reading accepts any property-name casing, comments and trailing commas,
    /// so hand-edited files still deserialize.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        AllowTrailingCommas = true,
        PropertyNameCaseInsensitive = true,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        ReadCommentHandling = JsonCommentHandling.Skip,
        WriteIndented = true
    };

    /// <summary>
    /// Creates a profile service that uses FendaTor's per-user post-processor folder.
    /// </summary>
    public PostProcessorProfileService()
        : this(Path.Combine(global::FendaTor.Core.AppCore.AppDataFolder, "PostProcessors"))
    {
    }

    /// <summary>
    /// Both constructors end here. A null, empty or whitespace folder is rejected. Otherwise
    /// Path.GetFullPath makes the folder absolute, so a relative argument is resolved against the
    /// current directory once, at construction, and later changes of the current directory do not
    /// move the folder.
    /// </summary>
    internal PostProcessorProfileService(string profilesFolder)
    {
        if (string.IsNullOrWhiteSpace(profilesFolder))
        {
            throw new ArgumentException(
                "A profiles folder is required.",
                nameof(profilesFolder));
        }

        ProfilesFolder = Path.GetFullPath(profilesFolder);
    }

    /// <summary>
    /// Loads built-in profiles and valid custom profiles.
    /// Invalid custom profiles are skipped and reported as warnings.
    /// </summary>
    public IReadOnlyList<PostProcessorProfile> LoadAll(
        out IReadOnlyList<string> warningMessages)
    {
        // Collects one message per skipped file, plus one if the folder itself cannot be read; it
        // is handed out through warningMessages at the end.
        var warnings = new List<string>();
        var builtIns = BuiltInPostProcessorProfiles.CreateAll();
        var customProfiles = new List<PostProcessorProfile>();
        // Seeded with the built-in IDs and compared ignoring case. The Add check below therefore
        // rejects a custom file whose ID repeats a built-in one or an ID already taken by an
        // earlier file in sorted order; the later file is the one skipped.
        var knownIds = new HashSet<string>(
            builtIns.Select(profile => profile.Id),
            StringComparer.OrdinalIgnoreCase);

        // The outer catch covers creating or enumerating the folder. When it fires, the result
        // still contains the built-ins and any custom profiles added before the failure.
        try
        {
            // Creates the folder when it is missing, so a first run enumerates an empty folder
            // instead of throwing.
            Directory.CreateDirectory(ProfilesFolder);

            // Only *.json files directly in the folder are read, sorted by path ignoring case.
            // This way the order of warnings, and which of two files with the same ID wins, do not
            // depend on the file system's enumeration order.
            foreach (var filePath in Directory
                .EnumerateFiles(ProfilesFolder, "*.json", SearchOption.TopDirectoryOnly)
                .OrderBy(path => path, StringComparer.OrdinalIgnoreCase))
            {
                // Each file has its own try, so one bad file is skipped and renamed while the
                // remaining files still load.
                try
                {
                    var fileInformation = new FileInfo(filePath);
                    if (fileInformation.Length > MaximumProfileFileSize)
                    {
                        throw new InvalidDataException(
                            "The profile file exceeds the 1 MB size limit.");
                    }

                    var json = File.ReadAllText(filePath);
                    // A file containing just the JSON literal null deserializes to null and is
                    // turned into an error like any other invalid content.
                    var profile = JsonSerializer.Deserialize<PostProcessorProfile>(
                                      json,
                                      JsonOptions)
                                  ?? throw new InvalidDataException(
                                      "The profile deserialized as null.");

                    // allowBuiltInId is false, so a custom file cannot take over a reserved
                    // built-in ID.
                    if (!TryValidate(profile, false, out var validationMessage))
                    {
                        throw new InvalidDataException(validationMessage);
                    }

                    // The file name must be the ID plus .json, compared ignoring case:
                    // my-grbl.json holding ID my-grbl passes, while copy.json holding my-grbl
                    // fails. This keeps GetProfilePath, used by TrySave and TryDelete, pointing at
                    // the file the profile was loaded from.
                    var expectedFileName = GetProfileFileName(profile.Id);
                    if (!string.Equals(
                            Path.GetFileName(filePath),
                            expectedFileName,
                            StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidDataException(
                            $"The file name must be '{expectedFileName}' to match the profile ID.");
                    }

                    if (!knownIds.Add(profile.Id))
                    {
                        throw new InvalidDataException(
                            $"Duplicate profile ID '{profile.Id}'.");
                    }

                    // Forced to false whatever the JSON says, so a custom file cannot mark itself
                    // built-in and thereby become unsavable and undeletable through TrySave and
                    // TryDelete.
                    profile.IsBuiltIn = false;
                    customProfiles.Add(profile);
                }
                catch (Exception ex)
                {
                    // Every failure in the inner block leads here, including the
                    // InvalidDataException checks above. Renaming the file with a .corrupt_ suffix
                    // takes it out of the *.json pattern, so later loads no longer pick it up.
                    var backupPath = TryBackupInvalidFile(filePath);
                    var backupMessage = backupPath == null
                        ? "The invalid file could not be backed up."
                        : "It was renamed to '" + Path.GetFileName(backupPath) + "'.";

                    // The warning names the file, states whether the backup rename worked and adds
                    // the exception message after a CRLF.
                    warnings.Add(
                        $"Post-processor profile '{Path.GetFileName(filePath)}' was invalid and was skipped. {backupMessage}\r\nReason: {ex.Message}");
                }
            }
        }
        catch (Exception ex)
        {
            warnings.Add(
                "The custom post-processor folder could not be loaded. FendaTor will continue with built-in profiles only.\r\nReason: "
                + ex.Message);
        }

        // Assigned after both try blocks, so the out parameter is set whether or not the folder
        // could be read.
        warningMessages = warnings;

        // Built-ins come first, in the order CreateAll returns them. Custom profiles follow,
        // sorted by Name using the current culture and ignoring case.
        return builtIns
            .Concat(customProfiles.OrderBy(
                profile => profile.Name,
                StringComparer.CurrentCultureIgnoreCase))
            .ToArray();
    }

    /// <summary>
    /// Saves a custom profile. Built-in profiles cannot be saved directly.
    /// </summary>
    public bool TrySave(
        PostProcessorProfile profile,
        out string errorMessage)
    {
        errorMessage = null;

        if (profile == null)
        {
            errorMessage = "No post-processor profile was supplied.";
            return false;
        }

        // A profile is refused when either its flag says built-in or its ID is reserved, so
        // clearing IsBuiltIn on a built-in profile is not enough to overwrite it.
        if (profile.IsBuiltIn
            || BuiltInPostProcessorProfiles.IsBuiltInId(profile.Id))
        {
            errorMessage = "Built-in post-processor profiles are read-only. Use Save As instead.";
            return false;
        }

        // Validation runs before the disk is touched; on failure errorMessage already holds
        // TryValidate's message.
        if (!TryValidate(profile, false, out errorMessage))
        {
            return false;
        }

        // Declared outside the try so the finally block can remove the temporary file when writing
        // or moving fails.
        string temporaryPath = null;

        try
        {
            Directory.CreateDirectory(ProfilesFolder);

            var filePath = GetProfilePath(profile.Id);
            // The temporary file sits next to the target with a unique GUID suffix, so concurrent
            // saves never share a temporary name and the later move stays within the same folder.
            temporaryPath = filePath + ".tmp_" + Guid.NewGuid().ToString("N");
            var json = JsonSerializer.Serialize(profile, JsonOptions);

            // Written as UTF-8 without a byte-order mark.
            File.WriteAllText(
                temporaryPath,
                json,
                new UTF8Encoding(false));

            // Overwrite is true, so saving an existing profile replaces its file. Because the JSON
            // is fully written to the temporary file first, a failure while writing leaves the
            // previous profile file as it was.
            File.Move(temporaryPath, filePath, true);

            return true;
        }
        catch (Exception ex)
        {
            errorMessage = "The post-processor profile could not be saved.\r\nReason: "
                           + ex.Message;
            return false;
        }
        finally
        {
            // Runs on success too; after a successful move the temporary path no longer exists, so
            // this step does nothing.
            TryDeleteTemporaryFile(temporaryPath);
        }
    }

    /// <summary>
    /// Creates a custom copy from a source profile and saves it.
    /// </summary>
    public bool TrySaveAs(
        PostProcessorProfile source,
        string newName,
        out PostProcessorProfile savedProfile,
        out string errorMessage)
    {
        savedProfile = null;
        errorMessage = null;

        if (source == null)
        {
            errorMessage = "No source post-processor profile was supplied.";
            return false;
        }

        // A null name is treated as empty, and surrounding whitespace is trimmed before the empty
        // check and before the name reaches CreateCustomCopy.
        var trimmedName = (newName ?? string.Empty).Trim();
        if (trimmedName.Length == 0)
        {
            errorMessage = "A profile name is required.";
            return false;
        }

        var customCopy = source.CreateCustomCopy(trimmedName);
        // TrySave applies the built-in and validation checks to the copy, so a copy with a
        // reserved or invalid ID is refused with TrySave's message.
        if (!TrySave(customCopy, out errorMessage))
        {
            return false;
        }

        // savedProfile stays null unless the save succeeded.
        savedProfile = customCopy;
        return true;
    }

    /// <summary>
    /// Deletes a custom profile. Built-in profiles cannot be deleted.
    /// </summary>
    public bool TryDelete(
        PostProcessorProfile profile,
        out string errorMessage)
    {
        errorMessage = null;

        if (profile == null)
        {
            errorMessage = "No post-processor profile was supplied.";
            return false;
        }

        if (profile.IsBuiltIn
            || BuiltInPostProcessorProfiles.IsBuiltInId(profile.Id))
        {
            errorMessage = "Built-in post-processor profiles cannot be deleted.";
            return false;
        }

        // The ID is checked before it becomes part of a path. Only lowercase letters, digits and
        // inner hyphens pass, so the file name built from it cannot point outside ProfilesFolder.
        if (!IsValidProfileId(profile.Id))
        {
            errorMessage = "The post-processor profile ID is invalid.";
            return false;
        }

        try
        {
            var filePath = GetProfilePath(profile.Id);

            // A missing file is reported as a failure rather than treated as already deleted.
            if (!File.Exists(filePath))
            {
                errorMessage = "The custom post-processor profile file was not found.";
                return false;
            }

            File.Delete(filePath);
            return true;
        }
        catch (Exception ex)
        {
            errorMessage = "The post-processor profile could not be deleted.\r\nReason: "
                           + ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Resolves a stored active profile, falling back to built-in generic ISO.
    /// </summary>
    public PostProcessorProfile ResolveOrDefault(
        IEnumerable<PostProcessorProfile> profiles,
        string activeProfileId)
    {
        // A null sequence is treated as an empty list, which leads straight to the built-in
        // fallback.
        var profileList = profiles?.ToList() ?? [];

        // A blank active ID skips the lookup. Otherwise the first profile whose ID matches,
        // ignoring case, is returned.
        if (!string.IsNullOrWhiteSpace(activeProfileId))
        {
            var selectedProfile = profileList.FirstOrDefault(
                profile => string.Equals(
                    profile.Id,
                    activeProfileId,
                    StringComparison.OrdinalIgnoreCase));

            if (selectedProfile != null)
            {
                return selectedProfile;
            }
        }

        // Falls back to the generic-iso entry from the supplied list, or, when the list has none,
        // a new instance from BuiltInPostProcessorProfiles. For example, an active ID naming a
        // custom profile missing from the list resolves to generic-iso.
        return profileList.FirstOrDefault(
                   profile => string.Equals(
                       profile.Id,
                       "generic-iso",
                       StringComparison.OrdinalIgnoreCase))
               ?? BuiltInPostProcessorProfiles.CreateGenericIso();
    }

    /// <summary>
    /// Validates a profile's settings and program blocks.
    /// </summary>
    public static bool TryValidate(
        PostProcessorProfile profile,
        bool allowBuiltInId,
        out string errorMessage)
    {
        // Checks run in a fixed order and stop at the first failure, so errorMessage describes
        // only the first problem found; it stays null on success.
        errorMessage = null;

        // Only schema version 1 is accepted.
        if (profile.SchemaVersion != 1)
        {
            errorMessage =
                $"Unsupported schema version {profile.SchemaVersion}. "
                + $"Expected version {1}.";
            return false;
        }

        if (!IsValidProfileId(profile.Id))
        {
            errorMessage =
                "The profile ID must contain only lowercase letters, numbers, and hyphens.";
            return false;
        }

        // LoadAll and TrySave pass false, so custom profiles cannot use a reserved ID; passing
        // true lets a built-in profile pass the same checks.
        if (!allowBuiltInId
            && BuiltInPostProcessorProfiles.IsBuiltInId(profile.Id))
        {
            errorMessage =
                $"The profile ID '{profile.Id}' is reserved for a FendaTor built-in profile.";
            return false;
        }

        if (string.IsNullOrWhiteSpace(profile.Name)
            || profile.Name.Length > 100)
        {
            errorMessage =
                "The profile name is required and cannot exceed 100 characters.";
            return false;
        }

        // A null description is rejected, while an empty one is allowed.
        if (profile.Description == null
            || profile.Description.Length > 4000)
        {
            errorMessage =
                "The profile description cannot exceed 4000 characters.";
            return false;
        }

        if (!BuiltInPostProcessorProfiles.IsKnownBaseProcessor(
                profile.BaseProcessorId))
        {
            errorMessage =
                $"Unknown base processor '{profile.BaseProcessorId}'.";
            return false;
        }

        // The extension includes its dot and is 2 to 12 characters long: .nc and .tap pass, while
        // nc and .n-c fail.
        if (!IsValidFileExtension(profile.FileExtension))
        {
            errorMessage =
                "The file extension must start with a dot and contain only letters or numbers.";
            return false;
        }

        // The same 0 to 8 range that PostProcessorTemplateRenderer enforces before building number
        // formats.
        if (profile.DecimalPlaces < 0
            || profile.DecimalPlaces > 8)
        {
            errorMessage =
                "Decimal places must be between 0 and 8.";
            return false;
        }

        // Enum.IsDefined catches a value that deserializes into the enum without matching one of
        // its members.
        if (!Enum.IsDefined(
                typeof(PostProcessorArcOutputMode),
                profile.ArcOutputMode))
        {
            errorMessage = "Unknown arc output mode.";
            return false;
        }

        if (profile.LineNumberStart < 0
            || profile.LineNumberStart > 1000000)
        {
            errorMessage =
                "The first G-code line number must be between 0 and 1,000,000.";
            return false;
        }

        if (profile.LineNumberIncrement < 1
            || profile.LineNumberIncrement > 10000)
        {
            errorMessage =
                "The G-code line-number increment must be between 1 and 10,000.";
            return false;
        }

        if (profile.ProgramBlocks == null)
        {
            errorMessage = "The program blocks section is missing.";
            return false;
        }

        // Every block must be present, though empty strings are allowed. The renderer treats a
        // null template as an error and an empty one as an omitted block.
        if (profile.ProgramBlocks.ProgramHeader == null
            || profile.ProgramBlocks.ToolChange == null
            || profile.ProgramBlocks.FirstMoveAfterToolChange == null
            || profile.ProgramBlocks.SpindleStart == null
            || profile.ProgramBlocks.SpindleStop == null
            || profile.ProgramBlocks.LaserStart == null
            || profile.ProgramBlocks.LaserStop == null
            || profile.ProgramBlocks.Comment == null
            || profile.ProgramBlocks.ProgramFooter == null)
        {
            errorMessage = "One or more program block values are missing.";
            return false;
        }

        return true;
    }

    /// <summary>
    /// Called from TrySave after TryValidate and from TryDelete after IsValidProfileId, so the ID
    /// it receives has already passed the ID rules.
    /// </summary>
    private string GetProfilePath(string profileId)
    {
        return Path.Combine(
            ProfilesFolder,
            GetProfileFileName(profileId));
    }

    private static string GetProfileFileName(string profileId)
    {
        return profileId + ".json";
    }

    /// <summary>
    /// Valid IDs are 1 to 80 characters of a-z, 0-9 and hyphens, not starting or ending with a
    /// hyphen. my-grbl-2 passes, while -x, x-, My and a_b fail. Inner repeated hyphens such as a--b
    /// are allowed.
    /// </summary>
    private static bool IsValidProfileId(string profileId)
    {
        if (string.IsNullOrWhiteSpace(profileId)
            || profileId.Length > 80)
        {
            return false;
        }

        if (profileId[0] == '-'
            || profileId[profileId.Length - 1] == '-')
        {
            return false;
        }

        foreach (var character in profileId)
        {
            if (!(character >= 'a' && character <= 'z')
                && !(character >= '0' && character <= '9')
                && character != '-')
            {
                return false;
            }
        }

        return true;
    }

    private static bool IsValidFileExtension(string extension)
    {
        if (string.IsNullOrWhiteSpace(extension)
            || extension.Length < 2
            || extension.Length > 12
            || extension[0] != '.')
        {
            return false;
        }

        // char.IsLetterOrDigit also accepts non-ASCII letters and digits after the dot.
        return extension
            .Skip(1)
            .All(character => char.IsLetterOrDigit(character));
    }

    /// <summary>
    /// Returns the new path, or null when the file no longer exists or the rename throws, for
    /// example because a file with the backup name already exists.
    /// </summary>
    private static string TryBackupInvalidFile(string filePath)
    {
        try
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            // The suffix is .corrupt_ followed by the local time in yyyyMMdd_HHmmss_fff form, so
            // backups of the same file made at different moments get different names.
            var backupPath = filePath
                             + ".corrupt_"
                             + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");

            File.Move(filePath, backupPath);

            return backupPath;
        }
        catch
        {
            return null;
        }
    }

    private static void TryDeleteTemporaryFile(string temporaryPath)
    {
        // The path is still null when TrySave failed before the temporary name was assigned.
        if (string.IsNullOrWhiteSpace(temporaryPath))
        {
            return;
        }

        try
        {
            if (File.Exists(temporaryPath))
            {
                File.Delete(temporaryPath);
            }
        }
        catch
        {
            // A stale temporary file is harmless. The original profile remains intact.
        }
    }
}
