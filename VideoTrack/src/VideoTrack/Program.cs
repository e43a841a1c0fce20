/*
 * Starts VideoTrack with frmMain as its main window.
 */
using System;
using System.Windows.Forms;

namespace VideoTrack
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
