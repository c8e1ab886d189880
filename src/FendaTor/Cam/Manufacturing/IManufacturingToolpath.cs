/*
 * Gives any manufacturing toolpath one read-only property that reports its job type.
 */
namespace FendaTor.Cam.Manufacturing;

public interface IManufacturingToolpath
{
    JobType JobType { get; }
}
