/*
 * Declares manufacturing validation outcomes in the order Pass, Warning, Fail, with values 0 to 2.
 */
namespace FendaTor.Cam.Manufacturing;

public enum ManufacturingValidationStatus
{
    Pass,
    Warning,
    Fail
}
