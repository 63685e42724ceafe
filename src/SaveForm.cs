/*
 * Follows the same pattern as AddForm with different command text: one name from a text box is
 * written by a single command when save is clicked, then the form closes and the SavedHandler
 * listeners are called. The MainForm3 connection is open only while the command runs.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;

public sealed class SaveForm : Form
{
    private Button saveButton;

    private IContainer components = null;

    private TextBox nameTextBox;

    /// <summary>
    /// Multicast listener field, changed only through the compare-and-swap loops in
    /// AddSavedListener and RemoveSavedListener.
    /// </summary>
    private SavedHandler saved;

    private MainForm3 database = new MainForm3();

    private Label nameLabel;

    public SaveForm()
    {
        this.InitializeComponent();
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
        this.nameLabel = new Label();
        this.nameTextBox = new TextBox();
        this.saveButton = new Button();
        this.SuspendLayout();
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(49, 46);
        this.nameLabel.Name = StringLookup.ara(239759152);
        this.nameLabel.Size = new System.Drawing.Size(100, 17);
        this.nameLabel.TabIndex = 0;
        this.nameLabel.Text = StringLookup.ara(239742875);
        this.nameTextBox.Location = new System.Drawing.Point(155, 46);
        this.nameTextBox.Name = StringLookup.ara(239762033);
        this.nameTextBox.Size = new System.Drawing.Size(258, 22);
        this.nameTextBox.TabIndex = 1;
        this.saveButton.BackColor = System.Drawing.Color.Green;
        this.saveButton.ForeColor = System.Drawing.Color.White;
        this.saveButton.Location = new System.Drawing.Point(336, 84);
        this.saveButton.Name = StringLookup.ara(239758991);
        this.saveButton.Size = new System.Drawing.Size(77, 29);
        this.saveButton.TabIndex = 2;
        this.saveButton.Text = StringLookup.ara(239759000);
        this.saveButton.UseVisualStyleBackColor = false;
        this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Linen;
        this.ClientSize = new System.Drawing.Size(470, 137);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.nameTextBox);
        this.Controls.Add(this.nameLabel);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = StringLookup.ara(239742884);
        this.Text = StringLookup.ara(239742806);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public void AddSavedListener(SaveForm.SavedHandler handler)
    {
        SavedHandler expected;
        SavedHandler current = this.saved;
        // Retries until CompareExchange confirms that no other thread replaced the field between
        // the snapshot and the publish.
        do
        {
            expected = current;
            SavedHandler combined = (SavedHandler)System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange<SavedHandler>(ref this.saved, combined, expected);
        }
        while (current != expected);
    }

    public void RemoveSavedListener(SaveForm.SavedHandler handler)
    {
        SavedHandler expected;
        SavedHandler current = this.saved;
        do
        {
            expected = current;
            SavedHandler remaining = (SavedHandler)System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange<SavedHandler>(ref this.saved, remaining, expected);
        }
        while (current != expected);
    }

    private void SaveButton_Click(object sender, System.EventArgs e)
    {
        this.database.Connection.Open();
        try
        {
            // Single quotes are doubled so that a quote in the name, as in O'Neil, stays inside
            // the quoted text of the command.
            OleDbCommand command = new OleDbCommand(StringLookup.ara(239742792) + this.nameTextBox.Text.Replace("'", "''") + StringLookup.ara(239758207), this.database.Connection);
            command.ExecuteNonQuery();
        }
        finally
        {
            this.database.Connection.Close();
        }
        // Only reached when the command succeeded.
        this.Close();
        this.saved.Invoke();
    }

    public delegate void SavedHandler();
}
