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
                Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == tool)?.PerformClick();
            }

            public Bitmap Drag(int x, int y, int toX, int toY)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, toX, toY, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, toX, toY, 0));
                Bitmap bitmap = new Bitmap(200, 200);
                OnPaint(new PaintEventArgs(Graphics.FromImage(bitmap), ClientRectangle));
                return bitmap;
            }
        }

        static bool IsRed(Bitmap bitmap, int x, int y)
        {
            return bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
        }

        [Fact]
        public void DragFromBottomRightDrawsEachShapeBetweenItsPoints()
        {
            Bitmap line = new TestForm("Line").Drag(80, 100, 20, 40);
            Assert.True(IsRed(line, 50, 70) && !IsRed(line, 50, 40));
            Bitmap rectangle = new TestForm("Rectangle").Drag(80, 100, 20, 40);
            Assert.True(IsRed(rectangle, 20, 70) && IsRed(rectangle, 50, 40) && !IsRed(rectangle, 50, 70));
            Bitmap ellipse = new TestForm("Ellipse").Drag(80, 100, 20, 40);
            Assert.True(IsRed(ellipse, 20, 70) && IsRed(ellipse, 50, 40) && !IsRed(ellipse, 20, 40));
        }

        [Fact]
        public void NoActionWithoutAKnownType()
        {
            Assert.Null(ActionFactory.CreateAction(typeof(string)));
            Assert.Null(ActionFactory.CreateAction(null));
            Assert.False(IsRed(new TestForm(null).Drag(80, 100, 20, 40), 50, 70));
        }
    }
}
