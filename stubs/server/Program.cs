// Stand-in for the ticker's news and points server, which cannot be had here. It listens on a loopback port
// given on the command line and serves only the requests that the ticker makes: login, gainpoints (update and
// fixed), logout, and the image files that its answers name. Users come from data/users.txt, news items,
// channels and the version from data/ticker.xml, images from data/images.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

class Program
{
    static string dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
    static Dictionary<string, string> passwords = new Dictionary<string, string>();
    static Dictionary<string, int> points = new Dictionary<string, int>();
    static Dictionary<string, string> sessions = new Dictionary<string, string>();
    static XmlDocument ticker = new XmlDocument();

    static void Main(string[] args)
    {
        foreach (string line in File.ReadAllLines(Path.Combine(dataDir, "users.txt")))
        {
            string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 3 || line.StartsWith("#"))
                continue;
            passwords[parts[0]] = parts[1];
            points[parts[0]] = int.Parse(parts[2]);
        }
        ticker.Load(Path.Combine(dataDir, "ticker.xml"));

        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
        listener.Start();
        Console.WriteLine("Ticker server stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                Handle(context.Request, context.Response);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }
    }

    static void Handle(HttpListenerRequest request, HttpListenerResponse response)
    {
        string path = request.Url.AbsolutePath;
        Console.WriteLine(request.HttpMethod + " " + path);
        if (request.HttpMethod == "GET" && path.StartsWith("/images/"))
        {
            string file = Path.Combine(dataDir, "images", Path.GetFileName(path));
            if (!File.Exists(file))
            {
                response.StatusCode = 404;
                return;
            }
            Write(response, File.ReadAllBytes(file), "image/png");
            return;
        }
        Dictionary<string, string> form = ReadForm(request);
        string userId, sid;
        lock (sessions)
        {
            switch (path)
            {
                case "/scrooll/main/login/login.do":
                    userId = Field(form, "userId");
                    string password = Field(form, "password");
                    if (password == "" || !passwords.ContainsKey(userId) || passwords[userId] != password)
                    {
                        response.StatusCode = 401;
                        return;
                    }
                    sid = Guid.NewGuid().ToString("N");
                    sessions[sid] = userId;
                    break;
                case "/scrooll/user/rewardpoint/main/gainpoints.do":
                    sid = Field(form, "sid");
                    if (!sessions.TryGetValue(sid, out userId))
                    {
                        response.StatusCode = 401;
                        return;
                    }
                    if (Field(form, "type") == "fixed")
                        points[userId] += int.Parse(ticker.DocumentElement.GetAttribute("fixedPoints"));
                    break;
                case "/scrooll/main/login/logout.do":
                    sessions.Remove(Field(form, "sid"));
                    Write(response, Encoding.UTF8.GetBytes("OK"), "text/plain");
                    return;
                default:
                    response.StatusCode = 404;
                    return;
            }
            Write(response, Encoding.UTF8.GetBytes(TickerXml(userId, sid, "http://" + request.Url.Authority + "/images/")), "text/xml");
        }
    }

    // The answer that the ticker's RSSXmlParsing reads; channel icons come first, as it looks them up by name
    // while it reads the items.
    static string TickerXml(string userId, string sid, string imageUrl)
    {
        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("com.cynozo.ticker.model.TickerXmlObject");
        doc.AppendChild(root);
        XmlElement channels = Add(root, "channelImageUrl", null);
        foreach (XmlElement channel in ticker.DocumentElement.SelectNodes("channel"))
        {
            XmlElement entry = Add(channels, "channelImage", null);
            Add(entry, "name", channel.GetAttribute("name"));
            Add(entry, "url", imageUrl + channel.GetAttribute("image"));
        }
        XmlElement data = Add(root, "tickerData", null);
        foreach (XmlElement item in ticker.DocumentElement.SelectNodes("item"))
        {
            XmlElement view = Add(data, "UserCurrentView", null);
            Add(view, "id", item.GetAttribute("id"));
            Add(view, "status", item.GetAttribute("status"));
            Add(view, "textType", item.GetAttribute("textType"));
            Add(view, "displayText", item.InnerText);
            Add(view, "NewsLink", item.GetAttribute("link"));
            Add(view, "userId", userId);
            Add(view, "newsSection", item.GetAttribute("section"));
            Add(view, "newsChannel", item.GetAttribute("channel"));
            Add(view, "adPoints", item.GetAttribute("adPoints"));
            Add(view, "displayText2", item.HasAttribute("image") ? imageUrl + item.GetAttribute("image") : "");
        }
        Add(root, "points", points[userId].ToString());
        Add(root, "sessionId", sid);
        Add(root, "version", ticker.DocumentElement.GetAttribute("version"));
        return doc.OuterXml;
    }

    static XmlElement Add(XmlElement parent, string name, string text)
    {
        XmlElement element = parent.OwnerDocument.CreateElement(name);
        if (text != null)
            element.InnerText = text;
        parent.AppendChild(element);
        return element;
    }

    static Dictionary<string, string> ReadForm(HttpListenerRequest request)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
        foreach (string pair in body.Split('&'))
        {
            int equals = pair.IndexOf('=');
            if (equals > 0)
                form[Uri.UnescapeDataString(pair.Substring(0, equals).Replace('+', ' '))] = Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' '));
        }
        return form;
    }

    static string Field(Dictionary<string, string> form, string name)
    {
        string value;
        return form.TryGetValue(name, out value) ? value : "";
    }

    static void Write(HttpListenerResponse response, byte[] body, string contentType)
    {
        response.ContentType = contentType;
        response.ContentLength64 = body.Length;
        response.OutputStream.Write(body, 0, body.Length);
    }
}
