/*
 * Outlines an ellipse that fits the box between the two points.
 */
using System.Drawing;
namespace MyScreenCaptureTool
{
    class EllipseAction : MyAction
    {
        public override void Draw(Graphics g)
        {
            g.DrawEllipse(Pen, GetRectangle());
        }
    }
}
