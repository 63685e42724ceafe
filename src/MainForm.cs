/*
 * On load, takes the first line of a file as the database path, builds the OleDb connection string
 * around it, fills the company list and creates a marker file if it does not exist. Activation
 * derives an install code from the marker file's creation time, turns it into a key and compares
 * it with a Base64 value read from the database. A match hides the activation link and sets
 * IsVerified. Login needs non-empty company text and a formatted MD5 hash of the password equal to
 * the value read from the database; it then shows mainWindow and hides this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

public sealed class MainForm : Form
{
    /// <summary>
    /// Only this file's creation time feeds the install code, because its content is written empty.
    /// </summary>
    private string markerFilePath = StringLookup.ara(239736392);
    public static string DatabasePath;  //bağlantı yolu
    private string adminPasswordHash;
    /// <summary>
    /// Set by CheckActivation during load and handed to ActivationForm; it stays 0 if load fails
    /// before that call.
    /// </summary>
    private int installCode;
    private StreamReader pathReader;
    private StreamWriter markerWriter;
    public OleDbConnection Connection = new OleDbConnection();
    static public bool IsVerified;
    static public string SelectedSource;
    static public string SelectedItem;
    /// <summary>
    /// Created with this form and reused on every successful login.
    /// </summary>
    MainForm3 mainWindow = new MainForm3();
    private IContainer components = null;
    private Label companyLabel;
    private Label passwordLabel;
    private ComboBox companyComboBox;
    private TextBox passwordTextBox;
    private Button loginButton;
    private Label titleLabel;
    private Button changePasswordButton;
    private NotifyIcon trayIcon;
    private ContextMenuStrip trayMenu;
    private ToolStripMenuItem exitMenuItem;
    private Panel loginPanel;
    private LinkLabel activationLinkLabel;

    public MainForm()
    {
        InitializeComponent();
    }

    //giriş butonu click event
    void loginButton_Click(object sender, EventArgs e)
    {
        // Re-read on every click, so a password changed elsewhere takes effect without a restart.
        adminPasswordHash = ReadAdminPassword();

        if (companyComboBox.Text != string.Empty)
        {
            // A null result from the query becomes "" through Convert.ToString, which never equals
            // a non-empty hash string.
            if ((HashPassword(passwordTextBox.Text) == adminPasswordHash))
            {
                mainWindow.Show();
                this.Hide();
            }
            else
                MessageBox.Show(StringLookup.ara(239736443));
        }
        else
            MessageBox.Show(StringLookup.ara(239736344));
       
    }

    //form load event
    void MainForm_Load(object sender, EventArgs e)
    {
        // This read sits outside the try, so a missing file throws from the Load handler. The
        // connection string has to be set before LoadCompanies opens the connection.
        pathReader = new StreamReader(StringLookup.ara(239751860));
        DatabasePath = pathReader.ReadLine();
        pathReader.Close();
        Connection.ConnectionString = StringLookup.ara(239762398) + DatabasePath + StringLookup.ara(239762326);
        LoadCompanies();

        try
        {
            bool exists = System.IO.File.Exists(markerFilePath);

            //eğer daha önce hiç çalıştırılmamışsa text dosyası oluştır

            if (!exists)
            {
                // Written only when the file is missing, so its creation time stays fixed on later
                // runs.
                markerWriter = new StreamWriter(markerFilePath);
                markerWriter.Write(string.Empty);
                markerWriter.Close();
            }

            // The same variable now holds the activation result.
            exists = CheckActivation();
            if (exists)
            {
                activationLinkLabel.Visible = false;
                IsVerified = true;
            }
            else
            {
                IsVerified = false;
            }
        }
        catch
        {
            MessageBox.Show(StringLookup.ara(239736381));
            System.Windows.Forms.Application.Exit();
        }
    }

    /// <summary>
    /// Weighted sum of UTF-16 code units, with weights starting at 10 and rising by 1; "AB" gives
    /// 65*10 + 66*11 = 1376, and an empty string gives 0. The input is CreationTime.ToString(), so
    /// its format follows the current culture.
    /// </summary>
    private int ComputeCode(string text)
    {
        int sum = 0;
        int weight = 10;
        char character;

        foreach (var item in text)
        {
            character = item;
            sum += Convert.ToInt32(character) * weight;
            weight++;
        }

        return sum;
    }

    //admin sifresini okuyorsuz databaseden
    private string ReadAdminPassword()
    {
        Connection.Open();
        string password;
        OleDbCommand command = new OleDbCommand(StringLookup.ara(239740470), Connection);
        password = Convert.ToString(command.ExecuteScalar());
        Connection.Close();

        return password;
    }

    /// <summary>
    /// Each of the MD5 digest's bytes is formatted separately and the results are joined in order.
    /// </summary>
    private string HashPassword(string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        MD5 md5 = MD5.Create();
        byte[] hash = md5.ComputeHash(bytes);
        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            builder.Append(hash[i].ToString(StringLookup.ara(239740457)));
        }
        return builder.ToString();
    }

    private void changePasswordButton_Click(object sender, EventArgs e)
    {
        ChangePasswordForm form = new ChangePasswordForm();
        form.Show();
    }

    /// <summary>
    /// For code 1376, 1376 % 3 is 2, so the key is 1376*11 - 2173 = 12963. A negative code gives a
    /// negative remainder in C#, so no branch matches and the result is 0.
    /// </summary>
    private int ComputeActivationKey(int code)
    {
        int key = 0;

        if (code % 3 == 0)
            key = code * 13 - 1234;

        if (code % 3 == 1)
            key = code * 27 - 5432;

        if (code % 3 == 2)
            key = code * 11 - 2173;

        return key;
    }

    private void exitMenuItem_Click(object sender, EventArgs e)
    {
        System.Windows.Forms.Application.Exit();
    }

    //firmaları combobox a yükle
    private void LoadCompanies()
    {
        Connection.Open();
        OleDbCommand command = new OleDbCommand(StringLookup.ara(239762317), Connection);
        OleDbDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
            companyComboBox.Items.Add(reader[StringLookup.ara(239762337)].ToString());
        }
        reader.Close();
        Connection.Close();
    }

    // seçilen firmayı sakla
    void companyComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedSource combines the database path and the chosen company text.
        SelectedSource = DatabasePath + StringLookup.ara(239761969) + companyComboBox.Text;
        SelectedItem = companyComboBox.Text;
    }

    void companyComboBox_TextChanged(object sender, EventArgs e)
    {
        companyComboBox.BackColor = Color.PaleTurquoise;
    }

    void passwordTextBox_TextChanged(object sender, EventArgs e)
    {
        passwordTextBox.BackColor = Color.PaleTurquoise;
    }

    private void activationLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Passes the install code from CheckActivation and the connection string already built in
        // load.
        ActivationForm form = new ActivationForm(installCode, Connection.ConnectionString);
        form.Show();
    }

    /// <summary>
    /// An empty or null stored value decodes to "", which never equals an integer's text, so the
    /// result is false. Invalid Base64 throws, and MainForm_Load catches it, shows a message and
    /// exits.
    /// </summary>
    private bool CheckActivation() {
        Connection.Open();
        string storedKey;
        OleDbCommand command = new OleDbCommand(StringLookup.ara(239736615), Connection);
        storedKey = Convert.ToString(command.ExecuteScalar());
        Connection.Close();

        FileInfo markerFile = new FileInfo(markerFilePath);

        installCode = ComputeCode(markerFile.CreationTime.ToString());

        if (DecodeBase64(storedKey) == ComputeActivationKey(installCode).ToString())
            return true;
        else
            return false;


    }

    /// <summary>
    /// This is the reverse of ActivationForm's encoding: Base64 is decoded to bytes and then read
    /// as ASCII text.
    /// </summary>
    private string DecodeBase64(string text)
    {
        byte[] bytes = Convert.FromBase64String(text);
        string decoded = Encoding.ASCII.GetString(bytes);
        return decoded;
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
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        this.titleLabel = new Label();
        this.changePasswordButton = new Button();
        this.trayIcon = new NotifyIcon(this.components);
        this.trayMenu = new ContextMenuStrip(this.components);
        this.exitMenuItem = new ToolStripMenuItem();
        this.loginPanel = new Panel();
        this.loginButton = new Button();
        this.passwordTextBox = new TextBox();
        this.companyLabel = new Label();
        this.passwordLabel = new Label();
        this.companyComboBox = new ComboBox();
        this.activationLinkLabel = new LinkLabel();
        this.trayMenu.SuspendLayout();
        this.loginPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.Font = new Font(StringLookup.ara(239759089), 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.ForeColor = Color.WhiteSmoke;
        this.titleLabel.Location = new Point(9, 29);
        this.titleLabel.Margin = new Padding(4, 0, 4, 0);
        this.titleLabel.Name = StringLookup.ara(239759179);
        this.titleLabel.Size = new Size(560, 36);
        this.titleLabel.TabIndex = 5;
        this.titleLabel.Text = StringLookup.ara(239736005);
        // 
        // changePasswordButton
        // 
        this.changePasswordButton.Location = new Point(425, 342);
        this.changePasswordButton.Margin = new Padding(4, 4, 4, 4);
        this.changePasswordButton.Name = StringLookup.ara(239758477);
        this.changePasswordButton.Size = new Size(159, 36);
        this.changePasswordButton.TabIndex = 7;
        this.changePasswordButton.Text = StringLookup.ara(239736039);
        this.changePasswordButton.UseVisualStyleBackColor = true;
        this.changePasswordButton.Click += new EventHandler(this.changePasswordButton_Click);
        // 
        // trayIcon
        // 
        this.trayIcon.BalloonTipIcon = ToolTipIcon.Info;
        this.trayIcon.ContextMenuStrip = this.trayMenu;
        this.trayIcon.Icon = ((Icon)(resources.GetObject(StringLookup.ara(239735936))));
        this.trayIcon.Text = StringLookup.ara(239762744);
        this.trayIcon.Visible = true;
        // 
        // trayMenu
        // 
        this.trayMenu.Items.AddRange(new ToolStripItem[] {
        this.exitMenuItem});
        this.trayMenu.Name = StringLookup.ara(239747918);
        this.trayMenu.Size = new Size(150, 26);
        // 
        // exitMenuItem
        // 
        this.exitMenuItem.ForeColor = Color.Red;
        this.exitMenuItem.Name = StringLookup.ara(239735993);
        this.exitMenuItem.Size = new Size(149, 22);
        this.exitMenuItem.Text = StringLookup.ara(239735930);
        this.exitMenuItem.Click += new EventHandler(this.exitMenuItem_Click);
        // 
        // loginPanel
        // 
        this.loginPanel.BackColor = Color.Transparent;
        this.loginPanel.BackgroundImage = ((Image)(resources.GetObject(StringLookup.ara(239735815))));
        this.loginPanel.BackgroundImageLayout = ImageLayout.Stretch;
        this.loginPanel.BorderStyle = BorderStyle.Fixed3D;
        this.loginPanel.Controls.Add(this.loginButton);
        this.loginPanel.Controls.Add(this.passwordTextBox);
        this.loginPanel.Controls.Add(this.companyLabel);
        this.loginPanel.Controls.Add(this.passwordLabel);
        this.loginPanel.Controls.Add(this.companyComboBox);
        this.loginPanel.Location = new Point(15, 92);
        this.loginPanel.Margin = new Padding(4, 4, 4, 4);
        this.loginPanel.Name = StringLookup.ara(239750240);
        this.loginPanel.Size = new Size(549, 222);
        this.loginPanel.TabIndex = 8;
        // 
        // loginButton
        // 
        this.loginButton.BackColor = Color.PowderBlue;
        this.loginButton.Location = new Point(336, 135);
        this.loginButton.Margin = new Padding(4, 4, 4, 4);
        this.loginButton.Name = StringLookup.ara(239758991);
        this.loginButton.Size = new Size(130, 49);
        this.loginButton.TabIndex = 4;
        this.loginButton.Text = StringLookup.ara(239735866);
        this.loginButton.UseVisualStyleBackColor = false;
        this.loginButton.Click += new EventHandler(this.loginButton_Click);
        // 
        // passwordTextBox
        // 
        this.passwordTextBox.BackColor = Color.OldLace;
        this.passwordTextBox.Location = new Point(270, 92);
        this.passwordTextBox.Margin = new Padding(4, 5, 4, 5);
        this.passwordTextBox.Name = StringLookup.ara(239762033);
        this.passwordTextBox.PasswordChar = '*';
        this.passwordTextBox.Size = new Size(195, 27);
        this.passwordTextBox.TabIndex = 3;
        this.passwordTextBox.TextChanged += new EventHandler(this.passwordTextBox_TextChanged);
        // 
        // companyLabel
        // 
        this.companyLabel.AutoSize = true;
        this.companyLabel.Location = new Point(51, 36);
        this.companyLabel.Margin = new Padding(4, 0, 4, 0);
        this.companyLabel.Name = StringLookup.ara(239759152);
        this.companyLabel.Size = new Size(112, 20);
        this.companyLabel.TabIndex = 0;
        this.companyLabel.Text = StringLookup.ara(239736277);
        // 
        // passwordLabel
        // 
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Location = new Point(51, 92);
        this.passwordLabel.Margin = new Padding(4, 0, 4, 0);
        this.passwordLabel.Name = StringLookup.ara(239759123);
        this.passwordLabel.Size = new Size(44, 20);
        this.passwordLabel.TabIndex = 1;
        this.passwordLabel.Text = StringLookup.ara(239736257);
        // 
        // companyComboBox
        // 
        this.companyComboBox.BackColor = Color.OldLace;
        this.companyComboBox.FormattingEnabled = true;
        this.companyComboBox.Location = new Point(270, 36);
        this.companyComboBox.Margin = new Padding(4, 5, 4, 5);
        this.companyComboBox.Name = StringLookup.ara(239750533);
        this.companyComboBox.Size = new Size(195, 28);
        this.companyComboBox.TabIndex = 2;
        this.companyComboBox.SelectedIndexChanged += new EventHandler(this.companyComboBox_SelectedIndexChanged);
        this.companyComboBox.TextChanged += new EventHandler(this.companyComboBox_TextChanged);
        // 
        // activationLinkLabel
        // 
        this.activationLinkLabel.AutoSize = true;
        this.activationLinkLabel.LinkColor = Color.Red;
        this.activationLinkLabel.Location = new Point(11, 358);
        this.activationLinkLabel.Margin = new Padding(4, 0, 4, 0);
        this.activationLinkLabel.Name = StringLookup.ara(239748828);
        this.activationLinkLabel.Size = new Size(160, 20);
        this.activationLinkLabel.TabIndex = 9;
        this.activationLinkLabel.TabStop = true;
        this.activationLinkLabel.Text = StringLookup.ara(239736304);
        this.activationLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.activationLinkLabel_LinkClicked);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new SizeF(120F, 120F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = Color.RoyalBlue;
        this.ClientSize = new Size(599, 394);
        this.Controls.Add(this.activationLinkLabel);
        this.Controls.Add(this.loginPanel);
        this.Controls.Add(this.changePasswordButton);
        this.Controls.Add(this.titleLabel);
        this.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.FormBorderStyle = FormBorderStyle.Fixed3D;
        this.Icon = ((Icon)(resources.GetObject(StringLookup.ara(239758500))));
        this.Margin = new Padding(4, 5, 4, 5);
        this.Name = StringLookup.ara(239736298);
        this.Text = StringLookup.ara(239736222);
        this.Load += new EventHandler(this.MainForm_Load);
        this.trayMenu.ResumeLayout(false);
        this.loginPanel.ResumeLayout(false);
        this.loginPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
