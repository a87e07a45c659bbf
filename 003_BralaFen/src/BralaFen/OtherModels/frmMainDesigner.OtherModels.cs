/*
 * Paints ReoGrid header bodies with a blue-violet outlined-diamond hatch at alpha 120 of 255 over
 * a transparent background, filling the whole header area from its top-left corner.
 */
using System.Windows.Forms;
using unvell.ReoGrid.Rendering;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Graphics;

namespace BralaFen.OtherModels
{
    public class CustomHeaderBody : HeaderBody
    {
        public override void OnPaint(CellDrawingContext dc, Size headerSize)
        {
            var g = dc.Graphics;
            
            g.FillRectangle(HatchStyles.OutlinedDiamond, System.Drawing.Color.FromArgb(120, System.Drawing.Color.BlueViolet), SolidColor.Transparent, new Rectangle(new Point(0, 0), headerSize));
        }
    }
}
