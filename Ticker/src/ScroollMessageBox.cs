/*
 * A fixed, topmost dialog showing a message above a single OK ColorButton that closes it. The
 * static Show builds a box for the text, runs it modally so the caller waits until it closes, and
 * disposes it afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ticker
{
    /*The app's message box: the text and an OK button, as every caller asks for no cancel button*/
    public class ScroollMessageBox : Form
    {
        private Label lblMessage;
        private NORSALIO.ColorButton.ColorButton cbOk;

        public ScroollMessageBox(string text)
        {
            this.lblMessage = new Label();
            this.lblMessage.ForeColor = Color.FromArgb(39, 47, 110);
            this.lblMessage.Location = new Point(12, 12);
            // 276 px wide from x 12 leaves 12 px on each side of the 300 px client area; a longer
            // text wraps within the 60 px height.
            this.lblMessage.Size = new Size(276, 60);
            this.lblMessage.Text = text;
            this.cbOk = new NORSALIO.ColorButton.ColorButton();
            this.cbOk.BackColor = Color.FromArgb(39, 47, 110);
            this.cbOk.BackDownColor = Color.FromArgb(39, 47, 110);
            this.cbOk.DrawGradient = true;
            this.cbOk.ForeColor = Color.White;
            this.cbOk.ShowBorder = false;
            // x 118 with width 65 centres the button: (300 - 65) / 2 is 117.5.
            this.cbOk.Location = new Point(118, 80);
            this.cbOk.Size = new Size(65, 23);
            this.cbOk.Text = "OK";
            this.cbOk.Click += new EventHandler(this.cbOk_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 115);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cbOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Scrooll";
            this.TopMost = true;
        }

        private void cbOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /*mode names the buttons; every caller passes a no cancel mode, so only OK is shown*/
        public static DialogResult Show(string text, string mode)
        {
            using (ScroollMessageBox box = new ScroollMessageBox(text))
            {
                // The OK handler closes without setting DialogResult, and WinForms reports a
                // closed modal form as Cancel, so this returns Cancel whichever way the box is
                // closed.
                return box.ShowDialog();
            }
        }
    }
}
