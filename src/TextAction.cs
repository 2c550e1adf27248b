/*
 * Draws a text label at Point, adding a bar as a caret while BarOn is set. In edit mode it also
 * draws move and finish icons above the text, and the hit tests check a point against those icons.
 */
using System.Drawing;
using MyScreenCaptureTool.Properties;
namespace MyScreenCaptureTool
{
    class TextAction : MyAction
    {
        int m_handleYLocation = 0;
        public override void Draw(Graphics g)
        {
            if (!IsEditMode)
            {
                BarOn = false; //ヒットテストで終了した際に、|を削除するため
            }
            g.DrawString(Text + (BarOn ? "|" : ""), Font, Brush, Point);

            if (IsEditMode)
            {
                // Icons sit 20 pixels above the text. The hit tests reuse this stored Y, so they
                // follow the last edit-mode Draw, and the value is 0 before that.
                m_handleYLocation = Point.Y - 20;
                g.DrawImage(Resources.ImageMove, new Point(Point.X, m_handleYLocation));
                g.DrawImage(Resources.ImageFinish, new Point(Point.X + 20, m_handleYLocation));
            }
        }

        public bool IsOnMoveImage(Point p)
        {
            return new Rectangle(Point.X, m_handleYLocation, 16, 16).Contains(p);
        }

        public bool IsOnFinishImage(Point p)
        {
            return new Rectangle(Point.X + 20, m_handleYLocation, 44, 21).Contains(p);
        }
    }
}
