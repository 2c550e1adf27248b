/*
 * Runs the main window in a message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace MyScreenCaptureTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
