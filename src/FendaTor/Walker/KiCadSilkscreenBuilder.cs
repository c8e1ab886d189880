using System;
using System.Collections.Generic;
using FendaTor.Core.Settings;
using FendaTor.Geometry.Silkscreen;

namespace FendaTor.Walker
{
    /// <summary>
    /// Reads the KiCad silkscreen layers named in the laser silkscreen defaults into silkscreen
    /// artwork: board graphics (gr_*) as they stand, footprint graphics (fp_*) and texts through
    /// their footprint's position and rotation. Coordinates stay in the KiCad frame (Y down); the
    /// world normalizer mirrors them later like the rest of the board.
    /// </summary>
    internal static class KiCadSilkscreenBuilder
    {
        public static SilkscreenArtwork Build(object astRoot, LaserSilkscreenDefaults defaults)
        {
            var artwork = new SilkscreenArtwork();
            if (astRoot is not List<object> root)
                return artwork;

            // The settings may hold either the file's layer name (F.SilkS) or the name KiCad shows
            // (F.Silkscreen); the layer table of the board maps the one to the other.
            var layerNames = ReadLayerNames(root);
            string frontLayer = ResolveLayer(defaults.FrontLayerName, layerNames);
            string backLayer = ResolveLayer(defaults.BackLayerName, layerNames);

            var board = new FootprintTransform(0, 0, 0);
            foreach (var child in root)
            {
                if (child is List<object> node && node.Count > 0 && node[0] is string tag && tag.StartsWith("gr_"))
                    AddItem(artwork, node, tag.Substring(3), board, frontLayer, backLayer);
            }

            foreach (var fp in AstWalker.FindNodes(root, "footprint"))
            {
                var (fpX, fpY, fpRotation) = ReadAt(fp);
                var transform = new FootprintTransform(fpX, fpY, fpRotation);
                foreach (var child in fp)
                {
                    if (child is not List<object> node || node.Count == 0 || node[0] is not string tag)
                        continue;

                    if (tag.StartsWith("fp_"))
                        AddItem(artwork, node, tag.Substring(3), transform, frontLayer, backLayer);
                    else if (tag == "property")
                        AddText(artwork, node, 2, transform, frontLayer, backLayer);
                }
            }

            return artwork;
        }

        private static void AddItem(
            SilkscreenArtwork artwork,
            List<object> node,
            string kind,
            FootprintTransform transform,
            string frontLayer,
            string backLayer)
        {
            if (kind == "text")
            {
                // (gr_text "TEXT" ...) has the text at index 1; (fp_text reference "R1" ...) and
                // (gr_text locked "TEXT" ...) at 2.
                AddText(artwork, node, node.Count > 2 && node[1] is string && node[2] is string ? 2 : 1, transform, frontLayer, backLayer);
                return;
            }

            if (!TryGetSide(node, frontLayer, backLayer, out var side))
                return;

            double width = ReadWidth(node);

            switch (kind)
            {
                case "line":
                    {
                        var start = ReadPoint(node, "start", transform);
                        var end = ReadPoint(node, "end", transform);
                        if (start != null && end != null)
                            artwork.Add(side, new SilkscreenLine(start.Value.X, start.Value.Y, end.Value.X, end.Value.Y, width));
                        break;
                    }

                case "arc":
                    {
                        var start = ReadPoint(node, "start", transform);
                        var mid = ReadPoint(node, "mid", transform);
                        var end = ReadPoint(node, "end", transform);
                        if (start != null && mid != null && end != null)
                        {
                            artwork.Add(side, new SilkscreenArc(
                                start.Value.X, start.Value.Y,
                                mid.Value.X, mid.Value.Y,
                                end.Value.X, end.Value.Y,
                                width));
                        }
                        break;
                    }

                case "circle":
                    {
                        var center = ReadPoint(node, "center", transform);
                        var end = ReadPoint(node, "end", transform);
                        if (center != null && end != null)
                        {
                            double dx = end.Value.X - center.Value.X;
                            double dy = end.Value.Y - center.Value.Y;
                            artwork.Add(side, new SilkscreenCircle(
                                center.Value.X, center.Value.Y, Math.Sqrt(dx * dx + dy * dy), width, ReadFilled(node, false)));
                        }
                        break;
                    }

                case "rect":
                    {
                        var start = Child(node, "start");
                        var end = Child(node, "end");
                        if (start != null && end != null && start.Count >= 3 && end.Count >= 3)
                        {
                            double x1 = Convert.ToDouble(start[1]);
                            double y1 = Convert.ToDouble(start[2]);
                            double x2 = Convert.ToDouble(end[1]);
                            double y2 = Convert.ToDouble(end[2]);
                            // The corners are mapped one by one, so a rectangle in a rotated
                            // footprint stays a rotated rectangle.
                            var corners = new[]
                            {
                                transform.ToBoardPoint(x1, y1),
                                transform.ToBoardPoint(x2, y1),
                                transform.ToBoardPoint(x2, y2),
                                transform.ToBoardPoint(x1, y2)
                            };
                            artwork.Add(side, new SilkscreenRectangle(corners, width, ReadFilled(node, false)));
                        }
                        break;
                    }

                case "poly":
                    {
                        // Polygons written before KiCad 6 carry no fill token and were always
                        // filled.
                        var points = ReadPts(node, transform);
                        if (points.Count >= 2)
                            artwork.Add(side, new SilkscreenPolygon(points, width, ReadFilled(node, true)));
                        break;
                    }

                case "curve":
                    {
                        var points = ReadPts(node, transform);
                        if (points.Count >= 4)
                            artwork.Add(side, new SilkscreenCurve(points, width));
                        break;
                    }
            }
        }

