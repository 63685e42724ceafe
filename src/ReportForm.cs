using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// Statement for one account: its details, its transactions with a running balance, printing, and a
/// start-date filter.
/// </summary>
public sealed class ReportForm : Form
{
	private string accountCode;
	private double runningBalance;
	private double amount;
	private string transactionType;
	private int printRowIndex;
	private System.Drawing.Point printPosition = new Point(0, 0);
	private Font rowFont;
	private OleDbCommand command = new OleDbCommand();
	private MainForm3 mainForm = new MainForm3();
	private DataTable table = new DataTable();
	private DataSet dataSet = new DataSet();
	private PrintDocument printDocument = new PrintDocument();

	Label titleLabel;
	Label accountCaptionLabel;
	Label addressCaptionLabel;
	Label accountNameLabel;
	GroupBox accountGroupBox;
	Label managerCaptionLabel;
	Label managerLabel;
	Label idNumberCaptionLabel;
	Label idNumberLabel;
	Label taxOfficeCaptionLabel;
	Label taxOfficeLabel;
	Label taxNumberCaptionLabel;
	Label taxNumberLabel;
	Label faxCaptionLabel;
	Label faxLabel;
	Label phoneCaptionLabel;
	Label phoneLabel;
	TextBox addressTextBox;
	Label cityCaptionLabel;
	Label cityLabel;
	Label countryCaptionLabel;
	Label countryLabel;
	DataGridView transactionsGrid;
	Button printButton;
	Button applyButton;
	DateTimePicker startDatePicker;
	Label startDateCaptionLabel;
	private global::System.ComponentModel.IContainer components = null;

	public ReportForm(string accountCode)
	{
		InitializeComponent();
		printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
		this.accountCode = accountCode;
	}

	/// <summary>
	/// Doubles every single quote because the value is pasted into query text, for example a'b
	/// becomes a''b. null passes through unchanged.
	/// </summary>
	private static string QuoteSafe(string value)
	{
		return value == null ? null : value.Replace("'", "''");
	}

	private void ReportForm_Load(object sender, EventArgs e)
	{
		command.CommandText = StringLookup.ara(239758449) + QuoteSafe(accountCode) + StringLookup.ara(239758348);
		command.Connection = mainForm.Connection;
		mainForm.Connection.Open();
		OleDbDataReader reader = command.ExecuteReader();
		// If several rows come back, the last one fills the labels. If none do, the labels stay
		// empty.
		while (reader.Read())
		{
			accountNameLabel.Text = reader[StringLookup.ara(239758388)].ToString();
			countryLabel.Text = reader[StringLookup.ara(239752218)].ToString();
			cityLabel.Text = reader[StringLookup.ara(239752207)].ToString();
			taxNumberLabel.Text = reader[StringLookup.ara(239760644)].ToString();
			taxOfficeLabel.Text = reader[StringLookup.ara(239760689)].ToString();
			addressTextBox.Text = reader[StringLookup.ara(239760740)].ToString();
			idNumberLabel.Text = reader[StringLookup.ara(239758761)].ToString();
			faxLabel.Text = reader[StringLookup.ara(239760669)].ToString();
			phoneLabel.Text = reader[StringLookup.ara(239760744)].ToString();
			managerLabel.Text = reader[StringLookup.ara(239747817)].ToString();
		}
		reader.Close();

		command.CommandText = StringLookup.ara(239739131) + QuoteSafe(accountCode) + StringLookup.ara(239739057);
		// Fill runs on the connection that is already open and leaves it open, so it is closed
		// below.
		OleDbDataAdapter adapter = new OleDbDataAdapter(command.CommandText, mainForm.Connection);
		adapter.Fill(dataSet);
		transactionsGrid.DataSource = dataSet.Tables[0];
		adapter.Dispose();
		table.Clear();
		mainForm.Connection.Close();

		// The fixed indices assume the query returns at least eleven columns. Cell 3 holds the
		// type compared below, cell 4 the amount, and cell 6 the date used by the filter.
		transactionsGrid.Columns[0].Visible = false;
		transactionsGrid.Columns[1].Visible = false;
		transactionsGrid.Columns[2].Visible = false;
		transactionsGrid.Columns[5].Visible = false;
		transactionsGrid.Columns[7].Visible = false;
		transactionsGrid.Columns[8].Visible = false;
		transactionsGrid.Columns[9].Visible = false;
		transactionsGrid.Columns[10].Visible = false;
		transactionsGrid.Columns[3].HeaderText = StringLookup.ara(239739048);
		transactionsGrid.Columns[4].HeaderText = StringLookup.ara(239738957);
		transactionsGrid.Columns[6].HeaderText = StringLookup.ara(239738978);
		// This is an unbound column that is filled in the loop below. Its name is how the loop and
		// the printout find its cells.
		transactionsGrid.Columns.Add(StringLookup.ara(239738883), StringLookup.ara(239738890));

		// Rows are summed in query order. Listed types add their amount and every other type
		// subtracts it. For example, 100 of a listed type then 30 of another type gives 100, then
		// 70.
		foreach (DataGridViewRow row in transactionsGrid.Rows)
		{
			transactionType = row.Cells[3].Value.ToString();
			// The amount text is parsed with the current culture.
			amount = Convert.ToDouble(row.Cells[4].Value.ToString());
			if (transactionType != StringLookup.ara(239762768)
				&& transactionType != StringLookup.ara(239762800)
				&& transactionType != StringLookup.ara(239756175)
				&& transactionType != StringLookup.ara(239755672)
				&& transactionType != StringLookup.ara(239755689)
				&& transactionType != StringLookup.ara(239738937)
				&& transactionType != StringLookup.ara(239757974))
			{
				amount = -amount;
			}
			runningBalance += amount;
			row.Cells[StringLookup.ara(239738883)].Value = runningBalance.ToString(StringLookup.ara(239738925));
		}
	}

