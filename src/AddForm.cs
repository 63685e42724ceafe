/*
 * Collects one name and runs a single command with it on the connection of a MainForm3 instance
 * when save is clicked, then closes the form and calls the registered AddedHandler listeners. The
 * connection stays open only while the command runs, and listeners are held in one multicast
 * delegate field that is updated without locks.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;

public sealed class AddForm : Form
{
    private Button saveButton;

    /// <summary>
    /// Multicast listener field, changed only through the compare-and-swap loops in
    /// AddAddedListener and RemoveAddedListener.
    /// </summary>
    private AddForm.AddedHandler added;

    private MainForm3 database = new MainForm3();

    private IContainer components = null;

    private TextBox nameTextBox;

    private Label nameLabel;

    public AddForm()
    {
        this.InitializeComponent();
    }

    private void SaveButton_Click(object sender, System.EventArgs e)
    {
        this.database.Connection.Open();
        try
        {
            // Doubling single quotes keeps a quote typed in the name, as in O'Neil, from ending
            // the quoted text in the command.
            OleDbCommand command = new OleDbCommand(StringLookup.ara(239733130) + this.nameTextBox.Text.Replace("'", "''") + StringLookup.ara(239758207), this.database.Connection);
            command.ExecuteNonQuery();
        }
        finally
        {
            this.database.Connection.Close();
        }
        // Reached only if the command succeeded; an exception skips both closing the form and
        // notifying listeners.
        this.Close();
        this.added.Invoke();
    }

    public void AddAddedListener(AddForm.AddedHandler handler)
    {
        AddedHandler expected;
        AddedHandler current = this.added;
        // Compare-and-swap retry: the combined delegate is published only if the field still holds
        // the snapshot, otherwise the loop retries from the newer value CompareExchange returned.
        do
        {
            expected = current;
            AddedHandler combined = (AddedHandler)System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange<AddedHandler>(ref this.added, combined, expected);
        }
        while (current != expected);
    }

    public void RemoveAddedListener(AddForm.AddedHandler handler)
    {
        AddedHandler expected;
        AddedHandler current = this.added;
        do
        {
            expected = current;
            AddedHandler remaining = (AddedHandler)System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange<AddedHandler>(ref this.added, remaining, expected);
        }
        while (current != expected);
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddForm));
        this.saveButton = new Button();
        this.nameLabel = new Label();
        this.nameTextBox = new TextBox();
        this.SuspendLayout();
        this.saveButton.BackColor = System.Drawing.Color.SteelBlue;
        this.saveButton.ForeColor = System.Drawing.Color.White;
        this.saveButton.Location = new System.Drawing.Point(156, 82);
        this.saveButton.Margin = new Padding(4);
        this.saveButton.Name = StringLookup.ara(239758991);
        this.saveButton.Size = new System.Drawing.Size(94, 29);
        this.saveButton.TabIndex = 0;
        this.saveButton.Text = StringLookup.ara(239759000);
        this.saveButton.UseVisualStyleBackColor = false;
        this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(13, 9);
        this.nameLabel.Margin = new Padding(4, 0, 4, 0);
        this.nameLabel.Name = StringLookup.ara(239759152);
        this.nameLabel.Size = new System.Drawing.Size(142, 20);
        this.nameLabel.TabIndex = 1;
        this.nameLabel.Text = StringLookup.ara(239733060);
        this.nameTextBox.Location = new System.Drawing.Point(16, 42);
        this.nameTextBox.Margin = new Padding(4);
        this.nameTextBox.Name = StringLookup.ara(239762033);
        this.nameTextBox.Size = new System.Drawing.Size(234, 27);
        this.nameTextBox.TabIndex = 2;
        this.AutoScaleDimensions = new System.Drawing.SizeF(10f, 20f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.AliceBlue;
        this.ClientSize = new System.Drawing.Size(269, 142);
        this.Controls.Add(this.nameTextBox);
        this.Controls.Add(this.nameLabel);
        this.Controls.Add(this.saveButton);
        this.Font = new System.Drawing.Font(StringLookup.ara(239759089), 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)162);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.ara(239758500));
        this.Margin = new Padding(4);
        this.Name = StringLookup.ara(239733097);
        this.Text = StringLookup.ara(239733022);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public delegate void AddedHandler();
}
