/*
 * Windows form for managing company databases. A system database holds the list of companies, and
 * each company's data lives in a ".bgn" file next to it. At load the form reads the system
 * database path, then fills three company lists from it. Choosing entries in the first two lists
 * sets the source and target connections, and the send button copies rows between them. The second
 * tab creates a new company file from a blank template and registers it, and the third tab deletes
 * an entry. All these operations share the connection fields and a single command object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;

public sealed class DatabaseManagerForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Filled by the two combo selection handlers, so they stay null until a company is chosen in
	/// each list.
	/// </summary>
	public static string SourceConnectionString;
	public static string TargetConnectionString;
	/// <summary>
	/// Path of the system database, read at load from the first line of a text file; its directory
	/// is also where company ".bgn" files are looked up.
	/// </summary>
	public static string ServerName;

	private System.Windows.Forms.ComboBox cmbfirmaAd;
	private System.Windows.Forms.ComboBox cmbfirmaAd2;
	private System.Windows.Forms.Label lblkaynak;
	private System.Windows.Forms.Label lblhedef;
	private System.Windows.Forms.TabControl tabControl1;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.CheckBox chk2yedek;
	private System.Windows.Forms.CheckBox chkyedek;
	private System.Windows.Forms.Button btngonder;
	private System.Windows.Forms.TabPage tabPage2;
	private System.Windows.Forms.PictureBox pbyolac;
	private System.Windows.Forms.TextBox txthedefyol;
	private System.Windows.Forms.Label lblhedefyol;
	private System.Windows.Forms.Button btnyolkaydet;
	private System.Windows.Forms.TextBox txtveritabani;
	private System.Windows.Forms.Label lblveritabani;
	private System.Windows.Forms.Label lblbaslik;
	private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
	private System.Windows.Forms.TabPage tabPage3;
	private System.Windows.Forms.Label lblsilfirma;
	private System.Windows.Forms.TextBox txtbilgi;
	private System.Windows.Forms.ComboBox cmbsilfirma;
	private System.Windows.Forms.Button btnsil;
	private System.Windows.Forms.DateTimePicker dptarih;

	private System.ComponentModel.IContainer components = null;

	public DatabaseManagerForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}


    /// <summary>
    /// Its connection string is assigned only in listele, so btnsil_Click depends on listele having
    /// run first, which Load ensures.
    /// </summary>
    OleDbConnection systemConnection = new OleDbConnection();
    OleDbConnection targetConnection = new OleDbConnection();
    OleDbConnection sourceConnection = new OleDbConnection();
    /// <summary>
    /// Shared by every operation, so each one sets Connection and CommandText again before
    /// executing.
    /// </summary>
    OleDbCommand command = new OleDbCommand();

	string newCompanyFile;
	/// <summary>
	/// targetFolder is set only by the folder dialog; if it was never chosen, the concatenations in
	/// btnyolkaydet_Click treat the null as an empty string.
	/// </summary>
	string targetFolder, blankFile;

	#region Windows Form Designer generated code
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseManagerForm));
		this.cmbfirmaAd = new System.Windows.Forms.ComboBox();
		this.cmbfirmaAd2 = new System.Windows.Forms.ComboBox();
		this.lblkaynak = new System.Windows.Forms.Label();
		this.lblhedef = new System.Windows.Forms.Label();
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.tabPage1 = new System.Windows.Forms.TabPage();
		this.dptarih = new System.Windows.Forms.DateTimePicker();
		this.chk2yedek = new System.Windows.Forms.CheckBox();
		this.chkyedek = new System.Windows.Forms.CheckBox();
		this.btngonder = new System.Windows.Forms.Button();
		this.tabPage2 = new System.Windows.Forms.TabPage();
		this.pbyolac = new System.Windows.Forms.PictureBox();
		this.txthedefyol = new System.Windows.Forms.TextBox();
		this.lblhedefyol = new System.Windows.Forms.Label();
		this.btnyolkaydet = new System.Windows.Forms.Button();
		this.txtveritabani = new System.Windows.Forms.TextBox();
		this.lblveritabani = new System.Windows.Forms.Label();
		this.lblbaslik = new System.Windows.Forms.Label();
		this.tabPage3 = new System.Windows.Forms.TabPage();
		this.btnsil = new System.Windows.Forms.Button();
		this.cmbsilfirma = new System.Windows.Forms.ComboBox();
		this.lblsilfirma = new System.Windows.Forms.Label();
		this.txtbilgi = new System.Windows.Forms.TextBox();
		this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
		this.tabControl1.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.tabPage2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pbyolac)).BeginInit();
		this.tabPage3.SuspendLayout();
		this.SuspendLayout();
		// 
		// cmbfirmaAd
		// 
		this.cmbfirmaAd.BackColor = System.Drawing.Color.Lavender;
		this.cmbfirmaAd.FormattingEnabled = true;
		this.cmbfirmaAd.Location = new System.Drawing.Point(30, 99);
		this.cmbfirmaAd.Margin = new System.Windows.Forms.Padding(4);
		this.cmbfirmaAd.Name = StringLookup.ara(239750533);
		this.cmbfirmaAd.Size = new System.Drawing.Size(192, 25);
		this.cmbfirmaAd.TabIndex = 0;
		this.cmbfirmaAd.SelectedIndexChanged += new System.EventHandler(this.cmbfirmaAd_SelectedIndexChanged);
		// 
		// cmbfirmaAd2
		// 
		this.cmbfirmaAd2.BackColor = System.Drawing.Color.Lavender;
		this.cmbfirmaAd2.FormattingEnabled = true;
		this.cmbfirmaAd2.Location = new System.Drawing.Point(273, 99);
		this.cmbfirmaAd2.Margin = new System.Windows.Forms.Padding(4);
		this.cmbfirmaAd2.Name = StringLookup.ara(239752072);
		this.cmbfirmaAd2.Size = new System.Drawing.Size(192, 25);
		this.cmbfirmaAd2.TabIndex = 1;
		this.cmbfirmaAd2.SelectedIndexChanged += new System.EventHandler(this.cmbfirmaAd2_SelectedIndexChanged);
		// 
		// lblkaynak
		// 
		this.lblkaynak.AutoSize = true;
		this.lblkaynak.Location = new System.Drawing.Point(62, 64);
		this.lblkaynak.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblkaynak.Name = StringLookup.ara(239759152);
		this.lblkaynak.Size = new System.Drawing.Size(88, 17);
		this.lblkaynak.TabIndex = 2;
		this.lblkaynak.Text = StringLookup.ara(239752120);
		// 
		// lblhedef
		// 
		this.lblhedef.AutoSize = true;
		this.lblhedef.Location = new System.Drawing.Point(249, 64);
		this.lblhedef.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblhedef.Name = StringLookup.ara(239759123);
		this.lblhedef.Size = new System.Drawing.Size(181, 17);
		this.lblhedef.TabIndex = 3;
		this.lblhedef.Text = StringLookup.ara(239752025);
		// 
		// tabControl1
		// 
		this.tabControl1.Controls.Add(this.tabPage1);
		this.tabControl1.Controls.Add(this.tabPage2);
		this.tabControl1.Controls.Add(this.tabPage3);
		this.tabControl1.Location = new System.Drawing.Point(-6, 1);
		this.tabControl1.Name = StringLookup.ara(239751966);
		this.tabControl1.SelectedIndex = 0;
		this.tabControl1.Size = new System.Drawing.Size(499, 336);
		this.tabControl1.TabIndex = 4;
		// 
		// tabPage1
		// 
		this.tabPage1.BackColor = System.Drawing.Color.PaleTurquoise;
		this.tabPage1.Controls.Add(this.dptarih);
		this.tabPage1.Controls.Add(this.chk2yedek);
		this.tabPage1.Controls.Add(this.chkyedek);
		this.tabPage1.Controls.Add(this.btngonder);
		this.tabPage1.Controls.Add(this.cmbfirmaAd);
		this.tabPage1.Controls.Add(this.lblkaynak);
		this.tabPage1.Controls.Add(this.lblhedef);
		this.tabPage1.Controls.Add(this.cmbfirmaAd2);
		this.tabPage1.Location = new System.Drawing.Point(4, 26);
		this.tabPage1.Name = StringLookup.ara(239751944);
		this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage1.Size = new System.Drawing.Size(491, 306);
		this.tabPage1.TabIndex = 0;
		this.tabPage1.Text = StringLookup.ara(239751993);
		this.tabPage1.Click += new System.EventHandler(this.btngonder_Click_1);
		// 
		// dptarih
		// 
		this.dptarih.CalendarMonthBackground = System.Drawing.Color.PowderBlue;
		this.dptarih.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dptarih.Location = new System.Drawing.Point(356, 6);
		this.dptarih.Name = StringLookup.ara(239761943);
		this.dptarih.Size = new System.Drawing.Size(129, 23);
		this.dptarih.TabIndex = 8;
		// 
		// chk2yedek
		// 
		this.chk2yedek.AutoSize = true;
		this.chk2yedek.Location = new System.Drawing.Point(76, 182);
		this.chk2yedek.Name = StringLookup.ara(239751976);
		this.chk2yedek.Size = new System.Drawing.Size(138, 21);
		this.chk2yedek.TabIndex = 7;
		this.chk2yedek.Text = StringLookup.ara(239751384);
		this.chk2yedek.UseVisualStyleBackColor = true;
		// 
		// chkyedek
		// 
		this.chkyedek.AutoSize = true;
		this.chkyedek.Location = new System.Drawing.Point(76, 155);
		this.chkyedek.Name = StringLookup.ara(239751407);
		this.chkyedek.Size = new System.Drawing.Size(111, 21);
		this.chkyedek.TabIndex = 6;
		this.chkyedek.Text = StringLookup.ara(239751327);
		this.chkyedek.UseVisualStyleBackColor = true;
		// 
		// btngonder
		// 
		this.btngonder.BackColor = System.Drawing.Color.Cyan;
		this.btngonder.Location = new System.Drawing.Point(284, 160);
		this.btngonder.Name = StringLookup.ara(239758991);
		this.btngonder.Size = new System.Drawing.Size(85, 32);
		this.btngonder.TabIndex = 5;
		this.btngonder.Text = StringLookup.ara(239751352);
		this.btngonder.UseVisualStyleBackColor = false;
		this.btngonder.Click += new System.EventHandler(this.btngonder_Click);
		// 
		// tabPage2
		// 
		this.tabPage2.BackColor = System.Drawing.Color.PaleTurquoise;
		this.tabPage2.Controls.Add(this.pbyolac);
		this.tabPage2.Controls.Add(this.txthedefyol);
		this.tabPage2.Controls.Add(this.lblhedefyol);
		this.tabPage2.Controls.Add(this.btnyolkaydet);
		this.tabPage2.Controls.Add(this.txtveritabani);
		this.tabPage2.Controls.Add(this.lblveritabani);
		this.tabPage2.Controls.Add(this.lblbaslik);
		this.tabPage2.Location = new System.Drawing.Point(4, 26);
		this.tabPage2.Name = StringLookup.ara(239751340);
		this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage2.Size = new System.Drawing.Size(491, 306);
		this.tabPage2.TabIndex = 1;
		this.tabPage2.Text = StringLookup.ara(239751261);
		this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
		// 
		// pbyolac
		// 
		this.pbyolac.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.ara(239749480))));
		this.pbyolac.Location = new System.Drawing.Point(437, 62);
		this.pbyolac.Name = StringLookup.ara(239749376);
		this.pbyolac.Size = new System.Drawing.Size(38, 36);
		this.pbyolac.TabIndex = 23;
		this.pbyolac.TabStop = false;
		this.pbyolac.Click += new System.EventHandler(this.btnyolac_Click);
		// 
		// txthedefyol
		// 
		this.txthedefyol.BackColor = System.Drawing.Color.Lavender;
		this.txthedefyol.ForeColor = System.Drawing.Color.SaddleBrown;
		this.txthedefyol.Location = new System.Drawing.Point(234, 75);
		this.txthedefyol.Name = StringLookup.ara(239759592);
		this.txthedefyol.Size = new System.Drawing.Size(195, 23);
		this.txthedefyol.TabIndex = 22;
		this.txthedefyol.Text = StringLookup.ara(239751276);
		// 
		// lblhedefyol
		// 
		this.lblhedefyol.AutoSize = true;
		this.lblhedefyol.Location = new System.Drawing.Point(6, 78);
		this.lblhedefyol.Name = StringLookup.ara(239759241);
		this.lblhedefyol.Size = new System.Drawing.Size(171, 17);
		this.lblhedefyol.TabIndex = 21;
		this.lblhedefyol.Text = StringLookup.ara(239751216);
		// 
		// btnyolkaydet
		// 
		this.btnyolkaydet.Location = new System.Drawing.Point(234, 168);
		this.btnyolkaydet.Name = StringLookup.ara(239759082);
		this.btnyolkaydet.Size = new System.Drawing.Size(133, 41);
		this.btnyolkaydet.TabIndex = 20;
		this.btnyolkaydet.Text = StringLookup.ara(239751669);
		this.btnyolkaydet.UseVisualStyleBackColor = true;
		this.btnyolkaydet.Click += new System.EventHandler(this.btnyolkaydet_Click);
		// 
		// txtveritabani
		// 
		this.txtveritabani.BackColor = System.Drawing.Color.Lavender;
		this.txtveritabani.ForeColor = System.Drawing.Color.SaddleBrown;
		this.txtveritabani.Location = new System.Drawing.Point(234, 113);
		this.txtveritabani.Name = StringLookup.ara(239762033);
		this.txtveritabani.Size = new System.Drawing.Size(195, 23);
		this.txtveritabani.TabIndex = 19;
		// 
		// lblveritabani
		// 
		this.lblveritabani.AutoSize = true;
		this.lblveritabani.Location = new System.Drawing.Point(6, 116);
		this.lblveritabani.Name = StringLookup.ara(239759189);
		this.lblveritabani.Size = new System.Drawing.Size(116, 17);
		this.lblveritabani.TabIndex = 18;
		this.lblveritabani.Text = StringLookup.ara(239751648);
		// 
		// lblbaslik
		// 
		this.lblbaslik.AutoSize = true;
		this.lblbaslik.Font = new System.Drawing.Font(StringLookup.ara(239759089), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		this.lblbaslik.ForeColor = System.Drawing.Color.SaddleBrown;
		this.lblbaslik.Location = new System.Drawing.Point(44, 22);
		this.lblbaslik.Name = StringLookup.ara(239759179);
		this.lblbaslik.Size = new System.Drawing.Size(259, 20);
		this.lblbaslik.TabIndex = 17;
		this.lblbaslik.Text = StringLookup.ara(239751605);
		// 
		// tabPage3
		// 
		this.tabPage3.BackColor = System.Drawing.Color.PaleTurquoise;
		this.tabPage3.Controls.Add(this.btnsil);
		this.tabPage3.Controls.Add(this.cmbsilfirma);
		this.tabPage3.Controls.Add(this.lblsilfirma);
		this.tabPage3.Controls.Add(this.txtbilgi);
		this.tabPage3.Location = new System.Drawing.Point(4, 26);
		this.tabPage3.Name = StringLookup.ara(239751550);
		this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage3.Size = new System.Drawing.Size(491, 306);
		this.tabPage3.TabIndex = 2;
		this.tabPage3.Text = StringLookup.ara(239751535);
		// 
		// btnsil
		// 
		this.btnsil.Location = new System.Drawing.Point(246, 99);
		this.btnsil.Name = StringLookup.ara(239758477);
		this.btnsil.Size = new System.Drawing.Size(106, 38);
		this.btnsil.TabIndex = 3;
		this.btnsil.Text = StringLookup.ara(239751430);
		this.btnsil.UseVisualStyleBackColor = true;
		this.btnsil.Click += new System.EventHandler(this.btnsil_Click);
		// 
		// cmbsilfirma
		// 
		this.cmbsilfirma.BackColor = System.Drawing.SystemColors.Menu;
		this.cmbsilfirma.FormattingEnabled = true;
		this.cmbsilfirma.Location = new System.Drawing.Point(246, 42);
		this.cmbsilfirma.Name = StringLookup.ara(239751432);
		this.cmbsilfirma.Size = new System.Drawing.Size(192, 25);
		this.cmbsilfirma.TabIndex = 2;
		// 
		// lblsilfirma
		// 
		this.lblsilfirma.AutoSize = true;
		this.lblsilfirma.Location = new System.Drawing.Point(30, 45);
		this.lblsilfirma.Name = StringLookup.ara(239758532);
		this.lblsilfirma.Size = new System.Drawing.Size(155, 17);
		this.lblsilfirma.TabIndex = 1;
		this.lblsilfirma.Text = StringLookup.ara(239751480);
		// 
		// txtbilgi
		// 
		this.txtbilgi.BackColor = System.Drawing.Color.PowderBlue;
		this.txtbilgi.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.txtbilgi.Location = new System.Drawing.Point(24, 207);
		this.txtbilgi.Multiline = true;
		this.txtbilgi.Name = StringLookup.ara(239759611);
		this.txtbilgi.Size = new System.Drawing.Size(461, 82);
		this.txtbilgi.TabIndex = 0;
		this.txtbilgi.Text = StringLookup.ara(239742681);
		// 
		// DatabaseManagerForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(485, 331);
		this.Controls.Add(this.tabControl1);
		this.Font = new System.Drawing.Font(StringLookup.ara(239759089), 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.ara(239758500))));
		this.Margin = new System.Windows.Forms.Padding(4);
		this.Name = StringLookup.ara(239742959);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringLookup.ara(239757362);
		this.Load += new System.EventHandler(this.DatabaseManagerForm_Load);
		this.tabControl1.ResumeLayout(false);
		this.tabPage1.ResumeLayout(false);
		this.tabPage1.PerformLayout();
		this.tabPage2.ResumeLayout(false);
		this.tabPage2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pbyolac)).EndInit();
		this.tabPage3.ResumeLayout(false);
		this.tabPage3.PerformLayout();
		this.ResumeLayout(false);
	}
    #endregion

    /// <summary>
    /// Both connection strings are empty until a company is picked in each combo, so this check
    /// requires two selections. The two checkboxes are independent: if both are checked, both
    /// copies run in the order shown; if neither is, the completion message still appears.
    /// Exceptions are not caught here, but the finally block still restores the cursor.
    /// </summary>
    private void btngonder_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(sourceConnection.ConnectionString) || string.IsNullOrEmpty(targetConnection.ConnectionString))
        {
            MessageBox.Show("Kaynak ve hedef firmayı seçiniz.", "Gönderilmedi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        try
        {
            if (chkyedek.Checked == true)
            {
                sql_den_offline_fonklarina_gonder();
            }
            if (chk2yedek.Checked == true)
            {
                offline_den_sql_e_gonder();
            }

            MessageBox.Show("GÖNDERİŞ TAMAMLANDI", "Gönderildi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        finally
        {
            this.Cursor = Cursors.Arrow;
        }
    }

    private void btngonder_Click_1(object sender, EventArgs e)
    {

    }

    private void tabPage2_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Fill opens and closes the closed source connection by itself, so only the target is opened
    /// explicitly. Each source row becomes one INSERT of eleven quoted values, each passed through
    /// EscapeSql. No transaction is used, so an error mid-loop leaves the earlier rows in the
    /// target.
    /// </summary>
    void sql_den_offline_fonklarina_gonder()
    {
        DataTable Dt = new DataTable();
        OleDbDataAdapter adapter = new OleDbDataAdapter(StringLookup.ara(239753206), sourceConnection);
        adapter.Fill(Dt);

        command.Connection = targetConnection;
        targetConnection.Open();
        try
        {
            foreach (DataRow Satir in Dt.Rows)
            {
                command.CommandText = StringLookup.ara(239753195) + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239753836)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239752977)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239753772)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239752967)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239753014)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239760009)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239753005)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239752412)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239752385)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239752436)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239752443)]) + "')";
                command.ExecuteNonQuery();
            }
        }
        finally
        {
            targetConnection.Close();
        }
        Dt.Dispose();
    }

    /// <summary>
    /// The first step per row is the same kind of eleven-value INSERT as the other copy method. A
    /// scalar query on the same open connection then yields yonetId, and a third INSERT links that
    /// id with two columns of the row and the picker's date text. The scalar must run right after
    /// the first insert, before the next row. Convert.ToInt32 returns 0 for a null result and
    /// throws for DBNull.
    /// </summary>
    void offline_den_sql_e_gonder()
    {
        DataTable Dt = new DataTable();
        OleDbDataAdapter adapter = new OleDbDataAdapter(StringLookup.ara(239752430), sourceConnection);
        adapter.Fill(Dt);
        
        command.Connection = targetConnection;
        targetConnection.Open();
        try
        {
            foreach (DataRow Satir in Dt.Rows)
            {
                command.CommandText = StringLookup.ara(239752335) + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239758388)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239752218)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239752207)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239760740)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239760669)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239760744)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239760644)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239760689)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239758761)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239747817)]) + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239760016)]) + "')";
                command.ExecuteNonQuery();

                command.CommandText = StringLookup.ara(239752240);

                int yonetId = Convert.ToInt32(command.ExecuteScalar());

                // dptarih.Text is the short-format date as shown, so its form follows the current
                // culture.
                command.CommandText = StringLookup.ara(239752670) + yonetId + "','" + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239758388)]) + StringLookup.ara(239752591) + InvoiceForm2.EscapeSql(Satir[StringLookup.ara(239747817)]) + "','" + dptarih.Text + "')";
                command.ExecuteNonQuery();

            }
        }
        finally
        {
            targetConnection.Close();
        }
        Dt.Dispose();
    }


    private void DatabaseManagerForm_Load(object sender, EventArgs e)
    {
        // Only the first line is read. Because listele and both combo handlers build paths from
        // ServerName, it must be read before listele runs.
        StreamReader oku = new StreamReader("C:\\PocketSMM\\pocketsirket.txt");
        ServerName = oku.ReadLine();
        oku.Close();
        listele();

    }

    /// <summary>
    /// All three lists are cleared and refilled from the same column in the same reader loop, so
    /// they always hold the same names in the same order. The method is called at load and again
    /// after each create or delete.
    /// </summary>
    private void listele()
    {
        cmbfirmaAd.Items.Clear();
        cmbfirmaAd2.Items.Clear();
        cmbsilfirma.Items.Clear();

        systemConnection.ConnectionString = "Provider=microsoft.jet.oledb.4.0;Data source=" + ServerName + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        systemConnection.Open();
        try
        {
            OleDbCommand aktar = new OleDbCommand("SELECT * FROM firmakart;", systemConnection);
            OleDbDataReader oku = aktar.ExecuteReader();
            while (oku.Read())
            {
                cmbfirmaAd.Items.Add(oku["firmaKisaAd"].ToString());
                cmbfirmaAd2.Items.Add(oku["firmaKisaAd"].ToString());
                cmbsilfirma.Items.Add(oku["firmaKisaAd"].ToString());
            }
            oku.Close();
        }
        finally
        {
            systemConnection.Close();
        }
    }

    private void cmbfirmaAd_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Example: with ServerName "X\\sys.mdb" and "ABC" selected, the source becomes
        // "X\\ABC.bgn". Only the string is set here; nothing is opened.
        SourceConnectionString = "Provider = microsoft.jet.oledb.4.0; Data Source=" + Path.GetDirectoryName(ServerName) + "\\" + cmbfirmaAd.Text + ".bgn";
        sourceConnection.ConnectionString = SourceConnectionString;
        
    }

    private void cmbfirmaAd2_SelectedIndexChanged(object sender, EventArgs e)
    {
        TargetConnectionString = "Provider = microsoft.jet.oledb.4.0; Data Source=" + Path.GetDirectoryName(ServerName) + "\\" + cmbfirmaAd2.Text + ".bgn";
        targetConnection.ConnectionString = TargetConnectionString;

    }


    private void btnyolac_Click(object sender, EventArgs e)
    {
        // The dialog result is not checked, so SelectedPath is taken however the dialog closed.
        DialogResult result = this.folderBrowserDialog1.ShowDialog();
        targetFolder = this.folderBrowserDialog1.SelectedPath;
        txthedefyol.Text = targetFolder;
    }


    /// <summary>
    /// File.Copy does not overwrite, so an existing name, a missing template or an unset folder
    /// throws. The catch then shows a message and skips registration. On success the name is
    /// inserted into the system database and the lists are reloaded. The combos look for files in
    /// the system database's directory, so a file copied into another folder is not found by them.
    /// </summary>
    private void btnyolkaydet_Click(object sender, EventArgs e)
    {
        bool durum = true;
        try
        {
            blankFile = targetFolder + "\\Blank.eski";
            newCompanyFile = targetFolder + "\\" + txtveritabani.Text + ".bgn";
            File.Copy(blankFile, newCompanyFile);
        }
        catch
        {
            MessageBox.Show(StringLookup.ara(239752618));
            durum = false;
        }

        if (durum == true)
        {
            // This is a separate local connection; systemConnection is not used here.
            OleDbConnection sistembaglanti = new OleDbConnection("Provider = microsoft.jet.oledb.4.0; Data Source=" + ServerName + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD");
            sistembaglanti.Open();
            try
            {
                command.Connection = sistembaglanti;
                command.CommandText = StringLookup.ara(239752483) + InvoiceForm2.EscapeSql(txtveritabani.Text) + "')";
                command.ExecuteNonQuery();
            }
            finally
            {
                sistembaglanti.Close();
            }
            listele();
            MessageBox.Show(StringLookup.ara(239751927), "Kopyalama Başarılı Şekilde Gerçekleşmiştir.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Only the row matching the selected name is affected in the system database. The lists are
    /// reloaded afterwards so the removed name disappears from all three combos.
    /// </summary>
    private void btnsil_Click(object sender, EventArgs e)
    {
        systemConnection.Open();
        try
        {
            command.CommandText = StringLookup.ara(239751845) + InvoiceForm2.EscapeSql(cmbsilfirma.Text) + StringLookup.ara(239758348);
            command.Connection = systemConnection;
            command.ExecuteNonQuery();
        }
        finally
        {
            systemConnection.Close();
        }
        command.Dispose();
        MessageBox.Show(StringLookup.ara(239751755), "Kopyalama Başarılı Şekilde Gerçekleşmiştir.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        listele();
    }
}
