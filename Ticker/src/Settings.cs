/*
 * Shows a borderless settings window for the ticker. On load it places and animates itself, then
 * fills the speed trackbar and the start-up check box from the hashtable that the Animation
 * instance returns. Apply pushes a fixed white and navy color scheme and the chosen speed and
 * position into the owning Ticker1 form. It also adds or removes the "Melreza" value under the
 * current user's Run registry key and writes the same values into an XML settings file in the
 * current directory. The Run key is opened for writing when the form is created and closed in
 * Dispose, and SettingsData is a separate holder of four plain strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using System.Xml;

namespace Ticker
{
    /*This class represents the object that holds the stored user data for the app settings*/
    class SettingsData
    {
        private string userId;
        private string signIn;
        private string start;
        private string password;

        /// <summary>
        /// Each property reads and writes its backing field with no checks, so null and empty
        /// strings pass through unchanged.
        /// </summary>
        public string getUserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public string getSignIn
        {
            get { return signIn; }
            set { signIn = value; }
        }

        public string getStart
        {
            get { return start; }
            set { start = value; }
        }

        public string getPassword
        {
            get { return password; }
            set { password = value; }
        }
    }
    /*this class represents the user settings form*/
    public class Settings : Form
    {
        /*User Variables to access the animation class*/
        internal int melrezaPosition = 0;
        /// <summary>
        /// Used in both constructors for minimizeMemory, and in Load as the source of the stored
        /// settings hashtable.
        /// </summary>
        Animation animationClass = new Animation();
        /// <summary>
        /// The form is moved to positionX and positionY in Load. The parameterless constructor
        /// leaves both at 0, which puts the form at the top-left of the screen.
        /// </summary>
        internal int positionX;
        internal int positionY;
        /// <summary>
        /// Only the trackbar's Scroll handler updates this field. Apply reads tbSpeed.Value
        /// directly instead.
        /// </summary>
        internal int melrezaSpeed;
        /// <summary>
        /// The three color fields hold HTML color strings that Apply fills in just before using
        /// them, so they are null until Apply first runs.
        /// </summary>
        internal string foreColor;
        internal string backColor;
        internal string borderColor;
        //Open the registry as read and write
        RegistryKey melrezaRegistrykey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

        /// <summary>
        /// Filled in Load; only the "melrezaSpeed" and "Start" entries are read, and each is cast
        /// to string, so a non-string value throws and is reported by the catch.
        /// </summary>
        Hashtable storedSettings;
        /// <summary>
        /// Both values are passed unchanged to Animation.AnimateWindow when the form loads.
        /// </summary>
        int animationTime;
        int flags;
        //instance of the Ticker1 class that represents the main ticker
        Ticker1 owningForm;

         /// <summary>
         /// A new document is created on every Apply, so nothing from an earlier save is kept in
         /// memory.
         /// </summary>
         private XmlDocument xmlDocument;//xml load to deal with xml files accociated with the app
        

        /*-----------Constructors-------*/
        public Settings()
        {
            InitializeComponent();
            animationClass.minimizeMemory();
        }
         /// <summary>
         /// InitializeComponent must run first, because the border labels take their sizes from
         /// this.Width and this.Height. With the 247 by 197 client area, the top strip is 247 by 5
         /// at (0,0) and the bottom strip is at y = 192. The left strip is 5 by 197 at (0,5), and
         /// the right strip is at x = 242. They are added after the designer controls.
         /// </summary>
         public Settings(int AnimationTime, int Flags, int sample,int x,int y)
        {
            InitializeComponent();
            animationClass.minimizeMemory();

            animationTime = AnimationTime;
            flags = Flags;
            positionX = x;
            positionY = y;

             //some labels to draw a border around the form
            Label lbl_up = new Label();
            lbl_up.Size = new Size(this.Width, 5);
            lbl_up.Location = new Point(0, 0);
            lbl_up.BackColor = Color.FromArgb(39, 47, 110);
            Label lbl_down = new Label();
            lbl_down.Size = new Size(this.Width, 5);
            lbl_down.Location = new Point(0, this.Height - 5);
            lbl_down.BackColor = Color.FromArgb(39, 47, 110);
            Label lbl_left = new Label();
            lbl_left.Size = new Size(5, this.Height);
            lbl_left.Location = new Point(0, 5);
            lbl_left.BackColor = Color.FromArgb(39, 47, 110);
            Label lbl_right = new Label();
            lbl_right.Size = new Size(5, this.Height);
            lbl_right.Location = new Point(this.Width - 5, 3);
            lbl_right.BackColor = Color.FromArgb(39, 47, 110);
            this.Controls.Add(lbl_up);
            this.Controls.Add(lbl_left);
            this.Controls.Add(lbl_down);
            this.Controls.Add(lbl_right);

        }
        /*-------------Load--------------------*/
        private void Settings_Load(object sender, EventArgs e)
        {
            try
            {
                // The location must be set before AnimateWindow so the window animates in at its
                // final place.
                this.Location = new Point(positionX, positionY);
                Animation.AnimateWindow(this.Handle, animationTime, flags);
                toolTip1.SetToolTip(cbOk, "Save settings");//tooltips
                toolTip1.SetToolTip(cbCancel, "Close");
                storedSettings = animationClass.Settings();//get the Settings hashtable settings
                // A missing "melrezaSpeed" entry converts to 0, and any value outside the
                // trackbar's 10 to 40 range makes this line throw. The catch then shows the
                // message, and chkStart is not loaded from the stored settings.
                tbSpeed.Value = Convert.ToInt32((string)storedSettings["melrezaSpeed"]);//set Speed trackbar value
                // Only the exact string "True" checks the box; "true", "False", or a missing entry
                // all leave it unchecked.
                string st = (string)storedSettings["Start"];
                if (st == "True")
                {
                    chkStart.Checked = true;//does the app load when the computer starts up
                }
                else
                {
                    chkStart.Checked = false;
                }
            }
            catch (Exception ex)
            {
                //Show Errormessage
                ScroollMessageBox.Show(ex.Message, "nocancel");
            }
           
        }
        /*------Cancel Button---------*/
        /*Close the settings form*/
        private void cbCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /*change colours*/
        private void cbCancel_MouseHover(object sender, EventArgs e)
        {
            // Leaving the button restores the same navy the designer gives it, so both handlers
            // must change together.
            cbCancel.BackColor = Color.Cyan;
        }
        private void cbCancel_MouseLeave(object sender, EventArgs e)
        {
            cbCancel.BackColor = Color.FromArgb(39, 47, 110);
        }

        /*--------Speed Trackbar------*/
        /*Change speed peroperty in the user settings */
        private void tbSpeed_Scroll(object sender, EventArgs e)
        {
            try
            {
                // The trackbar keeps its value between 10 and 40, so this field stays within that
                // range once it is set.
                melrezaSpeed = tbSpeed.Value;
            }
            catch (Exception ex)
            {
                //show Error messages
                ScroollMessageBox.Show(ex.Message, "nocancel");
            }
        }
        /*----------Apply Button------*/
        /*Applies the user settings to the app*/
        private void cbOk_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The colors are fixed, not picked by the user. Color.FromArgb gives unnamed
                // colors, so ToHtml yields hex strings: white becomes "#FFFFFF" and (39, 47, 110)
                // becomes "#272F6E", which is 0x27, 0x2F, 0x6E.
                backColor = ColorTranslator.ToHtml(Color.FromArgb(255, 255, 255));
                foreColor = ColorTranslator.ToHtml(Color.FromArgb(39, 47, 110));
                borderColor = ColorTranslator.ToHtml(Color.FromArgb(39, 47, 110));
                //get the owner of this form and set the related settings directly
                owningForm = (Ticker1)this.Owner;
                // If the owner is not a Ticker1, the cast throws; if there is no owner, this line
                // throws. Either way the catch shows the message, and nothing below runs, so
                // neither the registry nor the file is touched.
                owningForm.BackColor = ColorTranslator.FromHtml(backColor);
                // The walk goes exactly three levels deep: controls named "MainPanel…" on the
                // owner, then "panel…" inside them, then "lab…" inside those. Labels nested any
                // deeper, or under other names, keep their old color.
                foreach (Control cbl in owningForm.Controls)
                {
                    //if the control name starts with this then loop threw the controls of main panel
                    if (cbl.Name.StartsWith("MainPanel"))
                    {
                        /*loop threw the controls of the panel*/
                        foreach (Control ctrl in cbl.Controls)
                        {
                            if (ctrl.Name.StartsWith("panel"))
                            {
                                foreach (Control lbl in ctrl.Controls)
                                {
                                    if (lbl.Name.StartsWith("lab"))
                                    {
                                        lbl.ForeColor = ColorTranslator.FromHtml(foreColor);
                                    }
                                }
                            }
                        }
                    }
                }
                ////*start with windows*//
                if (chkStart.Checked)
                {
                    // The value under the Run key is the full executable path, so starting the app
                    // from another location rewrites it on the next Apply.
                    melrezaRegistrykey.SetValue("Melreza", Application.ExecutablePath);
                }
                else if (!chkStart.Checked)
                {
                    // DeleteValue throws when the value is absent, so the guard keeps an unchecked
                    // box from failing when start-up was never enabled.
                    if(melrezaRegistrykey.GetValue("Melreza")!= null)
                    melrezaRegistrykey.DeleteValue("Melreza");                    
                }
               
                // The border color goes to these named owner controls only; the back color was
                // already set on the owner form itself above.
                owningForm.label2.BackColor = ColorTranslator.FromHtml(borderColor);
                owningForm.label5.BackColor = ColorTranslator.FromHtml(borderColor);
                owningForm.label6.BackColor = ColorTranslator.FromHtml(borderColor);
                owningForm.label7.BackColor = ColorTranslator.FromHtml(borderColor);
                owningForm.lblDrag.BackColor = ColorTranslator.FromHtml(borderColor);
                owningForm.pnlRight.BackColor = ColorTranslator.FromHtml(borderColor);
                owningForm.lblPointsright.BackColor = ColorTranslator.FromHtml(borderColor);
                // The same melrezaPosition value goes to the ticker here and into the file below.
                owningForm.Position = melrezaPosition;
                // The speed comes from the trackbar's current value, which also covers the case
                // where the user never scrolled and Scroll never fired.
                owningForm.Speed = tbSpeed.Value;
                // These styles apply to this settings form, not to the owner.
                this.DoubleBuffered = true;//remove screen flicker
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                ////*saving the chosen settings for the app*//
                xmlDocument = new XmlDocument();
                // With no resolver, loading the file does not fetch external DTDs or entities.
                xmlDocument.XmlResolver = null;
                // The path is built from the process's current directory, so it follows whatever
                // directory the app was started in, not the executable's folder.
                if (File.Exists(Environment.CurrentDirectory + "\\MelrezaSettingsInfo.melreza"))
                {
                    xmlDocument.Load(Environment.CurrentDirectory + "\\MelrezaSettingsInfo.melreza");
                    // If the file exists but has no root "Settings" element, rootElement is null.
                    // The next line then throws, the catch shows the message, and the file is not
                    // saved.
                    XmlNode rootElement = xmlDocument.SelectSingleNode("Settings");
                    XmlNode n_time = rootElement.SelectSingleNode("melrezaSpeed");
                    if (n_time == null)
                    {
                        n_time = xmlDocument.CreateElement("melrezaSpeed");
                        rootElement.AppendChild(n_time);
                    }
                    // Each element is found or created, then emptied, then given one text node.
                    // RemoveAll also clears any attributes, so every saved element holds only the
                    // new text.
                    n_time.RemoveAll();
                    n_time.AppendChild(xmlDocument.CreateTextNode(tbSpeed.Value.ToString()));
                    XmlNode n_position = rootElement.SelectSingleNode("melrezaPosition");
                    if (n_position == null)
                    {
                        n_position = xmlDocument.CreateElement("melrezaPosition");
                        rootElement.AppendChild(n_position);
                    }
                    n_position.RemoveAll();
                    n_position.AppendChild(xmlDocument.CreateTextNode(melrezaPosition.ToString()));
                    XmlNode n_back = rootElement.SelectSingleNode("backgroundColor");
                    if (n_back == null)
                    {
                        n_back = xmlDocument.CreateElement("backgroundColor");
                        rootElement.AppendChild(n_back);
                    }
                    n_back.RemoveAll();
                    n_back.AppendChild(xmlDocument.CreateTextNode(backColor));
                    XmlNode n_border = rootElement.SelectSingleNode("borderColor");
                    if (n_border == null)
                    {
                        n_border = xmlDocument.CreateElement("borderColor");
                        rootElement.AppendChild(n_border);
                    }
                    n_border.RemoveAll();
                    n_border.AppendChild(xmlDocument.CreateTextNode(borderColor));
                    XmlNode n_text = rootElement.SelectSingleNode("textColor");
                    if (n_text == null)
                    {
                        n_text = xmlDocument.CreateElement("textColor");
                        rootElement.AppendChild(n_text);
                    }
                    n_text.RemoveAll();
                    n_text.AppendChild(xmlDocument.CreateTextNode(foreColor));
                    // These strings are the same "True" and "False" that Load compares against, so
                    // the saved check state survives a round trip.
                    string start;
                    if (chkStart.Checked)
                    {
                        start = "True";
                    }
                    else
                    {
                        start = "False";
                    }
                    XmlNode n_start = rootElement.SelectSingleNode("Start");
                    if (n_start == null)
                    {
                        n_start = xmlDocument.CreateElement("Start");
                        rootElement.AppendChild(n_start);
                    }
                    n_start.RemoveAll();
                    n_start.AppendChild(xmlDocument.CreateTextNode(start));
                }
                else
                {
                    // With no file yet, the document is built from scratch with the same six
                    // elements in the same order as the update branch.
                    XmlNode rootElement = xmlDocument.CreateElement("Settings");
                    xmlDocument.AppendChild(rootElement);
                    XmlNode n_time = xmlDocument.CreateElement("melrezaSpeed");
                    n_time.AppendChild(xmlDocument.CreateTextNode(tbSpeed.Value.ToString()));
                    rootElement.AppendChild(n_time);
                    XmlNode n_position = xmlDocument.CreateElement("melrezaPosition");
                    n_position.AppendChild(xmlDocument.CreateTextNode(melrezaPosition.ToString()));
                    rootElement.AppendChild(n_position);
                    XmlNode n_back = xmlDocument.CreateElement("backgroundColor");
                    n_back.AppendChild(xmlDocument.CreateTextNode(backColor));
                    rootElement.AppendChild(n_back);
                    XmlNode n_border = xmlDocument.CreateElement("borderColor");
                    n_border.AppendChild(xmlDocument.CreateTextNode(borderColor));
                    rootElement.AppendChild(n_border);
                    XmlNode n_text = xmlDocument.CreateElement("textColor");
                    n_text.AppendChild(xmlDocument.CreateTextNode(foreColor));
                    rootElement.AppendChild(n_text);
                    string start;
                    if (chkStart.Checked)
                    {
                        start = "True";
                    }
                    else
                    {
                        start = "False";
                    }
                    XmlNode n_start = xmlDocument.CreateElement("Start");
                    n_start.AppendChild(xmlDocument.CreateTextNode(start));
                    rootElement.AppendChild(n_start);
                }
                // Both branches end here, so a new file and an updated file are saved to the same
                // path.
                xmlDocument.Save(Environment.CurrentDirectory + "\\MelrezaSettingsInfo.melreza");
                //position the app
                if (melrezaPosition == 0)
                    Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - 233, 41);
                else
                    Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - 233, Screen.PrimaryScreen.WorkingArea.Height - 320);
                
            }
            catch (Exception ex)
            {
                //show error message
                ScroollMessageBox.Show(ex.Message, "nocancelbutton");
            }
        }
        /*Colours and cursor stuff*/
        private void cbOk_MouseHover(object sender, EventArgs e)
        {
            cbOk.BackColor = Color.Cyan;
        }
        private void cbOk_MouseLeave(object sender, EventArgs e)
        {
            cbOk.BackColor = Color.FromArgb(39, 47, 110);
        }
        private void llAccountsettings_MouseHover(object sender, EventArgs e)
        {
            // Cursor.Current changes only the cursor shown now; the next mouse message can reset
            // it.
            Cursor.Current = Cursors.Hand;
        }
        private void llAccountsettings_MouseLeave(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /*Open the melreza account settings page and close the settings form*/
        private void llAccountsettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The string is handed to the shell to open, and the settings form then closes without
            // applying anything.
            System.Diagnostics.Process.Start("www.ticker-accounts.example");
            this.Close();
        }
        //does the app startup when the computer starts
        private void chkStart_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The Run key was opened for writing when the form was created, so it is closed here
        /// together with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // the Run key opened for writing is released with the form
            if (disposing && melrezaRegistrykey != null)
            {
                melrezaRegistrykey.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the controls; the speed trackbar runs from 10 to 40 with steps of 10 and starts
        /// at 20, and Load then replaces that value with the stored one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.lblSpeed = new System.Windows.Forms.Label();
            this.tbSpeed = new System.Windows.Forms.TrackBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.llAccountsettings = new System.Windows.Forms.LinkLabel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.cbCancel = new NORSALIO.ColorButton.ColorButton();
            this.cbOk = new NORSALIO.ColorButton.ColorButton();
            this.lblBackcolor = new System.Windows.Forms.Label();
            this.lblBordercolor = new System.Windows.Forms.Label();
            this.lblTextcolor = new System.Windows.Forms.Label();
            this.chkStart = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSpeed
            // 
            this.lblSpeed.ForeColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.lblSpeed.Location = new System.Drawing.Point(20, 57);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(56, 23);
            this.lblSpeed.TabIndex = 9;
            this.lblSpeed.Text = "Speed";
            // 
            // tbSpeed
            // 
            this.tbSpeed.AutoSize = false;
            this.tbSpeed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbSpeed.LargeChange = 10;
            this.tbSpeed.Location = new System.Drawing.Point(62, 52);
            this.tbSpeed.Maximum = 40;
            this.tbSpeed.Minimum = 10;
            this.tbSpeed.Name = "tbSpeed";
            this.tbSpeed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbSpeed.RightToLeftLayout = true;
            this.tbSpeed.Size = new System.Drawing.Size(168, 32);
            this.tbSpeed.SmallChange = 10;
            this.tbSpeed.TabIndex = 0;
            this.tbSpeed.TickFrequency = 10;
            this.tbSpeed.Value = 20;
            this.tbSpeed.Scroll += new System.EventHandler(this.tbSpeed_Scroll);
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.toolTip1.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            // 
            // llAccountsettings
            // 
            this.llAccountsettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llAccountsettings.ForeColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.llAccountsettings.LinkColor = System.Drawing.Color.Gray;
            this.llAccountsettings.Location = new System.Drawing.Point(48, 109);
            this.llAccountsettings.Name = "llAccountsettings";
            this.llAccountsettings.Size = new System.Drawing.Size(141, 20);
            this.llAccountsettings.TabIndex = 5;
            this.llAccountsettings.TabStop = true;
            this.llAccountsettings.Text = "Account Settings";
            this.llAccountsettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llAccountsettings.MouseLeave += new System.EventHandler(this.llAccountsettings_MouseLeave);
            this.llAccountsettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAccountsettings_LinkClicked);
            this.llAccountsettings.MouseHover += new System.EventHandler(this.llAccountsettings_MouseHover);
            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(51, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(125, 30);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 20;
            this.pbLogo.TabStop = false;
            // 
            // cbCancel
            // 
            this.cbCancel.Align = default(NORSALIO.ColorButton.ButtonAlign);
            this.cbCancel.BackColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.cbCancel.BackDownColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.cbCancel.DrawGradient = true;
            this.cbCancel.ForeColor = System.Drawing.Color.White;
            this.cbCancel.ForeColorDisabled = System.Drawing.Color.Silver;
            this.cbCancel.ForeDownColor = System.Drawing.Color.FromArgb(14, 24, 24);
            this.cbCancel.GradientDirection = default(NORSALIO.ColorButton.Direction);
            this.cbCancel.Icon = ((System.Drawing.Bitmap)(resources.GetObject("cbCancel.Icon")));
            this.cbCancel.IconDisabled = null;
            this.cbCancel.IconMargin = 3;
            this.cbCancel.IconShift = true;
            this.cbCancel.IconTextMargin = 3;
            this.cbCancel.ImageDisabled = null;
            this.cbCancel.ImageDown = null;
            this.cbCancel.ImageUp = null;
            this.cbCancel.Location = new System.Drawing.Point(124, 141);
            this.cbCancel.Name = "cbCancel";
            this.cbCancel.Orientation = default(NORSALIO.ColorButton.ButtonOrientation);
            this.cbCancel.Shape = default(NORSALIO.ColorButton.ButtonShape);
            this.cbCancel.ShowBorder = false;
            this.cbCancel.Size = new System.Drawing.Size(65, 23);
            this.cbCancel.TabIndex = 8;
            this.cbCancel.Text = "Close";
            this.cbCancel.TextShift = true;
            this.cbCancel.Transparent = true;
            this.cbCancel.TransparentIcon = true;
            this.cbCancel.TransparentImage = true;
            this.cbCancel.MouseLeave += new System.EventHandler(this.cbCancel_MouseLeave);
            this.cbCancel.Click += new System.EventHandler(this.cbCancel_Click);
            this.cbCancel.MouseHover += new System.EventHandler(this.cbCancel_MouseHover);
            // 
            // cbOk
            // 
            this.cbOk.Align = default(NORSALIO.ColorButton.ButtonAlign);
            this.cbOk.BackColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.cbOk.BackDownColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.cbOk.DrawGradient = true;
            this.cbOk.ForeColor = System.Drawing.Color.White;
            this.cbOk.ForeColorDisabled = System.Drawing.Color.Silver;
            this.cbOk.ForeDownColor = System.Drawing.Color.FromArgb(14, 24, 24);
            this.cbOk.GradientDirection = default(NORSALIO.ColorButton.Direction);
            this.cbOk.Icon = ((System.Drawing.Bitmap)(resources.GetObject("cbOk.Icon")));
            this.cbOk.IconDisabled = null;
            this.cbOk.IconMargin = 3;
            this.cbOk.IconShift = true;
            this.cbOk.IconTextMargin = 3;
            this.cbOk.ImageDisabled = null;
            this.cbOk.ImageDown = null;
            this.cbOk.ImageUp = null;
            this.cbOk.Location = new System.Drawing.Point(38, 141);
            this.cbOk.Name = "cbOk";
            this.cbOk.Orientation = default(NORSALIO.ColorButton.ButtonOrientation);
            this.cbOk.Shape = default(NORSALIO.ColorButton.ButtonShape);
            this.cbOk.ShowBorder = false;
            this.cbOk.Size = new System.Drawing.Size(65, 23);
            this.cbOk.TabIndex = 8;
            this.cbOk.Text = "Apply";
            this.cbOk.TextShift = true;
            this.cbOk.Transparent = true;
            this.cbOk.TransparentIcon = true;
            this.cbOk.TransparentImage = true;
            this.cbOk.MouseLeave += new System.EventHandler(this.cbOk_MouseLeave);
            this.cbOk.Click += new System.EventHandler(this.cbOk_Click_1);
            this.cbOk.MouseHover += new System.EventHandler(this.cbOk_MouseHover);
            // 
            // lblBackcolor
            // 
            this.lblBackcolor.Location = new System.Drawing.Point(184, 120);
            this.lblBackcolor.Name = "lblBackcolor";
            this.lblBackcolor.Size = new System.Drawing.Size(23, 23);
            this.lblBackcolor.TabIndex = 11;
            // 
            // lblBordercolor
            // 
            this.lblBordercolor.Location = new System.Drawing.Point(184, 149);
            this.lblBordercolor.Name = "lblBordercolor";
            this.lblBordercolor.Size = new System.Drawing.Size(23, 23);
            this.lblBordercolor.TabIndex = 12;
            // 
            // lblTextcolor
            // 
            this.lblTextcolor.Location = new System.Drawing.Point(184, 178);
            this.lblTextcolor.Name = "lblTextcolor";
            this.lblTextcolor.Size = new System.Drawing.Size(23, 23);
            this.lblTextcolor.TabIndex = 13;
            // 
            // chkStart
            // 
            this.chkStart.ForeColor = System.Drawing.Color.FromArgb(39, 47, 110);
            this.chkStart.Location = new System.Drawing.Point(23, 88);
            this.chkStart.Name = "chkStart";
            this.chkStart.Size = new System.Drawing.Size(218, 17);
            this.chkStart.TabIndex = 21;
            this.chkStart.Text = "Start ZalviRo when computer starts";
            this.chkStart.UseVisualStyleBackColor = true;
            this.chkStart.CheckedChanged += new System.EventHandler(this.chkStart_CheckedChanged);
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(247, 197);
            this.ControlBox = false;
            this.Controls.Add(this.chkStart);
            this.Controls.Add(this.llAccountsettings);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.cbCancel);
            this.Controls.Add(this.cbOk);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.tbSpeed);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Settings";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Settings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.TrackBar tbSpeed;
        private NORSALIO.ColorButton.ColorButton cbCancel;
        private NORSALIO.ColorButton.ColorButton cbOk;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.LinkLabel llAccountsettings;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label lblBackcolor;
        private System.Windows.Forms.Label lblBordercolor;
        private System.Windows.Forms.Label lblTextcolor;
        private System.Windows.Forms.CheckBox chkStart;

        #endregion
    }
}
