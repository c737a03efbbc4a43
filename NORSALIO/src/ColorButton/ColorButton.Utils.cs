/*
 * Fills a rectangle with a linear gradient between two colors, casting the integer direction to
 * LinearGradientMode; the gradient's bounds start at the origin and are one pixel smaller than the
 * rectangle.
 */
using System.Drawing;

namespace NORSALIO.ColorButton
{
    internal static class Draw
    {
        internal static void Gradient(Graphics g, Rectangle r, Color fore, Color back, int dir, int shape)
        {
            Rectangle gR = new Rectangle(0, 0, r.Width - 1, r.Height - 1);

            using (System.Drawing.Drawing2D.LinearGradientBrush br =
                new System.Drawing.Drawing2D.LinearGradientBrush(gR, fore, back, (System.Drawing.Drawing2D.LinearGradientMode)dir))
            {
               
                g.FillRectangle(br, r);
            }
        }
    }
}
