/*
 * Collects a user ID and password and posts them to the server's login address. On an answer it
 * stores the answer as the session file and the ID as the user info file, then shows a Ticker1 and
 * hides itself. Any failure, including an empty field, leaves the form open with a message.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Ticker
{
    /*this class represents the login form: it opens a session on the news server and shows the ticker*/
    public class Login : Form
    {
        Animation animationClass = new Animation();

        public Login()
        {
            InitializeComponent();
            animationClass.minimizeMemory();
        }

        /*----------Login Button------*/
        private void cbLogin_Click(object sender, EventArgs e)
        {
            string applicationDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            string response = null;
            // With either box empty no request is sent, so response stays null and the failure
            // message is shown.
            if (txtUserID.Text != string.Empty && txtPassword.Text != string.Empty)
            {
                string urlLogin = "http://" + animationClass.IPandPort + "/scrooll/main/login/login.do";
                // Both values are percent-escaped, so an & or = in a password cannot split the
                // form body.
                string postStringLogin = "userId=" + Uri.EscapeDataString(txtUserID.Text) + "&password=" + Uri.EscapeDataString(txtPassword.Text);
                response = animationClass.GetUrlResponseStream(urlLogin, postStringLogin);
            }
            if (response == null)
            {
                ScroollMessageBox.Show("Login failed. Please check your User ID and password.", "nocancel");
                return;
            }
            //save the session for the ticker and the user info for the settings
            XmlDocument session = new XmlDocument();
            session.XmlResolver = null;
            // LoadXml throws if the answer is not XML; no file has been written before this point.
            session.LoadXml(response);
            session.Save(applicationDirectory + "\\ScroollSessionInfo.scrooll");
            XmlDocument userInfo = new XmlDocument();
            XmlNode rootElement = userInfo.AppendChild(userInfo.CreateElement("UserInfo"));
            rootElement.AppendChild(userInfo.CreateElement("UserID")).InnerText = txtUserID.Text;
            // Save replaces any earlier file; Animation.Settings later reads this UserID element
            // as the key "UserID".
            userInfo.Save(applicationDirectory + "\\ScroollUserInfo.scrooll");

            Ticker1 tickerClass = new Ticker1();
            tickerClass.Show();
            this.Hide();
        }

        private void InitializeComponent()
        {
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cbLogin = new NORSALIO.ColorButton.ColorButton();
            this.SuspendLayout();
            // 
            // lblUserID
            // 
            this.lblUserID.ForeColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.lblUserID.Location = new System.Drawing.Point(20, 23);
            this.lblUserID.Size = new System.Drawing.Size(70, 23);
            this.lblUserID.Text = "User ID";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(95, 20);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(130, 20);
            this.txtUserID.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.lblPassword.Location = new System.Drawing.Point(20, 55);
            this.lblPassword.Size = new System.Drawing.Size(70, 23);
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(95, 52);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(130, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // cbLogin
            // 
            this.cbLogin.BackColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.cbLogin.BackDownColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.cbLogin.DrawGradient = true;
            this.cbLogin.ForeColor = System.Drawing.Color.White;
            this.cbLogin.ForeColorDisabled = System.Drawing.Color.Silver;
            this.cbLogin.ForeDownColor = System.Drawing.Color.FromArgb(14, 24, 24);
            this.cbLogin.Location = new System.Drawing.Point(91, 90);
            this.cbLogin.Name = "cbLogin";
            this.cbLogin.ShowBorder = false;
            this.cbLogin.Size = new System.Drawing.Size(65, 23);
            this.cbLogin.TabIndex = 2;
            this.cbLogin.Text = "Login";
            this.cbLogin.Click += new System.EventHandler(this.cbLogin_Click);
            // 
            // Login
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(247, 130);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cbLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scrooll Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private NORSALIO.ColorButton.ColorButton cbLogin;
    }
}
