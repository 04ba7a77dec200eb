/*
 * Starts the Windows Forms message loop on an STA thread with frmMain.
 */
using System;
using System.Windows.Forms;

namespace VCOM2VCOM
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
