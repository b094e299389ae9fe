using System;
using System.Drawing.Drawing2D;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;

public class AppForm : Form
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment for COM-based features such as dialogs.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Blocks in the message loop until this form closes.
        Application.Run(new AppForm());
    }
}
