/*
 * Holds one chain of track primitives on a single layer, in path order.
 */
namespace FendaTor.Regions;

public sealed class BraleTia
{
    public string Layer { get; }
    public List<object> Primitives { get; } = new();
    public BraleTia(string layer) => Layer = layer;
}
