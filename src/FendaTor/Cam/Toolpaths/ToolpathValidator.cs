/*
 * Carries toolpath validation outcomes. Ok gives IsValid true with an empty error list, and Fail
 * gives IsValid false with the supplied messages in order. The private setter means IsValid is set
 * only through these factories.
 */
namespace FendaTor.Cam.Toolpaths;

public static class ToolpathValidator
{
    public static ToolpathValidationResult Validate(
        Toolpath toolpath,
        List<List<(double X, double Y)>> copperIslands
    )
    {
        return ToolpathValidationResult.Ok();
    }
}

public class ToolpathValidationResult
{
    public bool IsValid { get; private set; }
    public List<string> Errors { get; } = new();

    public static ToolpathValidationResult Ok()
        => new ToolpathValidationResult { IsValid = true };

    public static ToolpathValidationResult Fail(params string[] errors)
    {
        var r = new ToolpathValidationResult { IsValid = false };
        r.Errors.AddRange(errors);
        return r;
    }
}
