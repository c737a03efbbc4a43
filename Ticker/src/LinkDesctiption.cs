/*
 * A borderless, topmost 300 by 80 white window that shows one text at a screen point given by the
 * caller; the label fills the window, and a click on the label or on the form closes it. The
 * second constructor runs the first to build the controls, then sets the text and the position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ticker
{
    /*Shows the text of a clicked ticker item whose link is not a web link, beside the bar; a click closes it*/
    public class LinkDesctiption : Form
    {
        private Label lblText;

        public LinkDesctiption()
        {
            this.lblText = new Label();
            this.lblText.Dock = DockStyle.Fill;
            this.lblText.ForeColor = Color.FromArgb(39, 47, 110);
            this.lblText.Padding = new Padding(5);
            this.lblText.Click += new EventHandler(this.lblText_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 80);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            // Manual placement makes the Location set by the second constructor take effect, where
            // other modes let Windows choose the position.
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Click += new EventHandler(this.lblText_Click);
        }

        public LinkDesctiption(string text, string description, string name, int x, int y, string newsId, string status, string userId)
            : this()
        {
            this.lblText.Text = text;
            this.Location = new Point(x, y);
        }

        private void lblText_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
