/*
 * Holds one milling tool's settings as plain settable properties and builds a one-line display
 * label from them.
 */
namespace FendaTor.Cam.Tools;

public class Tool
{
   public int ToolId
   {
      get; set;
   }
   public string ToolName { get; set; }
   public double MillDiameter
   {
      get; set;
   }
   public ToolType Type { get; set; }
   public double Angle
   {
      get; set;
   }
   public double TipSize
   {
      get; set;
   }
   public int CncRpm
   {
      get; set;
   }
   public double PlungeSpeed
   {
      get; set;
   }
   public int Flutes
   {
      get; set;
   }
   public double CutDepth
   {
      get; set;
   }

   /// <summary>
   /// Example: ID 3, name Engraver, diameter 1 and tip 0.1 give "3 / Engraver (1 mm / Tip 0.1 mm)";
   /// a zero tip leaves out the tip part.
   /// </summary>
   public string DisplayName =>
       $"{ToolId} / {ToolName} ({MillDiameter:0.###} mm{(TipSize > 0 ? $" / Tip {TipSize:0.###} mm" : "")})";
}
