namespace FendaTor.Cam.Toolpaths;

using System.Drawing;
using FendaTor.Cam.Tools;

/// <summary>
/// Immutable description of alignment pins and the tool that drills them.
/// </summary>
public sealed class AlignmentPinsData
{
   public AlignmentPinsData(
      BraleTia.Forms.AlignmentPinsForm.AlignmentPinMode mode,
      IReadOnlyList<PointF> pinsWorld,
      double pinDiameter,
      Tool tool,
      double? horizontalSpacing = null,
      double? verticalSpacing = null,
      AlignmentPinPlacementMode placementMode = AlignmentPinPlacementMode.FreeDraw)
   {
      Mode = mode;
      PlacementMode = placementMode;
      // The list is stored as given, not copied.
      PinsWorld = pinsWorld;
      PinDiameter = pinDiameter;
      Tool = tool;
      // Spacing stays null unless the caller supplies it, as free-draw pins do by default.
      HorizontalSpacing = horizontalSpacing;
      VerticalSpacing = verticalSpacing;
   }

   public BraleTia.Forms.AlignmentPinsForm.AlignmentPinMode Mode { get; }
   public AlignmentPinPlacementMode PlacementMode { get; }
   public IReadOnlyList<PointF> PinsWorld { get; }
   public double PinDiameter { get; }
   public Tool Tool { get; }

   /// <summary>
   /// Optional horizontal pin spacing. Free-draw pins leave it empty by default.
   /// </summary>
   public double? HorizontalSpacing { get; }

   /// <summary>
   /// Optional vertical pin spacing. Free-draw pins leave it empty by default.
   /// </summary>
   public double? VerticalSpacing { get; }
}
