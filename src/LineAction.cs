/*
 * Draws a straight segment from Point to Point2 with Pen.
 */
using System.Drawing;

namespace MyScreenCaptureTool
{
    class LineAction : MyAction
    {
        public override void Draw(Graphics g)
        {
            g.DrawLine(Pen, Point, Point2);
        }
    }
}
