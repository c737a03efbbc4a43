/*
 * xUnit tests that paint a ColorButton placed on a yellow form and check pixel colours: plain and
 * transparent fills with a border, gradients, icon and text placement for each Align and for
 * vertical orientation, image mode in each state, colour-keyed images, and the pressed look and
 * clicks from mouse and keys. Each test instance owns one form, disposed after the test. Button
 * adds a fresh button with empty text to it. IconButton adds an icon and text, and returns the
 * measured text size from which the placement tests compute the expected positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORSALIO.ColorButton;
using Xunit;

public class ColorButtonTests : IDisposable
{
    /// <summary>
    /// Yellow is the colour any transparent part of a button shows, and the tests compare against
    /// it.
    /// </summary>
    readonly Form form = new Form { BackColor = Color.Yellow };

    ColorButton Button(int width, int height)
    {
        // The button sits away from the form's origin, so drawing placed in the parent's
        // coordinates instead of the button's would show up as a shift.
        ColorButton button = new ColorButton { Location = new Point(38, 141), Size = new Size(width, height), Text = "" };
        form.Controls.Add(button);
        return button;
    }

    // A borderless button with black text and a 16 px lime icon, and the size that its text measures.
    ColorButton IconButton(int width, int height, string text, out SizeF textSize)
    {
        ColorButton button = Button(width, height);
        button.ShowBorder = false;
        button.Text = text;
        button.ForeColor = Color.Black;
        button.Icon = Solid(16, Color.Lime);
        button.TransparentIcon = false;
        // A 1 by 1 bitmap only supplies a Graphics to measure with, using the same font the button
        // draws in.
        using (Bitmap b = new Bitmap(1, 1))
        using (Graphics g = Graphics.FromImage(b))
            textSize = g.MeasureString(text, button.Font);
        return button;
    }

    static Bitmap Solid(int size, Color color)
    {
        Bitmap bitmap = new Bitmap(size, size);
        using (Graphics g = Graphics.FromImage(bitmap))
            g.Clear(color);
        return bitmap;
    }

    static void AssertColor(Color expected, Color actual)
    {
        Assert.Equal(expected.ToArgb(), actual.ToArgb());
    }

    /// <summary>
    /// Allows up to 39 per channel, because the edge pixels of a gradient are close to the end
    /// colours but not equal to them.
    /// </summary>
    static bool Near(Color a, Color b)
    {
        return Math.Abs(a.R - b.R) < 40 && Math.Abs(a.G - b.G) < 40 && Math.Abs(a.B - b.B) < 40;
    }

    // Leftmost and topmost pixel whose colour passes the test, or -1.
    static Point First(Bitmap bitmap, Func<Color, bool> test)
    {
        int left = -1, top = -1;
        for (int x = 0; x < bitmap.Width; x++)
            for (int y = 0; y < bitmap.Height; y++)
                if (test(bitmap.GetPixel(x, y)))
                {
                    if (left < 0) left = x;
                    if (top < 0 || y < top) top = y;
                }
        return new Point(left, top);
    }

    /// <summary>
    /// Dark pixels only: lime has G 255, and the lighter anti-aliased edges of glyphs are not
    /// counted.
    /// </summary>
    static bool IsText(Color c) { return c.R < 120 && c.G < 120 && c.B < 120; }
    static bool IsIcon(Color c) { return c.ToArgb() == Color.Lime.ToArgb(); }

    public void Dispose()
    {
        form.Dispose();
    }

    [Fact]
    public void ColourModeFillsOrLeavesTheParentAndDrawsTheBorder()
    {
        ColorButton button = Button(80, 20);
        button.BackColor = Color.Red;
        button.ForeColor = Color.Blue;
        button.ShowBorder = false;
        button.Transparent = false;
        // (5, 5) lies inside the button, clear of the border.
        AssertColor(Color.Red, UI.Paint(button).GetPixel(5, 5));

        button.Transparent = true;
        AssertColor(Color.Yellow, UI.Paint(button).GetPixel(5, 5));

        button.ShowBorder = true;
        Bitmap bitmap = UI.Paint(button);
        // With a border the corners (0, 0) and (79, 19) take ForeColor, while the inside still
        // shows the yellow parent because Transparent is still true.
        AssertColor(Color.Blue, bitmap.GetPixel(0, 0));
        AssertColor(Color.Blue, bitmap.GetPixel(79, 19));
        AssertColor(Color.Yellow, bitmap.GetPixel(5, 5));
    }

    [Fact]
    public void GradientCoversTheButtonItselfWhereverItIsPlaced()
    {
        ColorButton button = Button(80, 20);
        button.BackDownColor = Color.Black;
        button.BackColor = Color.Red;
        button.ShowBorder = false;
        button.DrawGradient = true;

        button.GradientDirection = Direction.Vertical;
        Bitmap bitmap = UI.Paint(button);
        // Vertical runs from BackDownColor at row 0 to BackColor near the bottom row, 18 of 0..19.
        Assert.True(Near(Color.Black, bitmap.GetPixel(40, 0)), bitmap.GetPixel(40, 0).ToString());
        Assert.True(Near(Color.Red, bitmap.GetPixel(40, 18)), bitmap.GetPixel(40, 18).ToString());

        button.GradientDirection = Direction.Horizontal;
        bitmap = UI.Paint(button);
        Assert.True(Near(Color.Black, bitmap.GetPixel(0, 10)), bitmap.GetPixel(0, 10).ToString());
        Assert.True(Near(Color.Red, bitmap.GetPixel(78, 10)), bitmap.GetPixel(78, 10).ToString());
    }

    [Fact]
    public void TextAndIconFollowAlignInHorizontalOrientation()
    {
        SizeF text;
        ColorButton button = IconButton(120, 30, "Apply", out text);
        float textWidth = text.Width;

        // icon x and text x for each Align, as DrawIconToButton and DrawStringToButton place them
        var cases = new[]
        {
            Tuple.Create(ButtonAlign.User, 3f, 16f + 3 + 3),
            Tuple.Create(ButtonAlign.Left, 5f, 5f + 16 + 3),
            Tuple.Create(ButtonAlign.Center, (float)(int)((120 - 16 - 3 - textWidth) / 2), (120 + 16 + 3 - textWidth) / 2),
            Tuple.Create(ButtonAlign.Right, (float)(int)(120 - (16 + 3 + textWidth + 5)), 120 - (textWidth + 5)),
        };
        // Worked case for a 30 px text: Center puts the icon at (int)(71 / 2) = 35 and the text at
        // 109 / 2 = 54.5; Right puts the icon at 120 - 54 = 66 and the text at 85; User puts them
        // at 3 and 22.
        foreach (var c in cases)
        {
            button.Align = c.Item1;
            Bitmap bitmap = UI.Paint(button);
            Point icon = First(bitmap, IsIcon);
            Assert.Equal((int)c.Item2, icon.X);
            // The icon is centred vertically in every case: 15 - 8 = 7.
            Assert.Equal(30 / 2 - 16 / 2, icon.Y);
            int textX = First(bitmap, col => IsText(col) && !IsIcon(col)).X;
            // The first dark pixel can lie up to 4 px right of the x the string is drawn at.
            Assert.InRange(textX, (int)c.Item3, (int)c.Item3 + 4);
        }
    }

    [Fact]
    public void VerticalOrientationPutsTheTextUnderTheCentredIcon()
    {
        SizeF text;
        ColorButton button = IconButton(80, 60, "Close", out text);
        button.Align = ButtonAlign.Center;
        button.Orientation = ButtonOrientation.Vertical;
        float textHeight = text.Height;

        Bitmap bitmap = UI.Paint(button);
        Point icon = First(bitmap, IsIcon);
        // Icon, 3 px gap and text are centred as one block: with a 15 px text height the icon is
        // at y (60 - 34) / 2 = 13 and x (80 - 16) / 2 = 32, and the text starts at or below 13 +
        // 16 + 3 = 32.
        int iconY = (int)((60 - (3 + textHeight + 16)) / 2);
        Assert.Equal(new Point((80 - 16) / 2, iconY), icon);
        Assert.True(First(bitmap, col => IsText(col) && !IsIcon(col)).Y >= iconY + 16 + 3);
    }

    [Fact]
    public void ImageModeStretchesTheImageForEachState()
    {
        ColorButton button = Button(80, 20);
        button.TransparentImage = false;
        button.BackDownColor = Color.Blue;
        button.ImageUp = Solid(4, Color.Red);
        Bitmap bitmap = UI.Paint(button);
        // A 4 px image stretched over 80 by 20 colours both x 20 and x 60.
        AssertColor(Color.Red, bitmap.GetPixel(20, 10));
        AssertColor(Color.Red, bitmap.GetPixel(60, 10));

        UI.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        // While pressed with no ImageDown set, BackDownColor shows; once ImageDown is set, the
        // pressed button shows that image.
        AssertColor(Color.Blue, UI.Paint(button).GetPixel(40, 10));
        button.ImageDown = Solid(4, Color.Green);
        AssertColor(Color.Green, UI.Paint(button).GetPixel(40, 10));
        // Released before disabling, so the disabled image is checked on its own.
        UI.Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

        button.ImageDisabled = Solid(4, Color.Purple);
        button.Enabled = false;
        AssertColor(Color.Purple, UI.Paint(button).GetPixel(40, 10));
    }

    [Fact]
    public void TransparentImageKeysOutTheTopLeftColour()
    {
        ColorButton button = Button(80, 20);
        Bitmap image = Solid(8, Color.Red);
        // The left half, which includes the top-left pixel, is magenta; the right half stays red.
        for (int x = 0; x < 4; x++)
            for (int y = 0; y < 8; y++)
                image.SetPixel(x, y, Color.Magenta);
        button.ImageUp = image;

        button.TransparentImage = false;
        AssertColor(Color.Magenta, UI.Paint(button).GetPixel(20, 10));
        button.TransparentImage = true;
        Bitmap bitmap = UI.Paint(button);
        // The magenta taken from the top-left pixel drops out and the yellow form shows through,
        // while the red half is kept.
        AssertColor(Color.Yellow, bitmap.GetPixel(20, 10));
        AssertColor(Color.Red, bitmap.GetPixel(60, 10));
    }

    [Fact]
    public void PressShowsTheDownLookAndEnterOrSpaceClickOnRelease()
    {
        ColorButton button = Button(80, 20);
        button.Transparent = false;
        button.ShowBorder = false;
        button.BackColor = Color.Red;
        button.BackDownColor = Color.Blue;
        int clicks = 0;
        button.Click += delegate { clicks++; };

        UI.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        // Pressing shows BackDownColor, and releasing brings BackColor back.
        AssertColor(Color.Blue, UI.Paint(button).GetPixel(5, 5));
        UI.Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        AssertColor(Color.Red, UI.Paint(button).GetPixel(5, 5));

        foreach (Keys key in new[] { Keys.Return, Keys.Space, Keys.A })
        {
            UI.Raise(button, "OnKeyDown", new KeyEventArgs(key));
            // Return and Space show the pressed look; A does not.
            AssertColor(key == Keys.A ? Color.Red : Color.Blue, UI.Paint(button).GetPixel(5, 5));
            UI.Raise(button, "OnKeyUp", new KeyEventArgs(key));
            AssertColor(Color.Red, UI.Paint(button).GetPixel(5, 5));
        }
        // One click each for Return and Space; neither A nor the raised mouse pair counts.
        Assert.Equal(2, clicks);
    }
}
