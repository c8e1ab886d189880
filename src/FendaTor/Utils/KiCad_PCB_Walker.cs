/*
 * Declares the import file formats and whether imported units are millimeters or inches.
 */
using FendaTor.Geometry;

namespace FendaTor.Utils;

public enum ImportFormat
{
    KiCad,
    Gerber,
    Excellon
}

public enum ImportUnits
{
    Millimeters,
    Inches
}
