/*
 * Serializes any object to indented JSON and writes it to the current user's desktop. A local
 * timestamp is inserted into the file name, so exports made in different seconds get distinct
 * files.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.Json;


namespace FendaTor.Utils
{

    public static class KicadAstDebug
    {
        public static void ExportAstToDesktop(object ast, string fileName = "kicad_ast.json")
        {
            DateTime now = DateTime.Now;
            string timeSign = now.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture);

            JsonSerializerOptions options = new()
            {
                WriteIndented = true
            };

            string json = JsonSerializer.Serialize(ast, options);

            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            string name = Path.GetFileNameWithoutExtension(fileName);
            string ext = Path.GetExtension(fileName);

            // The stamp goes between the base name and the extension, so the default name becomes
            // kicad_ast_<stamp>.json; a name given without an extension produces a file with none.
            string finalPath = $"{name}_{timeSign}{ext}";

            File.WriteAllText(Path.Combine(desktop, finalPath), json);
        }
    }
}
