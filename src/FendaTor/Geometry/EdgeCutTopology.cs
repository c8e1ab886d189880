/*
 * Declares edge-cut topology states and an edge primitive with endpoints that can be reversed.
 */
namespace FendaTor.Geometry;

public enum EdgeCutTopologyState
{
    None,
    Open,
    Closed
}

public interface IEdgePrimitive
{
    (double, double) Start { get; }

    (double, double) End { get; }

    void Reverse();
}
