/*
 * Outlines the box between the two points with Pen.
 */
using System.Drawing;

namespace MyScreenCaptureTool
{
    class RectangleAction : MyAction
    {
        public override void Draw(Graphics g)
        {
            g.DrawRectangle(Pen, GetRectangle());
        }
    }
}
