using System;
using System.IO;
using System.Windows.Forms;

namespace Ticker
{
    static class Program
    {
        /*Opens the ticker when a session is stored, else the login form*/
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\ScroollSessionInfo.scrooll"))
                Application.Run(new Ticker1());
            else
                Application.Run(new Login());
        }
    }
}
