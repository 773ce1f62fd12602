using System.Drawing;
using System.Drawing.Imaging;

namespace UltraWave_Suite.CustomUIControls
{
    /// <summary>
    /// The bitmaps of the pop-up notifier: plain placeholders. Magenta (255, 0, 255) is the
    /// transparent key the caller passes.
    /// </summary>
    internal static class Notifier
    {
        /// <summary>
        /// The pop-up's background (title and content rectangles lie inside 300 x 140).
        /// </summary>
        internal static Bitmap skinboard02
        {
            get
            {
                Bitmap image = new Bitmap(300, 140, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.WhiteSmoke);
                    g.DrawRectangle(Pens.Gray, 0, 0, image.Width - 1, image.Height - 1);
                }
                return image;
            }
        }

        /// <summary>
        /// The close button: three 16 x 16 states side by side (normal, hover, pressed).
        /// </summary>
        internal static Bitmap close02
        {
            get
            {
                Bitmap image = new Bitmap(48, 16, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.FromArgb(255, 0, 255));
                    Color[] states = { Color.Gray, Color.DimGray, Color.Black };
                    for (int i = 0; i < states.Length; i++)
                    {
                        using (Pen pen = new Pen(states[i], 2))
                        {
                            g.DrawLine(pen, i * 16 + 4, 4, i * 16 + 11, 11);
                            g.DrawLine(pen, i * 16 + 11, 4, i * 16 + 4, 11);
                        }
                    }
                }
                return image;
            }
        }
    }
}
