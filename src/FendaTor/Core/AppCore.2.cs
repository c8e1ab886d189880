/*
 * Central constants and per-user paths for the program. Data files (tool library, .ini settings,
 * cutting defaults) resolve under a folder named after the program inside the roaming
 * application-data folder, while documentation resolves next to the executable. Each path property
 * builds its string again on every read, and EnsureDataFolders must run before anything writes
 * into AppDataFolder.
 */
using System;
using System.Drawing;
using System.IO;

namespace FendaTor.Core
{
    internal class AppCore
    {
        public const string ProgramName = "FendaTor";
        public const string DataDomain = "FendaTor";
        public const string UserManualFileName = "FendaTor_User_Manual.pdf";
        public const string ApiBaseUrl = "https://licensing.example/api";
        public const string ApiActivateEndpointV2 = "/v2/activate";
        public const string LicenseClientVersionV2 = "1.0.0";

        public static string AppDataFolder =>
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                ProgramName);

        public static string ToolLibraryFile =>
            Path.Combine(AppDataFolder, $"{ProgramName}.tools");

        public static string SettingsFile =>
            Path.Combine(AppDataFolder, $"{ProgramName}.ini");

        /// <summary>
        /// Path to the persisted cutting-defaults JSON file.
        /// </summary>
        public static string CuttingDefaultsFile =>
            Path.Combine(AppDataFolder, "cutting_defaults.parameters");

        // ------------------------------------------------------------------
        // DATA ACCESS (APPDATA)
        // ------------------------------------------------------------------
        public static void EnsureDataFolders()
        {
            // CreateDirectory does nothing when the folder already exists, so callers can invoke
            // this before every load or save.
            Directory.CreateDirectory(AppDataFolder);
        }

        /// <summary>
        /// Unlike the data paths, this is relative to the program's base directory, so all users
        /// share it.
        /// </summary>
        public static string DocumentationFolder =>
            Path.Combine(AppContext.BaseDirectory, "Documentation");

        public static string UserManualPath =>
            Path.Combine(DocumentationFolder, UserManualFileName);


        public static class Theme
        {
            public static readonly Color Primary = Color.FromArgb(30, 30, 30);
            public static readonly Color Accent = Color.FromArgb(0, 120, 215);
            public static readonly Color Text = Color.White;
        }
    }
}
