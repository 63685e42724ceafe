/*
 * Shows one TblCari account row and takes a quick payment against it. On load, ShowAccount reads
 * the row with CAR_ID equal to recordNumber into three labels. The payment button parses the typed
 * amount, subtracts it from CAR_Bakiye and adds it to CAR_Alacak, then calls ShowAccount again so
 * the labels show the new totals. Each database step opens and then closes the connection of this
 * form's own MainForm3 instance.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Calmelio_Ön_Muhasebe;

public sealed class DetailsForm : Form
{
    private int recordNumber;
    private MainForm3 database = new MainForm3();
    private Label titleLabel;
    private Label accountLabel;
    private Label balanceLabel;
    private Label amountLabel;
    private NumericTextBox amountTextBox;
    private Button paymentButton;
    private IContainer components = null;

    public DetailsForm(int num)
    {
        this.recordNumber = num;
        InitializeComponent();
    }

    private void ShowAccount()
    {
        database.Connection.Open();
        OleDbCommand command = new OleDbCommand("SELECT * FROM TblCari WHERE CAR_ID = ?", database.Connection);
        command.Parameters.AddWithValue("?", recordNumber);
        OleDbDataReader reader = command.ExecuteReader();
        // If no row matches, the labels keep their designer text, and the title label has none. If
        // several rows match, the last one read wins.
        while (reader.Read())
        {
            titleLabel.Text = reader["CAR_Unvan"].ToString();
            accountLabel.Text = "Hesap No: " + reader["CAR_HesapNo"] + "   Telefon: " + reader["CAR_Telefon"] + "   Birim: " + reader["CAR_Birim"];
            balanceLabel.Text = "Bakiye: " + reader["CAR_Bakiye"] + "   Borç: " + reader["CAR_Borc"] + "   Alacak: " + reader["CAR_Alacak"];
        }
        reader.Close();
        database.Connection.Close();
    }

    private void DetailsForm_Load(object sender, EventArgs e)
    {
        ShowAccount();
    }

    private void paymentButton_Click(object sender, EventArgs e)
    {
        double amount;
        // TryParse uses the current culture, so where the decimal separator is a comma, "12,5"
        // parses to 12.5. Text that does not parse stops the payment before the connection is
        // opened.
        if (!double.TryParse(amountTextBox.Text, out amount))
        {
            MessageBox.Show("Lütfen geçerli bir tutar giriniz");
            return;
        }
        database.Connection.Open();
        // The ? parameters bind by position, so the amount is added twice and recordNumber last.
        // For example, a balance of 500 and an alacak of 200 with a payment of 150 become 350 and
        // 350.
        OleDbCommand command = new OleDbCommand("UPDATE TblCari SET CAR_Bakiye = CAR_Bakiye - ?, CAR_Alacak = CAR_Alacak + ? WHERE CAR_ID = ?", database.Connection);
        command.Parameters.AddWithValue("?", amount);
        command.Parameters.AddWithValue("?", amount);
        command.Parameters.AddWithValue("?", recordNumber);
        command.ExecuteNonQuery();
        database.Connection.Close();
        amountTextBox.Text = string.Empty;
        // This comes after the Close above, because ShowAccount opens the connection itself, and
        // Open on an already open connection throws.
        ShowAccount();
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
        this.titleLabel = new Label();
        this.accountLabel = new Label();
        this.balanceLabel = new Label();
        this.amountLabel = new Label();
        this.amountTextBox = new NumericTextBox();
        this.paymentButton = new Button();
        this.SuspendLayout();
        this.titleLabel.AutoSize = true;
        this.titleLabel.Font = new Font("Times New Roman", 12f, FontStyle.Bold, GraphicsUnit.Point, 162);
        this.titleLabel.ForeColor = Color.Navy;
        this.titleLabel.Location = new Point(20, 15);
        this.titleLabel.Name = "titleLabel";
        this.accountLabel.AutoSize = true;
        this.accountLabel.Location = new Point(20, 50);
        this.accountLabel.Name = "accountLabel";
        this.balanceLabel.AutoSize = true;
        this.balanceLabel.Location = new Point(20, 75);
        this.balanceLabel.Name = "balanceLabel";
        this.amountLabel.AutoSize = true;
        this.amountLabel.Location = new Point(20, 118);
        this.amountLabel.Name = "amountLabel";
        this.amountLabel.Text = "Ödeme Tutarı";
        this.amountTextBox.Location = new Point(120, 115);
        this.amountTextBox.Name = "amountTextBox";
        this.amountTextBox.Size = new Size(100, 20);
        this.amountTextBox.TabIndex = 0;
        this.amountTextBox.TextAlign = HorizontalAlignment.Right;
        this.paymentButton.BackColor = Color.Goldenrod;
        this.paymentButton.ForeColor = Color.White;
        this.paymentButton.Location = new Point(240, 110);
        this.paymentButton.Name = "paymentButton";
        this.paymentButton.Size = new Size(110, 30);
        this.paymentButton.TabIndex = 1;
        this.paymentButton.Text = "Ödeme Al";
        this.paymentButton.UseVisualStyleBackColor = false;
        this.paymentButton.Click += new EventHandler(this.paymentButton_Click);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.GradientInactiveCaption;
        this.ClientSize = new Size(420, 160);
        this.Controls.Add(this.paymentButton);
        this.Controls.Add(this.amountTextBox);
        this.Controls.Add(this.amountLabel);
        this.Controls.Add(this.balanceLabel);
        this.Controls.Add(this.accountLabel);
        this.Controls.Add(this.titleLabel);
        this.FormBorderStyle = FormBorderStyle.Fixed3D;
        this.Name = "DetailsForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Hızlı Ödeme Al";
        this.Load += new EventHandler(this.DetailsForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
