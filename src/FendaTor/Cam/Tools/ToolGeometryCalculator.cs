namespace FendaTor.Cam.Tools;

/// <summary>
/// Derives the effective diameter produced by a tool at a given cut depth.
/// </summary>
public static class ToolGeometryCalculator
{
   /// <summary>
   /// Calculates the copper width continuously left by either tool geometry.
   /// Cylindrical tools deliberately keep their constant diameter; conical tools
   /// keep the configured flat tip and grow with the selected cut depth.
   /// </summary>
   /// <param name="tool">The selected milling tool.</param>
   /// <param name="cutDepth">The copper depth being milled.</param>
   /// <returns>The effective tool diameter in millimeters.</returns>
   public static double CalculateEffectiveCuttingDiameter(Tool tool, double cutDepth)
   {
      ArgumentNullException.ThrowIfNull(tool);

      if (tool.MillDiameter <= 0)
      {
         throw new InvalidOperationException("Tool milling diameter must be greater than zero.");
      }

      if (cutDepth < 0)
      {
         throw new ArgumentOutOfRangeException(nameof(cutDepth), "Cut depth must be zero or greater.");
      }

      // Cylindrical tools return before the angle and tip checks, so those values are ignored for
      // them.
      if (tool.Type == ToolType.Cylindrical)
      {
         return tool.MillDiameter;
      }

      if (tool.Type != ToolType.Conical)
      {
         throw new InvalidOperationException($"Unsupported contour tool type: {tool.Type}.");
      }

      if (tool.Angle <= 0 || tool.Angle >= 180)
      {
         throw new InvalidOperationException("Conical tool included angle must be greater than 0 and smaller than 180 degrees.");
      }

      if (tool.TipSize < 0 || tool.TipSize > tool.MillDiameter)
      {
         throw new InvalidOperationException("Conical tool tip diameter must be zero or greater and may not exceed the milling diameter.");
      }

      // Example: a 60° tool with a 0.1 mm tip at 0.05 mm depth gives 0.1 + 2·0.05·tan 30° ≈ 0.158
      // mm.
      double halfAngleRadians = tool.Angle * 0.5 * Math.PI / 180;
      double growthPerSide = 2 * cutDepth * Math.Tan(halfAngleRadians);
      // The width stops growing once the cone reaches the full milling diameter.
      return Math.Min(tool.TipSize + growthPerSide, tool.MillDiameter);
   }
}
