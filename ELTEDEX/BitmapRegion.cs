using System.Drawing;
using System.Windows.Forms;

namespace ELTEDEX
{
    /// <summary>Shapes a skinned window or button to its bitmap.</summary>
    public class BitmapRegion
    {
        /// <summary>
        /// Sets the control's Region to the pixels of bitmap that are not fully transparent.
        /// </summary>
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            bool alpha = Image.IsAlphaPixelFormat(bitmap.PixelFormat);
            Region region = new Region(Rectangle.Empty);
            for (int y = 0; y < bitmap.Height; y++)
            {
                int start = -1;
                for (int x = 0; x <= bitmap.Width; x++)
                {
                    bool solid = false;
                    if (x < bitmap.Width)
                    {
                        solid = !alpha || bitmap.GetPixel(x, y).A != 0;
                    }
                    if (solid && start < 0)
                    {
                        start = x;
                    }
                    else if (!solid && start >= 0)
                    {
                        region.Union(new Rectangle(start, y, x - start, 1));
                        start = -1;
                    }
                }
            }
            control.Region = region;
        }
    }
}
