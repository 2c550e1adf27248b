/*
 * Holds the pen, brush, font, text and two corner points of one drawn shape, and each subclass
 * renders it by overriding Draw.
 */
using System.Drawing;
using System;

namespace MyScreenCaptureTool
{

    public abstract class MyAction
    {
        public Pen Pen;
        public Brush Brush;
        public Point Point;
        public Point Point2;

        public Font Font;

        public bool BarOn = false;

        public bool IsEditMode = false;
        protected MyAction()
        {
        }

        public string Text = string.Empty;

        public abstract void Draw(Graphics g);

        /// <summary>
        /// Puts the two points in order, so dragging in any direction gives a box with non-negative
        /// size; (50,30) and (10,70) give x 10, y 30, width 40, height 40.
        /// </summary>
        protected Rectangle GetRectangle()
        {
            int x = Math.Min(Point.X, Point2.X);
            int y = Math.Min(Point.Y, Point2.Y);
            int width = Math.Abs(Point.X - Point2.X);
            int height = Math.Abs(Point.Y - Point2.Y);
            return new Rectangle(x, y, width, height);
        }
    }
}
