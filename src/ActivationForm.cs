/*
 * Shows an install code read-only and takes a typed key; clicking the button encodes the key as
 * Base64 of its ASCII bytes, places it inside an OleDb command text and executes it against the
 * connection string given to the constructor. The form closes after the attempt, whether it
 * succeeds or fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;

public sealed class ActivationForm : Form
{
    OleDbConnection connection = new OleDbConnection();
    /// <summary>
    /// This field is static, so every constructor call overwrites it and all instances use the
    /// value from the most recent one.
    /// </summary>
    static string connectionString;
    private IContainer components = null;
    private System.Windows.Forms.Label codeLabel;
    private System.Windows.Forms.TextBox keyTextBox;
    private System.Windows.Forms.Label keyLabel;
    private System.Windows.Forms.Button activateButton;
    private System.Windows.Forms.TextBox codeTextBox;
    private System.Windows.Forms.PictureBox logoPictureBox;

    public ActivationForm(int code, string connectionText)
    {
        InitializeComponent();
        codeTextBox.Text = code.ToString();
        connectionString = connectionText;
    }

    private void activateButton_Click(object sender, EventArgs e)
    {
        SaveActivationKey();
    }

    private void SaveActivationKey()
    {
        try
        {
            // Characters outside ASCII become '?' before encoding; for example "123" gives "MTIz".
            string encodedKey = EncodeBase64(keyTextBox.Text);

            connection.ConnectionString = connectionString;
            connection.Open();
            OleDbCommand command = new OleDbCommand(StringLookup.ara(239746664)+encodedKey+StringLookup.ara(239758348), connection);
            command.ExecuteNonQuery();
            connection.Close();

            MessageBox.Show(StringLookup.ara(239746569), StringLookup.ara(239758272), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            activateButton.Enabled = false;
            this.Close();

        }
        catch
        {
            // Any exception from opening, executing or showing the success message lands here, and
            // the form closes either way.
            MessageBox.Show(StringLookup.ara(239746600));
            this.Close();               
        }
    }

    private void ActivationForm_Load(object sender, EventArgs e)
    {
    }

    private string EncodeBase64(string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        string encoded = Convert.ToBase64String(bytes);
        return encoded;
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivationForm));
        this.codeLabel = new System.Windows.Forms.Label();
        this.keyTextBox = new System.Windows.Forms.TextBox();
        this.keyLabel = new System.Windows.Forms.Label();
        this.activateButton = new System.Windows.Forms.Button();
        this.codeTextBox = new System.Windows.Forms.TextBox();
        this.logoPictureBox = new System.Windows.Forms.PictureBox();
        ((ISupportInitialize)(this.logoPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // codeLabel
        // 
        this.codeLabel.AutoSize = true;
        this.codeLabel.Location = new Point(157, 75);
        this.codeLabel.Margin = new Padding(4, 0, 4, 0);
        this.codeLabel.Name = StringLookup.ara(239759152);
        this.codeLabel.Size = new Size(103, 17);
        this.codeLabel.TabIndex = 0;
        this.codeLabel.Text = StringLookup.ara(239746853);
        // 
        // keyTextBox
        // 
        this.keyTextBox.Location = new Point(339, 106);
        this.keyTextBox.Margin = new Padding(4);
        this.keyTextBox.Name = StringLookup.ara(239762033);
        this.keyTextBox.Size = new Size(241, 23);
        this.keyTextBox.TabIndex = 2;
        // 
        // keyLabel
        // 
        this.keyLabel.AutoSize = true;
        this.keyLabel.Location = new Point(157, 113);
        this.keyLabel.Margin = new Padding(4, 0, 4, 0);
        this.keyLabel.Name = StringLookup.ara(239759179);
        this.keyLabel.Size = new Size(140, 17);
        this.keyLabel.TabIndex = 3;
        this.keyLabel.Text = StringLookup.ara(239746257);
        // 
        // activateButton
        // 
        this.activateButton.Location = new Point(486, 156);
        this.activateButton.Margin = new Padding(4);
        this.activateButton.Name = StringLookup.ara(239758991);
        this.activateButton.Size = new Size(94, 29);
        this.activateButton.TabIndex = 4;
        this.activateButton.Text = StringLookup.ara(239746251);
        this.activateButton.UseVisualStyleBackColor = true;
        this.activateButton.Click += new EventHandler(this.activateButton_Click);
        // 
        // codeTextBox
        // 
        this.codeTextBox.Location = new Point(339, 72);
        this.codeTextBox.Name = StringLookup.ara(239759611);
        this.codeTextBox.ReadOnly = true;
        this.codeTextBox.Size = new Size(241, 23);
        this.codeTextBox.TabIndex = 5;
        // 
        // logoPictureBox
        // 
        this.logoPictureBox.Image = ((Image)(resources.GetObject(StringLookup.ara(239749480))));
        this.logoPictureBox.Location = new Point(13, 35);
        this.logoPictureBox.Name = StringLookup.ara(239749376);
        this.logoPictureBox.Size = new Size(137, 131);
        this.logoPictureBox.TabIndex = 6;
        this.logoPictureBox.TabStop = false;
        // 
        // ActivationForm
        // 
        this.AutoScaleDimensions = new SizeF(8F, 17F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.ClientSize = new Size(593, 199);
        this.Controls.Add(this.logoPictureBox);
        this.Controls.Add(this.codeTextBox);
        this.Controls.Add(this.activateButton);
        this.Controls.Add(this.keyLabel);
        this.Controls.Add(this.keyTextBox);
        this.Controls.Add(this.codeLabel);
        this.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Icon = ((Icon)(resources.GetObject(StringLookup.ara(239758500))));
        this.Margin = new Padding(4);
        this.Name = StringLookup.ara(239746299);
        this.Text = StringLookup.ara(239746282);
        this.Load += new EventHandler(this.ActivationForm_Load);
        ((ISupportInitialize)(this.logoPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