	private void printButton_Click(object sender, EventArgs e)
	{
		// Starting again at row 0 lets a second print repeat the whole list. PrintPage carries
		// printRowIndex across pages.
		printRowIndex = 0;
		PrintDialog dialog = new PrintDialog();
		dialog.Document = printDocument;
		if (dialog.ShowDialog() == DialogResult.OK)
		{
			printDocument.Print();
		}
	}

	private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
	{
		Font regularFont = new Font(StringLookup.ara(239739346), 8f, FontStyle.Regular);
		Font boldFont = new Font(StringLookup.ara(239739346), 8f, FontStyle.Bold);
		Font headerFont = new Font(StringLookup.ara(239739346), 10f, FontStyle.Bold);
		Brush brush = Brushes.Black;
		// Rows stop at the bottom margin, while the heading block is drawn again on every page.
		int pageHeight = e.MarginBounds.Bottom;

		printPosition.X = 20;
		printPosition.Y = 20;
		e.Graphics.DrawString(accountNameLabel.Text, headerFont, brush, printPosition);
		printPosition.X = 20;
		printPosition.Y = 40;
		e.Graphics.DrawString(addressTextBox.Text, headerFont, brush, printPosition);
		printPosition.X = 650;
		printPosition.Y = 20;
		e.Graphics.DrawString(StringLookup.ara(239749026), regularFont, brush, printPosition);
		printPosition.X = e.PageBounds.Right / 2;
		printPosition.Y = 80;
		e.Graphics.DrawString(StringLookup.ara(239739334), headerFont, brush, printPosition);

		printPosition.X = 100;
		printPosition.Y = 135;
		e.Graphics.DrawString(StringLookup.ara(239739048), headerFont, brush, printPosition);
		printPosition.X = printPosition.X + 200;
		e.Graphics.DrawString(StringLookup.ara(239738957), headerFont, brush, printPosition);
		printPosition.X = printPosition.X + 200;
		e.Graphics.DrawString(StringLookup.ara(239738890), headerFont, brush, printPosition);
		printPosition.X = printPosition.X + 200;
		e.Graphics.DrawString(StringLookup.ara(239738978), headerFont, brush, printPosition);

		printPosition.X = 100;
		printPosition.Y = 160;
		while (printPosition.Y < pageHeight && printRowIndex < transactionsGrid.RowCount)
		{
			// The fonts are new on each page, so the first row of each page never matches
			// regularFont and is drawn regular. After that rows alternate regular, bold, regular.
			rowFont = rowFont == regularFont ? boldFont : regularFont;
			DataGridViewRow row = transactionsGrid.Rows[printRowIndex];
			e.Graphics.DrawString(row.Cells[3].Value.ToString(), rowFont, brush, printPosition);
			printPosition.X = printPosition.X + 200;
			e.Graphics.DrawString(row.Cells[4].Value.ToString(), rowFont, brush, printPosition);
			printPosition.X = printPosition.X + 200;
			e.Graphics.DrawString(row.Cells[StringLookup.ara(239738883)].Value.ToString(), rowFont, brush, printPosition);
			printPosition.X = printPosition.X + 200;
			e.Graphics.DrawString(row.Cells[6].FormattedValue.ToString(), rowFont, brush, printPosition);
			printPosition.Y = printPosition.Y + 20;
			printPosition.X = 100;
			printRowIndex++;
		}
		// True makes PrintDocument raise PrintPage again, and that page resumes at printRowIndex.
		e.HasMorePages = printRowIndex < transactionsGrid.RowCount;
		regularFont.Dispose();
		boldFont.Dispose();
		headerFont.Dispose();
	}

