/*
 * Starts the GPS download program with frmMain as its main window.
 */
using System;
using System.Windows.Forms;

namespace GPSDownload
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
