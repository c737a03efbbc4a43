/*
 * xUnit tests that drive the ticker's forms against a test server, which ServerFixture starts once
 * per class as a separate process on the configured port and kills afterwards. Each test begins
 * with the session, user info, settings and downloaded icon files removed, and ends by stopping
 * the threads of every Ticker1 and disposing all open forms. A test either logs in through a Login
 * form, as a user would, or stores an edited session answer itself and constructs Ticker1
 * directly, which reads that file. The checks cover login, the docked bar and its items, empty and
 * outdated sessions, item clicks and hover, settings, and logout.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Ticker;
using Xunit;

/* The server stand-in on the loopback port that the tests' config names. */
public class ServerFixture : IDisposable
{
    readonly Process server;

    public ServerFixture()
    {
        // IPandPort is host:port, so the part after the colon is the port, for example 8080 in
        // host:8080.
        string port = ConfigurationManager.AppSettings["IPandPort"].Split(':')[1];
        server = Process.Start(new ProcessStartInfo("mono", "TickerServer.exe " + port)
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        // Up to 100 tries 100 ms apart, about 10 s, until a TCP connection succeeds, so no test
        // posts before the server accepts.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using (new TcpClient("127.0.0.1", int.Parse(port)))
                    return;
            }
            catch (SocketException) { Thread.Sleep(100); }
        }
        throw new Exception("the server stand-in did not start");
    }

    public void Dispose()
    {
        server.Kill();
    }
}

public class TickerTests : IClassFixture<ServerFixture>, IDisposable
{
    // Application.ExecutablePath is the test runner's, which the tests' build puts beside the tests.
    static readonly string appDir = Path.GetDirectoryName(Application.ExecutablePath);
    static readonly string sessionFile = Path.Combine(appDir, "ScroollSessionInfo.scrooll");
    static readonly string userFile = Path.Combine(appDir, "ScroollUserInfo.scrooll");
    static readonly string settingsFile = Path.Combine(appDir, "MelrezaSettingsInfo.melreza");
    readonly Animation animation = new Animation();

    public TickerTests()
    {
        // Settings reads the settings file from the current directory but the user info from the
        // executable's folder; this makes both the same folder the tests write to.
        Environment.CurrentDirectory = appDir;
        // Every test starts logged out with default settings; dailypost.png is removed so a test
        // can check that it is downloaded again.
        foreach (string file in new[] { sessionFile, userFile, settingsFile, Path.Combine(appDir, "dailypost.png") })
            File.Delete(file);
    }

