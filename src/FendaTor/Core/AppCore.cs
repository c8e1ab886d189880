/*
 * Holds program-wide constants and derived locations: names, theme colours, the per-user data
 * folder and the files inside it, licensing API settings and the documentation path.
 */
using System;
using System.IO;

namespace FendaTor.Core
{
    internal class AppCore
    {
        public const string ProgramName = "FendaTor";
		public const string DataDomain = "FendaTor";

        public const string UserManualFileName = "FendaTor_User_Manual.pdf";

        public static class Theme
        {
            public static readonly System.Drawing.Color Primary = System.Drawing.Color.FromArgb(30, 30, 30);
            public static readonly System.Drawing.Color Accent = System.Drawing.Color.FromArgb(0, 120, 215);
            public static readonly System.Drawing.Color Text = System.Drawing.Color.White;
        }

        /// <summary>
        /// Under the user's roaming application data folder. It is recomputed on each access and
        /// never created here, so callers rely on EnsureDataFolders.
        /// </summary>
        public static string AppDataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FendaTor");
        /// <summary>
        /// File names are built from DataDomain, which gives FendaTor.tools and FendaTor.ini.
        /// </summary>
        public static string ToolLibraryFile => Path.Combine(AppDataFolder, $"{DataDomain}.tools");
        public static string SettingsFile => Path.Combine(AppDataFolder, $"{DataDomain}.ini");
        public static string CuttingDefaultsFile => Path.Combine(AppDataFolder, "cutting_defaults.parameters");

        public static void EnsureDataFolders()
        {
            // CreateDirectory also creates missing parent folders and does nothing when the folder
            // exists.
            Directory.CreateDirectory(AppDataFolder);
        }
        public const string ApiBaseUrl = "https://licensing.example/api";
        public const string ApiActivateEndpoint = "/activate";
        /// <summary>
        /// Built from DataDomain at compile time, which gives "X-FendaTor-ApiKey".
        /// </summary>
        public const string ApiKeyHeaderName = $"X-{DataDomain}-ApiKey";
        public const string ApiKeyValue = "YOUR_API_KEY";

        /// <summary>
        /// Resolved relative to the executable's base directory, not the user data folder.
        /// </summary>
        public static string DocumentationFolder => Path.Combine(AppContext.BaseDirectory, "Documentation");
        public static string UserManualPath => Path.Combine(DocumentationFolder, UserManualFileName);
        public const string LicenseSigningKey = "YOUR_LICENSE_SIGNING_KEY";
    }
}
