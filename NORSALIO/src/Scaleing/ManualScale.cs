/*
 * Converts sizes given at 96 DPI to the Graphics' DPI, truncating toward zero; for example, 20 at
 * 120 DPI gives 25. Position is left unchanged.
 */
using System.Drawing;

namespace NORSALIO.Scaleing
{
    internal static class ManualScale
    {
        internal static int Height(Graphics g, int height)
        {
            return (int)(height * g.DpiY / 96f);
        }
        internal static int Width(Graphics g, int width)
        {
            return (int)(width * g.DpiX / 96f);
        }

        internal static Rectangle Rectangle(Graphics g, Rectangle r)
        {
            r.Height = Height(g, r.Height);
            r.Width = Width(g, r.Width);

            return r;
        }
    }
}
