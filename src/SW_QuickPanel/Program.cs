/*
 * Enables visual styles, defaults to GDI+-free text rendering, then runs MainForm as the main
 * window until it closes.
 */
using System;
using System.Windows.Forms;

namespace SW_QuickPanel
{
    internal static class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 기본 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