	/// <summary>
	/// Each removal takes 1 from counter and each pass adds 1, so a pass repeats while counter
	/// stays below 0. Removing 1 row gives 0 and stops. Removing 2 gives -1 and runs another pass.
	/// </summary>
	private void applyButton_Click(object sender, EventArgs e)
	{
		int counter = 0;
		do
		{
			// From the last row up, so that a removal shifts no row still to be checked.
			for (int index = transactionsGrid.Rows.Count - 1; index >= 0; index--)
			{
				DataGridViewRow row = transactionsGrid.Rows[index];
				// Both sides are parsed as text in the current culture. The picker shows the short
				// date format.
				if (Convert.ToDateTime(row.Cells[6].Value.ToString()) < Convert.ToDateTime(startDatePicker.Text))
				{
					transactionsGrid.Rows.RemoveAt(row.Index);
					counter--;
				}
			}
			counter++;
		}
		while (counter < 0);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		DataGridViewCellStyle csb;
		global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
		titleLabel = new System.Windows.Forms.Label();
		accountCaptionLabel = new System.Windows.Forms.Label();
		addressCaptionLabel = new System.Windows.Forms.Label();
		accountNameLabel = new System.Windows.Forms.Label();
		accountGroupBox = new System.Windows.Forms.GroupBox();
		managerCaptionLabel = new System.Windows.Forms.Label();
		managerLabel = new System.Windows.Forms.Label();
		idNumberCaptionLabel = new System.Windows.Forms.Label();
		idNumberLabel = new System.Windows.Forms.Label();
		taxOfficeCaptionLabel = new System.Windows.Forms.Label();
		taxOfficeLabel = new System.Windows.Forms.Label();
		taxNumberCaptionLabel = new System.Windows.Forms.Label();
		taxNumberLabel = new System.Windows.Forms.Label();
		faxCaptionLabel = new System.Windows.Forms.Label();
		faxLabel = new System.Windows.Forms.Label();
		phoneCaptionLabel = new System.Windows.Forms.Label();
		phoneLabel = new System.Windows.Forms.Label();
		addressTextBox = new System.Windows.Forms.TextBox();
		cityCaptionLabel = new System.Windows.Forms.Label();
		cityLabel = new System.Windows.Forms.Label();
		countryCaptionLabel = new System.Windows.Forms.Label();
		countryLabel = new System.Windows.Forms.Label();
		transactionsGrid = new System.Windows.Forms.DataGridView();
		printButton = new System.Windows.Forms.Button();
		applyButton = new System.Windows.Forms.Button();
		startDatePicker = new System.Windows.Forms.DateTimePicker();
		startDateCaptionLabel = new System.Windows.Forms.Label();
		accountGroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(transactionsGrid)).BeginInit();
		SuspendLayout();
		//
		// label1
		//
		titleLabel.AutoSize = true;
		titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		titleLabel.ForeColor = System.Drawing.Color.SlateBlue;
		titleLabel.Location = new System.Drawing.Point(28, 20);
		titleLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		titleLabel.Name = "label1";
		titleLabel.Size = new System.Drawing.Size(149, 20);
		titleLabel.TabIndex = 0;
		titleLabel.Text = "Cari Hesap ÖzeT";
		//
		// label2
		//
		accountCaptionLabel.AutoSize = true;
		accountCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		accountCaptionLabel.Location = new System.Drawing.Point(14, 24);
		accountCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		accountCaptionLabel.Name = "label2";
		accountCaptionLabel.Size = new System.Drawing.Size(61, 17);
		accountCaptionLabel.TabIndex = 1;
		accountCaptionLabel.Text = "Cari Hesap";
		//
		// label3
		//
		addressCaptionLabel.AutoSize = true;
		addressCaptionLabel.Location = new System.Drawing.Point(165, 57);
		addressCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		addressCaptionLabel.Name = "label3";
		addressCaptionLabel.Size = new System.Drawing.Size(40, 13);
		addressCaptionLabel.TabIndex = 2;
		addressCaptionLabel.Text = "Adresi";
		//
		// label4
		//
		accountNameLabel.AutoSize = true;
		accountNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		accountNameLabel.Location = new System.Drawing.Point(74, 24);
		accountNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		accountNameLabel.Name = "label4";
		accountNameLabel.Size = new System.Drawing.Size(0, 17);
		accountNameLabel.TabIndex = 3;
		//
		// groupBox1
		//
		accountGroupBox.Controls.Add(managerCaptionLabel);
		accountGroupBox.Controls.Add(managerLabel);
		accountGroupBox.Controls.Add(idNumberCaptionLabel);
		accountGroupBox.Controls.Add(idNumberLabel);
		accountGroupBox.Controls.Add(taxOfficeCaptionLabel);
		accountGroupBox.Controls.Add(taxOfficeLabel);
		accountGroupBox.Controls.Add(taxNumberCaptionLabel);
		accountGroupBox.Controls.Add(taxNumberLabel);
		accountGroupBox.Controls.Add(faxCaptionLabel);
		accountGroupBox.Controls.Add(faxLabel);
		accountGroupBox.Controls.Add(phoneCaptionLabel);
		accountGroupBox.Controls.Add(phoneLabel);
		accountGroupBox.Controls.Add(addressTextBox);
		accountGroupBox.Controls.Add(cityCaptionLabel);
		accountGroupBox.Controls.Add(cityLabel);
		accountGroupBox.Controls.Add(countryCaptionLabel);
		accountGroupBox.Controls.Add(countryLabel);
		accountGroupBox.Controls.Add(accountCaptionLabel);
		accountGroupBox.Controls.Add(addressCaptionLabel);
		accountGroupBox.Controls.Add(accountNameLabel);
		accountGroupBox.Location = new System.Drawing.Point(9, 59);
		accountGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		accountGroupBox.Name = "groupBox1";
		accountGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
		accountGroupBox.Size = new System.Drawing.Size(740, 173);
		accountGroupBox.TabIndex = 0;
		accountGroupBox.TabStop = false;
		accountGroupBox.Text = "Cari Hesap Bilgileri";
		//
		// label5
		//
		managerCaptionLabel.AutoSize = true;
		managerCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		managerCaptionLabel.Location = new System.Drawing.Point(476, 136);
		managerCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		managerCaptionLabel.Name = "label5";
		managerCaptionLabel.Size = new System.Drawing.Size(58, 17);
		managerCaptionLabel.TabIndex = 19;
		managerCaptionLabel.Text = "Müdürü : ";
		//
		// label6
		//
		managerLabel.AutoSize = true;
		managerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		managerLabel.Location = new System.Drawing.Point(550, 136);
		managerLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		managerLabel.Name = "label6";
		managerLabel.Size = new System.Drawing.Size(0, 17);
		managerLabel.TabIndex = 20;
		//
		// label7
		//
		idNumberCaptionLabel.AutoSize = true;
		idNumberCaptionLabel.Location = new System.Drawing.Point(476, 97);
		idNumberCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		idNumberCaptionLabel.Name = "label7";
		idNumberCaptionLabel.Size = new System.Drawing.Size(50, 13);
		idNumberCaptionLabel.TabIndex = 17;
		idNumberCaptionLabel.Text = "T.C. N : ";
		//
		// label8
		//
		idNumberLabel.AutoSize = true;
		idNumberLabel.Location = new System.Drawing.Point(550, 97);
		idNumberLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		idNumberLabel.Name = "label8";
		idNumberLabel.Size = new System.Drawing.Size(0, 13);
		idNumberLabel.TabIndex = 18;
		//
		// label9
		//
		taxOfficeCaptionLabel.AutoSize = true;
		taxOfficeCaptionLabel.Location = new System.Drawing.Point(476, 49);
		taxOfficeCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		taxOfficeCaptionLabel.Name = "label9";
		taxOfficeCaptionLabel.Size = new System.Drawing.Size(51, 13);
		taxOfficeCaptionLabel.TabIndex = 15;
		taxOfficeCaptionLabel.Text = "Vergi D.";
		//
		// label10
		//
		taxOfficeLabel.AutoSize = true;
		taxOfficeLabel.Location = new System.Drawing.Point(550, 49);
		taxOfficeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		taxOfficeLabel.Name = "label10";
		taxOfficeLabel.Size = new System.Drawing.Size(0, 13);
		taxOfficeLabel.TabIndex = 16;
		//
		// label11
		//
		taxNumberCaptionLabel.AutoSize = true;
		taxNumberCaptionLabel.Location = new System.Drawing.Point(476, 24);
		taxNumberCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		taxNumberCaptionLabel.Name = "label11";
		taxNumberCaptionLabel.Size = new System.Drawing.Size(69, 13);
		taxNumberCaptionLabel.TabIndex = 13;
		taxNumberCaptionLabel.Text = "Vergi No / KNS";
		//
		// label12
		//
		taxNumberLabel.AutoSize = true;
		taxNumberLabel.Location = new System.Drawing.Point(550, 24);
		taxNumberLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		taxNumberLabel.Name = "label12";
		taxNumberLabel.Size = new System.Drawing.Size(0, 13);
		taxNumberLabel.TabIndex = 14;
		//
		// label13
		//
		faxCaptionLabel.AutoSize = true;
		faxCaptionLabel.Location = new System.Drawing.Point(21, 144);
		faxCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		faxCaptionLabel.Name = "label13";
		faxCaptionLabel.Size = new System.Drawing.Size(18, 13);
		faxCaptionLabel.TabIndex = 11;
		faxCaptionLabel.Text = "Fax";
		//
		// label14
		//
		faxLabel.AutoSize = true;
		faxLabel.Location = new System.Drawing.Point(77, 144);
		faxLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		faxLabel.Name = "label14";
		faxLabel.Size = new System.Drawing.Size(0, 13);
		faxLabel.TabIndex = 12;
		//
		// label15
		//
		phoneCaptionLabel.AutoSize = true;
		phoneCaptionLabel.Location = new System.Drawing.Point(21, 119);
		phoneCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		phoneCaptionLabel.Name = "label15";
		phoneCaptionLabel.Size = new System.Drawing.Size(30, 13);
		phoneCaptionLabel.TabIndex = 9;
		phoneCaptionLabel.Text = "Tel. 1";
		//
		// label16
		//
		phoneLabel.AutoSize = true;
		phoneLabel.Location = new System.Drawing.Point(77, 119);
		phoneLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		phoneLabel.Name = "label16";
		phoneLabel.Size = new System.Drawing.Size(0, 13);
		phoneLabel.TabIndex = 10;
		//
		// textBox1
		//
		addressTextBox.BackColor = System.Drawing.SystemColors.Menu;
		addressTextBox.Location = new System.Drawing.Point(210, 57);
		addressTextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		addressTextBox.Multiline = true;
		addressTextBox.Name = "textBox1";
		addressTextBox.ReadOnly = true;
		addressTextBox.Size = new System.Drawing.Size(166, 74);
		addressTextBox.TabIndex = 8;
		//
		// label17
		//
		cityCaptionLabel.AutoSize = true;
		cityCaptionLabel.Location = new System.Drawing.Point(18, 84);
		cityCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		cityCaptionLabel.Name = "label17";
		cityCaptionLabel.Size = new System.Drawing.Size(40, 13);
		cityCaptionLabel.TabIndex = 6;
		cityCaptionLabel.Text = "Şehir : ";
		//
		// label18
		//
		cityLabel.AutoSize = true;
		cityLabel.Location = new System.Drawing.Point(74, 84);
		cityLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		cityLabel.Name = "label18";
		cityLabel.Size = new System.Drawing.Size(0, 13);
		cityLabel.TabIndex = 7;
		//
		// label19
		//
		countryCaptionLabel.AutoSize = true;
		countryCaptionLabel.Location = new System.Drawing.Point(18, 59);
		countryCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		countryCaptionLabel.Name = "label19";
		countryCaptionLabel.Size = new System.Drawing.Size(40, 13);
		countryCaptionLabel.TabIndex = 4;
		countryCaptionLabel.Text = "Ülke : ";
		//
		// label20
		//
		countryLabel.AutoSize = true;
		countryLabel.Location = new System.Drawing.Point(74, 59);
		countryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		countryLabel.Name = "label20";
		countryLabel.Size = new System.Drawing.Size(0, 13);
		countryLabel.TabIndex = 5;
		//
		// dataGridView1
		//
		transactionsGrid.AllowUserToAddRows = false;
		transactionsGrid.AllowUserToDeleteRows = false;
		transactionsGrid.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
		csb = new System.Windows.Forms.DataGridViewCellStyle();
		csb.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		csb.BackColor = System.Drawing.SystemColors.Control;
		csb.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		csb.ForeColor = System.Drawing.Color.Black;
		csb.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
		csb.SelectionForeColor = System.Drawing.Color.Black;
		csb.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		transactionsGrid.ColumnHeadersDefaultCellStyle = csb;
		transactionsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		transactionsGrid.Location = new System.Drawing.Point(9, 262);
		transactionsGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		transactionsGrid.Name = "dataGridView1";
		transactionsGrid.ReadOnly = true;
		transactionsGrid.RowTemplate.Height = 24;
		transactionsGrid.Size = new System.Drawing.Size(736, 477);
		transactionsGrid.TabIndex = 7;
		//
		// button1
		//
		printButton.Location = new System.Drawing.Point(658, 20);
		printButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		printButton.Name = "button1";
		printButton.Size = new System.Drawing.Size(92, 34);
		printButton.TabIndex = 8;
		printButton.Text = "YAZDIR";
		printButton.UseVisualStyleBackColor = true;
		printButton.Click += new System.EventHandler(printButton_Click);
		//
		// button2
		//
		applyButton.Location = new System.Drawing.Point(689, 237);
		applyButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		applyButton.Name = "button2";
		applyButton.Size = new System.Drawing.Size(56, 19);
		applyButton.TabIndex = 9;
		applyButton.Text = "Uygula";
		applyButton.UseVisualStyleBackColor = true;
		applyButton.Click += new System.EventHandler(applyButton_Click);
		//
		// dateTimePicker1
		//
		startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		startDatePicker.Location = new System.Drawing.Point(598, 239);
		startDatePicker.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		startDatePicker.Name = "dateTimePicker1";
		startDatePicker.Size = new System.Drawing.Size(87, 20);
		startDatePicker.TabIndex = 10;
		//
		// label21
		//
		startDateCaptionLabel.AutoSize = true;
		startDateCaptionLabel.Location = new System.Drawing.Point(530, 239);
		startDateCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		startDateCaptionLabel.Name = "label21";
		startDateCaptionLabel.Size = new System.Drawing.Size(63, 13);
		startDateCaptionLabel.TabIndex = 11;
		startDateCaptionLabel.Text = "Başlangıç T.";
		//
		// Form1
		//
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		AutoScroll = true;
		ClientSize = new System.Drawing.Size(754, 750);
		Controls.Add(startDateCaptionLabel);
		Controls.Add(startDatePicker);
		Controls.Add(applyButton);
		Controls.Add(printButton);
		Controls.Add(transactionsGrid);
		Controls.Add(accountGroupBox);
		Controls.Add(titleLabel);
		Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
		Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		Name = "Form1";
		Text = "Cari Hesap ÖzeT";
		Load += new System.EventHandler(ReportForm_Load);
		accountGroupBox.ResumeLayout(false);
		accountGroupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(transactionsGrid)).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
