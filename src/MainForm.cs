using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MyScreenCaptureTool
{
    /// <summary>
    /// The main window: one tool per annotation kind, and every annotation made so far.
    /// </summary>
    public class MainForm : Form
    {
        List<MyAction> m_actions = new List<MyAction>();
        Type m_type;
        MyAction m_dragged;

        public MainForm()
        {
            Text = "MyScreenCaptureTool";
            DoubleBuffered = true;
            ToolStrip strip = new ToolStrip();
            foreach (Type type in new[] { typeof(LineAction), typeof(RectangleAction), typeof(EllipseAction), typeof(TextAction) })
            {
                strip.Items.Add(type.Name.Replace("Action", ""), null, (s, e) => m_type = type);
            }
            Controls.Add(strip);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_dragged = ActionFactory.CreateAction(m_type);
            if (m_dragged == null)
            {
                return;
            }
            m_dragged.Pen = Pens.Red;
            m_dragged.Brush = Brushes.Red;
            m_dragged.Font = Font;
            m_dragged.Point = m_dragged.Point2 = e.Location;
            m_actions.Add(m_dragged);
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_dragged != null)
            {
                m_dragged.Point2 = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_dragged = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (MyAction action in m_actions)
            {
                action.Draw(e.Graphics);
            }
        }
    }
}
