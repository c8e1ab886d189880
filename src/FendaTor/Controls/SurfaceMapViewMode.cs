/*
 * Declares the surface map view modes, Top and Isometric.
 */
using System.Windows.Forms;
using FendaTor.Cnc.SurfaceMapping;

namespace FendaTor.Controls;

public enum SurfaceMapViewMode
{
    Top,
    Isometric
}
