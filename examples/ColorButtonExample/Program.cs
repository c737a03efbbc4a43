// Shows how a form uses NORSALIO's ColorButton: colour mode as rectangle and ellipse, a gradient, an icon,
// and image mode. A click on any of them writes a line to the console.
using System;
using System.Drawing;
using System.Windows.Forms;
using NORSALIO.ColorButton;

static class Program
{
    /// <summary>
    /// A square bitmap of one colour, used as the icon and the images, so the example needs no
    /// image files.
    /// </summary>
    static Bitmap Solid(int size, Color color)
    {
        Bitmap bitmap = new Bitmap(size, size);
        using (Graphics g = Graphics.FromImage(bitmap))
            g.Clear(color);
        return bitmap;
    }

    static void Add(Form form, ColorButton button, string text, int y)
    {
        button.Text = text;
        button.Location = new Point(20, y);
        button.Size = new Size(140, 30);
        // The anonymous handler captures text, so each button writes its own label.
        button.Click += delegate { Console.WriteLine(text + " clicked"); };
        form.Controls.Add(button);
    }

    [STAThread]
    static void Main()
    {
        Form form = new Form { Text = "ColorButton example", BackColor = Color.White, ClientSize = new Size(180, 250) };
        // With Transparent false the button fills with BackColor instead of showing the form
        // behind it.
        Add(form, new ColorButton { BackColor = Color.SteelBlue, ForeColor = Color.White, Transparent = false, Align = ButtonAlign.Center }, "Rectangle", 15);
        Add(form, new ColorButton { BackColor = Color.Orange, Transparent = false, Shape = ButtonShape.Ellipse, Align = ButtonAlign.Center }, "Ellipse", 60);
        // For Vertical the fill runs from BackDownColor at the top to BackColor at the bottom, as
        // the gradient test checks.
        Add(form, new ColorButton { BackColor = Color.FromArgb(39, 47, 110), BackDownColor = Color.LightBlue, ForeColor = Color.White, DrawGradient = true, GradientDirection = Direction.Vertical, Align = ButtonAlign.Center }, "Gradient", 105);
        Add(form, new ColorButton { Icon = Solid(16, Color.Green), TransparentIcon = false, Align = ButtonAlign.Left }, "With icon", 150);
        // With ImageUp set the image is stretched over the button, and ImageDown is shown while it
        // is pressed.
        Add(form, new ColorButton { ImageUp = Solid(8, Color.Gold), ImageDown = Solid(8, Color.DarkGoldenrod), TransparentImage = false, Align = ButtonAlign.Center }, "Image mode", 195);
        Application.Run(form);
    }
}
