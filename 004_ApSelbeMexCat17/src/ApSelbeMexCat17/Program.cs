/*
 * Turns on visual styles and GDI+ text rendering before any control exists, then runs FrmMain
 * until it closes.
 */
using ApSelbeMexCat17.view;
using System;
using System.Windows.Forms;

namespace ApSelbeMexCat17
{
    static class Program
    {
        [STAThread] private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
