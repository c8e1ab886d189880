/*
 * Carries one validation finding: the job type and board layer it concerns, a message, a state,
 * and any uncovered paths.
 */
using FendaTor.Cam.Manufacturing;

namespace FendaTor.Cam.Validation;

public sealed class CalculationValidation
{
    public JobType OperationType { get; init; }
    public BoardLayer LayerSide { get; init; }
    public string IssueMessage { get; init; } = "";
    public CalculationValidationState IssueState { get; init; }
    public List<List<(double X, double Y)>> MissingPaths { get; init; } = [];
}
