/*
 * Saves a named SQL query. The save button inserts the name and query text into Sorgular, with
 * single quotes replaced. It then inserts the name and the four caption boxes into BilgiAyar,
 * opens DataQueryForm and closes itself.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

public sealed class NoteForm : Form
{
    private MainForm3 database = new MainForm3();
    private Label nameLabel;
    private TextBox nameTextBox;
    private Label queryLabel;
    private TextBox queryTextBox;
    private Label captionsLabel;
    private TextBox[] captionTextBoxes;
    private Button saveButton;
    private IContainer components = null;

    public NoteForm()
    {
        InitializeComponent();
    }

    private void saveButton_Click(object sender, EventArgs e)
    {
        // Both inserts run as separate statements on this one open connection, so the Sorgular row
        // is written before the BilgiAyar insert runs.
        database.Connection.Open();
        // DataQueryForm reads the query back with every "İ" turned into a quote.
        OleDbCommand command = new OleDbCommand("INSERT INTO Sorgular (Ad, Sorgu) VALUES (?, ?)", database.Connection);
        command.Parameters.AddWithValue("?", nameTextBox.Text);
        // For example, WHERE Ad = 'x' is stored as WHERE Ad = İxİ.
        command.Parameters.AddWithValue("?", queryTextBox.Text.Replace("'", "İ"));
        command.ExecuteNonQuery();
        command = new OleDbCommand("INSERT INTO BilgiAyar (Unvan, KoyUcret1, KoyUcret2, KoyUcret3, KoyUcret4) VALUES (?, ?, ?, ?, ?)", database.Connection);
        command.Parameters.AddWithValue("?", nameTextBox.Text);
        // captionTextBoxes holds exactly four boxes, made in InitializeComponent, so the name plus
        // these fill the five ? in order, KoyUcret1 to KoyUcret4.
        foreach (TextBox captionTextBox in captionTextBoxes)
            command.Parameters.AddWithValue("?", captionTextBox.Text);
        command.ExecuteNonQuery();
        database.Connection.Close();
        new DataQueryForm().Show();
        this.Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.nameLabel = new Label();
        this.nameTextBox = new TextBox();
        this.queryLabel = new Label();
        this.queryTextBox = new TextBox();
        this.captionsLabel = new Label();
        this.captionTextBoxes = new TextBox[4];
        this.saveButton = new Button();
        this.SuspendLayout();
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new Point(12, 15);
        this.nameLabel.Name = "nameLabel";
        this.nameLabel.Text = "Sorgu Adı";
        this.nameTextBox.Location = new Point(110, 12);
        this.nameTextBox.Name = "nameTextBox";
        this.nameTextBox.Size = new Size(300, 20);
        this.nameTextBox.TabIndex = 0;
        this.queryLabel.AutoSize = true;
        this.queryLabel.Location = new Point(12, 45);
        this.queryLabel.Name = "queryLabel";
        this.queryLabel.Text = "SQL (KoyUcret1..4)";
        this.queryTextBox.Location = new Point(110, 42);
        this.queryTextBox.Multiline = true;
        this.queryTextBox.Name = "queryTextBox";
        this.queryTextBox.Size = new Size(420, 75);
        this.queryTextBox.TabIndex = 1;
        this.captionsLabel.AutoSize = true;
        this.captionsLabel.Location = new Point(12, 130);
        this.captionsLabel.Name = "captionsLabel";
        this.captionsLabel.Text = "Değer Başlıkları";
        for (int i = 0; i < 4; i++)
        {
            this.captionTextBoxes[i] = new TextBox();
            this.captionTextBoxes[i].Location = new Point(110, 127 + i * 26);
            this.captionTextBoxes[i].Name = "KoyUcret" + (i + 1);
            this.captionTextBoxes[i].Size = new Size(200, 20);
            this.captionTextBoxes[i].TabIndex = 2 + i;
            this.Controls.Add(this.captionTextBoxes[i]);
        }
        this.saveButton.Location = new Point(430, 225);
        this.saveButton.Name = "saveButton";
        this.saveButton.Size = new Size(100, 30);
        this.saveButton.TabIndex = 6;
        this.saveButton.Text = "KAYDET";
        this.saveButton.UseVisualStyleBackColor = true;
        this.saveButton.Click += new EventHandler(this.saveButton_Click);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(544, 267);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.captionsLabel);
        this.Controls.Add(this.queryTextBox);
        this.Controls.Add(this.queryLabel);
        this.Controls.Add(this.nameTextBox);
        this.Controls.Add(this.nameLabel);
        this.Name = "NoteForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Yeni Sorgu";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
