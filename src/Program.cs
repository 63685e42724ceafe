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
        Application.Run(new MainForm());
    }
}
