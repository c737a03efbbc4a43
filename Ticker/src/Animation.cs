using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace Ticker
{
    /*Helpers shared by the ticker's forms: window animation, the server's address and requests, and the stored settings*/
    public class Animation
    {
        //host and port of the news server, from the program's config
        public string IPandPort = ConfigurationManager.AppSettings["IPandPort"];

        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hwnd, int time, int flags);

        /*free what the process no longer uses*/
        public void minimizeMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /*post the form data to the url and return the answer, or null when the request fails*/
        public string GetUrlResponseStream(string url, string postData)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    return client.UploadString(url, postData);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /*the elements of the settings file and the user info file, keyed by element name*/
        public Hashtable Settings()
        {
            Hashtable settings = new Hashtable();
            string applicationDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            foreach (string file in new string[] { Environment.CurrentDirectory + "\\MelrezaSettingsInfo.melreza", applicationDirectory + "\\ScroollUserInfo.scrooll" })
            {
                if (!File.Exists(file))
                    continue;
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(file);
                foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes)
                    settings[node.Name] = node.InnerText;
            }
            return settings;
        }
    }
}
