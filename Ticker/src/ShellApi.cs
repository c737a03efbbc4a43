/*
 * P/Invoke declarations: SHAppBarMessage sends an appbar command with an APPBARDATA passed by
 * reference, and RegisterWindowMessage returns a message id for a name.
 */
using System;
using System.Runtime.InteropServices;

namespace Ticker
{
    /*The shell's appbar call and the window message registration that Ticker1's appbar code uses*/
    public class ShellApi
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Sequential layout keeps the fields in the Win32 order, so the shell reads them at the
        /// right offsets; cbSize must hold the marshalled size of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct APPBARDATA
        {
            public uint cbSize;
            public IntPtr hWnd;
            public uint uCallbackMessage;
            public uint uEdge;
            public RECT rc;
            public int lParam;
        }

        [DllImport("shell32.dll")]
        public static extern uint SHAppBarMessage(uint dwMessage, ref APPBARDATA pData);

        [DllImport("user32.dll")]
        public static extern uint RegisterWindowMessage(string lpString);
    }
}
