/*
 * Starts the real program through its Main method and acts on the login window once it appears.
 * Main runs on a separate STA thread, and the test waits for that thread to finish. A form timer
 * inside that thread's message loop finds the login form, records whether it is visible and hands
 * it to the test's action. The tests check that the window shows and closes, and that the tray's
 * exit item leaves no forms open.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Runs Program.Main on a thread of its own, as its exit ends that thread's message loop; the
    /// timer acts on the login window once it is up.
    /// </summary>
    private static bool RunProgram(Action<MainForm> act)
    {
        // A one-element array lets the lambda on the other thread pass visibility back after Join.
        bool[] visible = new bool[1];
        Thread thread = new Thread(() => RunMain(act, visible));
        // Windows Forms needs a single-threaded apartment. Without this, Main's controls cannot be
        // created on this thread.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        return visible[0];
    }

    private static void RunMain(Action<MainForm> act, bool[] visible)
    {
        // The timer only ticks once Main's message loop is pumping. Stopping it first makes the
        // action run exactly once.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
        timer.Tick += delegate
        {
            timer.Stop();
            MainForm login = null;
            foreach (Form form in Application.OpenForms)
                login = form as MainForm ?? login;
            visible[0] = login.Visible;
            act(login);
        };
        timer.Start();
        // Main is non-public and static on the Program type in MainForm's assembly, so reflection
        // is used to reach it. The call returns only when its message loop ends.
        typeof(MainForm).Assembly.GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        timer.Dispose();
    }

    [Fact]
    public void LoginWindowOpensDespiteItsHiddenFileName()
    {
        UI.Run(() =>
        {
            using (new RunFolder())
            {
                MainForm shown = null;
                Assert.True(RunProgram(login => { shown = login; login.Close(); }));
                Assert.True(shown.IsDisposed);
            }
        });
    }

    [Fact]
    public void TrayExitItemEndsTheProgram()
    {
        UI.Run(() =>
        {
            using (new RunFolder())
            {
                bool closedByExit = false;
                RunProgram(login =>
                {
                    UI.Field<ToolStripMenuItem>(login, "exitMenuItem").PerformClick();
                    // The count is read right after the click, before the test closes the login
                    // itself.
                    closedByExit = Application.OpenForms.Count == 0;
                    login.Close();
                });
                Assert.True(closedByExit);
            }
        });
    }
}
