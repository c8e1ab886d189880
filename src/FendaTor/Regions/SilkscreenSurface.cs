namespace FendaTor.Regions;

/// <summary>
/// A non-electrical manufacturing surface on a silkscreen side. It is never
/// part of copper connectivity and never supplies a net identity.
/// </summary>
public sealed class SilkscreenSurface
{
    public SilkscreenSurface(
        string id,
        IReadOnlyList<(double X, double Y)> outline,
        IReadOnlyList<IReadOnlyList<(double X, double Y)>>? holes = null)
    {
        // The id must be non-blank; the builder supplies a layer-prefixed index.
        if (string.IsNullOrWhiteSpace(id))
        {
            throw new ArgumentException(
                "A silkscreen surface identifier is required.",
                nameof(id));
        }

        Id = id;
        Outline = outline ?? throw new ArgumentNullException(nameof(outline));
        // A null hole list becomes an empty one, so Holes is never null.
        Holes = holes ?? Array.Empty<IReadOnlyList<(double X, double Y)>>();
    }

    public string Id { get; }

    public IReadOnlyList<(double X, double Y)> Outline { get; }

    public IReadOnlyList<IReadOnlyList<(double X, double Y)>> Holes { get; }
}
