using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    /// <summary>Runs Program.Main; the timer acts on the login window once it is up.</summary>
    private static bool RunProgram(Action<MainForm> act)
    {
        bool visible = false;
        Timer timer = new Timer { Interval = 500 };
        timer.Tick += delegate
        {
            timer.Stop();
            MainForm login = (MainForm)Application.OpenForms[0];
            visible = login.Visible;
            act(login);
        };
        timer.Start();
        typeof(MainForm).Assembly.GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        timer.Dispose();
        return visible;
    }

    [Fact]
    public void LoginWindowOpensDespiteItsHiddenFileName()
    {
        using (new RunFolder())
        {
            MainForm shown = null;
            Assert.True(RunProgram(login => { shown = login; login.Close(); }));
            Assert.True(shown.IsDisposed);
        }
    }

    [Fact]
    public void TrayExitItemEndsTheProgram()
    {
        using (new RunFolder())
        {
            bool closedByExit = false;
            RunProgram(login =>
            {
                UI.Field<ToolStripMenuItem>(login, "exitMenuItem").PerformClick();
                closedByExit = Application.OpenForms.Count == 0;
                login.Close();
            });
            Assert.True(closedByExit);
        }
    }
}
