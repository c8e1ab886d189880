namespace FendaTor.Cnc.Camera;

/// <summary>
/// Represents a point in camera-pixel coordinates within an unrotated, unmirrored camera frame.
/// </summary>
public readonly record struct CameraPixelPoint(double X, double Y)
{
    /// <summary>Gets the X coordinate in camera pixels, measured from the frame's left edge in an unrotated image.</summary>
    public double X { get; init; } = X;

    /// <summary>Gets the Y coordinate in camera pixels, measured from the frame's top edge in an unrotated image.</summary>
    public double Y { get; init; } = Y;
}

/// <summary>
/// Represents a physical point in the CNC machine coordinate system, using the host's millimeter convention.
/// For 2.5D workflows, this is intended to describe positions on the XY plane only.
/// </summary>
public readonly record struct CameraMachinePoint(double X, double Y)
{
    /// <summary>Gets the X coordinate in millimeters.</summary>
    public double X { get; init; } = X;

    /// <summary>Gets the Y coordinate in millimeters.</summary>
    public double Y { get; init; } = Y;
}

/// <summary>
/// Describes an available SVC camera device in a provider-neutral form.
/// </summary>
public sealed record SvcCameraDeviceInfo(string Id, string DisplayName)
{
    /// <summary>
    /// Gets an application-defined identifier that the capture provider can map back to its native device identity and capabilities.
    /// </summary>
    public string Id { get; init; } = Id;

    /// <summary>Gets the name suitable for showing to the user.</summary>
    public string DisplayName { get; init; } = DisplayName;
}

/// <summary>
/// Describes independent pixel scale and machine-coordinate alignment for one 2.5D camera setup.
/// The mapping from pixels to machine coordinates is:
/// machineX = MachineOffset.X + (pixel.X - OpticalCenter.X) / PixelsPerMillimeterX
/// machineY = MachineOffset.Y + (pixel.Y - OpticalCenter.Y) / PixelsPerMillimeterY
/// OpticalCenter describes the center of optical projection, not necessarily the physical image center of a cropped display frame.
/// MachineOffset aligns the optical center with the physical machine position under it.
/// This physical alignment survives display transformations even if the mathematical origin values differ.
/// </summary>
public sealed class SvcCameraCalibration
{
    /// <summary>Gets the horizontal scale: unrotated, unmirrored camera-frame pixels per millimeter along machine X.</summary>
    public double PixelsPerMillimeterX { get; init; }

    /// <summary>Gets the vertical scale: unrotated, unmirrored camera-frame pixels per millimeter along machine Y.</summary>
    public double PixelsPerMillimeterY { get; init; }

    /// <summary>Gets the unmirrored camera-frame pixel that corresponds to <see cref="MachineOffset"/>.</summary>
    public CameraPixelPoint OpticalCenter { get; init; }

    /// <summary>Gets the machine coordinate under <see cref="OpticalCenter"/>.</summary>
    public CameraMachinePoint MachineOffset { get; init; }

    /// <summary>Gets whether both axes can produce meaningful finite machine coordinates.</summary>
    public bool IsValid => double.IsFinite(PixelsPerMillimeterX) && PixelsPerMillimeterX > 0d &&
        double.IsFinite(PixelsPerMillimeterY) && PixelsPerMillimeterY > 0d &&
        double.IsFinite(OpticalCenter.X) && double.IsFinite(OpticalCenter.Y) &&
        double.IsFinite(MachineOffset.X) && double.IsFinite(MachineOffset.Y);

    /// <summary>
    /// Converts an unrotated, unmirrored camera-frame pixel coordinate to physical machine coordinates.
    /// The value is not clamped to any image or machine bounds; off-frame pixels produce extrapolated positions.
    /// </summary>
    public CameraMachinePoint PixelToMachine(CameraPixelPoint pixel)
    {
        // A default calibration has zero scales and fails here, which keeps the division below
        // from producing infinity or NaN.
        if (!IsValid) throw new InvalidOperationException("The SVC camera calibration is incomplete or invalid.");
        // Any pixel that is finite is accepted, including one outside the frame, so positions can
        // be extrapolated beyond the image.
        if (!double.IsFinite(pixel.X) || !double.IsFinite(pixel.Y)) throw new ArgumentOutOfRangeException(nameof(pixel));

        // With MachineOffset.X 100, OpticalCenter.X 640, PixelsPerMillimeterX 20 and pixel.X 740,
        // machineX is 100 + 100 / 20 = 105 mm. Each axis is scaled independently, and mirroring or
        // rotation is not applied.
        return new CameraMachinePoint(MachineOffset.X + (pixel.X - OpticalCenter.X) / PixelsPerMillimeterX,
            MachineOffset.Y + (pixel.Y - OpticalCenter.Y) / PixelsPerMillimeterY);
    }
}

/// <summary>
/// Mutable user settings that identify and configure one SVC camera integration.
/// </summary>
public sealed class SvcCameraSettings
{
    /// <summary>Gets or sets the provider-specific device identifier; empty means no camera is selected.</summary>
    public string DeviceId { get; set; } = string.Empty;

    /// <summary>Gets or sets the selected resolution used for live positioning and mapping.</summary>
    public CameraResolution Resolution { get; set; } = new(1280, 720);

    /// <summary>Gets or sets whether the displayed image is mirrored horizontally.</summary>
    public bool MirrorHorizontal { get; set; }

    /// <summary>Gets or sets whether the displayed image is mirrored vertically.</summary>
    public bool MirrorVertical { get; set; }

    /// <summary>Gets or sets the display image rotation.</summary>
    public CameraRotation Rotation { get; set; }
}
