/*
 * Loads and saves the tool library as indented JSON in the application's tool library file.
 * Loading returns an empty library when the file is absent, unreadable or unparsable. On failure
 * it first tries to rename the bad file aside with a timestamp suffix, so a later save does not
 * overwrite that content.
 */
namespace FendaTor.Cam.Tools;

using System.Text.Json;
using FendaTor.Core;

public static class ToolLibraryService
{
   public static ToolLibrary Load()
   {
      AppCore.EnsureDataFolders();

      if (!File.Exists(AppCore.ToolLibraryFile))
         return new ToolLibrary();

      try
      {
         string json = File.ReadAllText(AppCore.ToolLibraryFile);
         var options = new JsonSerializerOptions
         {
         };

         ToolLibrary? library = JsonSerializer.Deserialize<ToolLibrary>(json, options);
         // A null result, such as a file holding only the JSON literal null, is sent down the same
         // recovery path as a parse error.
         return library ?? throw new Exception("Deserialized ToolLibrary is null");
      }
      catch (Exception)
      {
         try
         {
            string backupPath = AppCore.ToolLibraryFile + ".corrupt_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            // A failed rename is ignored, so loading still ends with an empty library.
            File.Move(AppCore.ToolLibraryFile, backupPath);
         }
         catch
         {
         }


         return new ToolLibrary();
      }
   }

   /// <summary>
   /// Any write failure is passed on to the caller, so an unsaved library is never reported as saved.
   /// </summary>
   public static void Save(ToolLibrary library)
   {
      AppCore.EnsureDataFolders();

      try
      {
         string json = JsonSerializer.Serialize(library, new JsonSerializerOptions
         {
            WriteIndented = true
         });
         File.WriteAllText(AppCore.ToolLibraryFile, json);
      }
      catch
      {
         throw;
      }
   }
}
