/*
 * Keeps a list of tools; lookup rejects IDs below one and returns the first match, or null.
 */
namespace FendaTor.Cam.Tools;

public class ToolLibrary
{
   public List<Tool> Tools { get; set; } = new();

   public Tool? GetToolById(int id)
   {
      if (id <= 0) throw new ArgumentOutOfRangeException(nameof(id), "Tool ID must be > 0");
      return Tools.FirstOrDefault(t => t.ToolId == id);
   }
}
