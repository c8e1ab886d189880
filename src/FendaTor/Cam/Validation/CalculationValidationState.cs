/*
 * Declares calculation validation states in the order Pass, Info, Warning, Fail, with values 0 to
 * 3.
 */
namespace FendaTor.Cam.Validation;

public enum CalculationValidationState
{
    Pass,
    Info,
    Warning,
    Fail
}
