// Stand-in for the ReoGrid spreadsheet control: the drawing context that a header body paints
// through. It paints with System.Drawing; the control's own renderer is not rebuilt.
using System.Drawing.Drawing2D;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.Rendering;

namespace unvell.ReoGrid.Graphics
{
    public struct Point
    {
        public Point(float x, float y)
        {
            this.X = x;
            this.Y = y;
        }

        public float X { get; }

        public float Y { get; }
    }

    public struct Size
    {
        public Size(float width, float height)
        {
            this.Width = width;
            this.Height = height;
        }

        public float Width { get; }

        public float Height { get; }
    }

    public struct Rectangle
    {
        public Rectangle(Point location, Size size)
        {
            this.Location = location;
            this.Size = size;
        }

        public Point Location { get; }

        public Size Size { get; }
    }

    public struct SolidColor
    {
        public static readonly SolidColor Transparent = System.Drawing.Color.Transparent;

        private readonly System.Drawing.Color color;

        public SolidColor(System.Drawing.Color color)
        {
            this.color = color;
        }

        public static implicit operator SolidColor(System.Drawing.Color color)
        {
            return new SolidColor(color);
        }

        public static implicit operator System.Drawing.Color(SolidColor color)
        {
            return color.color;
        }
    }

    /// <summary>
    /// Only OutlinedDiamond is defined here, with the GDI+ HatchStyle value, so the cast in
    /// FillRectangle maps it directly. ReoGrid's HatchStyles has every GDI+ hatch style.
    /// </summary>
    public enum HatchStyles
    {
        OutlinedDiamond = HatchStyle.OutlinedDiamond,
    }
}

namespace unvell.ReoGrid.Rendering
{
    public class CellDrawingContext
    {
        public CellDrawingContext(System.Drawing.Graphics graphics)
        {
            this.Graphics = new GDIGraphics(graphics);
        }

        public GDIGraphics Graphics { get; }
    }

    public class GDIGraphics
    {
        private readonly System.Drawing.Graphics graphics;

        public GDIGraphics(System.Drawing.Graphics graphics)
        {
            this.graphics = graphics;
        }

        public void FillRectangle(HatchStyles style, SolidColor hatchColor, SolidColor backColor, Rectangle rect)
        {
            using (HatchBrush brush = new HatchBrush((HatchStyle)style, hatchColor, backColor))
            {
                this.graphics.FillRectangle(brush, rect.Location.X, rect.Location.Y, rect.Size.Width, rect.Size.Height);
            }
        }
    }
}

namespace unvell.ReoGrid.CellTypes
{
    public class HeaderBody
    {
        public virtual void OnPaint(CellDrawingContext dc, Size headerSize)
        {
        }
    }
}
