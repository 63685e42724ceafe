/*
 * Test support. RunFolder builds a throwaway folder holding a system database and a company
 * database from the schema scripts, points the current directory and MainForm.SelectedSource at
 * it, and on Dispose closes every open window and deletes the folder. UI queues each test body
 * onto a single background STA thread, so every window is created and driven there. It reaches
 * private fields and handlers by reflection. It answers message boxes with a WinForms timer while
 * a handler's modal loop runs. It renders print pages to bitmaps by calling the PrintPage handler
 * directly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run folder laid out as start.sh lays it, with an empty company "Test".</summary>
public sealed class RunFolder : IDisposable
{
    /// <summary>
    /// A new GUID makes each run folder unique under the temp path.
    /// </summary>
    public readonly string Root = Path.Combine(Path.GetTempPath(), "app-test-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Captured at construction and restored in Dispose.
    /// </summary>
    private readonly string previousDirectory = Environment.CurrentDirectory;

    public RunFolder(string companySql = "")
    {
        // A folder named "C:" under Root matches the Windows-style path written into
        // pocketsirket.txt once the current directory is Root.
        string folder = Path.Combine(Root, "C:", "PocketSMM");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "pocketsirket.txt"), "C:\\PocketSMM\\sistem.mdb\r\n");
        string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema");
        // The schema scripts are read from a schema folder beside the test binaries.
        Execute(Path.Combine(folder, "sistem.mdb"), File.ReadAllText(Path.Combine(schema, "system.sql")));
        // The seed SQL is appended to the company schema and runs in the same command, after the
        // tables exist.
        Execute(Path.Combine(folder, "Test.bgn"), File.ReadAllText(Path.Combine(schema, "company.sql")) + companySql);
        Environment.CurrentDirectory = Root;
        // Selects the company Test, without the .bgn extension.
        MainForm.SelectedSource = "C:\\PocketSMM\\Test";
    }

    private static void Execute(string file, string sql)
    {
        // All statements of the script run through one ExecuteNonQuery on a connection of their
        // own.
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
        {
            connection.Open();
            using (SqliteCommand command = new SqliteCommand(sql, connection))
                command.ExecuteNonQuery();
        }
    }

    /// <summary>The first column of each row the query returns, as text.</summary>
    public List<string> Query(string sql)
    {
        List<string> values = new List<string>();
        // Always reads the Test company database.
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Root, "C:", "PocketSMM", "Test.bgn")))
        {
            connection.Open();
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    values.Add(Convert.ToString(reader[0], System.Globalization.CultureInfo.InvariantCulture));
        }
        return values;
    }

    public void Dispose()
    {
        // The forms are copied first because disposing a form changes Application.OpenForms while
        // it is being enumerated.
        foreach (Form form in new List<Form>(EnumerateForms()))
            form.Dispose();
        Environment.CurrentDirectory = previousDirectory;
        // Recursive, so the databases and any copied .bgn files go too.
        Directory.Delete(Root, true);
    }

    private static IEnumerable<Form> EnumerateForms()
    {
        foreach (Form form in Application.OpenForms)
            yield return form;
    }
}

public static class UI
{
    /// <summary>
    /// Test bodies queued by Run, taken off in order by the one UI thread.
    /// </summary>
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static UI()
    {
        // The thread takes one queued action at a time, for as long as the process lives.
        Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
        // A background thread does not keep the test process alive after the tests end.
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>Runs a test's body on the one thread that owns every window of the tests.</summary>
    public static void Run(Action body)
    {
        // Any exception in the body is caught on the UI thread and rethrown here with its stack
        // trace, so xUnit reports it against the test.
        Exception error = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            // Blocks the test thread until the body has finished, because the work thread never
            // signals otherwise.
            done.Wait();
        }
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
    }

    public static T Field<T>(object target, string name)
    {
        // Looks up instance fields only, public or not. A name that does not exist makes GetField
        // return null, and the call then throws.
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
    }

    public static object Call(object target, string name, params object[] arguments)
    {
        try
        {
            // The arguments must match the handler's parameter list exactly, for example sender
            // and event args.
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, arguments);
        }
        catch (TargetInvocationException e)
        {
            // Unwraps the reflection wrapper so that Assert.ThrowsAny and Run see the handler's
            // own exception.
            throw e.InnerException;
        }
    }

    /// <summary>The last opened window of the type.</summary>
    public static T Opened<T>() where T : Form
    {
        // Walks every open form and keeps the last one of type T, or null if there is none.
        T found = null;
        foreach (Form form in Application.OpenForms)
            found = form as T ?? found;
        return found;
    }

    /// <summary>Runs a handler with (null, EventArgs.Empty).</summary>
    public static void Click(object target, string handler)
    {
        // Handlers are called with a null sender and EventArgs.Empty.
        Call(target, handler, null, EventArgs.Empty);
    }

    /// <summary>
    /// Handles what is queued: Mono posts a quit when a closed window is gone, and left queued it
    /// would end the next modal loop at once.
    /// </summary>
    private static void Drain()
    {
        // Five rounds of a 20 ms sleep followed by DoEvents.
        for (int i = 0; i < 5; i++)
        {
            Thread.Sleep(20);
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Runs the action while answering every message box that it opens with the given result;
    /// returns the texts of those boxes.
    /// </summary>
    public static List<string> Answering(DialogResult answer, Action action)
    {
        List<string> texts = new List<string>();
        // A WinForms timer ticks on this same thread, so it fires inside the message box's modal
        // loop every 100 ms.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                // Message boxes are found by type name. Each tick answers at most one box, and its
                // text comes from msgbox_text or, failing that, the window title.
                if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(text == null ? form.Text : (string)text.GetValue(form));
                    // Setting DialogResult ends the box's modal loop with the given answer.
                    form.DialogResult = answer;
                    return;
                }
            }
        };
        // Draining first clears any leftover quit message, so it cannot close the first box at
        // once.
        Drain();
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            // Runs even when the action throws, and the exception then continues up after the
            // drain.
            timer.Dispose();
            Drain();
        }
        return texts;
    }

    /// <summary>
    /// Prints the form's document page by page onto letter-sized bitmaps (Mono's print controllers
    /// need an installed printer); returns the pages.
    /// </summary>
    public static List<Bitmap> Print(object form, string documentField)
    {
        PrintDocument document = Field<PrintDocument>(form, documentField);
        // Looks up the PrintPage delegate under either of two private field names.
        FieldInfo printPage = typeof(PrintDocument).GetField("PrintPage", BindingFlags.NonPublic | BindingFlags.Instance)
            ?? typeof(PrintDocument).GetField("print_page", BindingFlags.NonPublic | BindingFlags.Instance);
        PrintPageEventHandler handler = (PrintPageEventHandler)printPage.GetValue(document);
        List<Bitmap> pages = new List<Bitmap>();
        PrintPageEventArgs e;
        do
        {
            // A letter page at 100 dpi, 850 by 1100. The margin rectangle is 100 to 750 across and
            // 100 to 1000 down.
            Bitmap page = new Bitmap(850, 1100);
            using (Graphics graphics = Graphics.FromImage(page))
            {
                graphics.Clear(Color.White);
                e = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                handler(document, e);
            }
            pages.Add(page);
        }
        while (e.HasMorePages && pages.Count < 10);
        return pages;
    }

    /// <summary>Whether anything is drawn in the band of the page between the two heights.</summary>
    public static bool Inked(Bitmap page, int top, int bottom)
    {
        // Scans from top inclusive to bottom exclusive across the full width. Any pixel with
        // brightness below 0.5 counts as ink, so black (0) counts and white (1) does not.
        for (int y = top; y < bottom; y++)
            for (int x = 0; x < page.Width; x++)
                if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                    return true;
        return false;
    }
}
