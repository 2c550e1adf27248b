// ImageMove.png and ImageFinish.png are placeholders for missing art: blank, one plain colour each.
using System.Drawing;

namespace MyScreenCaptureTool.Properties
{
    internal static class Resources
    {
        internal static readonly Bitmap ImageMove = new Bitmap(typeof(Resources), "ImageMove.png");
        internal static readonly Bitmap ImageFinish = new Bitmap(typeof(Resources), "ImageFinish.png");
    }
}
