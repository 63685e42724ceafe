using System;
using System.Windows.Forms;

static class Program
{
    /// <summary>
    /// Uygulamanın ana girdi noktası.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Visual styles and GDI+ text settings must be set before the first window is created.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // As the Windows runtime's error dialog does on "Continue", an error in a window's handler is
        // reported and the program goes on; Mono would otherwise close the window.
        Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception);
        Application.Run(new MainForm());
    }
}
