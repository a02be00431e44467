/*
 * Runs the main window's message loop on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;
using ZenlaZa.WinForms;

namespace ZenlaZa
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmMain());
        }
    }
}
