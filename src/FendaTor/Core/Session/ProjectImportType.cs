/*
 * Declares project import types, with None as the zero-valued default.
 */
namespace FendaTor.Core.Session;

public enum ProjectImportType
{
    None,
    KiCad,
    Gerber
}
