/*
 * Declares how drilling tools are assigned: auto match, one tool for all, or table overrides.
 */
namespace FendaTor.Core.Session;

public enum DrillingToolAssignmentMode
{
    AutoMatch,
    OneToolForAll,
    TableOverrides
}
