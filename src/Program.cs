/*
 * Starts the Windows Forms application with visual styles and GDI text rendering, then runs
 * FormVez as the main window until it closes.
 */
using System;
using System.Windows.Forms;
namespace torvaDex
{
    static class Program
    {
        /// <summary>
        /// Az alkalmazás belépési pontja
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormVez());
            Application.DoEvents();
        }
    }
}
