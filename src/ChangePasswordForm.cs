using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

public sealed class ChangePasswordForm : Form
{
    string _Username;
    string _NewPassword;

    Label lblUserName;
    Label lblOldPassword;
    Label lblNewPassword;
    TextBox txtUserName;
    TextBox txtOldPassword;
    TextBox txtNewPassword;
    Button btnTamam;

    MainForm3 user = new MainForm3();
    OleDbConnection abl = new OleDbConnection(StringLookup.ara(239741221));
    IContainer components = null;

    public ChangePasswordForm()
    {
        InitializeComponent();
    }

    void btnTamam_Click(object sender, EventArgs e)
    {
        _Username = GetMd5Hash();

        if (MD5Encrypt(txtUserName.Text) == _Username && txtOldPassword.Text == txtNewPassword.Text)
        {
            ChangeUserPassword();
            MessageBox.Show("Şifre başarıyla değiştirildi.");
            this.Close();
        }
        else
            MessageBox.Show("Şifre Uyuşmuyor!");
    }

    string GetMd5Hash()
    {
        abl.Open();
        OleDbCommand cmd = new OleDbCommand("SELECT KULLANICIADI FROM Kullanicilar", abl);
        string UN = Convert.ToString(cmd.ExecuteScalar());
        abl.Close();

        return UN;
    }

    string MD5Encrypt(string str)
    {
        byte[] temp = Encoding.ASCII.GetBytes(str);
        MD5 md5 = MD5.Create();
        byte[] hash = md5.ComputeHash(temp);
        StringBuilder s = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            s.Append(hash[i].ToString("X2"));
        }

        return s.ToString();
    }

    void ChangeUserPassword()
    {
        _NewPassword = MD5Encrypt(txtOldPassword.Text);
        abl.Open();
        OleDbCommand MyCom = new OleDbCommand("UPDATE KULLANICILAR SET KULLANICIADI = ?", abl);
        MyCom.Parameters.AddWithValue("?", _NewPassword);
        MyCom.ExecuteNonQuery();
        MyCom.Dispose();
        abl.Close();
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
        lblUserName = new Label();
        lblOldPassword = new Label();
        lblNewPassword = new Label();
        txtUserName = new TextBox();
        txtOldPassword = new TextBox();
        txtNewPassword = new TextBox();
        btnTamam = new Button();
        this.SuspendLayout();
        lblUserName.AutoSize = true;
        lblUserName.Location = new Point(30, 32);
        lblUserName.Margin = new Padding(2, 0, 2, 0);
        lblUserName.Name = StringLookup.ara(239759152);
        lblUserName.Size = new Size(54, 13);
        lblUserName.TabIndex = 0;
        lblUserName.Text = StringLookup.ara(239740915);
        lblOldPassword.AutoSize = true;
        lblOldPassword.Location = new Point(30, 63);
        lblOldPassword.Margin = new Padding(2, 0, 2, 0);
        lblOldPassword.Name = StringLookup.ara(239759123);
        lblOldPassword.Size = new Size(55, 13);
        lblOldPassword.TabIndex = 1;
        lblOldPassword.Text = StringLookup.ara(239740822);
        lblNewPassword.AutoSize = true;
        lblNewPassword.Location = new Point(30, 93);
        lblNewPassword.Margin = new Padding(2, 0, 2, 0);
        lblNewPassword.Name = StringLookup.ara(239759179);
        lblNewPassword.Size = new Size(89, 13);
        lblNewPassword.TabIndex = 2;
        lblNewPassword.Text = StringLookup.ara(239740853);
        txtUserName.Location = new Point(127, 29);
        txtUserName.Margin = new Padding(2, 2, 2, 2);
        txtUserName.Name = StringLookup.ara(239740766);
        txtUserName.PasswordChar = '*';
        txtUserName.Size = new Size(116, 20);
        txtUserName.TabIndex = 3;
        txtOldPassword.Location = new Point(127, 60);
        txtOldPassword.Margin = new Padding(2, 2, 2, 2);
        txtOldPassword.Name = StringLookup.ara(239740747);
        txtOldPassword.PasswordChar = '*';
        txtOldPassword.Size = new Size(116, 20);
        txtOldPassword.TabIndex = 4;
        txtNewPassword.Location = new Point(127, 91);
        txtNewPassword.Margin = new Padding(2, 2, 2, 2);
        txtNewPassword.Name = StringLookup.ara(239740772);
        txtNewPassword.PasswordChar = '*';
        txtNewPassword.Size = new Size(116, 20);
        txtNewPassword.TabIndex = 5;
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
        this.Controls.Add(txtNewPassword);
        this.Controls.Add(txtOldPassword);
        this.Controls.Add(txtUserName);
        this.Controls.Add(lblNewPassword);
        this.Controls.Add(lblOldPassword);
        this.Controls.Add(lblUserName);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(StringLookup.ara(239758500));
        this.Margin = new Padding(2, 2, 2, 2);
        this.Name = StringLookup.ara(239740688);
        this.Text = StringLookup.ara(239740688);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
