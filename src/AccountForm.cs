using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using Calmelio_Ön_Muhasebe;

/// <summary>
/// Enters or edits one cheque payment for a firm and moves the firm's running total by the
/// payment's amount.
/// </summary>
public sealed class AccountForm : Form
{
private string paymentType;

private int firmNumber;

private int recordNumber;

private double previousTotal = 0d;

private double amount = 0d;

private double newTotal = 0d;

private double oldAmount;

private Label titleLabel;

private Label accountCodeLabel;

private Label bankLabel;

private Label branchLabel;

private Label amountLabel;

private TextBox accountCodeTextBox;

private TextBox bankTextBox;

private TextBox branchTextBox;

private Label chequeNumberLabel;

private TextBox chequeNumberTextBox;

private Label bankNameLabel;

private TextBox bankNameTextBox;

private Label paymentDateLabel;

private DateTimePicker paymentDatePicker;

private Label todayLabel;

private DateTimePicker todayDatePicker;

private Button selectButton;

private Button saveButton;

private NumericTextBox amountTextBox;

private Button newButton;

private TextBox descriptionTextBox;

private Label descriptionLabel;
/// <summary>
/// The form opens this connection around each use and closes it again afterwards.
/// </summary>
private MainForm3 connectionSource = new MainForm3();
private OleDbCommand command = new OleDbCommand();
private MainForm2 firmSelectionForm = new MainForm2();
private bool amountValid = true;
private IContainer components = null;

/// <summary>
/// type is compared with "ALINAN" and "VERILEN" to pick the sign of the change to the total. num -1
/// opens a blank record; any other value opens the cekodeme row with that numara.
/// </summary>
public AccountForm(string type, int num)
{
this.paymentType = type;
this.recordNumber = num;
this.InitializeComponent();
this.firmSelectionForm.AddPageChosenHandler(new MainForm2.PageChosenHandler(this.OnFirmSelected));
}

/// <summary>
/// OLE DB binds "?" placeholders by position, not by name, so values must come in the order they
/// appear in CommandText. The shared command keeps old parameters unless they are cleared.
/// </summary>
private void SetParameters(params object[] values)
{
this.command.Parameters.Clear();
foreach (object value in values)
{
	this.command.Parameters.AddWithValue("?", value);
}
}

/// <summary>
/// If several senetcek rows match, the bank from the last one read stays in the box. If none match,
/// the box keeps its text.
/// </summary>
private void OnFirmSelected(int num)
{
this.firmNumber = num;
this.connectionSource.Connection.Open();
this.command.Connection = this.connectionSource.Connection;
this.accountCodeTextBox.Text = this.firmNumber.ToString();
this.command.CommandText = "select *from senetcek where num=? ";
this.SetParameters(this.firmNumber);
OleDbDataReader oleDbDataReader = this.command.ExecuteReader();
while (oleDbDataReader.Read())
{
	this.bankTextBox.Text = oleDbDataReader["banko"].ToString();
}
oleDbDataReader.Close();
this.connectionSource.Connection.Close();
}

private void selectButton_Click(object sender, EventArgs e)
{
this.firmSelectionForm.ShowDialog();
}

private void saveButton_Click(object sender, EventArgs e)
{
try
{
	this.amount = double.Parse(this.amountTextBox.Text);
	this.amountValid = true;
}
catch
{
	MessageBox.Show("Lütfen geçerli bir tutar giriniz");
	this.amountValid = false;
}
if (this.amountValid)
{
	this.connectionSource.Connection.Open();
	try
	{
		this.command.CommandText = "select toplam from firma where firmano=? ";
		this.SetParameters(this.accountCodeTextBox.Text);
		this.previousTotal = Convert.ToDouble(this.command.ExecuteScalar());
		// This is checked before the insert branch on purpose. The insert sets recordNumber, so
		// with the order reversed a new record would also run this update.
		if (this.recordNumber != -1)
		{
			this.command.CommandText = "update cekodeme set tutar=?,bankaadi=?,odemetarihi=?,cekno=?,subeno=?,kayittarihi=? where numara=? ";
			// The description goes into kayittarihi, the same column Load reads back into
			// descriptionTextBox.
			this.SetParameters(this.amountTextBox.Text, this.bankNameTextBox.Text, this.paymentDatePicker.Text, this.chequeNumberTextBox.Text, this.branchTextBox.Text, this.descriptionTextBox.Text, this.recordNumber);
			this.command.ExecuteNonQuery();
			if (this.paymentType == "ALINAN")
			{
				// Only the change since the last save counts: total 1000, old amount 200 and new
				// amount 250 give 1000 - 250 + 200 = 950.
				this.newTotal = this.previousTotal - this.amount + this.oldAmount;
			}
			if (this.paymentType == "VERILEN")
			{
				this.newTotal = this.previousTotal + this.amount - this.oldAmount;
			}
			this.command.CommandText = "update senedodeme set tutar=?,odemetarihi=?,kayittarihi=? where numara=? ";
			this.SetParameters(this.amountTextBox.Text, this.todayDatePicker.Text, this.descriptionTextBox.Text, this.recordNumber);
			this.command.ExecuteNonQuery();
			this.command.CommandText = "update firma set toplam=? where firmano=? ";
			this.SetParameters(this.newTotal, this.accountCodeTextBox.Text);
			this.command.ExecuteNonQuery();
			MessageBox.Show("Kayıt Başarılı", "Çek ödeme", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		if (this.recordNumber == -1)
		{
			this.command.CommandText = "insert into cekodeme(merchantnumber,banko,subeno,tutar,cekno,bankaadi,odemetarihi,tur,kayittarihi) values(?,?,?,?,?,?,?,?,?)";
			this.SetParameters(this.firmNumber, this.bankTextBox.Text, this.branchTextBox.Text, this.amount, this.chequeNumberTextBox.Text, this.bankNameTextBox.Text, this.paymentDatePicker.Text, this.paymentType, this.descriptionTextBox.Text);
			this.command.ExecuteNonQuery();
			if (this.paymentType == "ALINAN")
			{
				this.newTotal = this.previousTotal - this.amount;
			}
			if (this.paymentType == "VERILEN")
			{
				this.newTotal = this.previousTotal + this.amount;
			}
			// The newest cekodeme row is taken as the one just inserted. Its numara links the
			// senedodeme row below to it.
			this.command.CommandText = "select max(numara) from cekodeme ";
			this.command.Parameters.Clear();
			object maxNumber = this.command.ExecuteScalar();
			// From here on the form is in edit mode, so a second save updates this record against
			// oldAmount.
			this.recordNumber = Convert.ToInt32(maxNumber);
			this.command.CommandText = "insert into senedodeme(merchantnumber,banko,tur,tutar,odemetarihi,numara,kayittarihi) values(?,?,?,?,?,?,?)";
			this.SetParameters(this.firmNumber, this.bankTextBox.Text, this.paymentType, Convert.ToDouble(this.amountTextBox.Text), this.todayDatePicker.Value.ToShortDateString(), this.recordNumber, this.descriptionTextBox.Text);
			this.command.ExecuteNonQuery();
			this.command.CommandText = "update firma set toplam=? where firmano=? ";
			this.SetParameters(this.newTotal, this.firmNumber);
			this.command.ExecuteNonQuery();
			MessageBox.Show(this.paymentType + " çek ödeme kaydedildi", "Çek ödeme", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// The firm cannot change once the record exists, since the total this save moved
			// belongs to that firm.
			this.selectButton.Enabled = false;
		}
		// This is reached only when every statement succeeded. The next edit adds back or
		// subtracts this amount.
		this.oldAmount = this.amount;
	}
	finally
	{
		// Nothing wraps these statements in a transaction, so any that ran before a failure stay
		// applied.
		this.connectionSource.Connection.Close();
	}
}
}

private void AccountForm_Load(object sender, EventArgs e)
{
this.titleLabel.Text = this.paymentType;
this.Text = this.paymentType;
if (this.recordNumber != -1)
{
	this.titleLabel.Text += " SEÇİMİ";
	this.Text += " SEÇİMİ";
	this.connectionSource.Connection.Open();
	this.command.Connection = this.connectionSource.Connection;
	this.command.CommandText = "select *from cekodeme where numara=? ";
	this.SetParameters(this.recordNumber);
	OleDbDataReader oleDbDataReader = this.command.ExecuteReader();
	while (oleDbDataReader.Read())
	{
		this.accountCodeTextBox.Text = oleDbDataReader["merchantnumber"].ToString();
		this.bankTextBox.Text = oleDbDataReader["banko"].ToString();
		this.branchTextBox.Text = oleDbDataReader["subeno"].ToString();
		this.amountTextBox.Text = oleDbDataReader["tutar"].ToString();
		this.bankNameTextBox.Text = oleDbDataReader["bankaadi"].ToString();
		this.paymentDatePicker.Text = oleDbDataReader["odemetarihi"].ToString();
		this.chequeNumberTextBox.Text = oleDbDataReader["cekno"].ToString();
		this.descriptionTextBox.Text = oleDbDataReader["kayittarihi"].ToString();
	}
	// This expects the row to have been read; with an empty amount text, double.Parse throws.
	this.oldAmount = double.Parse(this.amountTextBox.Text);
	oleDbDataReader.Close();
	this.connectionSource.Connection.Close();
	this.selectButton.Enabled = false;
}
}

private void newButton_Click(object sender, EventArgs e)
{
this.chequeNumberTextBox.Text = string.Empty;
this.bankTextBox.Text = string.Empty;
this.accountCodeTextBox.Text = string.Empty;
this.firmNumber = 0;
this.branchTextBox.Text = string.Empty;
this.bankNameTextBox.Text = string.Empty;
this.amountTextBox.Text = string.Empty;
this.descriptionTextBox.Text = string.Empty;
this.selectButton.Enabled = true;
// -1 sends the next save through the insert branch.
this.recordNumber = -1;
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
ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountForm));
this.titleLabel = new Label();
this.accountCodeLabel = new Label();
this.bankLabel = new Label();
this.branchLabel = new Label();
this.amountLabel = new Label();
this.accountCodeTextBox = new TextBox();
this.bankTextBox = new TextBox();
this.branchTextBox = new TextBox();
this.chequeNumberLabel = new Label();
this.chequeNumberTextBox = new TextBox();
this.bankNameLabel = new Label();
this.bankNameTextBox = new TextBox();
this.paymentDateLabel = new Label();
this.paymentDatePicker = new DateTimePicker();
this.todayLabel = new Label();
this.todayDatePicker = new DateTimePicker();
this.selectButton = new Button();
this.saveButton = new Button();
this.amountTextBox = new NumericTextBox();
this.newButton = new Button();
this.descriptionTextBox = new TextBox();
this.descriptionLabel = new Label();
base.SuspendLayout();
this.titleLabel.AutoSize = true;
this.titleLabel.Font = new Font("Times New Roman", 12f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.titleLabel.ForeColor = Color.Olive;
this.titleLabel.Location = new Point(30, 19);
this.titleLabel.Name = "label9";
this.titleLabel.Size = new Size(76, 20);
this.titleLabel.TabIndex = 0;
this.titleLabel.Text = "ALINAN";
this.accountCodeLabel.AutoSize = true;
this.accountCodeLabel.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.accountCodeLabel.Location = new Point(37, 111);
this.accountCodeLabel.Name = "label10";
this.accountCodeLabel.Size = new Size(67, 15);
this.accountCodeLabel.TabIndex = 1;
this.accountCodeLabel.Text = "CARİ KOD";
this.bankLabel.AutoSize = true;
this.bankLabel.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.bankLabel.Location = new Point(37, 140);
this.bankLabel.Name = "label11";
this.bankLabel.Size = new Size(55, 15);
this.bankLabel.TabIndex = 2;
this.bankLabel.Text = "BANKA";
this.branchLabel.AutoSize = true;
this.branchLabel.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.branchLabel.Location = new Point(37, 174);
this.branchLabel.Name = "label12";
this.branchLabel.Size = new Size(53, 15);
this.branchLabel.TabIndex = 3;
this.branchLabel.Text = "ŞUBE NO";
this.amountLabel.AutoSize = true;
this.amountLabel.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.amountLabel.Location = new Point(37, 204);
this.amountLabel.Name = "label13";
this.amountLabel.Size = new Size(44, 15);
this.amountLabel.TabIndex = 4;
this.amountLabel.Text = "TUTAR";
this.accountCodeTextBox.BackColor = SystemColors.Menu;
this.accountCodeTextBox.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.accountCodeTextBox.Location = new Point(142, 110);
this.accountCodeTextBox.Margin = new Padding(3, 2, 3, 2);
this.accountCodeTextBox.Name = "TextBox1";
this.accountCodeTextBox.ReadOnly = true;
this.accountCodeTextBox.Size = new Size(39, 21);
this.accountCodeTextBox.TabIndex = 5;
this.bankTextBox.BackColor = SystemColors.Menu;
this.bankTextBox.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.bankTextBox.Location = new Point(142, 141);
this.bankTextBox.Margin = new Padding(3, 2, 3, 2);
this.bankTextBox.Name = "TextBox2";
this.bankTextBox.ReadOnly = true;
this.bankTextBox.Size = new Size(272, 21);
this.bankTextBox.TabIndex = 6;
this.branchTextBox.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.branchTextBox.Location = new Point(142, 171);
this.branchTextBox.Margin = new Padding(3, 2, 3, 2);
this.branchTextBox.Name = "TextBox3";
this.branchTextBox.Size = new Size(272, 21);
this.branchTextBox.TabIndex = 1;
this.chequeNumberLabel.AutoSize = true;
this.chequeNumberLabel.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.chequeNumberLabel.Location = new Point(37, 238);
this.chequeNumberLabel.Name = "Label14";
this.chequeNumberLabel.Size = new Size(68, 15);
this.chequeNumberLabel.TabIndex = 9;
this.chequeNumberLabel.Text = "ÇEK NO";
this.chequeNumberTextBox.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.chequeNumberTextBox.Location = new Point(142, 234);
this.chequeNumberTextBox.Margin = new Padding(3, 2, 3, 2);
this.chequeNumberTextBox.Name = "TextBox4";
this.chequeNumberTextBox.Size = new Size(335, 21);
this.chequeNumberTextBox.TabIndex = 3;
this.bankNameLabel.AutoSize = true;
this.bankNameLabel.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.bankNameLabel.Location = new Point(37, 270);
this.bankNameLabel.Name = "Label16";
this.bankNameLabel.Size = new Size(71, 15);
this.bankNameLabel.TabIndex = 11;
this.bankNameLabel.Text = "BANKA ADI";
this.bankNameTextBox.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.bankNameTextBox.Location = new Point(142, 266);
this.bankNameTextBox.Margin = new Padding(3, 2, 3, 2);
this.bankNameTextBox.Name = "TextBox6";
this.bankNameTextBox.Size = new Size(335, 21);
this.bankNameTextBox.TabIndex = 4;
this.paymentDateLabel.AutoSize = true;
this.paymentDateLabel.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.paymentDateLabel.Location = new Point(37, 303);
this.paymentDateLabel.Name = "Label17";
this.paymentDateLabel.Size = new Size(85, 15);
this.paymentDateLabel.TabIndex = 13;
this.paymentDateLabel.Text = "ÖDEME TARİHİ";
this.paymentDatePicker.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.paymentDatePicker.Format = DateTimePickerFormat.Short;
this.paymentDatePicker.Location = new Point(142, 297);
this.paymentDatePicker.Margin = new Padding(3, 2, 3, 2);
this.paymentDatePicker.Name = "DateTimePicker2";
this.paymentDatePicker.Size = new Size(113, 21);
this.paymentDatePicker.TabIndex = 5;
this.todayLabel.AutoSize = true;
this.todayLabel.Location = new Point(163, 48);
this.todayLabel.Name = "Label6";
this.todayLabel.Size = new Size(105, 16);
this.todayLabel.TabIndex = 15;
this.todayLabel.Text = "BUGÜNÜN TARİHİ";
this.todayDatePicker.Format = DateTimePickerFormat.Short;
this.todayDatePicker.Location = new Point(359, 42);
this.todayDatePicker.Margin = new Padding(3, 2, 3, 2);
this.todayDatePicker.Name = "DateTimePicker3";
this.todayDatePicker.Size = new Size(113, 22);
this.todayDatePicker.TabIndex = 16;
this.selectButton.BackColor = Color.PeachPuff;
this.selectButton.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.selectButton.ForeColor = Color.Purple;
this.selectButton.Location = new Point(202, 104);
this.selectButton.Margin = new Padding(3, 2, 3, 2);
this.selectButton.Name = "Button3";
this.selectButton.Size = new Size(64, 30);
this.selectButton.TabIndex = 0;
this.selectButton.Text = "SEÇ";
this.selectButton.UseVisualStyleBackColor = false;
this.selectButton.Click += new EventHandler(this.selectButton_Click);
this.saveButton.BackColor = Color.DeepSkyBlue;
this.saveButton.Cursor = Cursors.Hand;
this.saveButton.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.saveButton.ForeColor = Color.LavenderBlush;
this.saveButton.Location = new Point(359, 369);
this.saveButton.Margin = new Padding(3, 2, 3, 2);
this.saveButton.Name = "Button1";
this.saveButton.Size = new Size(110, 33);
this.saveButton.TabIndex = 6;
this.saveButton.Text = "KAYDET";
this.saveButton.UseVisualStyleBackColor = false;
this.saveButton.Click += new EventHandler(this.saveButton_Click);
this.amountTextBox.SetAllowSpaces(false);
this.amountTextBox.Location = new Point(142, 202);
this.amountTextBox.Margin = new Padding(3, 2, 3, 2);
this.amountTextBox.Name = "MaskedTextBox1";
this.amountTextBox.Size = new Size(132, 22);
this.amountTextBox.TabIndex = 2;
this.amountTextBox.TextAlign = HorizontalAlignment.Right;
this.newButton.BackColor = Color.DeepSkyBlue;
this.newButton.Cursor = Cursors.Hand;
this.newButton.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.newButton.ForeColor = Color.LavenderBlush;
this.newButton.Location = new Point(34, 369);
this.newButton.Margin = new Padding(3, 2, 3, 2);
this.newButton.Name = "Button1";
this.newButton.Size = new Size(110, 33);
this.newButton.TabIndex = 17;
this.newButton.Text = "YENİ";
this.newButton.UseVisualStyleBackColor = false;
this.newButton.Click += new EventHandler(this.newButton_Click);
this.descriptionTextBox.BackColor = Color.AliceBlue;
this.descriptionTextBox.Location = new Point(142, 327);
this.descriptionTextBox.Name = "kayittarihi";
this.descriptionTextBox.Size = new Size(330, 22);
this.descriptionTextBox.TabIndex = 19;
this.descriptionLabel.AutoSize = true;
this.descriptionLabel.Location = new Point(37, 330);
this.descriptionLabel.Name = "Label18";
this.descriptionLabel.Size = new Size(64, 16);
this.descriptionLabel.TabIndex = 18;
this.descriptionLabel.Text = "AÇIKLAMA";
base.AutoScaleDimensions = new SizeF(8f, 16f);
base.AutoScaleMode = AutoScaleMode.Font;
base.ClientSize = new Size(493, 447);
base.Controls.Add(this.descriptionTextBox);
base.Controls.Add(this.descriptionLabel);
base.Controls.Add(this.newButton);
base.Controls.Add(this.saveButton);
base.Controls.Add(this.amountTextBox);
base.Controls.Add(this.selectButton);
base.Controls.Add(this.todayDatePicker);
base.Controls.Add(this.todayLabel);
base.Controls.Add(this.paymentDatePicker);
base.Controls.Add(this.paymentDateLabel);
base.Controls.Add(this.bankNameTextBox);
base.Controls.Add(this.bankNameLabel);
base.Controls.Add(this.chequeNumberTextBox);
base.Controls.Add(this.chequeNumberLabel);
base.Controls.Add(this.branchTextBox);
base.Controls.Add(this.bankTextBox);
base.Controls.Add(this.accountCodeTextBox);
base.Controls.Add(this.amountLabel);
base.Controls.Add(this.branchLabel);
base.Controls.Add(this.bankLabel);
base.Controls.Add(this.accountCodeLabel);
base.Controls.Add(this.titleLabel);
this.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 162);
this.ForeColor = Color.Navy;
base.FormBorderStyle = FormBorderStyle.Fixed3D;
base.Icon = (Icon)resources.GetObject("$this.Icon");
base.Margin = new Padding(3, 2, 3, 2);
base.Name = "Expenses";
base.StartPosition = FormStartPosition.CenterScreen;
this.Text = "ÇEK ÖDEME İŞLEMLERİ";
base.Load += new EventHandler(this.AccountForm_Load);
base.ResumeLayout(false);
base.PerformLayout();
}
}
