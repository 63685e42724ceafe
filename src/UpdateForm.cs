/*
 * Compares a locally stored version line with one taken from downloaded text. On load it reads the
 * first line of a local file as the current version and starts an asynchronous download. The
 * completion handler finds the line after a marker line in the downloaded text and compares it
 * with that version. A match or any failure disables the update button, and the button itself
 * starts a program under the startup folder and ends the current thread's message loop.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

public sealed class UpdateForm : Form
{
    private string currentVersion;

    private MainForm3 database = new MainForm3();

    private Button updateButton;

    private TextBox statusTextBox;

    private IContainer components = null;

    public UpdateForm()
    {
        this.InitializeComponent();
    }

    private void UpdateForm_Load(object sender, System.EventArgs e)
    {
        StreamReader reader = new StreamReader(StringLookup.ara(239753433));
        this.currentVersion = reader.ReadLine();
        reader.Close();
        this.statusTextBox.Text = StringLookup.ara(239753418);
        WebClient client = new WebClient();
        client.OpenReadCompleted += new OpenReadCompletedEventHandler(this.Client_OpenReadCompleted);
        // The result arrives later in Client_OpenReadCompleted; until then the status box shows
        // the text set above.
        client.OpenReadAsync(new Uri(StringLookup.ara(239753452)));
    }

    private void UpdateButton_Click(object sender, System.EventArgs e)
    {
        Process.Start(Application.StartupPath + StringLookup.ara(239753297));
        Application.ExitThread();
    }

    private void Client_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
    {
        StreamReader reader = null;
        try
        {
            string line;
            // Reading e.Result throws when the download failed, which routes that case to the
            // catch below.
            reader = new StreamReader(e.Result);
            // After the loop, line holds the line following the marker, or null if the marker is
            // absent or is the last line.
            for (line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                if (line == StringLookup.ara(239753292))
                {
                    line = reader.ReadLine();
                    break;
                }
            }
            reader.Close();
            // A version file without the marker line tells nothing.
            if (line == null)
                throw new InvalidDataException();
            if (line == this.currentVersion)
            {
                this.statusTextBox.Text = StringLookup.ara(239753341);
                this.updateButton.Enabled = false;
            }
            else
                this.statusTextBox.Text = StringLookup.ara(239753698);
        }
        catch
        {
            if (reader != null)
                reader.Close();
            this.statusTextBox.Text = StringLookup.ara(239753487);
            this.statusTextBox.ForeColor = System.Drawing.Color.Red;
            this.updateButton.Enabled = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
        this.updateButton = new Button();
        this.statusTextBox = new TextBox();
        this.SuspendLayout();
        this.updateButton.FlatStyle = FlatStyle.Popup;
        this.updateButton.Font = new System.Drawing.Font(StringLookup.ara(239759089), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)162);
        this.updateButton.ForeColor = System.Drawing.Color.Blue;
        this.updateButton.Location = new System.Drawing.Point(85, 108);
        this.updateButton.Name = StringLookup.ara(239758991);
        this.updateButton.Size = new System.Drawing.Size(224, 49);
        this.updateButton.TabIndex = 0;
        this.updateButton.Text = StringLookup.ara(239752876);
        this.updateButton.UseVisualStyleBackColor = true;
        this.updateButton.Click += new System.EventHandler(this.UpdateButton_Click);
        this.statusTextBox.BackColor = System.Drawing.SystemColors.Control;
        this.statusTextBox.Font = new System.Drawing.Font(StringLookup.ara(239759089), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)162);
        this.statusTextBox.ForeColor = System.Drawing.Color.Blue;
        this.statusTextBox.Location = new System.Drawing.Point(41, 28);
        this.statusTextBox.Multiline = true;
        this.statusTextBox.Name = StringLookup.ara(239762033);
        this.statusTextBox.Size = new System.Drawing.Size(315, 58);
        this.statusTextBox.TabIndex = 1;
        this.statusTextBox.TextAlign = HorizontalAlignment.Center;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(410, 198);
        this.Controls.Add(this.statusTextBox);
        this.Controls.Add(this.updateButton);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.ara(239758500));
        this.Name = StringLookup.ara(239752805);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringLookup.ara(239752810);
        this.Load += new System.EventHandler(this.UpdateForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
