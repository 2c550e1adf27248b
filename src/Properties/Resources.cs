// ImageMove.png and ImageFinish.png are placeholders for missing art: blank, one plain colour each.
using System.Drawing;

namespace MyScreenCaptureTool.Properties
{
    /// <summary>
    /// The text handle images, loaded from the PNGs embedded beside this file.
    /// </summary>
    internal static class Resources
    {
        internal static readonly Bitmap ImageMove = new Bitmap(typeof(Resources), "ImageMove.png");
        internal static readonly Bitmap ImageFinish = new Bitmap(typeof(Resources), "ImageFinish.png");
    }
}
