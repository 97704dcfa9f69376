// Stand-in for the few WPF types (PresentationCore, WindowsBase) that Form7 uses to read a font
// file's glyph outlines; WPF is not part of Mono. Only the members Form7 calls are here. The font
// file is read for real by StbTrueTypeSharp (a port of stb_truetype from NuGet); its outlines come
// out as WPF's do: em-size units, Y downwards from the baseline, closed figures of line and cubic
// Bezier segments.
using System.Collections.Generic;
using System.IO;
using StbTrueTypeSharp;

namespace System.Windows
{
    public struct Point
    {
        public double X, Y;
        public Point(double x, double y) { X = x; Y = y; }
    }

    public struct Size
    {
        public double Width, Height;
    }

    public struct Rect
    {
        private double left, top, width, height;
        public Rect(double x, double y, double w, double h) { left = x; top = y; width = w; height = h; }
        public Size Size { get { return new Size { Width = width, Height = height }; } }
        public Point BottomLeft { get { return new Point(left, top + height); } }
        public Point TopRight { get { return new Point(left + width, top); } }
    }
}

namespace System.Windows.Media
{
    public class GlyphTypeface
    {
        private readonly StbTrueType.stbtt_fontinfo font;

        public GlyphTypeface(Uri fontFile)
        {
            font = StbTrueType.CreateFont(File.ReadAllBytes(fontFile.LocalPath), 0);
            if (font == null) throw new IOException("not a font file: " + fontFile.LocalPath);
            CharacterToGlyphMap = new GlyphMap(font);
        }

        public GlyphMap CharacterToGlyphMap { get; private set; }

        public class GlyphMap
        {
            private readonly StbTrueType.stbtt_fontinfo font;
            internal GlyphMap(StbTrueType.stbtt_fontinfo font) { this.font = font; }

            public bool TryGetValue(int character, out ushort glyph)
            {
                glyph = (ushort)StbTrueType.stbtt_FindGlyphIndex(font, character);
                return glyph != 0;
            }
        }

        /// <summary>
        /// hintingEmSize is never read in this stub, while WPF uses it for hinting, so the outlines
        /// here are unhinted.
        /// </summary>
        public unsafe Geometry GetGlyphOutline(ushort glyph, double renderingEmSize, double hintingEmSize)
        {
            double scale = StbTrueType.stbtt_ScaleForMappingEmToPixels(font, (float)renderingEmSize);
            var geometry = new PathGeometry();
            int x0, y0, x1, y1;
            if (StbTrueType.stbtt_GetGlyphBox(font, glyph, &x0, &y0, &x1, &y1) != 0)
                geometry.Bounds = new Rect(x0 * scale, -y1 * scale, (x1 - x0) * scale, (y1 - y0) * scale);
            StbTrueType.stbtt_vertex* v;
            int count = StbTrueType.stbtt_GetGlyphShape(font, glyph, &v);
            PathFigure figure = null;
            Point last = new Point();
            for (int i = 0; i < count; i++)
            {
                var p = new Point(v[i].x * scale, -v[i].y * scale);
                if (v[i].type == 1)
                {
                    figure = new PathFigure { StartPoint = p, IsClosed = true };
                    geometry.Figures.Add(figure);
                }
                else if (v[i].type == 2)
                {
                    figure.Segments.Add(new LineSegment { Point = p });
                }
                else
                {
                    // A quadratic curve (type 3) is raised to the cubic that draws the same curve.
                    var c = new Point(v[i].cx * scale, -v[i].cy * scale);
                    var c1 = v[i].type == 4 ? c : new Point(last.X + 2.0 / 3 * (c.X - last.X), last.Y + 2.0 / 3 * (c.Y - last.Y));
                    var c2 = v[i].type == 4 ? new Point(v[i].cx1 * scale, -v[i].cy1 * scale) : new Point(p.X + 2.0 / 3 * (c.X - p.X), p.Y + 2.0 / 3 * (c.Y - p.Y));
                    figure.Segments.Add(new BezierSegment { Point1 = c1, Point2 = c2, Point3 = p });
                }
                last = p;
            }
            if (count > 0) StbTrueType.stbtt_FreeShape(font, v);
            return geometry;
        }
    }

    public abstract class Geometry
    {
        /// <summary>
        /// In this stub, Bounds is the font's glyph box, set once by GetGlyphOutline rather than
        /// computed from the figures as in WPF. A glyph with no box leaves a Rect of all zeros,
        /// where WPF gives Rect.Empty.
        /// </summary>
        public Rect Bounds { get; internal set; }
        public abstract PathGeometry GetOutlinedPathGeometry();
    }

    public class PathGeometry : Geometry
    {
        public List<PathFigure> Figures { get; } = new List<PathFigure>();
        /// <summary>
        /// In this stub the same geometry comes back unchanged, while WPF builds a new, simplified
        /// outline of the filled region.
        /// </summary>
        public override PathGeometry GetOutlinedPathGeometry() { return this; }
    }

    public class PathFigure
    {
        public Point StartPoint { get; set; }
        public bool IsClosed { get; set; }
        public List<PathSegment> Segments { get; } = new List<PathSegment>();
    }

    public abstract class PathSegment
    {
    }

    public class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }

    public class PolyLineSegment : PathSegment
    {
        public List<Point> Points { get; } = new List<Point>();
    }

    public class BezierSegment : PathSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
        public Point Point3 { get; set; }
    }

    public class PolyBezierSegment : PathSegment
    {
        public List<Point> Points { get; } = new List<Point>();
    }
}
