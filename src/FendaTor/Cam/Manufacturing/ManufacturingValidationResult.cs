namespace FendaTor.Cam.Manufacturing
{
    public enum ManufacturingValidationStatus
    {
        Pass,
        Warning,
        Fail,
    }

    /// <summary>
    /// Immutable result of a validator. <see cref="IsFailure"/> is computed from
    /// <see cref="Status"/> alone — there is no separate flag to drift out of sync.
    /// Use the static factory methods to construct results so call sites stay
    /// uniform.
    /// </summary>
    public sealed class ManufacturingValidationResult
    {
        public ManufacturingValidationStatus Status { get; }
        public string Message { get; }

        public bool IsFailure => Status == ManufacturingValidationStatus.Fail;

        public ManufacturingValidationResult(ManufacturingValidationStatus status, string message)
        {
            Status = status;
            // A null message throws. An empty message is accepted.
            Message = message ?? throw new ArgumentNullException(nameof(message));
        }

        public static ManufacturingValidationResult Pass(string message) =>
            new(ManufacturingValidationStatus.Pass, message);

        public static ManufacturingValidationResult Warning(string message) =>
            new(ManufacturingValidationStatus.Warning, message);

        public static ManufacturingValidationResult Fail(string message) =>
            new(ManufacturingValidationStatus.Fail, message);
    }
}