        /// <summary>
        /// A text, footprint text or footprint property. Hidden ones are left out, as KiCad does not
        /// print them. The angle in the file is already the angle on the board, so only the
        /// position goes through the footprint transform.
        /// </summary>
        private static void AddText(
            SilkscreenArtwork artwork,
            List<object> node,
            int textIndex,
            FootprintTransform transform,
            string frontLayer,
            string backLayer)
        {
            if (node.Count <= textIndex || node[textIndex] is not string text)
                return;

            if (!TryGetSide(node, frontLayer, backLayer, out var side))
                return;

            var effects = Child(node, "effects");
            if (IsHidden(node, textIndex + 1) || (effects != null && IsHidden(effects, 1)))
                return;

            var (x, y, angle) = ReadAt(node);

            var position = transform.ToBoardPoint(x, y);

            // KiCad defaults: 1 mm glyphs, a 0.15 mm stroke, centred both ways.
            double sizeX = 1.0, sizeY = 1.0, thickness = 0.15;
            bool bold = false, italic = false, mirrored = false;
            var horizontal = SilkscreenTextHorizontalAlignment.Center;
            var vertical = SilkscreenTextVerticalAlignment.Center;

            var font = effects != null ? Child(effects, "font") : null;
            if (font != null)
            {
                // (size HEIGHT WIDTH)
                var size = Child(font, "size");
                if (size != null && size.Count >= 3)
                {
                    sizeY = Convert.ToDouble(size[1]);
                    sizeX = Convert.ToDouble(size[2]);
                }

                var thicknessNode = Child(font, "thickness");
                if (thicknessNode != null && thicknessNode.Count >= 2)
                    thickness = Convert.ToDouble(thicknessNode[1]);

                bold = HasFlag(font, "bold");
                italic = HasFlag(font, "italic");
            }

            var justify = effects != null ? Child(effects, "justify") : null;
            if (justify != null)
            {
                for (int i = 1; i < justify.Count; i++)
                {
                    switch (justify[i]?.ToString())
                    {
                        case "left": horizontal = SilkscreenTextHorizontalAlignment.Left; break;
                        case "right": horizontal = SilkscreenTextHorizontalAlignment.Right; break;
                        case "top": vertical = SilkscreenTextVerticalAlignment.Top; break;
                        case "bottom": vertical = SilkscreenTextVerticalAlignment.Bottom; break;
                        case "mirror": mirrored = true; break;
                    }
                }
            }

            // KiCad turns text counterclockwise as seen on screen, which in its Y-down frame is the
            // negative angle; the normalizer negates it again together with Y.
            artwork.Add(side, new SilkscreenText(
                text,
                position.X,
                position.Y,
                -angle,
                sizeX,
                sizeY,
                thickness,
                horizontal,
                vertical,
                mirrored,
                bold,
                italic));
        }

        /// <summary>
        /// Maps each layer's file name and its user name (the fourth entry of a layer table row,
        /// e.g. (36 "B.SilkS" user "B.Silkscreen")) to the file name.
        /// </summary>
        private static Dictionary<string, string> ReadLayerNames(List<object> root)
        {
            var names = new Dictionary<string, string>(StringComparer.Ordinal);
            var layers = Child(root, "layers");
            if (layers == null)
                return names;

            for (int i = 1; i < layers.Count; i++)
            {
                if (layers[i] is not List<object> row || row.Count < 2 || row[1] is not string name)
                    continue;

                names[name] = name;
                if (row.Count >= 4 && row[3] is string userName && !names.ContainsKey(userName))
                    names[userName] = name;
            }

            return names;
        }

