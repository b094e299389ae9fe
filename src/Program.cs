/*
 * Starts the Windows Forms app on an STA thread, reporting unhandled exceptions in a message box,
 * then runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;
using SW_QuickPanel;

static class Program
{
    [STAThread]
    static void Main()
    {
        // This only reports the exception; the runtime still ends the process after the box is
        // dismissed.
        AppDomain.CurrentDomain.UnhandledException += delegate(object s, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show("[오류]\n" + e.ExceptionObject.ToString(), "QuickPanel");
        };
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }
}
