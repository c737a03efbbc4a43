using System.Net;

namespace Ticker
{
    /*Saves an image from the news server to a local file*/
    public class DownloadImage
    {
        public void Download(string url, string path)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, path);
            }
        }
    }
}
