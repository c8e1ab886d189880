using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.Json;
using FendaTor.Core;

namespace FendaTor.Cam.Tools
{
    public class ToolLibrary
    {
        public List<Tool> Tools { get; set; } = new List<Tool>();

        /// <summary>
        /// Ids must be positive. An unknown id returns null, and with duplicate ids the first one
        /// in the list wins.
        /// </summary>
        public Tool GetToolById(int id)
        {
            if (id <= 0)
                throw new ArgumentOutOfRangeException(nameof(id), "Tool ID must be > 0");
            return this.Tools.FirstOrDefault(t => t.ToolId == id);
        }
    }
    public static class ToolLibraryService
    {
        /// <summary>
        /// A missing file gives an empty library without writing one. A corrupt file is renamed and
        /// an empty library is returned with no warning and no save.
        /// </summary>
        public static ToolLibrary Load()
        {
            AppCore.EnsureDataFolders();

            // If file doesn't exist, we return an empty library.
            if (!File.Exists(AppCore.ToolLibraryFile))
                return new ToolLibrary();

            try
            {
                var json = File.ReadAllText(AppCore.ToolLibraryFile);
                var result = JsonSerializer.Deserialize<ToolLibrary>(json);

                if (result == null)
                    throw new Exception("Deserialized ToolLibrary is null");

                return result;
            }
            catch (Exception)
            {
                // Corrupt or unreadable file -> Rename and fallback to empty
                try
                {
                    // If a backup with the same name already exists, Move fails and the corrupt
                    // file stays until the next Save overwrites it.
                    var backupPath = AppCore.ToolLibraryFile + ".corrupt_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    File.Move(AppCore.ToolLibraryFile, backupPath);
                }
                catch { /* If we can't rename, just ignore and let logic proceed */ }

                return new ToolLibrary();
            }
        }

        /// <summary>
        /// Write failures are passed on to the caller, so an unsaved library is never reported as saved.
        /// </summary>
        public static void Save(ToolLibrary library)
        {
            AppCore.EnsureDataFolders();

            try
            {
                var json = JsonSerializer.Serialize(
                    library,
                    new JsonSerializerOptions { WriteIndented = true }
                );

                File.WriteAllText(AppCore.ToolLibraryFile, json);
            }
            catch
            {
                throw;
            }
        }
    }

}
