/*
 * Turns a borderless form into a bar docked to a screen edge through SHAppBarMessage, and scrolls
 * two copies of a strip of news items built from a session XML file in the program folder. The
 * constructor builds both strips and starts worker threads. LoadInfo rewrites the session file
 * every 30 seconds under sessionFileLock. MoveLeft hands UpdateTicker to the UI thread every
 * scroollSpeed milliseconds; UpdateTicker moves the strips one pixel and rebuilds any strip that
 * has left view through ticker and RSSXmlParsing. EarnPoint posts a points request every ten
 * minutes, and all workers loop while loggedIn is true, which logout clears. The Edge property
 * registers or removes the bar with the shell, and WndProc routes the shell's callback and a few
 * window messages while IsAppbarMode is set.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Threading;
using System.Media;

namespace Ticker
{
	/// <summary>
	/// Summary description for Ticker1.       
	/// </summary>  
	public class Ticker1 : System.Windows.Forms.Form
	{

		/// <summary>  m_Edge an alias for Top, Bottom, Left and Right values in the AppbarState 
		/// enum </summary>
		/// <seealso cref="AppbarEdges"></seealso>
		public enum AppBarEdges
		{ 
			/// <summary>
			/// Left through Bottom are cast straight into uEdge by AppbarQueryPos, AppbarSetPos and
			/// AppbarSetAutoHideBar, so their numbers must stay 0 to 3; Float has no shell meaning
			/// and only tells the Edge setter to unregister the bar.
			/// </summary>
			Left=0,
			Top=1,
			Right=2,
			Bottom=3,
			Float=4
		};

		/// <summary>Valid messages for sending to the system with 
		/// SHAppBarMessage</summary> 
		public enum AppBarMessages {
			 /// <summary>
			 /// Each value is cast to uint and passed as the first argument of SHAppBarMessage by
			 /// one of the Appbar helper methods further down.
			 /// </summary>
			 New=0
			,Remove=0x1
			,QueryPos=0x2
			,SetPos=0x3
			,GetState=0x04
			,GetTaskBarPos=0x05
			,Activate=0x06
			,GetAutoHideBar=0x07
			,SetAutoHideBar=0x08
			,WindowPosChanged=0x09
			,SetState = 0x0a
		}

		/// <summary>Valid notifications received by the call back message.
		/// </summary>
		public enum AppBarNotifications:int
		{
			/// <summary>
			/// OnAppbarNotification casts the WParam of the registered callback message to this
			/// type, so the order counting up from StateChange = 0 must match the codes the shell
			/// sends.
			/// </summary>
			StateChange=0,			
			PosChanged,
			FullScreenApp,
			WindowArrange
		}


		public enum WM : int
		{
			/// <summary>
			/// WndProc handles these three messages specially, and only while IsAppbarMode is true.
			/// </summary>
			ACTIVATE     = 0x0006,
			WINDOWPOSCHANGED = 0x0047,
			NCHITTEST        = 0x0084
		}

		/// <summary>Values returned from the DOCKING WINDOW HITTEST
		/// </summary>
		public enum MousePositionCodes : int
		{
			/// <summary>
			/// OnNcHitTest compares the default hit-test result with these codes; of the list it
			/// reads only HTTOP, HTBOTTOM, HTLEFT, HTRIGHT, HTCLOSE and HTCLIENT.
			/// </summary>
			HTERROR    =(-2),
			HTTRANSPARENT=(-1),
			HTNOWHERE  =0,
			HTCLIENT   =1,
			HTCAPTION  =2,
			HTSYSMENU  =3,
			HTGROWBOX  =4,
			HTSIZE     =HTGROWBOX,
			HTMENU     =5,
			HTHSCROLL  =6,
			HTVSCROLL  =7,
			HTMINBUTTON=8,
			HTMAXBUTTON=9,
			HTLEFT     =10,
			HTRIGHT    =11,
			HTTOP      =12,
			HTTOPLEFT  =13,
			HTTOPRIGHT =14,
			HTBOTTOM   =15,
			HTBOTTOMLEFT=16,
			HTBOTTOMRIGHT=17,
			HTBORDER   =18,
			HTREDUCE   =HTMINBUTTON,
			HTZOOM     =HTMAXBUTTON,
			HTSIZEFIRST=HTLEFT,
			HTSIZELAST =HTBOTTOMRIGHT,
			HTOBJECT   =19,
			HTCLOSE    =20,
			HTHELP     =21
		}


		/// <summary>The possible appBar states.
		/// </summary>
		[Flags]
		public enum AppBarStates
		{
			/// <summary>
			/// AppbarGetTaskbarState casts the raw GetState result to these flags, and
			/// OnAppbarNotification tests only the AlwaysOnTop bit.
			/// </summary>
			AutoHide     =0x01, 
			AlwaysOnTop  =0x02
		}

		/// <summary>
		/// Scroll thread running MoveLeft; l_MouseHover suspends it and l_MouseLeave resumes it
		/// while the pointer rests on an item.
		/// </summary>
		internal System.Threading.Thread threadTextLeftDirection;
		/// <summary>
		/// Runs LoadInfo, which refreshes the session file on disk every 30 seconds.
		/// </summary>
		internal System.Threading.Thread threadLoadInfo;
		internal System.Threading.Thread threadTextRightDirection;
		/// <summary>
		/// Runs EarnPoint, which posts a fixed points request every ten minutes.
		/// </summary>
		internal System.Threading.Thread threadScroollPoint;

		/// <summary>
		/// scroollSpeed is the sleep in milliseconds between one-pixel steps, so 20 gives at most
		/// about 50 pixels a second; animationTime and flags go to the Settings dialog; m and kr
		/// are running x positions kept between SetRightDirection calls; totalPoints is set by
		/// RSSXmlParsing and shown in lblPointsright.
		/// </summary>
		internal int scroollSpeed = 20,animationTime = 500,m=0, kr=0, 
			totalPoints=0,flags;

		/// <summary>
		/// iconUrls holds channel image addresses from the feed, paired by position with iconNames.
		/// </summary>
		private string[] scroollLoginInfo,iconUrls;
		/// <summary>
		/// Settings table read in Ticker1_Load for the user name, speed, dock position and colors.
		/// </summary>
		private Hashtable  scroolSettings;
		private Animation animationClass = new Animation();
		/// <summary>
		/// listOfFormControls is what SetRightDirection places; newlist collects each control it
		/// has placed.
		/// </summary>
		private ArrayList listOfFormControls = new ArrayList();
		private ArrayList newlist = new ArrayList();
		private LinkDesctiption linkDescriptionClass;
		private Settings settingsClass;

		/// <summary>
		/// i is the running x offset while ticker lays out item panels and is reset to 5 on each
		/// call.
		/// </summary>
		internal int totallength = 0, i = 0, j = 0;

		/// <summary>
		/// Loop condition of every worker thread; volatile so a false written by the UI thread at
		/// logout is read fresh by each loop.
		/// </summary>
		private volatile bool loggedIn;
		// the refresh thread writes the session file that the bar reads
		private readonly object sessionFileLock = new object();
		/// <summary>
		/// Last value given to Position: 0 docks to the top, 1 to the bottom.
		/// </summary>
		int position;

		/// <summary>
		/// Parallel arrays rebuilt by RSSXmlParsing with one slot per feed item, except iconNames
		/// which has one per channel image; ticker reads them by the same index iC, so they are
		/// always replaced together.
		/// </summary>
		private string[] imageList, newsLinks, newsTitle, textTypes, userIds, ids, status, 
			sectionNames, channelNames, iconNames, pointsOfAdv, textofAdv;

		/// <summary>
		/// Each pass of the ticker loop overwrites these with the title label, separator and
		/// section label of the item it builds.
		/// </summary>
		internal System.Windows.Forms.Label l,vl,newLable ;

		/// <summary>
		/// Session id parsed from the session file and sent with every points and logout request.
		/// </summary>
		string sid;
		/// <summary>
		/// Picture box of the item ticker is building; overwritten on each pass.
		/// </summary>
		internal System.Windows.Forms.PictureBox pb;

        /// <summary>
        /// Size and location saved before the window becomes an appbar; SizeAppBar takes the bar's
        /// thickness from m_PrevSize (height for top or bottom, width for the sides) and
        /// AppbarRemove restores both.
        /// </summary>
        private Size m_PrevSize;
        private Point m_PrevLocation;
        /// <summary>
        /// Thin border strips along the bar's edges; Ticker1_Load colors them.
        /// </summary>
        internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label label7;
		private System.Windows.Forms.ContextMenuStrip scroollcontextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem hellotoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem welcomeStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem logintoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem minimizetoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingstoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helptoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem abouttoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exittoolStripMenuItem;
		private System.Windows.Forms.ToolTip scroolltoolTip;
		internal System.Windows.Forms.NotifyIcon scroollnotifyIcon;
		private System.Windows.Forms.Label lblExit;
		private System.Windows.Forms.Label lblSettings;
		/// <summary>
		/// Right-hand panel with the settings and exit icons and the points label; the constructor
		/// places it at the right edge of the working area.
		/// </summary>
		internal System.Windows.Forms.Panel pnlRight;
		internal System.Windows.Forms.Label lblPointsright;
		internal System.Windows.Forms.LinkLabel lblDrag;
        /// <summary>
        /// Clip area holding the two scrolling strips, named MainPanel and SecondPanel, which
        /// UpdateTicker and Ticker1_Load find by name prefix.
        /// </summary>
        private Panel centerPanel;
        private IContainer components = null;
 
		/// <summary>
		/// Builds the bar and starts its workers; any exception ends the application, so a missing
		/// session file or a version mismatch found by RSSXmlParsing stops start-up.
		/// </summary>
		public Ticker1()
		{
			try
			{
				InitializeComponent();

				animationClass.minimizeMemory();

				// Panel x is the working width minus its own width; a 1280-wide work area and a
				// 63-wide panel give x = 1217.
				pnlRight.Location = new System.Drawing.Point(
					System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - pnlRight.Width, 0);

				// Leaves 102 pixels for the drag label and right panel; a 1280-wide work area
				// gives a center panel of 1178 by 42.
				centerPanel.Size =
					new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 102, 42);

				// Puts the form's top-left corner at the far corner of the working area, outside
				// it, until Edge is set in Ticker1_Load and docks it.
				this.Location = new System.Drawing.Point(
					System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width,
					System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height);

				// A fresh GUID string yields a message id unique to this window; AppbarNew throws
				// while it is 0, so this must run before any Edge assignment.
				CallbackMessageID=RegisterCallbackMessage();

				if(CallbackMessageID==0)
					throw (new System.Exception("RegisterCallbackMessage failed"));

				// Must be true before the threads start, or each of their loops exits at once.
				loggedIn = true;

				threadTextLeftDirection = new System.Threading.Thread(new ThreadStart(MoveLeft));
				threadScroollPoint =  new System.Threading.Thread(new ThreadStart(EarnPoint));
				threadLoadInfo = new System.Threading.Thread(new ThreadStart(LoadInfo));
				// background threads, so that they end with the program's windows
				threadTextLeftDirection.IsBackground = true;
				threadScroollPoint.IsBackground = true;
				threadLoadInfo.IsBackground = true;
				// Only LoadInfo starts here; it sleeps 30 seconds before its first refresh, so the
				// strips below are built from the session file already on disk.
				threadLoadInfo.Start();

				// Each call re-parses the session file; two copies side by side let UpdateTicker
				// wrap the strip without a gap.
				Panel mainTickerPanel = ticker("MainPanel", Color.White);
				Panel secondTicker = ticker("SecondPanel", Color.White);

				if (mainTickerPanel != null && secondTicker != null)
				{
					// Puts the second copy one pixel after the first, e.g. a first strip at 25 and
					// 402 wide puts the second at 428.
					secondTicker.Left = mainTickerPanel.Left + mainTickerPanel.Width + 1;

					centerPanel.Controls.Add(mainTickerPanel);
					centerPanel.Controls.Add(secondTicker);
				}

				// Started only after both strips are in centerPanel, since each UpdateTicker call
				// looks them up by name.
				threadTextLeftDirection.Start();
				threadScroollPoint.Start();
				
				animationClass.minimizeMemory();

				this.DoubleBuffered = true;

				// totalPoints was filled by RSSXmlParsing during the ticker calls above.
				lblPointsright.Text = totalPoints + " Points" ;

				// Keeps the bar off the taskbar; the tray icon's menu gives access instead.
				this.ShowInTaskbar = false;
			}
			catch (System.Exception exception)
			{
				// in the event that something really nasty happens exit the program
				System.Windows.Forms.Application.Exit();
			}
			finally
			{
				GC.Collect();
			}
		}	

		//method to place ticker panels from left to right to have infinite loop.
		public void UpdateTicker()
		{
			try
			{
				Panel current_Panel = null, next_Panel = null;

				foreach (Control c in centerPanel.Controls)
				{
					if (c.Name.StartsWith("MainPanel"))
						current_Panel = (Panel)c;

					if (c.Name.StartsWith("SecondPanel"))
						next_Panel = (Panel)c;
				}

				if (current_Panel != null && next_Panel != null)
				{
					// One pixel per call, so the scroll speed depends only on how often MoveLeft
					// calls in.
					current_Panel.Left -= 1;
					next_Panel.Left -= 1;

					// A right edge below 0 means the strip is fully out of view, e.g. Left -403
					// with Width 402 gives -1.
					if ((current_Panel.Left + current_Panel.Width) < 0)
					{
						centerPanel.Controls.Remove(current_Panel);
						current_Panel.Dispose();
						centerPanel.Update();
						centerPanel.Refresh();

						// A fresh strip re-reads the session file, so items that LoadInfo saved
						// show up at this wrap.
						Panel currentPanel = ticker("MainPanel", Color.White);

						// Placed one pixel past the other strip's right edge so the sequence
						// continues without a gap.
						currentPanel.Left = (next_Panel.Left + next_Panel.Width) + 1;
						
						centerPanel.Controls.Add(currentPanel);

						lblPointsright.Text = totalPoints + " Points";						
					}
					
					// Mirror of the case above for the second strip, placed after the first one.
					if ((next_Panel.Left + next_Panel.Width) < 0)
					{
						centerPanel.Controls.Remove(next_Panel);
						next_Panel.Dispose();
						centerPanel.Update();
						centerPanel.Refresh();
						Panel secondTicker = ticker("SecondPanel", Color.White);
						secondTicker.Left = (current_Panel.Left + current_Panel.Width) + 1;
						centerPanel.Controls.Add(secondTicker);
						lblPointsright.Text = totalPoints + " Points";
					}
				}
			}
			catch(Exception excpUpdateTicker)
			{
				MessageBox.Show(excpUpdateTicker.Message);
			}			
		}

		/// <summary>
		/// Body of threadScroollPoint: sleeps ten minutes (600000 ms) before each fixed points
		/// request, so the first one goes out ten minutes after start; the response is ignored and
		/// any exception ends the loop without a message.
		/// </summary>
		private void EarnPoint()
		{
			try
			{
				while (loggedIn) 
				{
										
					System.Threading.Thread.Sleep(600000);
					string urlPointGain = "http://" + animationClass.IPandPort + "/scrooll/user/rewardpoint/main/gainpoints.do";
					// Uses the first item's user id from the last parse; with no items userIds is
					// empty, the index throws and the thread ends through the catch.
					string postStringPoint = "type=fixed&userId="+ userIds[0] +"&sid="+sid;
					animationClass.GetUrlResponseStream(urlPointGain,postStringPoint);
					
				}
			}
			catch
			{
				// bt supress the message to not to display any thing
			}
			finally
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// Body of threadLoadInfo: every 30 seconds posts an update request and, when a response
		/// arrives, parses it as XML and saves it over the session file that RSSXmlParsing reads.
		/// </summary>
		private void LoadInfo()
		{
			try
			{
				string appDir = Path.GetDirectoryName(Application.ExecutablePath);
				while (loggedIn)
				{				
					System.Threading.Thread.Sleep(30000);

					try
					{
						string urlPointGain = "http://" + animationClass.IPandPort + "/scrooll/user/rewardpoint/main/gainpoints.do";
						string postStringPoint = "type=update&userId=" + userIds[0] + "&sid=" + sid;
						string _responsePoint = animationClass.GetUrlResponseStream(urlPointGain, postStringPoint);

						// A null response leaves the current file in place.
						if (_responsePoint != null)
						{
							XmlDocument docChk = new XmlDocument();
							// A null XmlResolver stops the parser from fetching any external
							// resource the response refers to.
							docChk.XmlResolver = null;
							docChk.LoadXml(_responsePoint);
							// Same lock as the load in RSSXmlParsing, so the UI thread never reads
							// the file while it is being written.
							lock (sessionFileLock)
								docChk.Save(appDir + "\\ScroollSessionInfo.scrooll");
						}
					}
					catch
					{
						// a failed refresh leaves the session file as it is until the next one
					}
				}				
			}
			catch
			{
				// bt supress the message to not to display any thing
			}
			finally
			{
				GC.Collect();
			}
		}

		// method to move text in left direction
		private void MoveLeft()
		{
			try
			{				
				while(loggedIn)
				{											
					// InvokeRequired is true on this worker thread once the form's handle exists;
					// before that the step is skipped and the loop only sleeps.
					if(this.InvokeRequired)
					{
						// Create a delegate instance
						this.Invoke(new UpdateTickerCallback(UpdateTicker));
					}
					
					System.Threading.Thread.Sleep(scroollSpeed);
				}
			}
			catch(System.Exception excpLeftDirection)
			{
				MessageBox.Show(excpLeftDirection.StackTrace);
				MessageBox.Show(excpLeftDirection.Message,"ScroollApp");
			}
			finally
			{
				GC.Collect();
			}
		}

		// this method returns a instance of the form if it is open else it 
		// returns null. This class implements the singleton pattern.
		public static Form IsFormAlreadyOpen(Type FormType) 
		{
			foreach(Form openForm in Application.OpenForms)
			{
				if(openForm.GetType() == FormType)
				{
					return openForm;
				}				
			}

			return null;			
		}


		//method is no longer used as the the second panel 
		//now is a separate panel of image text
		//method to move the text in right direction
		private void MoveRight()
		{
			try
			{				
				// Repeats SetRightDirection then MoveTextInRightDirection with no sleep, until an
				// exception leaves the loop.
				while(true)
				{			
					//load the controls of form into Arraylist
					SetRightDirection(listOfFormControls);										
					
					//this is for moving the text and forever running the thread			
					MoveTextInRightDirection();
				}

			}
			catch(System.Exception excpRightDirection)
			{
				MessageBox.Show(excpRightDirection.StackTrace);
			}
			finally
			{
				GC.Collect();
			}
		}
		/// <summary>
		/// This method adds controls in the form to the ArrayList
		/// </summary>
		/// <param name="al"></param>
		public void SetRightDirection(ArrayList al)
		{
			try
			{
				for(int i = al.Count - 1; i >= 0; --i)
				{
						Control ctrl = (Control)al[i];
						if( ctrl is System.Windows.Forms.Panel)
						{
							ctrl.Location = new System.Drawing.Point(m, 3);
							m-=190;
						}
						else if( ctrl is System.Windows.Forms.Label)
						{
							ctrl.Location = new System.Drawing.Point(kr, 3);
							kr=m-5;
						}
						
						newlist.Add(ctrl);
				
				}
			}
			catch(System.Exception excpSetRightDirection)
			{
				MessageBox.Show(excpSetRightDirection.StackTrace);
			}
			finally
			{
				GC.Collect();
			}
		}

		public void MoveTextInRightDirection()
		{
		}


		// FormColor set property
		public System.Drawing.Color FormColor
		{
			set
			{
				this.BackColor = value;
			}
		}
		
		// Speed the ticker will scroll at
		internal int Speed
		{
			set
			{
				// MoveLeft reads this on its next sleep, so a change takes effect within one step.
				this.scroollSpeed = value;
			}
		}

		// Screen edge the ticker docks to
		internal int Position
		{
			set
			{
				position = value;
				// Values other than 0 and 1 are stored but leave Edge unchanged.
				if (position == 0)
				{
					this.Edge = AppBarEdges.Top;
				}
				else if (position == 1)
				{
					this.Edge = AppBarEdges.Bottom;
				}
			}
		}

	
		private void lblSettings_Click(object sender, System.EventArgs e)
		{
			try
			{
				int x = this.Right;
				int y;

				if (this.Top > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2)
				{
					// Dialog top sits 320 pixels above the bar, e.g. a bar top of 984 gives y =
					// 664.
					y = this.Top - 320;
					flags = 0x00060008; // AW_SLIDE | AW_ACTIVATE | AW_VER_NEGATIVE
				}
				else
				{
					// 41 pixels is just under the bar's height of 42, so the dialog starts at the
					// bar's lower edge.
					y = this.Top + 41;
					flags = 0x00060004; // AW_SLIDE | AW_ACTIVATE | AW_VER_POSITIVE
				}
				if (x > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2)
				{
					// A 1280-wide work area gives x = 1047.
					x = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 233;
				}
				// A minimized bar overrides both choices and uses the upper right placement.
				if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
				{
					x = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 233;
					y = this.Top - 320;
				}
				// ShowDialog blocks until the dialog closes, so Dispose below runs only after
				// that.
				settingsClass = new Settings(animationTime, flags, 0, x, y);
				settingsClass.ShowDialog(this);
				// a closed dialog is not disposed by itself; this releases what it holds
				settingsClass.Dispose();
			}
			catch (System.Exception exception)
			{
				ScroollMessageBox.Show(exception.Message, "nocancelbutton");
			}
			finally
			{
				GC.Collect();
			}
		}

		private void lblSettings_MouseHover(object sender, System.EventArgs e)
		{
			
		}

		private void lblSettings_MouseLeave(object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Win32 imports: FindWindow looks up a top-level window by class or title, SetParent
		/// changes a window's parent.
		/// </summary>
		[DllImport("User32.dll", SetLastError = true)]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll")]
		private static extern int SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		private void lblDrag_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void lblDrag_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}

		private void lblDrag_MouseHover(object sender, System.EventArgs e)
		{
			
		}

		private void lblDrag_MouseLeave(object sender, System.EventArgs e)
		{
			
		}

		private void lblDrag_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}

		/// <summary>
		/// Wired to lblDrag's Click event; the LinkClicked event goes to the empty overload further
		/// down.
		/// </summary>
		private void lblDrag_LinkClicked(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("www.newsticker.example");
		}

		private void lblExit_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				// Best-effort logout; any failure is swallowed so the exit below always goes
				// ahead.
				string urlLogOut = "http://" + animationClass.IPandPort + "/scrooll/main/login/logout.do";
				string postStringLogOut = "sid=" + sid;
				animationClass.GetUrlResponseStream(urlLogOut, postStringLogOut);
			}
			catch
			{
				// bt supress the message to not to display any thing
			}

			// The tray icon is hidden and Edge set to Float, which gives back the reserved screen
			// strip, before Environment.Exit ends the process without further form events.
			this.scroollnotifyIcon.Visible = false;
			this.Edge = AppBarEdges.Float;
			System.Environment.Exit(0);
		}

		private void lblExit_MouseHover(object sender, System.EventArgs e)
		{
			
		}

		private void lblExit_MouseLeave(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Handler for the link in the notice panel shown when the feed has no items.
		/// </summary>
		private void ll_LinkClicked(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("www.newsticker.example");
		}
		
		/// <summary>
		/// Builds one scrolling strip named panelName: re-parses the session file, then lays out a
		/// 190-wide item panel per feed item with a 1-pixel separator after each, or a single
		/// notice panel when there are no items. The error is rethrown, so the constructor's catch
		/// ends the program on a failed first build.
		/// </summary>
		public Panel ticker(string panelName, Color color) 
		{
			try
			{
				string applicationDirectory = Path.GetDirectoryName(Application.ExecutablePath);

				RSSXmlParsing();	
			
				Panel ticker = new Panel();
				ticker.Name = panelName;
				// 201 per item matches the step the loop advances i by: 190 panel + 5 gap + 1
				// separator + 5 gap, so 3 items give a width of 603.
				ticker.Size = new Size(201 * newsTitle.Length, 38);
				ticker.Location = new Point(25, 2);
				ticker.BackColor = color;

				Panel sp;
				// With no items the width above is 0, so the notice panel's right edge sets the
				// strip width instead.
				if (newsTitle.Length == 0)//if no news, then
				{
					sp = new Panel();
					sp.Size = new Size(718, 20);
					
					sp.BackColor = Color.Red;
					// x depends on the form's width at build time, e.g. an 875-wide form gives 325
					// and a strip width of 325 + 718 = 1043.
					sp.Location = new Point(this.Width-550, 12);
					ticker.Width = sp.Right;

					Label l5 = new Label();
					l5.Location = new Point(1, 2);
					l5.Size = new Size(590, 18);
					l5.Text = "There are no news associated with your account to display.Subscribe with news at ";
					l5.Font = new Font("Verdana", 10);
					l5.ForeColor = Color.FromArgb(39,47,110);

					LinkLabel l6 = new LinkLabel();
					l6.Location = new Point(591, 2);
					l6.Size = new Size(150, 18);
					l6.Text="www.newsticker.example";
					l6.Font = new Font("Verdana", 10);
					l6.LinkColor =Color.FromArgb(39,47,110);
					l6.LinkClicked += new LinkLabelLinkClickedEventHandler(ll_LinkClicked);

					sp.Controls.Add(l5);
					sp.Controls.Add(l6);
					ticker.Controls.Add(sp);

				}
else
{
				// This loop is to add textticker and imageticker in to ticker-1
				// to form ticker-2 and create left panel as seen
				i = 5;
				// i starts at 5 and after each item moves past the panel, a 5 gap, the separator
				// and another 5, so items land at 5, 206, 407 and so on.
				for (int iC = 0; iC < newsTitle.Length; iC++)
				{					
					sp = new Panel();
					sp.Name = "panel" + iC;
					sp.Size = new Size(190, 34);//To ticker-1
					sp.Location = new Point(i, 2);
					
					sp.BorderStyle = BorderStyle.None;
					// A link in Tag is what l_Click tries to open when the item is clicked.
					if(newsLinks[iC] != null && newsLinks[iC] != string.Empty)
					{
							sp.Tag = newsLinks[iC];
					}
					// beginning for creation of textticker1
					l = new Label();
					// Title label sits right of the 40-pixel picture at x 43; the section line
					// goes beneath it at y 22.
					l.Name = "label" + iC;
					l.Size = new Size(140, 24);
					
					l.Location = new Point(43, 0);
					l.AutoSize = false;
					l.TextAlign = ContentAlignment.TopLeft;
					l.Font = new Font("Verdana", 7, FontStyle.Bold);
					
					// news title 
					newLable = new Label();
					newLable.Name = "label" + iC;
					newLable.Size = new Size(140, 12);
					newLable.Location = new Point(43, 22);
					newLable.AutoSize = false;
					newLable.TextAlign = ContentAlignment.TopLeft;
					newLable.Font = new Font("Verdana", 7);

					// Titles are cut to 58 characters by Truncate; a null or empty title leaves
					// both text lines blank.
					if (newsTitle[iC] != null && newsTitle[iC] != string.Empty)
					{
						//To be placed in ticker-1 in two lines
						l.Text = Truncate(newsTitle[iC], 58);
						newLable.Text = sectionNames[iC] + "   " + channelNames[iC];
						l.ImageKey = sectionNames[iC];	
					}

					// The accessibility properties carry the user id, news id and status that
					// l_Click hands to the description dialog; missing values leave them null.
					if (newsLinks[iC] != null)
					{
						l.Tag = newsLinks[iC];
						l.AccessibleName = userIds[iC];//user id
						
					}

					if (ids[iC] != null && ids[iC] != string.Empty)
					{
						l.AccessibleDefaultActionDescription = ids[iC];//news id
					}

					if (status[iC] != null && status[iC] != string.Empty)
					{
						l.AccessibleDescription = status[iC];
					}	
					
					// Hover handlers pause scrolling so the item can be clicked while it stands
					// still.
					l.Click += new EventHandler(l_Click);
					l.MouseHover +=new EventHandler(l_MouseHover);
					l.MouseLeave +=new EventHandler(l_MouseLeave);

					// end

					// beginning for creation of imageticker1
					pb = new System.Windows.Forms.PictureBox();
					pb.Name = "pb" + iC;
					pb.Size = new Size(40, sp.Height);//To ticker-1
					pb.Location = new Point(0, 0);
					pb.BorderStyle = System.Windows.Forms.BorderStyle.None;
					pb.BackColor = Color.Black;
					pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;

					string fileName = null;

					// Any text type other than "1" shows the channel logo found for the item; type
					// "1" shows the image named in textofAdv across the whole item panel.
					if (textTypes[iC] != "1")
					{
						fileName = imageList[iC];
						// Keeps only the text after the last slash or backslash as the local file
						// name, e.g. "a/b/logo.png" gives "logo.png"; with no separator the index
						// is -1, plus 1 gives 0, and the whole name is kept.
						fileName = fileName.Substring(fileName.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
						// Images are cached in the program folder and downloaded only when
						// missing, so each image needs a distinct file name.
						if (!File.Exists(applicationDirectory + "\\" + fileName))
						{
							DownloadImage dlImage = new DownloadImage();
							dlImage.Download(imageList[iC], applicationDirectory + "\\" + fileName);
						}
						// A bitmap loaded from a file keeps that file locked while it lives; the
						// Disposed handler below releases it with its picture box.
						System.Drawing.Bitmap newslogoDownloaded = new
						System.Drawing.Bitmap(Path.Combine(applicationDirectory, fileName));
						pb.Image = newslogoDownloaded;
					}
					else // if the advertisement
					{
						pb.BackColor = Color.Transparent;

						l.Text = "Click here to gain points from SCROOLL.";
						l.TextAlign = ContentAlignment.TopLeft;
						l.ForeColor = Color.White;
						l.Font = new Font("Arial", 9, FontStyle.Bold);

						// The image covers the full 190 by 34 panel while both text labels are
						// hidden.
						pb.Size = new Size(sp.Width, sp.Height);
						pb.Location = new Point(0,0);

						this.scroolltoolTip.SetToolTip(pb,"Click to gain points");

						l.Visible = false;
						l.Size = new Size(78, sp.Height);
						l.Location = new Point(pb.Right+1,0);
						newLable.Visible = false;

						fileName = textofAdv[iC];
						fileName = fileName.Substring(fileName.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
						if (!File.Exists(applicationDirectory + "\\" + fileName))
						{
							DownloadImage dlImage = new DownloadImage();
							
							dlImage.Download(textofAdv[iC], applicationDirectory
								+ "\\" + fileName);
						}
						System.Drawing.Bitmap newslogoDownloaded = new
							System.Drawing.Bitmap(Path.Combine(applicationDirectory, fileName));
						pb.Image = newslogoDownloaded;
					}

					// pb.Tag ends as the link when there is one, otherwise the title; l_Click
					// opens only http or https tags.
					if (newsTitle[iC] != null && newsTitle[iC] != string.Empty)
					{
						pb.Tag = newsTitle[iC];
					}
					if(newsLinks[iC] != null && newsLinks[iC] != string.Empty)
					{
						pb.Tag = newsLinks[iC];
						pb.AccessibleName = userIds[iC];
					}

					if (ids[iC] != null && ids[iC] != string.Empty)
					{
						pb.AccessibleDefaultActionDescription = ids[iC];
					}

					if (status[iC] != null || pointsOfAdv[iC] != null || textofAdv[iC] != null)
					{
						pb.AccessibleDescription = status[iC];
						pb.AccessibleDescription = pointsOfAdv[iC];
						pb.Name = textofAdv[iC];
						
					}
					// A click on the picture goes through pb_MouseClick to l_Click, so both parts
					// of an item react the same.
					pb.MouseClick += new MouseEventHandler(pb_MouseClick);
					// the bitmap goes with the picture box when its panel is disposed
					System.Drawing.Image picture = pb.Image;
					pb.Disposed += delegate { picture.Dispose(); };
					pb.MouseHover +=new EventHandler(l_MouseHover);
					pb.MouseLeave +=new EventHandler(l_MouseLeave);
									
					// end

					sp.Controls.Add(l);// To ticker-1
					sp.Controls.Add(pb);// To ticker-1
					sp.Controls.Add(newLable);// To ticker-1 


					System.Diagnostics.Debug.WriteLine("Adding Panel :" + sp.Name);
					ticker.Controls.Add(sp);
					i = i + sp.Width + 5;

					// this loop is to create line separator and to add in to newticker-2
					vl = new Label();
					vl.Name = "Verticalline" + iC;
					System.Diagnostics.Debug.WriteLine("Adding Vertical line :" + vl.Name);
					vl.Size = new Size(1, 38);
					// The separator stands in the gap after its panel, e.g. after the first item i
					// is 200 and the next panel starts at 206.
					vl.Location = new Point(i, 1);
					vl.BorderStyle = BorderStyle.Fixed3D;
					ticker.Controls.Add(vl);						
					i = i + vl.Width + 5;
				}
}
				//set double buffered
				this.DoubleBuffered = true;
				// Set again on each build; with the double buffer these styles reduce flicker
				// during the one-pixel moves.
				this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
				this.SetStyle(ControlStyles.OptimizedDoubleBuffer,true);
				this.SetStyle(ControlStyles.ResizeRedraw,true);
				this.SetStyle(ControlStyles.UserPaint,true);

				return ticker;
			}
			catch(Exception excpCreateTicker)
			{
				throw excpCreateTicker;
			}
			finally
			{
				GC.Collect();
			}
		}		
		
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// not in use
		}

		/// <summary>
		/// Opens the control's Tag in the default browser only when it parses as an absolute http
		/// or https URI; any other tag, or a failed start, lands in the inner catch, which shows
		/// the item's description dialog placed beside the bar.
		/// </summary>
		private void l_Click(object sender, System.EventArgs e)
		{
			try
			{
				Control checkControl = (Control)sender ;				
				linkDescriptionClass = new LinkDesctiption();
				if (checkControl.Tag != null && checkControl.Tag.ToString() != string.Empty)
				{
					try
					{
						Uri link;
						// A plain title or a file path fails this test and goes to the dialog
						// instead.
						if (!Uri.TryCreate(checkControl.Tag.ToString(), UriKind.Absolute, out link)
							|| (link.Scheme != Uri.UriSchemeHttp && link.Scheme != Uri.UriSchemeHttps))
						{
							throw new ArgumentException("Not a web link.");
						}
						System.Diagnostics.Process.Start(link.AbsoluteUri);
					}
					catch (System.Exception ex2)
					{
						if (linkDescriptionClass.Visible)
						{
							linkDescriptionClass.Dispose();
						}
						else
						{
							// The dialog goes 5 pixels right of the bar's left edge, above the bar
							// when it sits in the lower half of the working area and 50 pixels
							// below its top otherwise.
							int x2 = this.Left + 5;
							int y2;
							if (this.Top > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2)
							{
								y2 = this.Top - linkDescriptionClass.Height - 2;
							}
							else
							{
								y2 = this.Top + 50;
							}
							if (x2 > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2)
							{
								// With a 1280 work area, an 875-wide bar and a 300-wide dialog, x2
								// = 1280 - 875 - 300 - 15 = 90.
								x2 = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width - linkDescriptionClass.Width - 15;
							}
							// The ids set in ticker are read back here; a null one throws on
							// ToString and reaches the outer catch, which shows the message.
							linkDescriptionClass = new LinkDesctiption(checkControl.Tag.ToString(), checkControl.AccessibleDescription, checkControl.Name, x2, y2, checkControl.AccessibleDefaultActionDescription.ToString(), checkControl.AccessibleDescription.ToString(), checkControl.AccessibleName.ToString());
							linkDescriptionClass.ShowDialog(this);
							// Runs after the dialog closes, so each item in a built strip opens
							// its dialog once.
							checkControl.Enabled = false;
						}
					}
				}
			}
			catch (System.Exception exception)
			{
				ScroollMessageBox.Show(exception.Message, "nocancelbutton");
			}
			finally
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// Suspends the scroll thread when it is in a wait state, which holds while it sleeps
		/// between steps or waits on Invoke, and stops movement while the pointer is over the item.
		/// </summary>
		private void l_MouseHover(object sender, System.EventArgs e)
		{
			//suspend threads
				if((threadTextLeftDirection.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0)
				{
					threadTextLeftDirection.Suspend();
				}

			
			//change cursor
			Control ctrl = (Control)sender;
			ctrl.Cursor = Cursors.Hand;
		}

		private void l_MouseLeave(object sender, System.EventArgs e)
		{
			//resume threads
			if((threadTextLeftDirection.ThreadState & System.Threading.ThreadState.Suspended) != 0)
				threadTextLeftDirection.Resume();
			
			//reset cursor
			Control ctrl = (Control)sender;
			ctrl.Cursor = Cursors.Default;
		}
		
		private void pb_MouseClick(object sender,EventArgs e)
		{
			// Picture clicks share the label handler, including its link check and dialog.
			l_Click(sender,e);			
		}
		
		private void pb_MouseHover(object sender, System.EventArgs e)
		{
			l_MouseHover(sender,e);
		}

		private void pb_MouseLeave(object sender, System.EventArgs e)
		{
			l_MouseLeave(sender,e);
		}
				
		/// <summary>
		/// Loads the session file under sessionFileLock and rebuilds every item array: they are
		/// sized by the count of UserCurrentView nodes and filled by each item's position under
		/// tickerData, while points, session id, version and the channel-name-to-image table are
		/// read from the root. Any error, including a version that differs from the running product
		/// version, is shown and rethrown.
		/// </summary>
		public void RSSXmlParsing()
		{	
			try
			{
				string applicationDirectory = Path.GetDirectoryName(Application.ExecutablePath);
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;

                lock (sessionFileLock)
                    doc.Load(applicationDirectory + @"\ScroollSessionInfo.scrooll");
				
				XmlNodeList list =  doc.SelectNodes("/com.cynozo.ticker.model.TickerXmlObject");
				
				string version = "";

				XmlNodeList list2 =  doc.SelectNodes("/com.cynozo.ticker.model.TickerXmlObject/tickerData/UserCurrentView");

				// Every item array gets one slot per item, so index j below lines up with iC in
				// ticker.
				imageList = new string[list2.Count];
				newsLinks = new string[list2.Count];
				newsTitle = new string[list2.Count];
				textTypes = new string[list2.Count];
				userIds = new string[list2.Count];
				sectionNames = new string[list2.Count];
				channelNames = new string[list2.Count];
				pointsOfAdv = new string[list2.Count];
				textofAdv  = new string[list2.Count];

				// a slot for each channel image that the feed lists
				int channelCount = doc.SelectNodes("/com.cynozo.ticker.model.TickerXmlObject/channelImageUrl/*").Count;
				// Filled in document order, one url and one name per channel entry, so the n-th
				// url belongs to the n-th name.
				iconUrls = new string[channelCount];
				iconNames = new string[channelCount];
				int iconUrlIndex = 0;
				int iconNameIndex = 0;
				ids = new string[list2.Count];
				status = new string[list2.Count];

				foreach (XmlNode node in list)
				{
					for (int i = 0; i < node.ChildNodes.Count; i++)
					{
						if (node.ChildNodes[i].Name == "tickerData")
						{
							XmlNode childNode = node.ChildNodes[i];

							// j is the item's position under tickerData and indexes every item
							// array.
							for (int j = 0; j < childNode.ChildNodes.Count; j++)
							{
								XmlNode userNode = childNode.ChildNodes[j];

								for (int k = 0; k < userNode.ChildNodes.Count; k++)
								{

									if (userNode.ChildNodes[k].Name == "id")
									{
										ids[j] = userNode.ChildNodes[k].InnerText;										
									}

									if (userNode.ChildNodes[k].Name == "status")
									{
										// Status is reduced to two values: "0" stays "0" and
										// anything else becomes "1".
										if (userNode.ChildNodes[k].InnerText == "0")
										{
											status[j] = userNode.ChildNodes[k].InnerText;	
										}
										else
										{
											status[j] = "1";
										}										
									}

									if (userNode.ChildNodes[k].Name == "textType")
									{
										textTypes[j] = userNode.ChildNodes[k].InnerText;	
									}
				 
									if (userNode.ChildNodes[k].Name == "displayText")
									{
										newsTitle[j] = userNode.ChildNodes[k].InnerText;
									}

									if (userNode.ChildNodes[k].Name == "NewsLink")
									{
										newsLinks[j] = userNode.ChildNodes[k].InnerText;
									}

									if (userNode.ChildNodes[k].Name == "userId")
					 
									{

										userIds[j] = userNode.ChildNodes[k].InnerText;
									}

									if (userNode.ChildNodes[k].Name == "newsSection")
									{

									    sectionNames[j] = userNode.ChildNodes[k].InnerText;

									}
					 
									if (userNode.ChildNodes[k].Name == "newsChannel")
									{
										channelNames[j] =  userNode.ChildNodes[k].InnerText;						
						 
										// Picks the item's logo by channel name; with no match
										// imageList[j] stays null. The table is filled when the
										// root loop reaches channelImageUrl, so only a
										// channelImageUrl node placed before tickerData can supply
										// matches.
										for(int imgIndex =0; imgIndex < iconNames.Length;
											imgIndex++)
										{
											if(userNode.ChildNodes[k].InnerText == iconNames[imgIndex])
											{
												this.imageList[j] = this.iconUrls[imgIndex];
												break;
											}

										}
									}

									if (userNode.ChildNodes[k].Name == "adPoints")
									{
										pointsOfAdv[j] = userNode.ChildNodes[k].InnerText;
					 
									}

									if (userNode.ChildNodes[k].Name == "displayText2")
									{
										textofAdv[j] = userNode.ChildNodes[k].InnerText;
									}
					 
								}
							}
						}

						if (node.ChildNodes[i].Name == "points")
						{
							// Convert.ToInt32 throws on non-numeric text, which ends parsing
							// through the catch below.
							this.totalPoints = System.Convert.ToInt32(node.ChildNodes[i].InnerText);
						}

						if (node.ChildNodes[i].Name == "sessionId")
						{
							this.sid = node.ChildNodes[i].InnerText;										
						}

						if (node.ChildNodes[i].Name == "version")
						{
							version = node.ChildNodes[i].InnerText;										
						}

						if (node.ChildNodes[i].Name == "channelImageUrl")
						{
							XmlNode iconNode =  node.ChildNodes[i];

							for(int j=0; j < iconNode.ChildNodes.Count; j++)
							{
								XmlNode channelImageNode = iconNode.ChildNodes[j];

								for(int k=0; k < channelImageNode.ChildNodes.Count;
									k++)
								{
									if(channelImageNode.ChildNodes[k].Name == "url")
									{
										iconUrls[iconUrlIndex] = channelImageNode.ChildNodes[k].InnerText;
										// The index stops at the last slot, so a surplus url
										// overwrites the last one instead of running past the
										// array.
										if(iconUrlIndex < iconUrls.Length - 1)
										{
											iconUrlIndex = iconUrlIndex+1;
										}
									}

									if(channelImageNode.ChildNodes[k].Name == "name")
									{
										iconNames[iconNameIndex] = channelImageNode.ChildNodes[k].InnerText;
										if(iconNameIndex < iconNames.Length - 1)
										{
											iconNameIndex = iconNameIndex+1;
										}
									}
								}
							}
						}
					}
				}

				// Exact string compare with Application.ProductVersion; a missing version node
				// leaves "" and fails too.
				if (!version.Equals(System.Windows.Forms.Application.ProductVersion))
				{
					throw new System.Exception("This version is no longer supported, please install new version of the product");
				}
			}
			catch(Exception exceptionRSS)
			{
				ScroollMessageBox.Show(exceptionRSS.Message,"Nocancelbutton");
				throw exceptionRSS;
			}
			finally
			{
				GC.Collect();
			}

		}		
		
		/// <summary>
		/// Cuts to at most length characters, e.g. a 70-character title with length 58 keeps its
		/// first 58; a null source throws.
		/// </summary>
		public static string Truncate(string source, int length)
		{
			if (source.Length > length)
			{
				source = source.Substring(0, length);
			}
			return source;
		}

		private void scroollnotifyIcon_Click(object sender, EventArgs e)
		{
			// The tray icon has no context menu until its first click attaches one.
			this.scroollnotifyIcon.ContextMenuStrip = scroollcontextMenuStrip;
		}

		/// <summary>
		/// The login item's text doubles as the login state. Logout unregisters the bar, hides it,
		/// clears loggedIn, deletes the session and user files, resets the menu texts and sends a
		/// logout request; Login opens the login form only when the bar is minimized or hidden,
		/// then hides the tray icon.
		/// </summary>
		private void logintoolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				string applicationDirectory = Path.GetDirectoryName(Application.ExecutablePath);

				if (logintoolStripMenuItem.Text == "Logout")
				{
					this.Edge = AppBarEdges.Float;

					this.WindowState = FormWindowState.Minimized;
					this.Hide();
					// Each worker tests this before its sleep, so one already sleeping finishes
					// its current pass before ending, up to ten minutes for EarnPoint.
					loggedIn = false;
					// The files go before the logout request, whose response is not read.
					System.IO.File.Delete(applicationDirectory + @"\ScroollSessionInfo.scrooll");
					System.IO.File.Delete(applicationDirectory + @"\ScroollUserInfo.scrooll");
					
					logintoolStripMenuItem.Text = "Login";

					minimizetoolStripMenuItem.Text = "Show";
					welcomeStripMenuItem.Text = "Hi Guest";
					minimizetoolStripMenuItem.Enabled = false;

					this.scroollnotifyIcon.Text = "Scrooll";

					string urlLogOut = "http://" + animationClass.IPandPort + "/scrooll/main/login/logout.do";
					string postStringLogOut = "sid=" + sid;
					animationClass.GetUrlResponseStream(urlLogOut, postStringLogOut);
				}
				else if (logintoolStripMenuItem.Text == "Login")
				{
					// Mono goes on reporting Normal for a window hidden right after it was minimized
					if (this.WindowState == FormWindowState.Minimized || !this.Visible)
					{
						Login loginClass = new Login();
						loginClass.Show();

						this.scroollnotifyIcon.Visible = false;
					}
				}			
			}
			catch(System.Exception exceptionLoginToolstrip)
			{
				MessageBox.Show(exceptionLoginToolstrip.StackTrace);
			}
			finally
			{
				GC.Collect();
			}
		}

		private void settingstoolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same placement and dialog as clicking the settings icon.
			this.lblSettings_Click(sender, e);
		}

		private void helptoolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("www.newsticker.example/scrooll/main/content/gettingStarted.do");
		}

		private void abouttoolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("www.newsticker.example/scrooll/main/content/aboutus.do");
		}

		private void exittoolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same shutdown as lblExit_Click_1 but without a logout request.
			this.scroollnotifyIcon.Visible = false;
			this.Edge = AppBarEdges.Float;
			System.Environment.Exit(0);
		}

		/// <summary>
		/// Applies stored settings after the form loads: with the settings file in the current
		/// directory it takes the tray name, speed, edge and colors from the table; otherwise it
		/// uses speed 20, a white background and dark blue borders. Setting Edge here is what first
		/// registers the bar with the shell.
		/// </summary>
		private void Ticker1_Load(object sender, System.EventArgs e)
		{
			try
			{
				scroolSettings =  this.animationClass.Settings();
				if (System.IO.File.Exists(Environment.CurrentDirectory + "\\MelrezaSettingsInfo.melreza"))
				{
					this.scroollnotifyIcon.Text = "Hi " + (string)this.scroolSettings["UserID"];
					Speed = System.Convert.ToInt32((string)this.scroolSettings["melrezaSpeed"]);
					// "1" docks to the bottom; any other value, including a missing key, docks to
					// the top.
					if ((string)this.scroolSettings["melrezaPosition"] == "1")
					{
						this.Edge = AppBarEdges.Bottom;
					}
					else
					{
						this.Edge = AppBarEdges.Top;
					}

					// FromHtml accepts forms such as "#FFFFFF" or a color name; a value it cannot
					// read throws and skips the rest of this branch through the catch.
					this.BackColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["backgroundColor"]);

					this.label2.BackColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["borderColor"]);
					this.label5.BackColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["borderColor"]);
					this.label6.BackColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["borderColor"]);
					this.label7.BackColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["borderColor"]);
					this.lblDrag.BackColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["borderColor"]);
					this.pnlRight.BackColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["borderColor"]);
					this.lblPointsright.BackColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["borderColor"]);

					// Recolors only controls named "lab..." inside item panels named "panel..." in
					// each strip; pictures and separators keep their colors.
					foreach (Control ctrl in this.centerPanel.Controls)
					{
						if (ctrl.Name.StartsWith("MainPanel"))
						{
							foreach (Control child in ctrl.Controls)
							{
								if (child.Name.StartsWith("panel"))
								{
									foreach (Control grandChild in child.Controls)
									{
										if (grandChild.Name.StartsWith("lab"))
										{
											grandChild.ForeColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["textColor"]);
										}
									}
								}
							}
						}
					}

					foreach (Control ctrl in this.centerPanel.Controls)
					{
						if (ctrl.Name.StartsWith("SecondPanel"))
						{
							foreach (Control child in ctrl.Controls)
							{
								if (child.Name.StartsWith("panel"))
								{
									foreach (Control grandChild in child.Controls)
									{
										if (grandChild.Name.StartsWith("lab"))
										{
											grandChild.ForeColor = System.Drawing.ColorTranslator.FromHtml((string)scroolSettings["textColor"]);
										}
									}
								}
							}
						}
					}

				}
				else
				{
					// Speed falls back to 20 ms per step.
					Speed = 20;
					System.Convert.ToInt32((string)this.scroolSettings["melrezaSpeed"]);
					if ((string)this.scroolSettings["melrezaPosition"] == "1")
					{
						this.Edge = AppBarEdges.Bottom;
					}
					else
					{
						this.Edge = AppBarEdges.Top;
					}

					this.BackColor = Color.White;

					this.label2.BackColor = System.Drawing.Color.FromArgb(39, 47, 110);
					this.label5.BackColor = System.Drawing.Color.FromArgb(39, 47, 110);
					this.label6.BackColor = System.Drawing.Color.FromArgb(39, 47, 110);
					this.label7.BackColor = System.Drawing.Color.FromArgb(39, 47, 110);

					foreach (Control ctrl in this.centerPanel.Controls)
					{
						if (ctrl.Name.StartsWith("MainPanel"))
						{
							foreach (Control child in ctrl.Controls)
							{
								if (child.Name.StartsWith("panel"))
								{
									foreach (Control grandChild in child.Controls)
									{
										if (grandChild.Name.StartsWith("lab"))
										{
											grandChild.ForeColor = System.Drawing.Color.FromArgb(39, 47, 110);
										}
									}
								}
							}
						}
					}
				}
			}
			catch (System.Exception exception)
			{
				MessageBox.Show(exception.StackTrace, "ScroollApp");
			}
			finally
			{
				GC.Collect();
			}
		}
		
		#region Appbar methods new one

		/// <summary>
		/// Registers the window as an appbar using the callback message id after saving its size
		/// and location, then sizes it whatever the shell answered; a second call while registered
		/// returns true at once.
		/// </summary>
		private bool AppbarNew()
		{
			if (this.CallbackMessageID == 0)
				throw (new System.Exception("CallbackMessageID is 0"));

			if (IsAppbarMode)
				return true;

			// Saved before registering; SizeAppBar takes the thickness from here and AppbarRemove
			// restores from here.
			m_PrevSize = this.Size;
			m_PrevLocation = this.Location;

			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint) Marshal.SizeOf(abd);
			abd.hWnd = this.Handle;
			abd.uCallbackMessage = this.CallbackMessageID;
			
			uint ret = ShellApi.SHAppBarMessage((uint) AppBarMessages.New, ref abd);
			
			// A nonzero result from the New message means the shell accepted the registration.
			if (ret == 0)
				IsAppbarMode = false;
			else
				IsAppbarMode = true;
			
			SizeAppBar();
			return IsAppbarMode;
		}
		
		/// <summary>
		/// Unregisters and puts back the saved size and location; IsAppbarMode is cleared even if
		/// the shell reports failure.
		/// </summary>
		private bool AppbarRemove()
		{
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			abd.hWnd = this.Handle;

			uint returnValue = ShellApi.SHAppBarMessage((uint) AppBarMessages.Remove, ref abd);
			this.IsAppbarMode = false;

			this.Size = m_PrevSize;
			this.Location = m_PrevLocation;

			return (returnValue == 0)? false: true;
		}
		
		/// <summary>
		/// Sends a proposed rectangle for the current edge; the shell adjusts it around other bars
		/// and the result is copied back into appRect.
		/// </summary>
		private void AppbarQueryPos(ref ShellApi.RECT appRect)
		{
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			abd.hWnd = this.Handle;
			abd.uEdge =(uint) this.m_Edge;
			abd.rc = appRect;
			
			ShellApi.SHAppBarMessage((uint) AppBarMessages.QueryPos, ref abd);
			appRect = abd.rc;
		}

		/// <summary>Sets the size and screen position of the appBar.
		/// </summary>
		/// <param name="appRect"></param>
		private void AppbarSetPos(ref ShellApi.RECT appRect)
		{
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			abd.hWnd = this.Handle;
			abd.uEdge =(uint) this.m_Edge;
			abd.rc = appRect;		
			
			// The shell may adjust the rectangle again; copying it back lets SizeAppBar move the
			// window to the space actually reserved.
			ShellApi.SHAppBarMessage((uint) AppBarMessages.SetPos, ref abd);
			appRect = abd.rc;
		}

		/// <summary>Called when an active window is needed on an appBar. </summary>
		private void AppbarActivate()
		{
			// WndProc calls this on each WM_ACTIVATE while the bar is registered.
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			abd.hWnd = this.Handle;
			
			ShellApi.SHAppBarMessage((uint) AppBarMessages.Activate, ref abd);
		}
		
		private void AppbarWindowPosChanged()
		{
			// WndProc calls this on each WM_WINDOWPOSCHANGED while the bar is registered.
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			abd.hWnd = this.Handle;
			
			ShellApi.SHAppBarMessage((uint) AppBarMessages.WindowPosChanged, ref abd);
		}

		/// <summary>Registers or unregisters the autoHide bar
		/// for the current edge.
		/// </summary>
		/// <param name="hideValue"></param>
		/// <returns></returns>
		private bool AppbarSetAutoHideBar(bool hideValue)
		{
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			abd.hWnd = this.Handle;
			abd.uEdge =(uint) this.m_Edge;
			// 1 registers the bar as autohide for its edge, 0 unregisters it.
			abd.lParam = (hideValue == true)? 1: 0;
			
			uint returnValue =  ShellApi.SHAppBarMessage((uint) AppBarMessages.SetAutoHideBar, ref abd);
			return (returnValue == 0? false: true);
		}
			
		/// <summary>Called by the system to determine if an autoHidden 
		/// appBar exists for a given edge.
		/// </summary>
		/// <param name="edge"></param>
		/// <returns></returns>
		private IntPtr AppbarGetAutoHideBar(AppBarEdges edge)
		{
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			// Only the edge is filled in; the result is the handle of that edge's autohide bar, or
			// zero when there is none.
			abd.uEdge =(uint) edge;
			return (IntPtr) ShellApi.SHAppBarMessage((uint) AppBarMessages.GetAutoHideBar, ref abd);
		}
		
		/// <summary>Gets the taskbar state as one of the AppBarStates</summary>
		private AppBarStates AppbarGetTaskbarState()
		{
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			
			//we get appbarstates as Uint in SHAppBarMessage
			uint appBarState = ShellApi.SHAppBarMessage((uint) AppBarMessages.GetState, ref abd);

			// Bits beyond AutoHide and AlwaysOnTop pass through the cast unchanged.
			return (AppBarStates) appBarState;
		}
		
		/// <summary>Used to set the taskbar state.</summary>
		private void AppbarSetTaskbarState(AppBarStates state)
		{
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			// The state flags go in lParam.
			abd.lParam = (int) state;
			ShellApi.SHAppBarMessage((uint) AppBarMessages.SetState, ref abd);
		}
		
		/// <summary>Called to get the rectangle of the Taskbar. </summary>
		/// <param name="taskRect"></param>
		private void AppbarGetTaskbarPos(out ShellApi.RECT taskRect)
		{
			ShellApi.APPBARDATA abd = new ShellApi.APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf(abd);
			ShellApi.SHAppBarMessage((uint)AppBarMessages.GetTaskBarPos, ref abd);
			// The taskbar's rectangle comes back in rc.
			taskRect = abd.rc;
		}

		private uint RegisterCallbackMessage()
		{
			// RegisterWindowMessage returns the same id for the same string, so a new GUID gives
			// an id no other window shares; 0 means failure, which the constructor turns into an
			// exception.
			return ShellApi.RegisterWindowMessage(Guid.NewGuid().ToString());
		}

		/// <summary>Sizes and positions the appBar at its edge.</summary>
		private void SizeAppBar()
		{
			// Proposes a full-length strip along the edge with the thickness from m_PrevSize, lets
			// the shell adjust it, re-derives the far side from the side the shell kept, reserves
			// that rectangle and moves the window into it.
			ShellApi.RECT appRect = new ShellApi.RECT();

			if (this.m_Edge == AppBarEdges.Left || this.m_Edge == AppBarEdges.Right)
			{
				appRect.top = 0;
				appRect.bottom = SystemInformation.PrimaryMonitorSize.Height;
                if (this.m_Edge == AppBarEdges.Left)
                {
				    appRect.right = m_PrevSize.Width;
    			}
                else
                {
                    appRect.right = SystemInformation.PrimaryMonitorSize.Width;
                    appRect.left = appRect.right - m_PrevSize.Width;
                }

			}
			else
			{
				appRect.left = 0;
				appRect.right = SystemInformation.PrimaryMonitorSize.Width;
 
                if (this.m_Edge == AppBarEdges.Top)
                {
                    // A 42-high bar at the top of a 1280 by 1024 screen proposes 0,0 to 1280,42.
                    appRect.bottom = m_PrevSize.Height;
                }
                else
                {
                    appRect.bottom = SystemInformation.PrimaryMonitorSize.Height;
                    // At the bottom of a 1024-high screen a 42-high bar proposes top = 1024 - 42 =
                    // 982.
                    appRect.top = appRect.bottom -  m_PrevSize.Height;
                }
			}

			// If another bar holds this edge, the rectangle comes back moved inward, e.g. a
			// 40-high taskbar at the bottom gives bottom 984.
			AppbarQueryPos(ref appRect);
        
        
			switch (m_Edge)
			{
				case AppBarEdges.Left:
					appRect.right = appRect.left + m_PrevSize.Width;
					break;
				case AppBarEdges.Right:
					appRect.left = appRect.right - m_PrevSize.Width;
					break;
				case AppBarEdges.Top:
					// The shell may also shrink the rectangle; rebuilding the far side from the
					// near one keeps the thickness, e.g. top 40 gives bottom 82.
					appRect.bottom = appRect.top + m_PrevSize.Height;
					break;
				case AppBarEdges.Bottom:
					appRect.top = appRect.bottom - m_PrevSize.Height;
					break;
			}

			AppbarSetPos(ref appRect);

			Location = new Point(appRect.left,appRect.top);
			// A size change here raises OnSizeChanged, which calls SizeAppBar again while
			// registered; it settles once a pass leaves the size unchanged.
			Size = new Size(appRect.right-appRect.left,appRect.bottom-appRect.top);
		}
		
		
		#endregion

		#region OnEvent handlers
		/// <summary>
		/// Handles the registered callback: resizes on PosChanged, follows the taskbar's
		/// always-on-top bit on StateChange, drops behind other windows while a full-screen window
		/// is open, and hides while windows are being arranged.
		/// </summary>
		private void OnAppbarNotification(ref Message msg)
		{
			AppBarStates state;

			switch ((AppBarNotifications) (int) msg.WParam)
			{
				case AppBarNotifications.PosChanged:
					SizeAppBar();
					break;
				case AppBarNotifications.StateChange:
					state = AppbarGetTaskbarState();
                    if ((state & AppBarStates.AlwaysOnTop) != 0)
                    { 
                        TopMost = true;                 
                        this.BringToFront();
                    }
                    else 
                    { 
                        TopMost = false;
                        this.SendToBack();
                    }
					break;
				case AppBarNotifications.FullScreenApp:
					// if fullscreen ... set to back of all windows
                    if (((uint) msg.LParam) != 0)
                    {
                        TopMost = false;
                        SendToBack();
                    }
                    else
                    {
                        state = AppbarGetTaskbarState();
                        if ((state &  AppBarStates.AlwaysOnTop) != 0)
                        {
                            TopMost = true;
                            BringToFront();
                        }
                        else
                        {
                            TopMost = false;
                            SendToBack();
                        }
                    }

                    break;
                
				case AppBarNotifications.WindowArrange:
					// Nonzero marks the start of an arrange, zero its end.
					if (((uint)msg.LParam) != 0) 
						this.Visible = false;
					else 
						this.Visible = true;
						break;
			}
		}	

        /// <summary>
        /// The default procedure computes the hit code first; the border facing the screen's
        /// interior and the close box keep their code and go on to base.WndProc, while every other
        /// result is returned as HTCLIENT at once, so caption drags and resizes from the other
        /// borders do not occur.
        /// </summary>
        private void OnNcHitTest(ref Message msg)
        {
            DefWndProc(ref msg);
            if(m_Edge==AppBarEdges.Top && (MousePositionCodes) msg.Result == MousePositionCodes.HTBOTTOM)
                0.ToString();
            else if(m_Edge==AppBarEdges.Bottom && (MousePositionCodes) msg.Result == MousePositionCodes.HTTOP)
                0.ToString();
            else if(m_Edge==AppBarEdges.Left && (MousePositionCodes) msg.Result== MousePositionCodes.HTRIGHT)
                0.ToString();
            else if(m_Edge==AppBarEdges.Right && (MousePositionCodes) msg.Result == MousePositionCodes.HTLEFT)
                0.ToString();
            else if((MousePositionCodes) msg.Result== MousePositionCodes.HTCLOSE)
                0.ToString();
            else
            {
                // treat the hit as client area
                msg.Result = (System.IntPtr)(int)MousePositionCodes.HTCLIENT;
                return;
            }
            base.WndProc(ref msg);
        }		
		#endregion

		/// <summary>
		/// While registered, the callback id goes to OnAppbarNotification and then to base.WndProc,
		/// activate and position changes are passed to the shell before normal handling, and hit
		/// tests are handled only by OnNcHitTest.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{
			//we listen to a couple extra messgaes if we are in appbar mode.
			if (IsAppbarMode) 
			{
                // Registered message ids lie from 0xC000 to 0xFFFF, so comparing the int Msg with
                // the uint id keeps their value.
                if(msg.Msg == CallbackMessageID)
                    OnAppbarNotification(ref msg);
                else if(msg.Msg == (int) WM.ACTIVATE )
                    AppbarActivate();
                else if(msg.Msg == (int) WM.WINDOWPOSCHANGED )
                    AppbarWindowPosChanged();
                else if(msg.Msg == (int) WM.NCHITTEST )
                {
                    OnNcHitTest(ref msg);
                    return;
                }
			}
			base.WndProc (ref msg);
		}
		
		/// <summary>to keep track of previous size.
		/// </summary>		
		protected override void OnLoad(EventArgs e)
		{
			// Saved before base.OnLoad raises Load, where Ticker1_Load first sets Edge.
			m_PrevSize = this.Size;
			m_PrevLocation = this.Location;
			base.OnLoad (e);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Unregisters on an ordinary close; the exit paths set Edge to Float and call
			// Environment.Exit instead.
			this.AppbarRemove();
			base.OnClosing(e);
		}
		
		protected override void OnSizeChanged(EventArgs e)
		{
			// While registered, a resize keeps only the new thickness in m_PrevSize (height on top
			// or bottom, width on the sides) and SizeAppBar recomputes the length along the edge.
			if (IsAppbarMode)
			{
				if (this.m_Edge == AppBarEdges.Top || this.m_Edge == AppBarEdges.Bottom)
					this.m_PrevSize.Height = this.Size.Height;
				else
					this.m_PrevSize.Width = this.Size.Width;
				
				this.SizeAppBar();
			}
			base.OnSizeChanged (e);
		}
        #region Accessors and helpsystem

		// AppBarEdge of FullWindow is the default - Docking at screen edge is optional 
		public AppBarEdges Edge
		{
			get { return m_Edge; }
			// Float unregisters and restores the old window; any other edge registers if needed
			// and then sizes the bar, so moving between edges resizes without registering again.
			set 
			{
				m_Edge = value;
				if (value == AppBarEdges.Float) 
					AppbarRemove();
				else
					AppbarNew();

				if (IsAppbarMode) SizeAppBar();
			}
		}

        /// <summary>
        /// Target of lblDrag's LinkClicked event; the Click overload above is the one that opens
        /// the link.
        /// </summary>
        private void lblDrag_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

		#region Properties
		
		/// <summary>
		/// Float until Ticker1_Load or Position chooses an edge.
		/// </summary>
		private AppBarEdges m_Edge = AppBarEdges.Float;
		/// <summary>
		/// Set once in the constructor; AppbarNew throws while it is 0.
		/// </summary>
		private uint CallbackMessageID = 0;

		/// <summary>
		/// True between a successful AppbarNew and the next AppbarRemove; WndProc and OnSizeChanged
		/// act only while it is set.
		/// </summary>
		private bool IsAppbarMode = false;

		#endregion
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					// The container holds the tray icon, its menu and the tooltip.
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout of an 875 by 42 borderless bar: border strips, the drag label docked
		/// left, the right panel docked right and the center panel between them, plus the tray icon
		/// and a menu whose first item shows the UserID value from the settings table.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ticker1));
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.lblPointsright = new System.Windows.Forms.Label();
            this.lblExit = new System.Windows.Forms.Label();
            this.lblSettings = new System.Windows.Forms.Label();
            this.scroollnotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.scroollcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.welcomeStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logintoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abouttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exittoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hellotoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scroolltoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblDrag = new System.Windows.Forms.LinkLabel();
            this.centerPanel = new System.Windows.Forms.Panel();
            this.pnlRight.SuspendLayout();
            this.scroollcontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(875, 2);
            this.label2.TabIndex = 4;
            this.label2.Text = "label2";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(0, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(875, 2);
            this.label5.TabIndex = 5;
            this.label5.Text = "label5";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(2, 40);
            this.label6.TabIndex = 0;
            this.label6.Text = "label6";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(872, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(2, 40);
            this.label7.TabIndex = 7;
            this.label7.Text = "label7";
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(47)))), ((int)(((byte)(110)))));
            this.pnlRight.Controls.Add(this.lblPointsright);
            this.pnlRight.Controls.Add(this.lblExit);
            this.pnlRight.Controls.Add(this.lblSettings);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(812, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(63, 42);
            this.pnlRight.TabIndex = 14;
            // 
            // lblPointsright
            // 
            this.lblPointsright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(47)))), ((int)(((byte)(110)))));
            this.lblPointsright.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPointsright.ForeColor = System.Drawing.Color.White;
            this.lblPointsright.Location = new System.Drawing.Point(3, 23);
            this.lblPointsright.Name = "lblPointsright";
            this.lblPointsright.Size = new System.Drawing.Size(65, 15);
            this.lblPointsright.TabIndex = 4;
            this.lblPointsright.Text = "No points";
            this.lblPointsright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.scroolltoolTip.SetToolTip(this.lblPointsright, "Total Points");
            // 
            // lblExit
            // 
            this.lblExit.Image = ((System.Drawing.Image)(resources.GetObject("lblExit.Image")));
            this.lblExit.Location = new System.Drawing.Point(38, 3);
            this.lblExit.Name = "lblExit";
            this.lblExit.Size = new System.Drawing.Size(16, 16);
            this.lblExit.TabIndex = 16;
            this.scroolltoolTip.SetToolTip(this.lblExit, "Close");
            this.lblExit.MouseLeave += new System.EventHandler(this.lblExit_MouseLeave);
            this.lblExit.Click += new System.EventHandler(this.lblExit_Click_1);
            this.lblExit.MouseHover += new System.EventHandler(this.lblExit_MouseHover);
            // 
            // lblSettings
            // 
            this.lblSettings.Image = ((System.Drawing.Image)(resources.GetObject("lblSettings.Image")));
            this.lblSettings.Location = new System.Drawing.Point(12, 3);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(16, 16);
            this.lblSettings.TabIndex = 17;
            this.scroolltoolTip.SetToolTip(this.lblSettings, "Settings");
            this.lblSettings.MouseLeave += new System.EventHandler(this.lblSettings_MouseLeave);
            this.lblSettings.Click += new System.EventHandler(this.lblSettings_Click);
            this.lblSettings.MouseHover += new System.EventHandler(this.lblSettings_MouseHover);
            // 
            // scroollnotifyIcon
            // 
            this.scroollnotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.scroollnotifyIcon.BalloonTipText = "Scrooll is running in background...";
            this.scroollnotifyIcon.BalloonTipTitle = "Scrooll";
            this.scroollnotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("scroollnotifyIcon.Icon")));
            this.scroollnotifyIcon.Text = "Scrooll";
            this.scroollnotifyIcon.Visible = true;
            this.scroollnotifyIcon.Click += new System.EventHandler(this.scroollnotifyIcon_Click);
            // 
            // scroollcontextMenuStrip
            // 
            this.scroollcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.welcomeStripMenuItem,
            this.logintoolStripMenuItem,
            this.settingstoolStripMenuItem,
            this.helptoolStripMenuItem,
            this.abouttoolStripMenuItem,
            this.exittoolStripMenuItem});
            this.scroollcontextMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.scroollcontextMenuStrip.Name = "scroollcontextMenuStrip";
            this.scroollcontextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.scroollcontextMenuStrip.Size = new System.Drawing.Size(150, 114);
            Animation animation = new Animation();
			System.Collections.Hashtable settings = animation.Settings();
            // 
            // welcomeStripMenuItem
            // 
            this.welcomeStripMenuItem.Name = "welcomeStripMenuItem";
            this.welcomeStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.welcomeStripMenuItem.Text = "Hi " + settings["UserID"];
            // 
            // logintoolStripMenuItem
            // 
            this.logintoolStripMenuItem.Name = "logintoolStripMenuItem";
            this.logintoolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.logintoolStripMenuItem.Text = "Logout";
            this.logintoolStripMenuItem.Click += new System.EventHandler(this.logintoolStripMenuItem_Click);
            // 
            // settingstoolStripMenuItem
            // 
            this.settingstoolStripMenuItem.Name = "settingstoolStripMenuItem";
            this.settingstoolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.settingstoolStripMenuItem.Text = "Settings";
            this.settingstoolStripMenuItem.Click += new System.EventHandler(this.settingstoolStripMenuItem_Click);
            // 
            // helptoolStripMenuItem
            // 
            this.helptoolStripMenuItem.Name = "helptoolStripMenuItem";
            this.helptoolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.helptoolStripMenuItem.Text = "Help";
            this.helptoolStripMenuItem.Click += new System.EventHandler(this.helptoolStripMenuItem_Click);
            // 
            // abouttoolStripMenuItem
            // 
            this.abouttoolStripMenuItem.Name = "abouttoolStripMenuItem";
            this.abouttoolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.abouttoolStripMenuItem.Text = "About Scrooll";
            this.abouttoolStripMenuItem.Click += new System.EventHandler(this.abouttoolStripMenuItem_Click);
            // 
            // exittoolStripMenuItem
            // 
            this.exittoolStripMenuItem.Name = "exittoolStripMenuItem";
            this.exittoolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.exittoolStripMenuItem.Text = "Exit";
            this.exittoolStripMenuItem.Click += new System.EventHandler(this.exittoolStripMenuItem_Click);
            // 
            // hellotoolStripMenuItem
            // 
            this.hellotoolStripMenuItem.Name = "hellotoolStripMenuItem";
            this.hellotoolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.hellotoolStripMenuItem.Text = "Hello";
            // 
            // minimizetoolStripMenuItem
            // 
            this.minimizetoolStripMenuItem.Name = "minimizetoolStripMenuItem";
            this.minimizetoolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // lblDrag
            // 
            this.lblDrag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(47)))), ((int)(((byte)(110)))));
            this.lblDrag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDrag.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDrag.Image = ((System.Drawing.Image)(resources.GetObject("lblDrag.Image")));
            this.lblDrag.Location = new System.Drawing.Point(0, 0);
            this.lblDrag.Name = "lblDrag";
            this.lblDrag.Size = new System.Drawing.Size(40, 42);
            this.lblDrag.TabIndex = 15;
            this.scroolltoolTip.SetToolTip(this.lblDrag, "Go To Scrooll");
            this.lblDrag.MouseLeave += new System.EventHandler(this.lblDrag_MouseLeave);
            this.lblDrag.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDrag_LinkClicked);
            this.lblDrag.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblDrag_MouseMove);
            this.lblDrag.Click += new System.EventHandler(this.lblDrag_LinkClicked);
            this.lblDrag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblDrag_MouseDown);
            this.lblDrag.MouseHover += new System.EventHandler(this.lblDrag_MouseHover);
            this.lblDrag.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblDrag_MouseUp);
            // 
            // centerPanel
            // 
            this.centerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(47)))), ((int)(((byte)(110)))));
            this.centerPanel.Location = new System.Drawing.Point(40, 0);
            this.centerPanel.Name = "centerPanel";
            this.centerPanel.Size = new System.Drawing.Size(772, 42);
            this.centerPanel.TabIndex = 16;
            this.centerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // Ticker1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(47)))), ((int)(((byte)(110)))));
            this.ClientSize = new System.Drawing.Size(875, 42);
            this.ControlBox = false;
            this.Controls.Add(this.centerPanel);
            this.Controls.Add(this.lblDrag);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ticker1";
            this.ShowIcon = false;
            this.Text = "Scrooll";
            this.Load += new System.EventHandler(this.Ticker1_Load);
            this.pnlRight.ResumeLayout(false);
            this.scroollcontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
        /// <summary>
        /// Delegate type MoveLeft wraps UpdateTicker in for Control.Invoke.
        /// </summary>
        public delegate void UpdateTickerCallback();
    }
}
