/*
 * Lets a user change their password. A click reads the stored value from Kullanicilar and compares
 * it with the MD5 hash of the typed current password. If the two match and the new and
 * confirmation fields agree, the new password is hashed and written back. Both database methods
 * share one OleDb connection, and each opens and closes it around its single command.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

public sealed class ChangePasswordForm : Form
{
    string storedHash;
    string newPasswordHash;

    Label lblCurrentPassword;
    Label lblNewPassword;
    Label lblConfirmPassword;
    TextBox txtCurrentPassword;
    TextBox txtNewPassword;
    TextBox txtConfirmPassword;
    Button btnTamam;

    MainForm3 user = new MainForm3();
    OleDbConnection connection = new OleDbConnection(StringLookup.ara(239741221));
    IContainer components = null;

    public ChangePasswordForm()
    {
        InitializeComponent();
    }

    void btnTamam_Click(object sender, EventArgs e)
    {
        // Read on every click, before comparing, so the check uses the value now in the database;
        // one message covers both a wrong current password and a mismatched confirmation.
        storedHash = ReadStoredHash();

        if (HashPassword(txtCurrentPassword.Text) == storedHash && txtNewPassword.Text == txtConfirmPassword.Text)
        {
            ChangeUserPassword();
            MessageBox.Show("Şifre başarıyla değiştirildi.");
            this.Close();
        }
        else
            MessageBox.Show("Şifre Uyuşmuyor!");
    }

    string ReadStoredHash()
    {
        connection.Open();
        OleDbCommand command = new OleDbCommand("SELECT KULLANICIADI FROM Kullanicilar", connection);
        // ExecuteScalar yields the first column of the first row; a missing row or a null becomes
        // an empty string, which no 32-character hash equals.
        string hash = Convert.ToString(command.ExecuteScalar());
        connection.Close();

        return hash;
    }

    string HashPassword(string text)
    {
        // Encoding.ASCII turns any character outside ASCII into '?' before hashing.
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        MD5 md5 = MD5.Create();
        byte[] hash = md5.ComputeHash(bytes);
        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            // X2 writes each byte as two uppercase hex digits, so the 16-byte digest becomes 32
            // characters (byte 10 gives "0A"); the comparison with the stored value is
            // case-sensitive.
            builder.Append(hash[i].ToString("X2"));
        }

        return builder.ToString();
    }

    void ChangeUserPassword()
    {
        newPasswordHash = HashPassword(txtNewPassword.Text);
        connection.Open();
        OleDbCommand command = new OleDbCommand("UPDATE KULLANICILAR SET KULLANICIADI = ?", connection);
        command.Parameters.AddWithValue("?", newPasswordHash);
        command.ExecuteNonQuery();
        command.Dispose();
        connection.Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ChangePasswordForm));
        lblCurrentPassword = new Label();
        lblNewPassword = new Label();
        lblConfirmPassword = new Label();
        txtCurrentPassword = new TextBox();
        txtNewPassword = new TextBox();
        txtConfirmPassword = new TextBox();
        btnTamam = new Button();
        this.SuspendLayout();
        lblCurrentPassword.AutoSize = true;
        lblCurrentPassword.Location = new Point(30, 32);
        lblCurrentPassword.Margin = new Padding(2, 0, 2, 0);
        lblCurrentPassword.Name = StringLookup.ara(239759152);
        lblCurrentPassword.Size = new Size(54, 13);
        lblCurrentPassword.TabIndex = 0;
        lblCurrentPassword.Text = StringLookup.ara(239740915);
        lblNewPassword.AutoSize = true;
        lblNewPassword.Location = new Point(30, 63);
        lblNewPassword.Margin = new Padding(2, 0, 2, 0);
        lblNewPassword.Name = StringLookup.ara(239759123);
        lblNewPassword.Size = new Size(55, 13);
        lblNewPassword.TabIndex = 1;
        lblNewPassword.Text = StringLookup.ara(239740822);
        lblConfirmPassword.AutoSize = true;
        lblConfirmPassword.Location = new Point(30, 93);
        lblConfirmPassword.Margin = new Padding(2, 0, 2, 0);
        lblConfirmPassword.Name = StringLookup.ara(239759179);
        lblConfirmPassword.Size = new Size(89, 13);
        lblConfirmPassword.TabIndex = 2;
        lblConfirmPassword.Text = StringLookup.ara(239740853);
        txtCurrentPassword.Location = new Point(127, 29);
        txtCurrentPassword.Margin = new Padding(2, 2, 2, 2);
        txtCurrentPassword.Name = StringLookup.ara(239740766);
        txtCurrentPassword.PasswordChar = '*';
        txtCurrentPassword.Size = new Size(116, 20);
        txtCurrentPassword.TabIndex = 3;
        txtNewPassword.Location = new Point(127, 60);
        txtNewPassword.Margin = new Padding(2, 2, 2, 2);
        txtNewPassword.Name = StringLookup.ara(239740747);
        txtNewPassword.PasswordChar = '*';
        txtNewPassword.Size = new Size(116, 20);
        txtNewPassword.TabIndex = 4;
        txtConfirmPassword.Location = new Point(127, 91);
        txtConfirmPassword.Margin = new Padding(2, 2, 2, 2);
        txtConfirmPassword.Name = StringLookup.ara(239740772);
        txtConfirmPassword.PasswordChar = '*';
        txtConfirmPassword.Size = new Size(116, 20);
        txtConfirmPassword.TabIndex = 5;
        btnTamam.Location = new Point(169, 133);
        btnTamam.Margin = new Padding(2, 2, 2, 2);
        btnTamam.Name = StringLookup.ara(239758991);
        btnTamam.Size = new Size(73, 26);
        btnTamam.TabIndex = 6;
        btnTamam.Text = StringLookup.ara(239759000);
        btnTamam.UseVisualStyleBackColor = true;
        btnTamam.Click += new EventHandler(btnTamam_Click);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(272, 169);
        this.Controls.Add(btnTamam);
        this.Controls.Add(txtConfirmPassword);
        this.Controls.Add(txtNewPassword);
        this.Controls.Add(txtCurrentPassword);
        this.Controls.Add(lblConfirmPassword);
        this.Controls.Add(lblNewPassword);
        this.Controls.Add(lblCurrentPassword);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(StringLookup.ara(239758500));
        this.Margin = new Padding(2, 2, 2, 2);
        this.Name = StringLookup.ara(239740688);
        this.Text = StringLookup.ara(239740688);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
