using System;

namespace FendaTor.Walker;

/// <summary>
/// Footprint Transform Helper
/// 
/// Used to convert footprint local coordinates to world/board coordinates.
///
/// Footprints can be rotated in KiCad. When importing pads, traces, and zones,
/// we need to transform the coordinates:
/// local coords (relative to footprint origin) → rotation → translation to world
/// </summary>
internal readonly struct FootprintTransform
{
    /// <summary>
    /// The rotation is kept in degrees for ToBoardAngle. Only the point transform uses the
    /// precomputed radians.
    /// </summary>
    readonly double _originX, _originY, _rotationDeg;
    readonly double _cos, _sin; // Precomputed for performance

    /// <summary>
    /// Create footprint transform
    /// </summary>
    /// <param name="originX">Footprint origin X coordinate in world space</param>
    /// <param name="originY">Footprint origin Y coordinate in world space</param>
    /// <param name="rotationDeg">Rotation angle in degrees (0-360)</param>
    public FootprintTransform(double originX, double originY, double rotationDeg)
    {
        _originX = originX;
        _originY = originY;
        _rotationDeg = rotationDeg;
        
        // Convert rotation to radians and precompute sin/cos
        var a = -rotationDeg * Math.PI / 180.0;
        _cos = Math.Cos(a);
        _sin = Math.Sin(a);
    }

    /// <summary>
    /// Transform a point from footprint local space to world space
    /// </summary>
    /// <param name="localX">X coordinate in footprint local space</param>
    /// <param name="localY">Y coordinate in footprint local space</param>
    /// <returns>World coordinates</returns>
    public (double X, double Y) ToBoardPoint(double localX, double localY)
    {
        // Apply rotation
        var rx = localX * _cos - localY * _sin;
        var ry = localX * _sin + localY * _cos;
        
        // Apply translation
        return (_originX + rx, _originY + ry);
    }

    /// <summary>
    /// Transform a rotation angle
    /// </summary>
    /// <param name="localAngleDeg">Local angle in degrees</param>
    /// <returns>World angle in degrees (normalized 0-360)</returns>
    public double ToBoardAngle(double localAngleDeg)
    {
        // The rotation is added without negation. C# % keeps the dividend's sign: 300 + 90 gives
        // 30, and -30 + 0 gives -30, which becomes 330.
        var a = (localAngleDeg + _rotationDeg) % 360.0;
        return a < 0 ? a + 360.0 : a;
    }
}