    // Stops the tickers' threads, which otherwise run or sleep for up to ten minutes, and closes every form.
    // The scrolling thread is let finish its last step first: stopped in any other way it shows a message box.
    public void Dispose()
    {
        // A copy, because disposing forms changes OpenForms during the loop.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
        {
            Ticker1 ticker = form as Ticker1;
            if (ticker != null)
            {
                UI.Set(ticker, "loggedIn", false);
                // Waits at most 200 × 10 ms, about 2 s, processing window messages between checks.
                for (int i = 0; i < 200 && ticker.threadTextLeftDirection.IsAlive; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            form.Dispose();
        }
    }

    static Login LoginForm(string userId, string password)
    {
        Login login = new Login();
        login.Show();
        UI.Find<TextBox>(login, "txtUserID").Text = userId;
        UI.Find<TextBox>(login, "txtPassword").Text = password;
        return login;
    }

    static void PressLogin(Login login)
    {
        // Raises OnClick directly, so no mouse input or visible window focus is needed.
        UI.Raise(UI.Find<Control>(login, "cbLogin"), "OnClick", EventArgs.Empty);
    }

    static Ticker1 OpenTicker()
    {
        // Login hides itself and shows the ticker, so exactly one visible Ticker1 must exist;
        // Single fails on none or on several.
        Ticker1 ticker = Application.OpenForms.OfType<Ticker1>().Single(f => f.Visible);
        Application.DoEvents();
        return ticker;
    }

    static Ticker1 LogIn()
    {
        PressLogin(LoginForm("demo", "demo123"));
        return OpenTicker();
    }

    // The server's answer for a new session, changed by edit and stored as the session file.
    void StoreSession(Action<XmlDocument> edit)
    {
        XmlDocument session = new XmlDocument();
        // The same request that Login sends, so the stored file is a real session answer for demo.
        session.LoadXml(animation.GetUrlResponseStream("http://" + animation.IPandPort + "/scrooll/main/login/login.do", "userId=demo&password=demo123"));
        edit(session);
        session.Save(sessionFile);
    }

    static Control[] Items(Ticker1 ticker)
    {
        // Item panels are the children of MainPanel whose names start with panel; any other child
        // is left out.
        Control main = UI.Get<Panel>(ticker, "centerPanel").Controls["MainPanel"];
        return main.Controls.Cast<Control>().Where(c => c.Name.StartsWith("panel")).ToArray();
    }

    [Fact]
    public void LoginAcceptedStoresTheSessionAndOpensTheBar()
    {
        Login login = LoginForm("demo", "demo123");
        PressLogin(login);

        Assert.False(login.Visible);
        Assert.Contains("<sessionId>", File.ReadAllText(sessionFile));
        Assert.Equal("demo", animation.Settings()["UserID"]);
        Assert.True(OpenTicker().Visible);
    }

    [Fact]
    public void LoginRefusedOrEmptySaysSoAndStays()
    {
        Login login = LoginForm("demo", "wrong");
        // The second press, with the password emptied, sends no request and gives the same
        // message.
        Assert.Contains("Login failed", UI.MessageOf(() => PressLogin(login)));
        UI.Find<TextBox>(login, "txtPassword").Text = "";
        Assert.Contains("Login failed", UI.MessageOf(() => PressLogin(login)));

        Assert.True(login.Visible);
        Assert.False(File.Exists(sessionFile));
        Assert.Empty(Application.OpenForms.OfType<Ticker1>());
    }

    [Fact]
    public void BarDocksAtTheTopWithNewsAdvertAndPoints()
    {
        Ticker1 ticker = LogIn();

        Assert.Equal(Ticker1.AppBarEdges.Top, ticker.Edge);
        Assert.Equal(0, ticker.Top);
        Assert.Equal(SystemInformation.PrimaryMonitorSize.Width, ticker.Width);
        // The points label shows the points from the session answer.
        Assert.Equal("100 Points", ticker.lblPointsright.Text);
        // none of its threads keeps the program running once its windows are gone
        Assert.All(new[] { ticker.threadTextLeftDirection, ticker.threadLoadInfo, ticker.threadScroollPoint }, thread => Assert.True(thread.IsBackground));

        Control[] items = Items(ticker);
        Assert.Equal(4, items.Length);
        Assert.Equal("Markets close higher as energy shares rally", items[0].Controls[0].Text);
        Assert.Equal("Business   Daily Post", items[0].Controls[2].Text);
        Assert.NotNull(((PictureBox)items[0].Controls[1]).Image);
        Assert.True(File.Exists(Path.Combine(appDir, "dailypost.png")));

        // The fourth item is the advert: its text control is hidden and its picture is as large as
        // the panel.
        Control advert = items[3];
        Assert.False(advert.Controls[0].Visible);
        Assert.Equal(advert.Size, advert.Controls[1].Size);
        Assert.NotNull(((PictureBox)advert.Controls[1]).Image);
    }

    [Fact]
    public void BarWithoutItemsShowsTheNotice()
    {
        // tickerData is emptied, so the session carries no items.
        StoreSession(session => session.SelectSingleNode("//tickerData").RemoveAll());
        Ticker1 ticker = new Ticker1();
        ticker.Show();

        Control main = UI.Get<Panel>(ticker, "centerPanel").Controls["MainPanel"];
        Control notice = main.Controls[0];
        Assert.StartsWith("There are no news", notice.Controls[0].Text);
        // The notice must end inside MainPanel's width.
        Assert.InRange(notice.Right, 1, main.Width);
    }

    [Fact]
    public void ChannelIconsPastTheTenthAreFoundAndSavedInTheAppFolder()
    {
        StoreSession(session =>
        {
            XmlNode channels = session.SelectSingleNode("//channelImageUrl");
            XmlNode url = channels.SelectSingleNode("*[name='Daily Post']/url");
            // The Daily Post icon URL gets a segment with a backslash, and ten more channels are
            // put in front of it, so the lookup must go past the tenth entry and the icon must
            // still be saved as dailypost.png in the app folder.
            url.InnerText = url.InnerText.Replace("/images/", "/images/icons\\");
            for (int i = 0; i < 10; i++)
                channels.PrependChild(session.CreateElement("channelImage")).InnerXml = "<name>Extra " + i + "</name><url>" + url.InnerText + "</url>";
        });
        Ticker1 ticker = new Ticker1();
        ticker.Show();

        Control[] items = Items(ticker);
        Assert.Equal(4, items.Length);
        Assert.All(items, item => Assert.NotNull(((PictureBox)item.Controls[1]).Image));
        Assert.True(File.Exists(Path.Combine(appDir, "dailypost.png")));
    }

    [Fact]
    public void SessionOfAnotherVersionIsNoLongerSupported()
    {
        StoreSession(session => session.SelectSingleNode("//version").InnerText = "0.9");
        Ticker1 ticker = null;

        // The message comes from the constructor, before any Show, and no items are built.
        Assert.Contains("no longer supported", UI.MessageOf(() => ticker = new Ticker1()));
        Assert.Empty(UI.Get<Panel>(ticker, "centerPanel").Controls);
    }

    [Fact]
    public void ItemWithoutWebLinkOpensItsDescriptionBesideTheBar()
    {
        Ticker1 ticker = LogIn();
        Control title = Items(ticker)[1].Controls[0];
        string shown = null;

        UI.WithDialog<LinkDesctiption>(() => UI.Raise(title, "OnClick", EventArgs.Empty), description =>
        {
            shown = description.Controls[0].Text;
            // The description window opens 50 px below the bar's top, and a click on its label
            // closes it.
            Assert.Equal(ticker.Top + 50, description.Top);
            UI.Raise(description.Controls[0], "OnClick", EventArgs.Empty);
        });

        Assert.StartsWith("Heavy rain is expected", shown);
        // A clicked title stays disabled after its description closes.
        Assert.False(title.Enabled);

        // resting the pointer on another title stops the scroll until the pointer leaves
        Control other = Items(ticker)[0].Controls[0];
        // Suspended is one flag within ThreadState, so it is tested with a mask.
        Func<bool> suspended = () => (ticker.threadTextLeftDirection.ThreadState & System.Threading.ThreadState.Suspended) != 0;
        UI.Raise(other, "OnMouseHover", EventArgs.Empty);
        for (int i = 0; i < 100 && !suspended(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(suspended());
        UI.Raise(other, "OnMouseLeave", EventArgs.Empty);
        // Leaving resumes the scroll at once, so this is asserted without waiting.
        Assert.False(suspended());
    }

    [Fact]
    public void SettingsLoadApplySaveAndTheNextLoadReadsThem()
    {
        // Speed 30 and Start False are stored before login, so the form must show them as loaded.
        new XmlDocument { InnerXml = "<Settings><melrezaSpeed>30</melrezaSpeed><Start>False</Start></Settings>" }.Save(settingsFile);
        Ticker1 ticker = LogIn();
        // The per-user Run key, opened writable; OK with Start checked writes the executable's
        // path under Melreza, and OK with it unchecked removes that value.
        RegistryKey run = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

        UI.WithDialog<Settings>(() => UI.Call(ticker, "lblSettings_Click", null, EventArgs.Empty), settings =>
        {
            TrackBar speed = UI.Find<TrackBar>(settings, "tbSpeed");
            CheckBox start = UI.Find<CheckBox>(settings, "chkStart");
            Assert.Equal(30, speed.Value);
            Assert.False(start.Checked);

            speed.Value = 40;
            start.Checked = true;
            UI.Raise(UI.Find<Control>(settings, "cbOk"), "OnClick", EventArgs.Empty);
            Assert.Equal(Application.ExecutablePath, run.GetValue("Melreza"));
            start.Checked = false;
            UI.Raise(UI.Find<Control>(settings, "cbOk"), "OnClick", EventArgs.Empty);
            Assert.Null(run.GetValue("Melreza"));
            // Cancel after the two OKs keeps what the last OK saved: speed 40 and Start False.
            UI.Raise(UI.Find<Control>(settings, "cbCancel"), "OnClick", EventArgs.Empty);
        });

        Assert.Equal(40, ticker.scroollSpeed);
        Assert.Equal("40", animation.Settings()["melrezaSpeed"]);
        Assert.Equal("False", animation.Settings()["Start"]);

        // A new Ticker1 reads the saved speed and docks at the top again.
        Ticker1 next = new Ticker1();
        next.Show();
        Assert.Equal(40, next.scroollSpeed);
        Assert.Equal(Ticker1.AppBarEdges.Top, next.Edge);
    }

    [Fact]
    public void LogoutDeletesTheFilesEndsTheSessionAndLoginOpensTheForm()
    {
        Ticker1 ticker = LogIn();
        XmlDocument session = new XmlDocument();
        session.Load(sessionFile);
        string sid = session.SelectSingleNode("//sessionId").InnerText;
        ToolStripMenuItem item = UI.Get<ToolStripMenuItem>(ticker, "logintoolStripMenuItem");

        // Logging out hides the bar, deletes both files and renames the menu item to Login.
        item.PerformClick();

        Assert.False(ticker.Visible);
        Assert.False(File.Exists(sessionFile));
        Assert.False(File.Exists(userFile));
        Assert.Equal("Login", item.Text);
        // The server answers an ended session with 401, WebClient throws on it, and
        // GetUrlResponseStream returns null.
        Assert.Null(animation.GetUrlResponseStream("http://" + animation.IPandPort + "/scrooll/user/rewardpoint/main/gainpoints.do", "type=update&userId=demo&sid=" + sid));

        // The same item now opens a visible Login form.
        item.PerformClick();
        Assert.Single(Application.OpenForms.OfType<Login>(), f => f.Visible);
    }
}
