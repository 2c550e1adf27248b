/*
 * Subclasses MainForm to call its protected handlers directly, then paints into a 200 by 200
 * bitmap and checks pixel colours. Red marks annotation strokes, and blue is checked at the spots
 * where the text handles are expected.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyScreenCaptureTool.Tests
{
    public class MainFormTests
    {
        class TestForm : MainForm
        {
            public TestForm(string tool)
            {
                // An unknown or null tool matches no button, so nothing is clicked and the tool
                // type stays unset.
                Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == tool)?.PerformClick();
            }

            public Bitmap Drag(int x, int y, int toX, int toY)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, toX, toY, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, toX, toY, 0));
                return Press("");
            }

            public Bitmap Press(string keys)
            {
                foreach (char key in keys)
                {
                    OnKeyPress(new KeyPressEventArgs(key));
                }
                Bitmap bitmap = new Bitmap(200, 200);
                OnPaint(new PaintEventArgs(Graphics.FromImage(bitmap), ClientRectangle));
                return bitmap;
            }
        }

        static bool IsRed(Bitmap bitmap, int x, int y)
        {
            return bitmap.GetPixel(x, y).R > 0;
        }

        static bool IsBlue(Bitmap bitmap, int x, int y)
        {
            return bitmap.GetPixel(x, y).B > 0;
        }

        static int RightmostRed(Bitmap bitmap)
        {
            // Scans pixels row by row, with x being i % 200 and y being i / 200; Max throws if no
            // pixel is red.
            return Enumerable.Range(0, 40000).Where(i => IsRed(bitmap, i % 200, i / 200)).Max(i => i % 200);
        }

        [Fact]
        public void DragFromBottomRightDrawsEachShapeBetweenItsPoints()
        {
            Bitmap line = new TestForm("Line").Drag(80, 100, 20, 40);
            // Dragging from (80,100) to (20,40) puts the line through (50,70) but not through the
            // top edge point (50,40).
            Assert.True(IsRed(line, 50, 70) && !IsRed(line, 50, 40));
            Bitmap rectangle = new TestForm("Rectangle").Drag(80, 100, 20, 40);
            // Only the outline is drawn: the left edge (20,70) and top edge (50,40) are red, and
            // the centre (50,70) is not.
            Assert.True(IsRed(rectangle, 20, 70) && IsRed(rectangle, 50, 40) && !IsRed(rectangle, 50, 70));
            Bitmap ellipse = new TestForm("Ellipse").Drag(80, 100, 20, 40);
            // The bounding box corner (20,40) lies outside the ellipse.
            Assert.True(IsRed(ellipse, 20, 70) && IsRed(ellipse, 50, 40) && !IsRed(ellipse, 20, 40));
        }

        [Fact]
        public void NoActionWithoutAKnownType()
        {
            Assert.Null(ActionFactory.CreateAction(typeof(string)));
            Assert.Null(ActionFactory.CreateAction(null));
            Assert.False(IsRed(new TestForm(null).Drag(80, 100, 20, 40), 50, 70));
        }

        [Fact]
        public void TextIsTypedThenMovedAndFinishedByItsHandles()
        {
            TestForm form = new TestForm("Text");
            form.Drag(50, 100, 50, 100);
            // The leading backspace hits empty text and is ignored, leaving "ab".
            int typed = RightmostRed(form.Press("\bab"));
            Bitmap text = form.Press("\b");
            Assert.True(RightmostRed(text) < typed && IsBlue(text, 55, 85) && IsBlue(text, 80, 85));
            // Dragging from the move handle by (50,50) shifts the text and the handle by the same
            // amount.
            Bitmap moved = form.Drag(55, 85, 105, 135);
            Assert.True(RightmostRed(moved) == RightmostRed(text) + 50 && IsBlue(moved, 105, 135) && !IsBlue(moved, 55, 85));
            // A click on the finish handle ends editing, which hides both handles and leaves the
            // text unchanged.
            Bitmap finished = form.Drag(125, 135, 125, 135);
            Assert.True(RightmostRed(finished) == RightmostRed(moved) && !IsBlue(finished, 105, 135) && !IsBlue(finished, 125, 135));
        }
    }
}
