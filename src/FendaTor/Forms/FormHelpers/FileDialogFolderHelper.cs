using System;
using System.IO;
using System.Windows.Forms;

namespace FendaTor.Forms.FormHelpers
{
    // Starting folder and suggested file name for export dialogs
    internal static class FileDialogFolderHelper
    {
        // A blank or missing folder falls back to Documents.
        public static void ApplyExportFolder(FileDialog dialog, string? folder, string fileName)
        {
            ArgumentNullException.ThrowIfNull(dialog);

            dialog.InitialDirectory = !string.IsNullOrWhiteSpace(folder) && Directory.Exists(folder)
                ? folder
                : Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            dialog.FileName = fileName;
        }
    }
}
