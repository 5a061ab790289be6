/*
 * Starts the Windows Forms application, setting visual styles and text rendering before Form1 runs
 * its message loop.
 */
using System;
using System.Windows.Forms;

namespace RalveFen.ClearTrojan
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
