/*
 * Lists invoices dated on or after the picked date from an OLE DB source into a grid, sums a
 * signed balance, can compute per-row profit/loss against summed purchase amounts, and prints the
 * grid page by page. On load, on a date change and on unchecking the box, faturalariListele
 * refetches rows and bakiyeHesapla then recomputes the balance from them. The profit button runs
 * only while the checkbox is checked; it adds two unbound columns that faturalariListele removes
 * on its next reload. Printing keeps printRowIndex and printPosition across PrintPage calls so
 * rows continue on later pages, and the closing summary reuses text already placed in bilgiLabel
 * and acikLabel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

public sealed class SalesReportForm : Form
{
	private PrintDocument printDocument = new PrintDocument();
	private OleDbCommand oleDbCommand = new OleDbCommand();
	/// <summary>
	/// Supplies the Connection for every query here; the data adapters open and close it themselves
	/// during Fill, while the profit button opens it explicitly.
	/// </summary>
	private MainForm3 baglanti = new MainForm3(); // bağlantı
	private string sorgu; // sorgu

	// ciro modülü
	private double totalCiro;

	// yazdırma modülü
	private Point printPosition = new Point(); // dikey ve yatayda 30'dan başlıyoruz.
	/// <summary>
	/// Set to 0 by the print button and advanced once per printed row, so each PrintPage call
	/// resumes where the previous page stopped.
	/// </summary>
	private int printRowIndex = 0; //kaçıncı kaydı yazdırdığımızı gösteren satır

	// raporlama modülü
	private Font printFont;

	private DateTimePicker tarihTimePicker;
	private Label tarihLabel;
	private DataGridView faturaGridView;
	private Button yazdirButton;
	private CheckBox faturaMiktarCheckBox;
	private Button karZararHesaplaButton;
	private Label kapLabel;
	private Label acikLabel;
	private Label karZararLabel;
	private Label bilgiLabel;
	private IContainer components = null;

	public SalesReportForm()
	{
		InitializeComponent();

		this.printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
	}

	/// <summary>
	/// Listing must come first so that bakiyeHesapla reads the rows of the newly bound table.
	/// </summary>
	private void SalesReportForm_Load(object o, EventArgs e)
	{
		faturalariListele();
		bakiyeHesapla();
	}

	private void faturalariListele()
	{
		// Removing a column by a name the grid does not have throws, which the empty catch
		// absorbs, as happens when the profit columns were never added.
		try
		{
			this.faturaGridView.Columns.Remove("aiKalan");
			this.faturaGridView.Columns.Remove("aiKarZarar");
		}
		catch { }

		DataTable table = new DataTable();
		// Clearing the source first lets the grid regenerate its bound columns from the new table.
		this.faturaGridView.DataSource = null;

		this.sorgu = "SELECT * FROM Fatura WHERE faturaTarih>=? ORDER BY faturaNo ";

		OleDbDataAdapter adapter = new OleDbDataAdapter(this.sorgu, this.baglanti.Connection);
		// Only the date part is passed, so picking 14:30 on a day still matches that day's
		// invoices from midnight on.
		adapter.SelectCommand.Parameters.Add("?", OleDbType.Date).Value = this.tarihTimePicker.Value.Date;
		adapter.Fill(table);

		this.faturaGridView.DataSource = table;

		adapter.Dispose();
		table.Dispose();

		// kolonlariDuzenle indexes columns 0 to 5, so the query must return at least six columns.
		this.kolonlariDuzenle();
	}

	private void bakiyeHesapla()
	{
		// toplam ücret ve durum
		this.totalCiro = 0.0;
		this.bilgiLabel.Text = "Bilgi: ";

		// sign is not reset per row: a faturaTur matching none of the four values reuses the
		// previous row's sign, or 0 before any match.
		int sign = 0;

		foreach (DataGridViewRow row in this.faturaGridView.Rows)
		{
			if (row.Cells["faturaTur"].Value.ToString() == "TAHSİLAT" ||
				row.Cells["faturaTur"].Value.ToString() == "ÖDEME")
			{
				sign = -1;
			}

			if (row.Cells["faturaTur"].Value.ToString() == "ÖDEME LİSTESİ" ||
				row.Cells["faturaTur"].Value.ToString() == "SATIŞ")
			{
				sign = 1;
			}

			// Example: a SATIŞ row of 2 × 10 and then a TAHSİLAT row of 1 × 5 give 20 − 5 = 15.
			this.totalCiro += Convert.ToDouble(row.Cells["faturaMiktar"].Value) *
				Convert.ToDouble(row.Cells["faturaFiyat"].Value) *
				sign;
		}

		this.bilgiLabel.Text += "\r\n" + "Toplam bakiye: " + this.totalCiro.ToString() + " TL";
	}

	/// <summary>
	/// Checked reloads the same date range without ordering and leaves the balance unchanged;
	/// unchecked does the full ordered reload and recomputes the balance.
	/// </summary>
	private void faturaMiktarCheckBox_CheckedChanged(object o, EventArgs e)
	{
		if (this.faturaMiktarCheckBox.Checked == true)
		{
			DataTable table = new DataTable();
			this.faturaGridView.DataSource = null;

			this.sorgu = "SELECT * FROM Fatura WHERE faturaTarih>=?";

			OleDbDataAdapter adapter = new OleDbDataAdapter(this.sorgu, this.baglanti.Connection);
			adapter.SelectCommand.Parameters.Add("?", OleDbType.Date).Value = this.tarihTimePicker.Value.Date;
			adapter.Fill(table);

			this.faturaGridView.DataSource = table;

			adapter.Dispose();
			table.Dispose();

			this.kolonlariDuzenle();
		}
		else
		{
			this.faturalariListele();
			this.bakiyeHesapla();
		}
	}

	private void tarihTimePicker_ValueChanged(object o, EventArgs e)
	{
		faturalariListele();
		bakiyeHesapla();
	}

	private void faturaKarZararHesaplaButton_Click(object o, EventArgs e)
	{
		double toplamKarZarar;
		int isaret;

		if (this.faturaMiktarCheckBox.Checked == true)
		{
			toplamKarZarar = 0;
			// The Contains checks keep repeated clicks from adding duplicate columns.
			if (!faturaGridView.Columns.Contains("aiKalan")) faturaGridView.Columns.Add("aiKalan", "Kalan");
			if (!faturaGridView.Columns.Contains("aiKarZarar")) faturaGridView.Columns.Add("aiKarZarar", "Kar/Zarar");

			isaret = 1;

			OleDbCommand komut = new OleDbCommand();

			// One explicit open serves every per-row ExecuteScalar; the finally block closes it
			// even if a conversion throws midway.
			this.baglanti.Connection.Open();
			try
			{
				komut.Connection = this.baglanti.Connection;

				foreach (DataGridViewRow r in faturaGridView.Rows)
				{
					// The first cell is taken as the invoice id and matched against aialis.
					string id = r.Cells[0].Value.ToString(); // id

					komut.CommandText = "SELECT SUM(aalim) FROM tblAlisFaturaKaydi where aialis=?";
					// Clearing each row keeps only the current id bound to the single positional
					// parameter.
					komut.Parameters.Clear();
					komut.Parameters.AddWithValue("?", id);
					// The summed purchase amount for this invoice goes into the Kalan column and is
					// then used as the unit cost below; an invoice with no purchase records costs 0.
					object alis = komut.ExecuteScalar();
					r.Cells["aiKalan"].Value = alis == DBNull.Value ? 0d : Convert.ToDouble(alis);

					// kayit
					if (r.Cells["faturaTur"].Value.ToString() == "TAHSİLAT" ||
						r.Cells["faturaTur"].Value.ToString() == "ÖDEME")
					{
						// Unlike bakiyeHesapla, every type other than TAHSİLAT and ÖDEME counts as
						// +1 here. Example: miktar 3, fiyat 12, kalan 10 give 3 × (12 − 10) = 6,
						// or −6 for a TAHSİLAT row.
						isaret = -1;
					}
					else
					{
						isaret = 1;
					}

					r.Cells["aiKarZarar"].Value =
						Convert.ToDouble(r.Cells["faturaMiktar"].Value) *
						(Convert.ToDouble(r.Cells["faturaFiyat"].Value) - Convert.ToDouble(r.Cells["aiKalan"].Value)) *
						isaret;

					toplamKarZarar += Convert.ToDouble(r.Cells["aiKarZarar"].Value);

					kapLabel.Text = "Kapanan";
					karZararLabel.Text = "Kar/Zarar";
					// These are rewritten on every row, so acikLabel ends holding the total over
					// all rows, which the print summary later reads.
					acikLabel.Text = toplamKarZarar.ToString() + " TL";
				} // r end
			}
			finally
			{
				this.baglanti.Connection.Close();
			}
		}
		else
		{
			MessageBox.Show("Kayit bulunamadýgýndan dolayý ilem yapýlmadý", "Bilgi", 
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	/// <summary>
	/// Gives the description and quantity columns a wider 200-pixel layout.
	/// </summary>
	private void kolonlariDuzenle()
	{
		this.faturaGridView.Columns[1].Width = 200;
		this.faturaGridView.Columns[4].Width = 200;

		this.faturaGridView.Columns[0].HeaderText = "Sıra";
		this.faturaGridView.Columns[1].HeaderText = "Açıklama";
		this.faturaGridView.Columns[2].HeaderText = "Tarih";
		this.faturaGridView.Columns[3].HeaderText = "Birim";
		this.faturaGridView.Columns[4].HeaderText = "Miktar";
		this.faturaGridView.Columns[5].HeaderText = "Tutar";
	}

	private void yazdirButton_Click(object o, EventArgs e)
	{
		// Resetting lets a second print job start again from the first row.
		this.printRowIndex = 0;

		PrintDialog dlg = new PrintDialog();
		dlg.Document = this.printDocument;

		if (dlg.ShowDialog() == DialogResult.OK)
		{
			// Print raises PrintPage repeatedly for as long as the handler sets HasMorePages.
			this.printDocument.Print();
		}
	}

	/// <summary>
	/// Called once per page. Headers are drawn on every page and rows resume at printRowIndex until
	/// the bottom margin is reached.
	/// </summary>
	private void printDocument_PrintPage(object o, PrintPageEventArgs e)
	{
		// kolonlari yerlestirmek için biraz daha pası açıyoruz.
		Font FontTahomaS = new Font("Tahoma", 8, FontStyle.Regular);
		// The three fonts are created per page and disposed at the end of the handler.
		Font FontTahomaN = new Font("Tahoma", 8, FontStyle.Bold);

		// font tipi, boyu, ve stili
		Font FontTahomaB = new Font("Tahoma", 10, FontStyle.Bold);

		// fircanın rengi
		Brush brush = Brushes.Black;

		int sayfaSonu; // sayfa sonu degeri
		// Rows stop being drawn once Y reaches the bottom margin of the page.
		sayfaSonu = e.MarginBounds.Bottom;

		// kolonlar
		printPosition.X = 30; printPosition.Y = 30;
		// Headers sit at X 30, 230, 330, 430, 630, 710 and 790, while row cells land at 30, 280,
		// 360, 440, 640, 720 and 800.
		e.Graphics.DrawString("Açıklama", FontTahomaB, brush, printPosition);

		printPosition.X = printPosition.X + 200;
		e.Graphics.DrawString("Tevo Ünvan", FontTahomaB, brush, printPosition);

		printPosition.X = printPosition.X + 100;
		e.Graphics.DrawString("Tarih", FontTahomaB, brush, printPosition);

		printPosition.X = printPosition.X + 100;
		e.Graphics.DrawString("Miktar", FontTahomaB, brush, printPosition);

		printPosition.X = printPosition.X + 200;
		e.Graphics.DrawString("Tutar", FontTahomaB, brush, printPosition);

		printPosition.X = printPosition.X + 80;
		e.Graphics.DrawString("Kalan", FontTahomaB, brush, printPosition);

		printPosition.X = printPosition.X + 80;
		e.Graphics.DrawString("Kar/Zarar", FontTahomaB, brush, printPosition);

		// başlangıc yuz koordinati
		printPosition.X = 30; printPosition.Y = 60;

		// k preintPage (yazdirma sayfası olayı)
		while (printPosition.Y < sayfaSonu && this.printRowIndex < this.faturaGridView.RowCount)
		{
			// normal yazi olayı
			if (this.printFont != FontTahomaS)
			{
				// printFont is compared by reference with this page's new regular font, so each
				// page's first row is regular and the rows after it alternate bold and regular.
				this.printFont = FontTahomaS;
			}
			else
			{
				this.printFont = FontTahomaN;
			}

			// datagridview
			e.Graphics.DrawString(this.faturaGridView.Rows[this.printRowIndex].Cells[1].Value.ToString(), this.printFont, brush, printPosition);

			// x le fatura uzunluluğu kadar uzaklaşma ve y haric diğer kolonların yerleşimi iyi olsun diye alıyoruz.
			printPosition.X = printPosition.X + 250;
			e.Graphics.DrawString(this.faturaGridView.Rows[this.printRowIndex].Cells[2].Value.ToString(), this.printFont, brush, printPosition);

			printPosition.X = printPosition.X + 80;
			e.Graphics.DrawString(this.faturaGridView.Rows[this.printRowIndex].Cells[3].Value.ToString(), this.printFont, brush, printPosition);

			// miktar
			printPosition.X = printPosition.X + 80;
			// FormattedValue applies the grid's formatting to quantity and amount, while the
			// earlier cells print their raw values.
			e.Graphics.DrawString(this.faturaGridView.Rows[this.printRowIndex].Cells[4].FormattedValue.ToString(), this.printFont, brush, printPosition);

			printPosition.X = printPosition.X + 200;
			e.Graphics.DrawString(this.faturaGridView.Rows[this.printRowIndex].Cells[5].FormattedValue.ToString(), this.printFont, brush, printPosition);

			try
			{
				printPosition.X = printPosition.X + 80;
				// When a row has fewer than eight cells, as before the profit columns exist,
				// indexing throws and the empty catch skips the last two values.
				e.Graphics.DrawString(this.faturaGridView.Rows[this.printRowIndex].Cells[6].FormattedValue.ToString(), this.printFont, brush, printPosition);

				printPosition.X = printPosition.X + 80;
				e.Graphics.DrawString(this.faturaGridView.Rows[this.printRowIndex].Cells[7].FormattedValue.ToString(), this.printFont, brush, printPosition);
			}

			catch { }

			// printpage işlemleri
			printPosition.Y = printPosition.Y + 25;
			// Each row moves down 25 pixels and X returns to the left edge.
			printPosition.X = 30;

			this.printRowIndex++;
		} // while son

		// The summary is drawn after the last row, using the balance text and the profit total from
		// the labels; while rows are left, or it has no room below them, it waits for the next page.
		e.HasMorePages = this.printRowIndex < this.faturaGridView.RowCount || printPosition.Y + 50 >= sayfaSonu;
		if (!e.HasMorePages)
		{
			printPosition.X = 50;
			// bilgi
			e.Graphics.DrawString("Bilgi", FontTahomaS, brush, printPosition);

			printPosition.Y = printPosition.Y + 25;
			e.Graphics.DrawString(this.bilgiLabel.Text, FontTahomaB, brush, printPosition);

			// toplam bakiye
			printPosition.Y = printPosition.Y + 25;
			e.Graphics.DrawString("Ödemesiz Bakiye: " + this.acikLabel.Text, FontTahomaN, brush, printPosition);
		}

		// printFont keeps pointing at a disposed font afterward, but the next page only compares
		// it by reference and never draws with it.
		FontTahomaS.Dispose();
		FontTahomaN.Dispose();
		FontTahomaB.Dispose();
	}

	protected override void Dispose(bool disposing)
	{
		// components disposal follows the usual designer pattern; the PrintDocument and the
		// connection holder are not disposed here.
		if (disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// The grid disallows adding rows, so Rows holds only data rows; bakiyeHesapla, the profit loop
	/// and printing read cells of every row and rely on this.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SalesReportForm));
		this.tarihTimePicker = new DateTimePicker();
		this.tarihLabel = new Label();
		this.faturaGridView = new DataGridView();
		this.yazdirButton = new Button();
		this.faturaMiktarCheckBox = new CheckBox();
		this.karZararHesaplaButton = new Button();
		this.kapLabel = new Label();
		this.acikLabel = new Label();
		this.karZararLabel = new Label();
		this.bilgiLabel = new Label();
		((ISupportInitialize)this.faturaGridView).BeginInit();
		this.SuspendLayout();

		this.tarihTimePicker.Format = DateTimePickerFormat.Short;
		this.tarihTimePicker.Location = new Point(90, 12);
		this.tarihTimePicker.Name = StringLookup.ara(239761943);
		this.tarihTimePicker.Size = new Size(95, 20);
		this.tarihTimePicker.TabIndex = 0;
		this.tarihTimePicker.ValueChanged += new EventHandler(this.tarihTimePicker_ValueChanged);

		this.tarihLabel.AutoSize = true;
		this.tarihLabel.Location = new Point(43, 16);
		this.tarihLabel.Name = StringLookup.ara(239759152);
		this.tarihLabel.Size = new Size(31, 13);
		this.tarihLabel.TabIndex = 1;
		this.tarihLabel.Text = StringLookup.ara(239761786);

		this.faturaGridView.AllowUserToAddRows = false;
		this.faturaGridView.AllowUserToDeleteRows = false;
		this.faturaGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.faturaGridView.BackgroundColor = Color.LightCyan;
		this.faturaGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.faturaGridView.Location = new Point(12, 69);
		this.faturaGridView.Name = StringLookup.ara(239762205);
		this.faturaGridView.ReadOnly = true;
		this.faturaGridView.RowTemplate.Height = 24;
		this.faturaGridView.Size = new Size(924, 514);
		this.faturaGridView.TabIndex = 2;

		this.yazdirButton.Image = (Image)resources.GetObject(StringLookup.ara(239744930));
		this.yazdirButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.yazdirButton.Location = new Point(864, 16);
		this.yazdirButton.Name = StringLookup.ara(239758991);
		this.yazdirButton.Size = new Size(72, 28);
		this.yazdirButton.TabIndex = 3;
		this.yazdirButton.Text = StringLookup.ara(239746747);
		this.yazdirButton.TextAlign = ContentAlignment.MiddleRight;
		this.yazdirButton.UseVisualStyleBackColor = true;
		this.yazdirButton.Click += new EventHandler(this.yazdirButton_Click);

		this.faturaMiktarCheckBox.AutoSize = true;
		this.faturaMiktarCheckBox.Location = new Point(264, 32);
		this.faturaMiktarCheckBox.Name = StringLookup.ara(239751407);
		this.faturaMiktarCheckBox.Size = new Size(139, 17);
		this.faturaMiktarCheckBox.TabIndex = 4;
		this.faturaMiktarCheckBox.Text = StringLookup.ara(239791623);
		this.faturaMiktarCheckBox.UseVisualStyleBackColor = true;
		this.faturaMiktarCheckBox.CheckedChanged += new EventHandler(this.faturaMiktarCheckBox_CheckedChanged);

		this.karZararHesaplaButton.Location = new Point(418, 27);
		this.karZararHesaplaButton.Name = StringLookup.ara(239759082);
		this.karZararHesaplaButton.Size = new Size(75, 23);
		this.karZararHesaplaButton.TabIndex = 5;
		this.karZararHesaplaButton.Text = StringLookup.ara(239792094);
		this.karZararHesaplaButton.UseVisualStyleBackColor = true;
		this.karZararHesaplaButton.Click += new EventHandler(this.faturaKarZararHesaplaButton_Click);

		this.kapLabel.AutoSize = true;
		this.kapLabel.Location = new Point(525, 32);
		this.kapLabel.Name = StringLookup.ara(239759123);
		this.kapLabel.Size = new Size(0, 13);
		this.kapLabel.TabIndex = 6;

		this.acikLabel.AutoSize = true;
		this.acikLabel.Font = new Font(StringLookup.ara(239759089), 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)162);
		this.acikLabel.Location = new Point(566, 29);
		this.acikLabel.Name = StringLookup.ara(239759179);
		this.acikLabel.Size = new Size(0, 15);
		this.acikLabel.TabIndex = 7;

		this.karZararLabel.AutoSize = true;
		this.karZararLabel.Location = new Point(619, 32);
		this.karZararLabel.Name = StringLookup.ara(239759189);
		this.karZararLabel.Size = new Size(0, 13);
		this.karZararLabel.TabIndex = 8;

		this.bilgiLabel.AutoSize = true;
		this.bilgiLabel.Location = new Point(264, 9);
		this.bilgiLabel.Margin = new Padding(2, 0, 2, 0);
		this.bilgiLabel.Name = StringLookup.ara(239792125);
		this.bilgiLabel.Size = new Size(34, 13);
		this.bilgiLabel.TabIndex = 9;
		this.bilgiLabel.Text = StringLookup.ara(239792099);

		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.Azure;
		this.ClientSize = new Size(964, 609);
		this.Controls.Add(this.bilgiLabel);
		this.Controls.Add(this.karZararLabel);
		this.Controls.Add(this.acikLabel);
		this.Controls.Add(this.kapLabel);
		this.Controls.Add(this.karZararHesaplaButton);
		this.Controls.Add(this.faturaMiktarCheckBox);
		this.Controls.Add(this.yazdirButton);
		this.Controls.Add(this.faturaGridView);
		this.Controls.Add(this.tarihLabel);
		this.Controls.Add(this.tarihTimePicker);
		this.Icon = (Icon)resources.GetObject(StringLookup.ara(239758500));
		this.Name = StringLookup.ara(239792022);
		this.Text = StringLookup.ara(239792004);
		this.Load += new EventHandler(this.SalesReportForm_Load);
		((ISupportInitialize)this.faturaGridView).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
