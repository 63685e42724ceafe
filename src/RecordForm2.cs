/*
 * Account card editor for TblCari, with one text box per entry of columns, labelled by the entry
 * at the same index in captions. On load, the boxes fill from the row with CAR_ID equal to
 * recordNumber, unless it is -1, which means a new account. Save binds every box by position, as a
 * number for the three balance columns and as text for the rest. It then inserts a new row or
 * updates the existing one, and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

public sealed class RecordForm2 : Form
{
    // TblCari columns as ViewCari shows them; the balance columns are numbers.
    private static readonly string[] columns = { "CAR_HesapNo", "CAR_Unvan", "CAR_Telefon", "CAR_Birim", "CAR_Nitelik", "CAR_Aciklama", "CAR_Bakiye", "CAR_Borc", "CAR_Alacak", "CAR_Surec", "CAR_SonHareketTarihi" };
    /// <summary>
    /// Must stay parallel to columns, with the same length and order, since InitializeComponent
    /// indexes both by i.
    /// </summary>
    private static readonly string[] captions = { "Hesap No", "Cari Ünvan", "Telefon", "Birim", "Nitelik", "Açıklama", "Bakiye", "Borç", "Alacak", "Süreç", "Son Hareket Tarihi" };

    private int recordNumber;
    private MainForm3 database = new MainForm3();
    private TextBox[] fieldTextBoxes;
    private Button saveButton;
    private IContainer components = null;

    public RecordForm2(int num)
    {
        this.recordNumber = num;
        InitializeComponent();
    }

    private void RecordForm2_Load(object sender, EventArgs e)
    {
        // -1 means a new account, so the boxes stay empty.
        if (recordNumber == -1)
            return;
        database.Connection.Open();
        OleDbCommand command = new OleDbCommand("SELECT * FROM TblCari WHERE CAR_ID = ?", database.Connection);
        command.Parameters.AddWithValue("?", recordNumber);
        OleDbDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
            for (int i = 0; i < columns.Length; i++)
                fieldTextBoxes[i].Text = reader[columns[i]].ToString();
        }
        reader.Close();
        database.Connection.Close();
    }

    private void saveButton_Click(object sender, EventArgs e)
    {
        OleDbCommand command = new OleDbCommand();
        try
        {
            for (int i = 0; i < columns.Length; i++)
            {
                // Indexes 6 to 8 are CAR_Bakiye, CAR_Borc and CAR_Alacak. An empty box binds 0.
                // Otherwise double.Parse uses the current culture, so in Turkish "1.250,75" gives
                // 1250.75.
                if (i >= 6 && i <= 8)
                    command.Parameters.AddWithValue("?", fieldTextBoxes[i].Text == string.Empty ? 0d : double.Parse(fieldTextBoxes[i].Text));
                else
                    command.Parameters.AddWithValue("?", fieldTextBoxes[i].Text);
            }
        }
        catch
        {
            // Any exception while binding lands here, and nothing is written to the table.
            MessageBox.Show("Lütfen geçerli bir tutar giriniz");
            return;
        }
        if (recordNumber == -1)
            command.CommandText = "INSERT INTO TblCari (" + string.Join(", ", columns) + ") VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
        else
        {
            // The join gives "CAR_HesapNo = ?, CAR_Unvan = ?, … CAR_SonHareketTarihi = ? WHERE
            // CAR_ID = ?". The id is added after the eleven field values so that positional
            // binding lines up.
            command.CommandText = "UPDATE TblCari SET " + string.Join(" = ?, ", columns) + " = ? WHERE CAR_ID = ?";
            command.Parameters.AddWithValue("?", recordNumber);
        }
        database.Connection.Open();
        // The command was built without a connection, so it is attached only now, once the
        // connection is open.
        command.Connection = database.Connection;
        command.ExecuteNonQuery();
        database.Connection.Close();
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
        this.fieldTextBoxes = new TextBox[columns.Length];
        this.saveButton = new Button();
        this.SuspendLayout();
        for (int i = 0; i < columns.Length; i++)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(20, 23 + i * 28);
            label.Text = captions[i];
            this.fieldTextBoxes[i] = new TextBox();
            this.fieldTextBoxes[i].Location = new Point(150, 20 + i * 28);
            this.fieldTextBoxes[i].Name = columns[i];
            this.fieldTextBoxes[i].Size = new Size(220, 20);
            this.fieldTextBoxes[i].TabIndex = i;
            this.Controls.Add(label);
            this.Controls.Add(this.fieldTextBoxes[i]);
        }
        this.saveButton.BackColor = Color.DeepSkyBlue;
        this.saveButton.ForeColor = Color.LavenderBlush;
        this.saveButton.Location = new Point(260, 335);
        this.saveButton.Name = "saveButton";
        this.saveButton.Size = new Size(110, 33);
        this.saveButton.TabIndex = columns.Length;
        this.saveButton.Text = "KAYDET";
        this.saveButton.UseVisualStyleBackColor = false;
        this.saveButton.Click += new EventHandler(this.saveButton_Click);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.GradientInactiveCaption;
        this.ClientSize = new Size(394, 384);
        this.Controls.Add(this.saveButton);
        this.FormBorderStyle = FormBorderStyle.Fixed3D;
        this.Name = "RecordForm2";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Cari Hesap Kartı";
        this.Load += new EventHandler(this.RecordForm2_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
