/*
 * Implements a Windows Forms button that draws itself entirely in code. Each paint goes OnPaint,
 * then CreateOffScreenBitmap, then DrawButton, which picks either the colored-shape path or the
 * image path; text and then icon are laid on top in a cached off-screen bitmap, which is copied to
 * the screen in one call. Mouse and key handlers only switch the private Up/Down state and
 * invalidate. That state, Enabled and the appearance properties choose the colors, images and the
 * one-pixel pressed shift. Pen, brushes, bitmap and its Graphics live in fields reused across
 * paints and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace NORSALIO.ColorButton
{
    /// <summary>
    /// Derives from Control rather than Button, so pressed state, focus outline and keyboard clicks
    /// are all handled by the overrides below.
    /// </summary>
    [ToolboxBitmapAttribute("ColorButton")]
    public class ColorButton : Control
    {
        #region Private Enum

        /// <summary>
        /// Down holds while a mouse button or Return/Space is pressed; it selects the down colors,
        /// ImageDown and the content shift.
        /// </summary>
        private enum State
        {
            Up,
            Down
        }

        #endregion

        #region Private Field
        /// <summary>
        /// Recreated by CollectColors at every paint; a non-null _Pen is taken as the sign that all
        /// three exist and can be disposed.
        /// </summary>
        private Pen _Pen;
        private SolidBrush _Brush;
        private SolidBrush _TextBrush;

        /// <summary>
        /// _Graphics always draws into the current _OffScreenBitmap; both are replaced together
        /// when the control size changes.
        /// </summary>
        private Graphics _Graphics;
        private Bitmap _OffScreenBitmap;

  
        /// <summary>
        /// Bitmaps handed in through the properties; the control draws them but its Dispose does
        /// not release them.
        /// </summary>
        private Bitmap _Icon;
        private Bitmap _ImageUp;
        private Bitmap _ImageDown;
        private Bitmap _ImageDisabled;
        private Bitmap _IconDisabled;
        /// <summary>
        /// Text size measured by the last DrawStringToButton; DrawIconToButton reads it to place
        /// the icon beside or above the text.
        /// </summary>
        private SizeF _TextSize;

        #endregion

        #region Constructor

        /// <summary>
        /// Only the size is set here; every other default comes from the field initializers.
        /// </summary>
        public ColorButton()
        {
            this.Size = new Size(80, 20);
        }

        #endregion

        #region Control Drawing

        /// <summary>
        /// With no ImageUp the button is drawn from its shape and colors; once ImageUp is set,
        /// images replace the shape.
        /// </summary>
        private void DrawButton()
        {
            if (_ImageUp == null)
                DrawColorButton();
            else
                DrawImageButton();
        }

        private void CollectColors()
        {
            // the brushes and pen of the last paint are released before new ones are made
            if (_Pen != null)
            {
                _Brush.Dispose();
                _TextBrush.Dispose();
                _Pen.Dispose();
            }

            // Up uses BackColor and ForeColor, Down uses BackDownColor and ForeDownColor, for
            // fill, text and border alike.
            if (_State == State.Up)
            {
                _Brush = new SolidBrush(BackColor);               
                _TextBrush = new SolidBrush(ForeColor);
                _Pen = new Pen(ForeColor);               
            }
            else
            {
                _Brush = new SolidBrush(BackDownColor);
                _TextBrush = new SolidBrush(ForeDownColor);
                _Pen = new Pen(ForeDownColor);
            }
            // Disabled only swaps the text brush for ForeColorDisabled; fill and border keep the
            // state colors.
            if (!Enabled)
            {
                _TextBrush.Dispose();
                _TextBrush = new SolidBrush(ForeColorDisabled);
            }

        }

        /// <summary>
        /// Draws the fill, border and focus outline for the chosen shape, then text, then icon, all
        /// into _Graphics.
        /// </summary>
        private void DrawColorButton()
        {
            CollectColors();

            switch (Shape)
            {

                case ButtonShape.Ellipse:

                    // A gradient goes from BackDownColor to BackColor over the whole client
                    // rectangle and is drawn even when Transparent is set; without a gradient,
                    // Transparent leaves the parent color cleared by OnPaint showing through.
                    if (DrawGradient)
                        Draw.Gradient(_Graphics, ClientRectangle, BackDownColor, BackColor, (int)GradientDirection, (int)Shape);
                    else
                        if (!Transparent)
                            _Graphics.FillEllipse(_Brush, 0, 0, this.Width - 1, this.Height - 1);

                    // Outlines use Width-1 and Height-1 because a pen outline covers one pixel
                    // more than its size; an 80x20 button gets a 79x19 figure that stays inside
                    // the bitmap.
                    if (ShowBorder)
                        _Graphics.DrawEllipse(_Pen, 0, 0, Width - 1, Height - 1);

                    // Focus is shown as a second outline one pixel inside the first, and only when
                    // a border is shown; for 80x20 that is a 77x17 figure at (1,1).
                    if (Focused && ShowBorder)
                        _Graphics.DrawEllipse(_Pen, 1, 1, this.Width - 3, this.Height - 3);

                    break;

                case ButtonShape.Rectangle:
                    
                    // FillRectangle covers exactly Width by Height pixels, so the fill uses the
                    // full size while the outline below subtracts one.
                    if(DrawGradient)
                        Draw.Gradient(_Graphics, ClientRectangle, BackDownColor, BackColor, (int)GradientDirection, (int)Shape);
                    else
                        if (!Transparent)
                            _Graphics.FillRectangle(_Brush, 0, 0, Width, Height);

                    if (ShowBorder)
                        _Graphics.DrawRectangle(_Pen, 0, 0, Width - 1, Height - 1);

                    if (Focused && ShowBorder)
                        _Graphics.DrawRectangle(_Pen, 1, 1, Width - 3, Height - 3);

                    break;
            }

            // Text must be drawn before the icon, since the icon position depends on the _TextSize
            // measured there.
            DrawStringToButton();
            DrawIconToButton();
        }

        /// <summary>
        /// Stretches the image for the current state over the whole control, then draws text and
        /// icon on top.
        /// </summary>
        private void DrawImageButton()
        {
            CollectColors();

            ImageAttributes att = new ImageAttributes();

            if (_State == State.Up)
            {
                // In Up state ImageUp is shown when enabled, or when disabled with no
                // ImageDisabled given; otherwise ImageDisabled is shown.
                if (Enabled || (!Enabled && _ImageDisabled == null))
                {
                    // The top-left pixel's color becomes the color key, so every pixel of exactly
                    // that color is left undrawn.
                    if (TransparentImage)
                    {                        
                        att.SetColorKey(_ImageUp.GetPixel(0, 0), _ImageUp.GetPixel(0, 0));
                    }

                        // The source is the full image in pixels, the destination the full client
                        // area, so the image is scaled to the button size.
                        _Graphics.DrawImage(_ImageUp, new Rectangle(0, 0, Width, Height), 0, 0,
                        _ImageUp.Width, _ImageUp.Height, GraphicsUnit.Pixel, att);
                }
                else
                {
                    if (TransparentImage)
                    {
                        att.SetColorKey(_ImageDisabled.GetPixel(0, 0), _ImageDisabled.GetPixel(0, 0));
                    }
                       
                    _Graphics.DrawImage(_ImageDisabled, new Rectangle(0, 0, Width, Height), 0, 0, 
                        _ImageDisabled.Width, _ImageDisabled.Height, GraphicsUnit.Pixel, att);
                }
            }
            else
            {
                // Down state uses ImageDown whether or not the button is enabled; without
                // ImageDown the bitmap is filled with BackDownColor.
                if (_ImageDown != null)
                {
                    if (TransparentImage)
                    {
                        att.SetColorKey(_ImageDown.GetPixel(0, 0), _ImageDown.GetPixel(0, 0));
                    }

                        _Graphics.DrawImage(_ImageDown, new Rectangle(0, 0, Width, Height), 0, 0, 
                        _ImageDown.Width, _ImageDown.Height, GraphicsUnit.Pixel, att);

                }
                else
                {

                    _Graphics.Clear(BackDownColor);
                }
            }

            att.Dispose();

            DrawStringToButton();
            DrawIconToButton();
        }

        /// <summary>
        /// Measures the text, picks x from Align and y from Orientation, shifts both when pressed,
        /// and stores the size for DrawIconToButton.
        /// </summary>
        private void DrawStringToButton()
        {
            _TextSize = _Graphics.MeasureString(Text, Font);

            float x = 0;
            float y = 0;

            switch (Align)
            {

                // User alignment starts text after IconMargin, the icon and IconTextMargin: a
                // 16-pixel icon with both margins at 3 gives x = 22. With no icon the text is
                // centered, and vertical orientation overrides x to IconMargin.
                case ButtonAlign.User:

                    if (Icon != null)
                        x = Icon.Width + IconMargin + IconTextMargin;
                    else
                        x = (Width - _TextSize.Width) / 2;

                    if (Orientation == ButtonOrientation.Vertical)
                        x = IconMargin;

                    break;

                // Left uses a fixed 5-pixel margin, plus the icon width and a 3-pixel gap when the
                // icon sits before the text horizontally.
                case ButtonAlign.Left:

                    if (Icon != null && Orientation != ButtonOrientation.Vertical)
                        x = 5 + Icon.Width + 3;
                    else
                        x = 5;
            
                    break;

                // Centers icon, 3-pixel gap and text as one block and returns where the text
                // starts: Width 80, icon 16, text 40 gives x = (80+16+3-40)/2 = 29.5;
                // DrawIconToButton puts the icon at (80-16-3-40)/2 = 10, so 10+16+3 is about where
                // the text begins.
                case ButtonAlign.Center:

                    if (Icon != null && Orientation != ButtonOrientation.Vertical)
                        x = (Width + Icon.Width + 3 - _TextSize.Width) / 2;
                    else
                        x = (Width - _TextSize.Width) / 2;

                    break;

                // Text ends 5 pixels from the right edge; in horizontal layout DrawIconToButton
                // places the icon to its left.
                case ButtonAlign.Right:

                    if (Icon != null && Orientation != ButtonOrientation.Vertical)
                        x = Width - (_TextSize.Width + 5);
                    else
                        x = Width - (_TextSize.Width + 5);
                    break;
            }

            // y stays 0 when the text is as tall as the control or taller, so it is top-aligned;
            // otherwise vertical layout puts text under the icon and horizontal layout centers it.
            if (_TextSize.Height < Height)
                if (Orientation == ButtonOrientation.Vertical && Icon != null)
                {
                    // The icon is chosen by the same rule as in DrawIconToButton, so both methods
                    // compute with the same height.
                    Bitmap icon = null;

                    if (Enabled || _IconDisabled == null)
                        icon = _Icon;
                    else
                        icon = _IconDisabled;

                    // Centers icon, margin and text as one block and starts the text below the
                    // icon: Height 60, text 15, margin 3, icon 16 gives (60-34)/2 = 13, then y =
                    // 13+16+3 = 32.
                    y = (int)((Height - (_TextSize.Height + IconTextMargin + icon.Height)) / 2) + icon.Height + IconTextMargin;
                }
                else
                    y = Height / 2 - _TextSize.Height / 2;

            // While pressed, and if TextShift is set, the text moves one pixel right and down for
            // a sunken look.
            if (TextShift && _State == State.Down)
            {
                x = x + 1;
                y = y + 1;
            }

            _Graphics.DrawString(Text, Font, _TextBrush, x, y);
        }

        /// <summary>
        /// Draws IconDisabled only when disabled and it is set, otherwise _Icon; when the chosen
        /// icon is null nothing is drawn.
        /// </summary>
        private void DrawIconToButton()
        {
            Bitmap icon = null;

            if (Enabled || _IconDisabled == null)
                icon = _Icon;
            else
                icon = _IconDisabled;

            if (icon != null)
            {
                ImageAttributes att = new ImageAttributes();

                if (TransparentIcon)
                    att.SetColorKey(icon.GetPixel(0, 0), icon.GetPixel(0, 0));

                // org is the destination on the button; dest is the icon's full source area, used
                // only by the fallback draw.
                Rectangle org = new Rectangle();
                Rectangle dest = new Rectangle(0, 0, icon.Width, icon.Height);

                org.Width = icon.Width;
                org.Height = icon.Height;

                // Vertical layout puts the icon at the top of the centered icon, margin and text
                // block, matching the text y; horizontal centers it, so Height 20 and a 16-pixel
                // icon give Y = 2.
                if (Orientation == ButtonOrientation.Vertical)
                    org.Y = (int)((Height - (IconTextMargin + _TextSize.Height + icon.Height)) / 2);
                else
                    org.Y = Height / 2 - icon.Height / 2;

                // Each case mirrors the text x of the same alignment, so icon and text sit side by
                // side with a 3-pixel gap, or the icon is centered above.
                switch (Align)
                {
                    case ButtonAlign.User:
                        org.X = IconMargin;
                        break;
                    case ButtonAlign.Left:
                        org.X = 5;
                        break;
                    // Horizontal center: the block of icon, gap and text is centered and the icon
                    // takes its left edge; vertical centers the icon alone.
                    case ButtonAlign.Center:

                        if (Orientation == ButtonOrientation.Horizontal)
                            org.X = (int)((Width - icon.Width - 3 - _TextSize.Width) / 2);
                        else
                            org.X = (Width - icon.Width) / 2;

                        break;
                    // Horizontal: Width 80, icon 16, text 40 gives 80-(16+3+40+5) = 16, and the
                    // text starts at 35 = 16+16+3; vertical keeps a 5-pixel right margin.
                    case ButtonAlign.Right:

                        if (Orientation == ButtonOrientation.Horizontal)
                            org.X = (int)(Width - (icon.Width + 3 + _TextSize.Width + 5));
                        else
                            org.X = Width - (icon.Width + 5);
                        break;
                }


                // The icon follows the same one-pixel pressed shift as the text, controlled by
                // IconShift.
                if (_State == State.Down && IconShift)
                    org.Offset(1,1);


                // If drawing with the color key throws, the icon is drawn again at the same place
                // without image attributes.
                try
                {
                    _Graphics.DrawImage(icon, org, 0, 0, icon.Width, icon.Height, GraphicsUnit.Pixel, att);
                }
                catch (Exception)
                {
                    _Graphics.DrawImage(icon, org, dest , GraphicsUnit.Pixel);

                }
                att.Dispose();
            }

        }


        #endregion

        #region OffScreenBitmap

        /// <summary>
        /// Keeps one bitmap across paints and rebuilds it only when it is missing or its size
        /// differs from the control's.
        /// </summary>
        private void CreateOffScreenBitmap()
        {
            if(_OffScreenBitmap == null || _OffScreenBitmap.Width != Width ||_OffScreenBitmap.Height != Height)
            {
                // the bitmap and Graphics of the old size are released
                if (_OffScreenBitmap != null)
                {
                    _Graphics.Dispose();
                    _OffScreenBitmap.Dispose();
                    _OffScreenBitmap = null;
                }
                _OffScreenBitmap = new Bitmap(Width, Height);
                _Graphics = Graphics.FromImage(_OffScreenBitmap);
            }
        }

        #endregion

        #region BackColors
        /// <summary>
        /// Down fill color; it is also the gradient's start color and the fill used when ImageDown
        /// is missing.
        /// </summary>
        private Color _BackDownColor = Color.White;
        [Category("Appearance"), Description("Gets or sets the BackDownColor of the button")]
        public Color BackDownColor
        {
            get
            {
                return _BackDownColor;
            }
            set
            {
                _BackDownColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Kept in its own field as well as in base, so reads return White until set; used for the
        /// Up fill and as the gradient's end color.
        /// </summary>
        private Color _BackColor = Color.White;
        [Category("Appearance"), Description("Gets or sets the BackColor of the button")]
        public override Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                _BackColor = value;
                base.BackColor = value;
                this.Invalidate();
            }
        }
        #endregion

        #region ForeColors
        /// <summary>
        /// Down color for text and border.
        /// </summary>
        private Color _ForeDownColor = Color.Black;
        [Category("Appearance"), Description("Gets or sets the ForeDownColor of the button")]
        public Color ForeDownColor
        {
            get
            {
                return _ForeDownColor;
            }
            set
            {
                _ForeDownColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Up color for text and border; kept in its own field, so it reads Black until set.
        /// </summary>
        private Color _ForeColor = Color.Black;
        [Category("Appearance"), Description("Gets or sets the ForeColor of the button")]
        public override Color ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                _ForeColor = value;
                base.ForeColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Replaces only the text color while disabled.
        /// </summary>
        private Color _ForeColorDisabled = Color.Gray;
        [Category("Appearance"), Description("Gets or sets the ForeColor of the button when disabled")]
        public Color ForeColorDisabled
        {
            get
            {
                return _ForeColorDisabled;
            }
            set
            {
                _ForeColorDisabled = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Text
        /// <summary>
        /// Overridden so that changing the text repaints, since the control draws the text itself.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the text of the button")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.Invalidate();
            }
        }
        #endregion

        #region State
        /// <summary>
        /// Written by the mouse and key handlers and read by each drawing method.
        /// </summary>
        private State _State = State.Up;
        #endregion

        #region Enabled
        /// <summary>
        /// Redeclared so that setting it through this class repaints; disabled selects
        /// ForeColorDisabled, ImageDisabled and IconDisabled.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets wether the button is enabled")]
        public bool Enabled 
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Shape
        /// <summary>
        /// Chooses ellipse or rectangle for fill, border and focus outline; the image path ignores
        /// it.
        /// </summary>
        private ButtonShape _ButtonShape = ButtonShape.Rectangle;
        [Category("Appearance"), Description("Gets or sets the the shape of the button")]
        public ButtonShape Shape
        {
            get
            {
                return _ButtonShape;
            }
            set
            {
                _ButtonShape = value;
                this.Invalidate();
            }
        }
        #endregion

        #region ImageDisabled
        /// <summary>
        /// Shown only in Up state while disabled.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the 'disabled' image of the button")]
        public Bitmap ImageDisabled
        {
            get
            {
                return _ImageDisabled;
            }
            set
            {
                _ImageDisabled = value;
                this.Invalidate();
            }
        }  
        #endregion

        #region ImageUp
        /// <summary>
        /// A non-null value switches the button to image drawing; null switches back to shape
        /// drawing.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the 'Up' image of the button")]
        public Bitmap ImageUp
        {
            get
            {
                return _ImageUp;
            }
            set
            {
                _ImageUp = value;
                this.Invalidate();
            }
        }
        #endregion

        #region ImageDown
        /// <summary>
        /// Down image; when null the image path fills the button with BackDownColor.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the 'Down' image of the button")]
        public Bitmap ImageDown
        {
            get
            {
                return _ImageDown;
            }
            set
            {
                _ImageDown = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Icon
        /// <summary>
        /// Also moves the text: its width shifts text in horizontal layouts, and its height pushes
        /// text down in vertical layout.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the button icon")]
        public Bitmap Icon
        {
            get
            {
                return _Icon;
            }
            set
            {
                this._Icon = value;
                this.Invalidate();
            }
        }
        #endregion

        #region IconDisabled
        [Category("Appearance"), Description("Gets or sets the button disabled icon")]
        public Bitmap IconDisabled
        {
            get
            {
                return _IconDisabled;
            }
            set
            {
                _IconDisabled = value;
                this.Invalidate();
            }
        }
        #endregion

        #region IconMargin
        /// <summary>
        /// Icon x for User alignment, and the text x for User alignment in vertical orientation.
        /// </summary>
        private int _IconMargin = 3;
        [Category("Appearance"), Description("Gets or sets the left margin for icon (User aligned)")]
        public int IconMargin
        {
            get
            {
                return _IconMargin;
            }
            set
            {
                _IconMargin = value;
                this.Invalidate();
            }
        }
        #endregion

        #region IconTextMargin
        /// <summary>
        /// Gap used by User alignment and by vertical layout; the other horizontal alignments use a
        /// fixed 3 pixels.
        /// </summary>
        private int _IconTextMargin = 3;
        [Category("Appearance"), Description("Gets or sets the distance between the icon and the text")]
        public int IconTextMargin
        {
            get
            {
                return _IconTextMargin;
            }
            set
            {
                _IconTextMargin = value;
                this.Invalidate();
            }
        }
        #endregion

        #region IconShift
        private bool _IconShift = true;
        [Category("Appearance"), Description("Gets or sets whether to have the button icon shift on Mouse Down")]
        public bool IconShift
        {
            get
            {
                return _IconShift;
            }
            set
            {
                _IconShift = value;
                this.Invalidate();
            }
        }
        #endregion

        #region TextShift
        private bool _TextShift = true;
        [Category("Appearance"), Description("Gets or sets whether to have the text shift on Mouse Down")]
        public bool TextShift
        {
            get
            {
                return _TextShift;
            }
            set
            {
                _TextShift = value;
                this.Invalidate();
            }
        }
        #endregion

        #region TransparentIcon
        /// <summary>
        /// The icon's top-left pixel color is keyed out when this is set.
        /// </summary>
        private bool _TransparentIcon = true;
        [Category("Appearance"), Description("Gets or sets whether to draw the button icon using transparency (Top Left Pixel sampled)")]
        public bool TransparentIcon
        {
            get
            {
                return _TransparentIcon;
            }
            set
            {
                _TransparentIcon = value;
                this.Invalidate();
            }
        }
        #endregion

        #region TransparentImage
        /// <summary>
        /// The image's top-left pixel color is keyed out when this is set.
        /// </summary>
        private bool _TransparentImage = true;
        [Category("Appearance"), Description("Gets or sets whether to draw the button image using transparency (Top Left Pixel sampled)")]
        public bool TransparentImage
        {
            get
            {
                return _TransparentImage;
            }
            set
            {
                _TransparentImage = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Align
        private ButtonAlign _ButtonAlign = ButtonAlign.User;
        [Category("Appearance"), Description("Gets or sets the horizontal position for button content")]
        public ButtonAlign Align
        {
            get
            {
                return _ButtonAlign;
            }
            set
            {
                _ButtonAlign = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Orientation
        /// <summary>
        /// Horizontal places the icon left of the text; Vertical places it above the text.
        /// </summary>
        private ButtonOrientation _ButtonOrientation = ButtonOrientation.Horizontal;
        [Category("Appearance"), Description("Gets or sets the orientation for button content")]
        public ButtonOrientation Orientation
        {
            get
            {
                return _ButtonOrientation;
            }
            set
            {
                _ButtonOrientation = value;
                this.Invalidate();
            }
        }
        #endregion

        #region DrawGradient
        /// <summary>
        /// Affects only shape drawing; the image path ignores it.
        /// </summary>
        private bool _ShowGradient = false;
        [Category("Appearance"), Description("Gets or sets whether to draw the button using a gradient")]
        public bool DrawGradient
        {

            get
            {
                return _ShowGradient;
            }
            set
            {
                _ShowGradient = value;
                this.Invalidate();
            }
        }
        #endregion

        #region GradientDirection
        /// <summary>
        /// Passed on as an int and cast to LinearGradientMode by Draw.Gradient.
        /// </summary>
        private Direction _GradientDirection = Direction.Vertical;
        [Category("Appearance"), Description("Gets or sets the direction of the button gradient")]
        public Direction GradientDirection
        {
            get
            {
                return _GradientDirection;
            }
            set
            {
                _GradientDirection = value;
                this.Invalidate();
            }
        }
        #endregion

        #region ShowBorder
        /// <summary>
        /// Also controls the focus outline, which is drawn only when the border is.
        /// </summary>
        private bool _ShowBorder = true;
        [Category("Appearance"), Description("Gets or sets wether to show the button border or not")]
        public bool ShowBorder
        {
            get
            {
                return _ShowBorder;
            }
            set
            {
                _ShowBorder = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Transparent
        /// <summary>
        /// With the default true and no gradient, the button shows the parent's back color instead
        /// of BackColor.
        /// </summary>
        private bool _Transparent = true;
        [Category("Appearance"), Description("Gets or sets the button background transparency")]
        public bool Transparent
        {
            get
            {
                return _Transparent;
            }
            set
            {
                _Transparent = value;
                this.Invalidate();
            }
        }
        #endregion


        #region "Events"

        protected override void Dispose(bool disposing)
        {
            // the off-screen bitmap, its Graphics, and the pen and brushes of the last paint
            if (disposing && _OffScreenBitmap != null)
            {
                _Graphics.Dispose();
                _OffScreenBitmap.Dispose();
            }
            // A non-null _Pen means CollectColors has created all three drawing objects.
            if (disposing && _Pen != null)
            {
                _Pen.Dispose();
                _Brush.Dispose();
                _TextBrush.Dispose();
            }
            base.Dispose(disposing);
        }
     
        /// <summary>
        /// Composes the whole button off screen and copies it in one call, which together with the
        /// empty OnPaintBackground keeps repaints from flickering.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            CreateOffScreenBitmap();
            // Clearing to the parent's color is what shows around an ellipse and behind a
            // transparent button.
            _Graphics.Clear(this.Parent.BackColor);

            DrawButton();

            e.Graphics.DrawImage(_OffScreenBitmap, 0, 0);
        }

        /// <summary>
        /// Repaints at the new size; CreateOffScreenBitmap then builds a bitmap of matching size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        /// <summary>
        /// Taking focus sends later key presses to this button and shows the focus outline.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _State = State.Down;
            Focus();
            this.Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            
            try
            {
                // Any released mouse button returns the button to Up.
                _State = State.Up;
                this.Invalidate();
            }
            catch (Exception )
            {}
        }
       
        /// <summary>
        /// Left empty because OnPaint covers the whole client area from the off-screen bitmap.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }


        /// <summary>
        /// Any key release clears the pressed look; only Return or Space raises Click, completing
        /// the press begun in OnKeyDown.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (_State == State.Down)
            {
                _State = State.Up;
                this.Invalidate();
            }
            
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
                base.OnClick(EventArgs.Empty);

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Return or Space shows the pressed look until the key is released.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                _State = State.Down;
                this.Invalidate();
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Focus changes repaint so the inner focus outline appears or disappears.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        #endregion        
    }
}
