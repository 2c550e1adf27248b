/*
 * Keeps an ordered list of annotations and paints them all on each repaint. A tool strip button
 * picks the type ActionFactory creates on the next press. That press sets both points, mouse moves
 * set the second point, and release ends the drag. While a text annotation is active, presses only
 * move or finish it, keys edit its text, and a timer toggles its BarOn flag.
 */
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
        TextAction m_text;
        bool m_moving;
        Size m_grab;
        Timer m_timer = new Timer { Interval = 500 };

        public MainForm()
        {
            DoubleBuffered = true;
            ToolStrip strip = new ToolStrip();
            foreach (Type type in new[] { typeof(LineAction), typeof(RectangleAction), typeof(EllipseAction), typeof(TextAction) })
            {
                // Each button's text is the type name without "Action", so LineAction gives
                // "Line"; each iteration captures its own type.
                strip.Items.Add(type.Name.Replace("Action", ""), null, (s, e) => m_type = type);
            }
            Controls.Add(strip);
            m_timer.Tick += (s, e) =>
            {
                // The timer runs only while m_text is set: it starts when a text annotation is
                // created and stops when that annotation is finished.
                m_text.BarOn = !m_text.BarOn;
                Invalidate();
            };
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_text != null)
            {
                m_moving = m_text.IsOnMoveImage(e.Location);
                // The offset from the text's point to the click keeps the grip fixed during a
                // move, e.g. point (50,100) and click (55,85) give (5,-15).
                m_grab = new Size(e.Location) - new Size(m_text.Point);
                if (m_text.IsOnFinishImage(e.Location))
                {
                    m_text.IsEditMode = false;
                    m_text = null;
                    m_timer.Stop();
                    Invalidate();
                }
                // No new annotation starts while text is being edited.
                return;
            }
            m_dragged = ActionFactory.CreateAction(m_type);
            if (m_dragged == null)
            {
                return;
            }
            m_dragged.Pen = Pens.Red;
            m_dragged.Brush = Brushes.Red;
            m_dragged.Font = Font;
            // Both points start at the press, so the shape has zero size until the mouse moves.
            m_dragged.Point = m_dragged.Point2 = e.Location;
            m_actions.Add(m_dragged);
            m_text = m_dragged as TextAction;
            if (m_text != null)
            {
                m_text.IsEditMode = true;
                m_timer.Start();
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_moving)
            {
                m_text.Point = e.Location - m_grab;
                Invalidate();
            }
            else if (m_dragged != null)
            {
                m_dragged.Point2 = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_dragged = null;
            m_moving = false;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (m_text == null)
            {
                return;
            }
            // Backspace removes the last character and does nothing on empty text; every other
            // character is appended.
            if (e.KeyChar != '\b')
            {
                m_text.Text += e.KeyChar;
            }
            else if (m_text.Text.Length > 0)
            {
                m_text.Text = m_text.Text.Remove(m_text.Text.Length - 1);
            }
            Invalidate();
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