        private static string ResolveLayer(string configured, Dictionary<string, string> layerNames)
        {
            string name = configured?.Trim() ?? string.Empty;
            return layerNames.TryGetValue(name, out var fileName) ? fileName : name;
        }

        private static bool TryGetSide(List<object> node, string frontLayer, string backLayer, out SilkscreenSide side)
        {
            side = SilkscreenSide.Front;
            var layerNode = Child(node, "layer");
            if (layerNode == null || layerNode.Count < 2)
                return false;

            string layer = layerNode[1]?.ToString()?.Trim('"') ?? string.Empty;
            if (layer.Length == 0)
                return false;

            if (layer == frontLayer)
                return true;

            if (layer == backLayer)
            {
                side = SilkscreenSide.Back;
                return true;
            }

            return false;
        }

        /// <summary>
        /// KiCad 6 writes (width W); KiCad 7 and later (stroke (width W) (type ...)).
        /// </summary>
        private static double ReadWidth(List<object> node)
        {
            var widthNode = Child(node, "width") ?? Child(Child(node, "stroke") ?? new List<object>(), "width");
            return widthNode != null && widthNode.Count >= 2 ? Convert.ToDouble(widthNode[1]) : 0.0;
        }

        /// <summary>
        /// (fill solid) in KiCad 6, (fill yes) in later versions; none or no mean an outline.
        /// </summary>
        private static bool ReadFilled(List<object> node, bool defaultFilled)
        {
            var fill = Child(node, "fill");
            if (fill == null || fill.Count < 2)
                return defaultFilled;

            string value = fill[1]?.ToString() ?? string.Empty;
            return value == "solid" || value == "yes";
        }

        /// <summary>
        /// A bare hide atom (KiCad 6) or a (hide yes) node (KiCad 8).
        /// </summary>
        private static bool IsHidden(List<object> node, int from)
        {
            // Atoms before 'from' are the tag and the text itself, which may read "hide".
            for (int i = from; i < node.Count; i++)
            {
                if (node[i] is string s && s == "hide")
                    return true;
            }

            var hide = Child(node, "hide");
            return hide != null && (hide.Count < 2 || hide[1]?.ToString() == "yes");
        }

        /// <summary>
        /// A bare atom (bold) in KiCad 6, (bold yes) in later versions.
        /// </summary>
        private static bool HasFlag(List<object> node, string flag)
        {
            foreach (var obj in node)
            {
                if (obj is string s && s == flag)
                    return true;
            }

            var flagNode = Child(node, flag);
            return flagNode != null && (flagNode.Count < 2 || flagNode[1]?.ToString() == "yes");
        }

        private static (double X, double Y)? ReadPoint(List<object> node, string tag, FootprintTransform transform)
        {
            var point = Child(node, tag);
            if (point == null || point.Count < 3)
                return null;

            return transform.ToBoardPoint(Convert.ToDouble(point[1]), Convert.ToDouble(point[2]));
        }

        private static List<(double X, double Y)> ReadPts(List<object> node, FootprintTransform transform)
        {
            var points = new List<(double X, double Y)>();
            var pts = Child(node, "pts");
            if (pts == null)
                return points;

            foreach (var obj in pts)
            {
                if (obj is List<object> xy && xy.Count >= 3 && xy[0]?.ToString() == "xy")
                    points.Add(transform.ToBoardPoint(Convert.ToDouble(xy[1]), Convert.ToDouble(xy[2])));
            }

            return points;
        }

        /// <summary>
        /// The node's (at x y [angle]); a missing node or angle reads as 0.
        /// </summary>
        private static (double X, double Y, double Angle) ReadAt(List<object> node)
        {
            var at = Child(node, "at");
            if (at == null || at.Count < 3)
                return (0, 0, 0);
            return (Convert.ToDouble(at[1]), Convert.ToDouble(at[2]), at.Count >= 4 && at[3] is double angle ? angle : 0);
        }

        private static List<object>? Child(List<object> node, string tag)
        {
            foreach (var obj in node)
            {
                if (obj is List<object> n && n.Count > 0 && n[0] is string t && t == tag)
                    return n;
            }

            return null;
        }
    }
}
