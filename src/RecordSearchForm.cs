/*
 * Lists account records from the ViewCari view in a grid, where the user can search by account
 * number or by title, optionally within one unit, and then pick, edit, delete or print a row. The
 * unit list is read from ViewCariBirim when the form loads. Every query uses the Connection of a
 * MainForm3 created with this form; it is opened just before each query and closed after it. A
 * picked row, chosen by double click or Enter, is copied into the public Selected fields and
 * passed to the callbacks registered through AddSelectionListener, and then the form closes. Grid
 * column 11 is hidden and holds the record number that edit, delete and quick payment pass on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

public sealed class RecordSearchForm : Form
{
    private Button searchButton;
    private TextBox searchTextBox;
    private DataGridView resultsGrid;
    private Button activeAccountsButton;
    private ContextMenuStrip gridContextMenu;
    private ToolStripMenuItem editMenuItem;
    private ToolStripMenuItem deleteMenuItem;
    private ToolStripMenuItem quickPaymentMenuItem;
    private ComboBox searchFieldComboBox;
    private ComboBox unitComboBox;
    private Button addExpenseButton;
    private Button printButton;
    private Label hintLabel;
    /// <summary>
    /// Listeners receive grid cell 0 as code, cell 1 as name and cell 3 as category, in that
    /// argument order.
    /// </summary>
    public delegate void RowSelectedCallback(string code, string name, string category);

    private System.ComponentModel.IContainer components = null;


    /// <summary>
    /// Each search form owns its own MainForm3 instance, and every query here goes through that
    /// instance's Connection.
    /// </summary>
    private MainForm3 mainForm = new MainForm3();
    System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
    System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand();

    /// <summary>
    /// Multicast delegate combined by AddSelectionListener; it is null until a listener is added.
    /// </summary>
    private RecordSearchForm.RowSelectedCallback rowSelected;
    /// <summary>
    /// Set just before the callbacks run, so they can still be read after the form has closed.
    /// </summary>
    public string SelectedName;
    public string SelectedCode;
    public string SelectedCategory;
    public double Weight = 0;

    /// <summary>
    /// PrintPage is wired here, outside InitializeComponent; Print raises it once per page until
    /// HasMorePages is false.
    /// </summary>
    public RecordSearchForm()
    {
        InitializeComponent();
        this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);

    }
    /// <summary>
    /// Kept in fields so a PrintPage call can go on from the row where the previous page stopped.
    /// </summary>
    private System.Drawing.Point printPosition;
    private int printRowIndex = 0;
    private System.Drawing.Font printFont;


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
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordSearchForm));
        this.searchTextBox = new System.Windows.Forms.TextBox();
        this.resultsGrid = new System.Windows.Forms.DataGridView();
        this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.quickPaymentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.searchFieldComboBox = new System.Windows.Forms.ComboBox();
        this.unitComboBox = new System.Windows.Forms.ComboBox();
        this.addExpenseButton = new System.Windows.Forms.Button();
        this.activeAccountsButton = new System.Windows.Forms.Button();
        this.searchButton = new System.Windows.Forms.Button();
        this.printButton = new System.Windows.Forms.Button();
        this.hintLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
        this.gridContextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // textBox1
        // 
        this.searchTextBox.BackColor = System.Drawing.Color.LemonChiffon;
        this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.searchTextBox.Location = new System.Drawing.Point(158, 32);
        this.searchTextBox.Name = "textBox1";
        this.searchTextBox.Size = new System.Drawing.Size(151, 20);
        this.searchTextBox.TabIndex = 1;
        // 
        // dataGridView1
        // 
        this.resultsGrid.AllowUserToAddRows = false;
        this.resultsGrid.AllowUserToDeleteRows = false;
        this.resultsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.resultsGrid.BackgroundColor = System.Drawing.Color.LightBlue;
        dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        dataGridViewCellStyle24.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.resultsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
        this.resultsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.resultsGrid.ContextMenuStrip = this.gridContextMenu;
        this.resultsGrid.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.resultsGrid.Location = new System.Drawing.Point(20, 93);
        this.resultsGrid.MultiSelect = false;
        this.resultsGrid.Name = "dataGridView1";
        this.resultsGrid.ReadOnly = true;
        dataGridViewCellStyle25.BackColor = System.Drawing.Color.Honeydew;
        dataGridViewCellStyle25.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
        dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.Desktop;
        this.resultsGrid.RowsDefaultCellStyle = dataGridViewCellStyle25;
        this.resultsGrid.RowTemplate.Height = 24;
        this.resultsGrid.Size = new System.Drawing.Size(919, 483);
        this.resultsGrid.TabIndex = 3;
        this.resultsGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ResultsGrid_CellMouseDoubleClick);
        this.resultsGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ResultsGrid_KeyPress);
        // 
        // contextMenuStrip1
        // 
        this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.editMenuItem,
        this.deleteMenuItem,
        this.quickPaymentMenuItem});
        this.gridContextMenu.Name = "contextMenuStrip1";
        this.gridContextMenu.Size = new System.Drawing.Size(158, 70);
        // 
        // düzenleToolStripMenuItem
        // 
        this.editMenuItem.ForeColor = System.Drawing.Color.SlateBlue;
        this.editMenuItem.Name = "düzenleToolStripMenuItem";
        this.editMenuItem.Size = new System.Drawing.Size(157, 22);
        this.editMenuItem.Text = "Düzenle";
        this.editMenuItem.Click += new System.EventHandler(this.EditMenuItem_Click);
        // 
        // silToolStripMenuItem
        // 
        this.deleteMenuItem.ForeColor = System.Drawing.Color.DarkRed;
        this.deleteMenuItem.ImageTransparentColor = System.Drawing.Color.White;
        this.deleteMenuItem.Name = "silToolStripMenuItem";
        this.deleteMenuItem.Size = new System.Drawing.Size(157, 22);
        this.deleteMenuItem.Text = "Sil";
        this.deleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
        // 
        // hızlıÖdemeAlToolStripMenuItem
        // 
        this.quickPaymentMenuItem.ForeColor = System.Drawing.Color.Goldenrod;
        this.quickPaymentMenuItem.Name = "hızlıÖdemeAlToolStripMenuItem";
        this.quickPaymentMenuItem.Size = new System.Drawing.Size(157, 22);
        this.quickPaymentMenuItem.Text = "Hızlı Ödeme Al";
        this.quickPaymentMenuItem.Click += new System.EventHandler(this.QuickPaymentMenuItem_Click);
        // 
        // comboBox1
        // 
        this.searchFieldComboBox.BackColor = System.Drawing.Color.Gainsboro;
        this.searchFieldComboBox.FormattingEnabled = true;
        this.searchFieldComboBox.Items.AddRange(new object[] {
        "Sayı ile",
        "Hesap No"});
        this.searchFieldComboBox.Location = new System.Drawing.Point(50, 32);
        this.searchFieldComboBox.Margin = new System.Windows.Forms.Padding(2);
        this.searchFieldComboBox.Name = "comboBox1";
        this.searchFieldComboBox.Size = new System.Drawing.Size(92, 21);
        this.searchFieldComboBox.TabIndex = 0;
        // 
        // comboBox2
        // 
        this.unitComboBox.BackColor = System.Drawing.Color.WhiteSmoke;
        this.unitComboBox.ForeColor = System.Drawing.SystemColors.ControlText;
        this.unitComboBox.FormattingEnabled = true;
        this.unitComboBox.Items.AddRange(new object[] {
        "Tümü"});
        this.unitComboBox.Location = new System.Drawing.Point(158, 63);
        this.unitComboBox.Margin = new System.Windows.Forms.Padding(2);
        this.unitComboBox.Name = "comboBox2";
        this.unitComboBox.Size = new System.Drawing.Size(104, 21);
        this.unitComboBox.TabIndex = 7;
        this.unitComboBox.Text = "Tümü";
        // 
        // button4
        // 
        this.addExpenseButton.BackColor = System.Drawing.Color.Blue;
        this.addExpenseButton.ForeColor = System.Drawing.Color.White;
        this.addExpenseButton.Location = new System.Drawing.Point(592, 26);
        this.addExpenseButton.Margin = new System.Windows.Forms.Padding(2);
        this.addExpenseButton.Name = "button4";
        this.addExpenseButton.Size = new System.Drawing.Size(76, 33);
        this.addExpenseButton.TabIndex = 8;
        this.addExpenseButton.Text = "Gider Ekle";
        this.addExpenseButton.UseVisualStyleBackColor = false;
        this.addExpenseButton.Click += new System.EventHandler(this.AddExpenseButton_Click);
        // 
        // button3
        // 
        this.activeAccountsButton.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
        this.activeAccountsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.activeAccountsButton.Location = new System.Drawing.Point(432, 25);
        this.activeAccountsButton.Margin = new System.Windows.Forms.Padding(2);
        this.activeAccountsButton.Name = "button3";
        this.activeAccountsButton.Size = new System.Drawing.Size(104, 34);
        this.activeAccountsButton.TabIndex = 4;
        this.activeAccountsButton.Text = "Aktif Cariler";
        this.activeAccountsButton.UseVisualStyleBackColor = true;
        this.activeAccountsButton.Click += new System.EventHandler(this.ActiveAccountsButton_Click);
        // 
        // button1
        // 
        this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
        this.searchButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.searchButton.Location = new System.Drawing.Point(324, 25);
        this.searchButton.Name = "button1";
        this.searchButton.Size = new System.Drawing.Size(90, 34);
        this.searchButton.TabIndex = 2;
        this.searchButton.Text = "Ara";
        this.searchButton.UseVisualStyleBackColor = true;
        this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
        // 
        // alp
        // 
        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("alp.Image")));
        this.printButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.printButton.Location = new System.Drawing.Point(856, 24);
        this.printButton.Name = "alp";
        this.printButton.Size = new System.Drawing.Size(83, 33);
        this.printButton.TabIndex = 9;
        this.printButton.Text = "Yazdır";
        this.printButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.printButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.printButton.UseVisualStyleBackColor = true;
        this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
        // 
        // label2
        // 
        this.hintLabel.AutoSize = true;
        this.hintLabel.Location = new System.Drawing.Point(634, 76);
        this.hintLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.hintLabel.Name = "label2";
        this.hintLabel.Size = new System.Drawing.Size(302, 13);
        this.hintLabel.TabIndex = 10;
        this.hintLabel.Text = "( Düzenlemek için double tıklayın, kaydı silmek için seçili kaydı Sağ tıklayın.)";
        // 
        // ac
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.ClientSize = new System.Drawing.Size(952, 589);
        this.Controls.Add(this.hintLabel);
        this.Controls.Add(this.printButton);
        this.Controls.Add(this.unitComboBox);
        this.Controls.Add(this.addExpenseButton);
        this.Controls.Add(this.searchFieldComboBox);
        this.Controls.Add(this.activeAccountsButton);
        this.Controls.Add(this.searchTextBox);
        this.Controls.Add(this.resultsGrid);
        this.Controls.Add(this.searchButton);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "ac";
        this.Text = "Ara";
        this.Load += new System.EventHandler(this.RecordSearchForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecordSearchForm_KeyDown);
        this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RecordSearchForm_KeyPress);
        ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
        this.gridContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private void SearchButton_Click(object sender, EventArgs e)
    {
        string query;
        // "Sayı ile" searches CAR_HesapNo and any other choice searches CAR_Unvan; "Tümü" drops
        // the unit condition, and only those unfiltered queries are sorted by account number,
        // descending.
        if (searchFieldComboBox.Text == "Sayı ile")
        {
            if (unitComboBox.Text != "Tümü")
                query = "select * from ViewCari where CAR_HesapNo LIKE ? AND CAR_Birim = ?";
            else
                query = "select * from ViewCari where CAR_HesapNo LIKE ? ORDER BY CAR_HesapNo DESC";


        }
        else if (unitComboBox.Text != "Tümü")
            query = "select * from ViewCari where CAR_Unvan LIKE ? AND CAR_Birim = ?";
        else
            query = "select * from ViewCari where CAR_Unvan LIKE ? ORDER BY CAR_HesapNo DESC";

        OleDbDataAdapter adapter = new OleDbDataAdapter(query, mainForm.Connection);
        // OleDb parameters are positional, so the pattern must be added before the unit to fill
        // the ? marks in order. Text "12" becomes "%12%", which matches any value containing 12;
        // empty text gives "%%".
        adapter.SelectCommand.Parameters.AddWithValue("@pattern", "%" + searchTextBox.Text + "%");
        if (unitComboBox.Text != "Tümü")
            adapter.SelectCommand.Parameters.AddWithValue("@unit", unitComboBox.Text);
        DataSet dataSet = new DataSet();
        // The connection is opened only if closed and closed only if open, so it ends closed
        // whatever state it started in.
        if (mainForm.Connection.State == ConnectionState.Closed)
            mainForm.Connection.Open();
        adapter.Fill(dataSet);
        if (mainForm.Connection.State == ConnectionState.Open)
            mainForm.Connection.Close();
        // Headers are set by position, so ViewCari must return at least 12 columns in this order;
        // column 11 is hidden but stays readable through Cells[11].
        resultsGrid.DataSource = dataSet.Tables[0];
        resultsGrid.Columns[0].HeaderText = "Hesap No";
        resultsGrid.Columns[1].HeaderText = "Cari Ünvan";
        resultsGrid.Columns[1].Width = 220;
        resultsGrid.Columns[2].HeaderText = "Telefon";
        resultsGrid.Columns[3].HeaderText = "Birim";
        resultsGrid.Columns[4].HeaderText = "Nitelik";
        resultsGrid.Columns[5].HeaderText = "Açıklama";
        resultsGrid.Columns[6].HeaderText = "Bakiye";
        resultsGrid.Columns[7].HeaderText = "Borç";
        resultsGrid.Columns[8].HeaderText = "Alacak";
        resultsGrid.Columns[9].HeaderText = "Süreç";
        resultsGrid.Columns[10].HeaderText = "Son Hareket Tarihi";
        resultsGrid.Columns[11].Visible = false;
    }

    private void ActiveAccountsButton_Click(object sender, EventArgs e)
    {
        string query = "SELECT * from ViewCari";
        OleDbDataAdapter adapter = new OleDbDataAdapter(query, mainForm.Connection);
        DataSet dataSet = new DataSet();
        // DbDataAdapter.Fill opens a closed connection itself and closes it again afterwards, so
        // the check below matters only when the connection was already open.
        adapter.Fill(dataSet);
        if (mainForm.Connection.State == ConnectionState.Open)
            mainForm.Connection.Close();
        resultsGrid.DataSource = dataSet.Tables[0];
        resultsGrid.Columns[0].HeaderText = "Hesap No";
        resultsGrid.Columns[1].HeaderText = "Cari Ünvan";
        resultsGrid.Columns[2].HeaderText = "Telefon";
        resultsGrid.Columns[3].HeaderText = "Birim";
        resultsGrid.Columns[4].HeaderText = "Nitelik";
        resultsGrid.Columns[5].HeaderText = "Açıklama";
        resultsGrid.Columns[6].HeaderText = "Bakiye";
        resultsGrid.Columns[7].HeaderText = "Borç";
        resultsGrid.Columns[8].HeaderText = "Alacak";
        resultsGrid.Columns[9].HeaderText = "Süreç";
        resultsGrid.Columns[10].HeaderText = "Son Hareket Tarihi";
        resultsGrid.Columns[11].Visible = false;
    }

    private void RecordSearchForm_Load(object sender, EventArgs e)
    {
        // Clearing removes the designer's "Tümü" item, so the list holds only the units read from
        // the view.
        unitComboBox.Items.Clear();
        searchFieldComboBox.Text = "Sayı ile";
        string query = "Select * from ViewCariBirim";
        System.Data.OleDb.OleDbDataReader dataReader;
        if (mainForm.Connection.State == ConnectionState.Closed)
            mainForm.Connection.Open();
        // The shared command field is reused; ExecuteReader needs the connection opened just
        // above.
        this.command.Connection = mainForm.Connection;
        this.command.CommandText = query;
        dataReader = this.command.ExecuteReader();
        while (dataReader.Read())
        {
            // The value is read by column name, so the view must expose MalzBirim.
            unitComboBox.Items.Add(dataReader["MalzBirim"].ToString());
        }
        dataReader.Close();
        if (mainForm.Connection.State == ConnectionState.Open)
            mainForm.Connection.Close();
    }

    public void AddSelectionListener(RecordSearchForm.RowSelectedCallback listener)
    {
        rowSelected += listener;
    }

    public void RemoveSelectionListener(RecordSearchForm.RowSelectedCallback listener)
    {
        rowSelected -= listener;
    }

    private void ResultsGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        try
        {
            // Reads CurrentRow rather than the clicked cell's row index.
            SelectedName = resultsGrid.CurrentRow.Cells[1].Value.ToString();
            SelectedCode = resultsGrid.CurrentRow.Cells[0].Value.ToString();
            SelectedCategory = resultsGrid.CurrentRow.Cells[3].Value.ToString();
            // With no listener registered, rowSelected is null and this call throws. The empty
            // catch swallows that, or a null cell, and the form stays open with the Selected
            // fields already set.
            rowSelected(SelectedCode, SelectedName, SelectedCategory);
            this.Close();
        }
        catch
        {
            
        }
        
    }

    private void RecordSearchForm_KeyPress(object sender, KeyPressEventArgs e)
    {

    }

    private void RecordSearchForm_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is set in InitializeComponent, so the form gets Escape even while a child
        // control has focus.
        if (e.KeyCode == System.Windows.Forms.Keys.Escape)
        {
            this.Hide();
            this.Close();
        }
    }

    private void ResultsGrid_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == (char)Keys.Enter)
        {
            try
            {
                int x = resultsGrid.CurrentRow.Index - 1;
                
                // Enter reads the row above the current one, from the same cells as a double click;
                // Enter in a DataGridView has usually moved the current row down one before
                // KeyPress fires. On the first row x is -1 and the index throws, which the catch
                // shows as a message.
                SelectedName = resultsGrid.Rows[x].Cells[1].Value.ToString();
                SelectedCode = resultsGrid.Rows[x].Cells[0].Value.ToString();
                SelectedCategory = resultsGrid.Rows[x].Cells[3].Value.ToString();
                rowSelected(SelectedCode, SelectedName, SelectedCategory);
                this.Close();
            }
            catch (Exception err)
            {

                MessageBox.Show(err.Message);
            }
        }
    }

    private void EditMenuItem_Click(object sender, EventArgs e)
    {
        if (resultsGrid.CurrentRow == null)
            return;
        // Cell 11 holds the record number.
        int recordNumber = Convert.ToInt32(resultsGrid.CurrentRow.Cells[11].Value);
        // Opened without a modal wait, so the search form stays usable alongside it.
        RecordForm2 recordForm = new RecordForm2(recordNumber);
        recordForm.Show();
    }

    private void DeleteMenuItem_Click(object sender, EventArgs e)
    {
        if (resultsGrid.CurrentRow == null)
            return;
        // The message names the title in cell 1; the delete matches the record number in cell 11.
        SelectedCode = resultsGrid.CurrentRow.Cells[1].Value.ToString();
        // Only OK runs the delete; Cancel or closing the box leaves the record.
        if (System.Windows.Forms.MessageBox.Show(SelectedCode + " Kaydını Silmek Üzeresiniz, Emin misiniz?", "UYARI !!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
        {
            string query = "DELETE * FROM TblCari WHERE CAR_ID = ?";
            OleDbCommand deleteCommand = new OleDbCommand(query, mainForm.Connection);
            // The id is passed as the cell's object value, with no conversion.
            deleteCommand.Parameters.AddWithValue("@id", resultsGrid.CurrentRow.Cells[11].Value);
            if (mainForm.Connection.State == ConnectionState.Closed)
                mainForm.Connection.Open();
            deleteCommand.ExecuteNonQuery();
            if (mainForm.Connection.State == ConnectionState.Open)
                mainForm.Connection.Close();
            System.Windows.Forms.MessageBox.Show("Kayıt Silindi.");
        }
    }

    private void QuickPaymentMenuItem_Click(object sender, EventArgs e)
    {
        if (resultsGrid.CurrentRow == null)
            return;
        int recordNumber = Convert.ToInt32(resultsGrid.CurrentRow.Cells[11].Value);
        // DetailsForm gets the same hidden record number from cell 11 that edit uses.
        DetailsForm detailsForm = new DetailsForm(recordNumber);
        detailsForm.Show();
    }

    private void AddExpenseButton_Click(object sender, EventArgs e)
    {
        // Passes -1 in place of a grid record number and waits modally for the form to close.
        RecordForm2 recordForm = new RecordForm2(-1);
        recordForm.ShowDialog();
    }

    private void PrintButton_Click(object sender, EventArgs e)
    {
        // Reset before every print, so each job starts from the first grid row rather than where
        // the last job stopped.
        printRowIndex = 0;
        System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();
        printDialog.Document = this.printDocument;

        if (printDialog.ShowDialog() == DialogResult.OK)
            printDocument.Print();
    }

    private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
        System.Drawing.Font regularFont = new System.Drawing.Font("Times New Roman", 8, System.Drawing.FontStyle.Regular);
        System.Drawing.Font boldFont = new System.Drawing.Font("Times New Roman", 8, System.Drawing.FontStyle.Bold);
        System.Drawing.Font headerFont = new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Bold);
        System.Drawing.Brush brush = System.Drawing.Brushes.Black;
        // Rows are drawn only above the bottom of the margin area. With a bottom of 1000, rows sit
        // at y = 60, 85, … 985, which is 38 rows, and the row at 1010 moves to the next page.
        int pageHeight = e.MarginBounds.Bottom;
        // The header is redrawn at the top of every page. Columns are placed at x = 30, 130, 330
        // and 400.
        this.printPosition.X = 30;
        this.printPosition.Y = 30;
        e.Graphics.DrawString("Hesap No", headerFont, brush, this.printPosition);
        this.printPosition.X = this.printPosition.X + 100;
        e.Graphics.DrawString("Sayı ile", headerFont, brush, this.printPosition);
        this.printPosition.X = this.printPosition.X + 200;
        e.Graphics.DrawString("Telefon", headerFont, brush, this.printPosition);
        this.printPosition.X = this.printPosition.X + 70;
        e.Graphics.DrawString("Birim", headerFont, brush, this.printPosition);
        this.printPosition.X = 30;
        this.printPosition.Y = 60;
        while (this.printPosition.Y < pageHeight && this.printRowIndex < resultsGrid.RowCount)
        {
            // Fonts are created anew for each page, so the first row never matches by reference
            // and is drawn regular; after that rows alternate regular, bold, regular on every
            // page.
            if (this.printFont == regularFont)
            { this.printFont = boldFont; }
            else
            { this.printFont = regularFont; }
            e.Graphics.DrawString(resultsGrid.Rows[this.printRowIndex].Cells[0].Value.ToString(),
            this.printFont, brush, this.printPosition);
            this.printPosition.X = this.printPosition.X + 100;
            e.Graphics.DrawString(resultsGrid.Rows[this.printRowIndex].Cells[1].Value.ToString(),
              this.printFont, brush, this.printPosition);
            this.printPosition.X = this.printPosition.X + 200;
            e.Graphics.DrawString(resultsGrid.Rows[this.printRowIndex].Cells[2].Value.ToString(),
            this.printFont, brush, this.printPosition);
            this.printPosition.X = this.printPosition.X + 70;
            // Only the fourth column uses FormattedValue; the others use the raw cell value.
            e.Graphics.DrawString(resultsGrid.Rows[this.printRowIndex].Cells[3].FormattedValue.ToString(),
            this.printFont, brush, this.printPosition);
            this.printPosition.Y = this.printPosition.Y + 25;
            this.printPosition.X = 30;
            this.printRowIndex = this.printRowIndex + 1;
        }
        // A new page is asked for only while rows are left.
        e.HasMorePages = this.printRowIndex < resultsGrid.RowCount;
        // printFont still points at one of these disposed fonts, but the next page only compares
        // it by reference and never draws with it.
        regularFont.Dispose();
        boldFont.Dispose();
        headerFont.Dispose();
    }






}
