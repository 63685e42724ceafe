/*
 * Shows rows of MUHASEBEFISI in a read-only grid, loaded either for a date range or for the type
 * picked in the combo box. A context menu on the grid opens the current row in EntryForm or
 * deletes it. Deleting reverses the row's amount on the matching HESAPKARTI balance and removes
 * the row and its MUHASEBEHAREKETLERI rows in one transaction. Every handler relies on the
 * result's column order: cell 0 is the id, 1 is matched against HESAPKARTI.ADI, 4 is the amount
 * and 8 is the kind tag.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class RecordsForm2 : Form
{
    string query;
    /// <summary>
    /// Kept as a field so the catch block in RemoveButton_Click can close a reader that is still
    /// open when an error strikes.
    /// </summary>
    OleDbDataReader dr;
    double balance;
    double newBalance;
    double amount;
    string entryKind;

    Button btnList;
    DateTimePicker dtpEnd;
    DateTimePicker dtpStart;
    Label lblDateRange;
    ComboBox comboBox1;
    DataGridView dgw;
    Button btnFilter;
    ContextMenuStrip contextMenu;
    ToolStripMenuItem removeMenuItem;
    Label lblInfo;
    ToolStripMenuItem selectMenuItem;

    MainForm3 database = new MainForm3();
    OleDbCommand cmd = new OleDbCommand();
    IContainer components = null;

    public RecordsForm2()
    {
        InitializeComponent();
    }

    void RemoveButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (MessageBox.Show("Kayıt silinecek. Onaylıyor musunuz?", "Hesap Karti", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                database.Connection.Open();
                cmd.Connection = database.Connection;
                // The balance change and the deletes stand or fall together.
                cmd.Transaction = database.Connection.BeginTransaction();
                cmd.Parameters.Clear();
                cmd.CommandText = "SELECT * FROM HESAPKARTI WHERE HESAPKARTI.ADI = ?";
                cmd.Parameters.AddWithValue("?", dgw.CurrentRow.Cells[1].Value);
                dr = cmd.ExecuteReader();
                // If several account rows match, the BAKIYE of the last one read is kept.
                while (dr.Read())
                {
                    balance = Convert.ToDouble(dr["BAKIYE"]);
                }
                dr.Close();
                entryKind = dgw.CurrentRow.Cells[8].Value.ToString();
                amount = Convert.ToDouble(dgw.CurrentRow.Cells[4].Value);
                // Reverses the entry on the balance: kind A adds the amount back and kind B
                // subtracts it, so a balance of 500 and an amount of 120 give 620 for A and 380
                // for B.
                if (entryKind == "A") newBalance = balance + amount;
                if (entryKind == "B") newBalance = balance - amount;
                cmd.Parameters.Clear();
                cmd.CommandText = "UPDATE HESAPKARTI SET BAKIYE = ? WHERE HESAPKARTI.ADI = ?";
                // OleDb binds ? markers by position, so the new balance must be added before the
                // account name.
                cmd.Parameters.AddWithValue("?", newBalance);
                cmd.Parameters.AddWithValue("?", dgw.CurrentRow.Cells[1].Value);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                // Removes the row by its id from cell 0, then every MUHASEBEHAREKETLERI row whose
                // ISLEMID equals that same id.
                cmd.CommandText = "DELETE FROM MUHASEBEFISI WHERE MUHASEBEFISI.ID = ?";
                cmd.Parameters.AddWithValue("?", dgw.CurrentRow.Cells[0].Value);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                cmd.CommandText = "DELETE FROM MUHASEBEHAREKETLERI WHERE MUHASEBEHAREKETLERI.ISLEMID = ?";
                cmd.Parameters.AddWithValue("?", dgw.CurrentRow.Cells[0].Value);
                cmd.ExecuteNonQuery();
                cmd.Transaction.Commit();
                database.Connection.Close();
                MessageBox.Show("Kayıt silinmiştir.");
            }
        }
        catch
        {
            // Closing before the commit takes the balance change back.
            if (dr != null) dr.Close();
            database.Connection.Close();
            MessageBox.Show("Seçilen fis alış veya satış ile kapatılmıştır.Silmek için Alışlarbölümnden veya satışlar bölümünden silmeniz gerekmektedir !", "Hesap Karti", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    void ListButton_Click(object sender, EventArgs e)
    {
        // The pickers' short-format Text values sit between lookup fragments to form the
        // date-range query.
        query = StringLookup.ara(239739919) + dtpStart.Text + StringLookup.ara(239740355) + dtpEnd.Text + StringLookup.ara(239740392);
        database.Connection.Open();
        OleDbDataAdapter adapter = new OleDbDataAdapter(query, database.Connection);
        DataSet dataSet = new DataSet();
        try
        {
            adapter.Fill(dataSet);
        }
        finally
        {
            // Closes the connection even when Fill throws, so a later click can open it again.
            database.Connection.Close();
        }
        // The column setup below needs at least nine columns in the result; columns 0 and 1 stay
        // hidden and column 8 is shown second.
        dgw.DataSource = dataSet.Tables[0];
        dgw.Columns[0].Visible = false;
        dgw.Columns[1].Visible = false;
        dgw.Columns[8].DisplayIndex = 1;
        dgw.Columns[2].HeaderText = "Açıklama";
        dgw.Columns[2].Width = 175;
        dgw.Columns[3].HeaderText = "Tar";
        dgw.Columns[3].Width = 125;
        dgw.Columns[4].HeaderText = "Tutar";
        dgw.Columns[4].Width = 100;
        dgw.Columns[5].HeaderText = "Borçlu";
        dgw.Columns[5].Width = 175;
        dgw.Columns[6].HeaderText = "Tutar ";
        dgw.Columns[6].Width = 125;
        dgw.Columns[7].HeaderText = "Alacaklı";
        dgw.Columns[7].Width = 175;
        dgw.Columns[8].HeaderText = "IslemTag";
        dgw.Columns[8].Width = 125;
    }

    void FilterButton_Click(object sender, EventArgs e)
    {
        // Each combo item selects one query; text matching none of them leaves the query from the
        // previous load in place.
        if (comboBox1.Text == "TÜMÜ") query = "SELECT * FROM MUHASEBEFISI ORDER BY TARIH DESC";
        if (comboBox1.Text == "ALIŞLAR") query = "SELECT * FROM MUHASEBEFISI WHERE FISCINS = 'ALIŞLAR'";
        if (comboBox1.Text == "SATIŞLAR") query = "SELECT * FROM MUHASEBEFISI WHERE FISCINS = 'SATIŞLAR'";
        OleDbDataAdapter adapter = new OleDbDataAdapter(query, database.Connection);
        DataSet dataSet = new DataSet();
        database.Connection.Open();
        adapter.Fill(dataSet);
        database.Connection.Close();
        dgw.DataSource = dataSet.Tables[0];
        dgw.Columns[0].Visible = false;
        dgw.Columns[1].Visible = false;
        dgw.Columns[8].DisplayIndex = 1;
        dgw.Columns[2].HeaderText = "Açıklama";
        dgw.Columns[2].Width = 175;
        dgw.Columns[3].HeaderText = "Tar";
        dgw.Columns[3].Width = 125;
        dgw.Columns[4].HeaderText = "Tutar";
        dgw.Columns[4].Width = 100;
        dgw.Columns[5].HeaderText = "Borçlu";
        dgw.Columns[5].Width = 175;
        dgw.Columns[6].HeaderText = "Tutar ";
        dgw.Columns[6].Width = 125;
        dgw.Columns[7].HeaderText = "Alacaklı";
        dgw.Columns[7].Width = 175;
        dgw.Columns[8].HeaderText = "IslemTag";
        dgw.Columns[8].Width = 125;
    }

    void SelectButton_Click(object sender, EventArgs e)
    {
        // Hands the kind tag from cell 8 and the id from cell 0 to EntryForm, which is shown
        // modeless so this list stays usable.
        if (dgw.CurrentRow == null) return;
        string kind = dgw.CurrentRow.Cells[8].Value.ToString();
        int id = Convert.ToInt32(dgw.CurrentRow.Cells[0].Value);
        EntryForm entryForm = new EntryForm(kind, id);
        entryForm.Show();
    }

    /// <summary>
    /// components owns the context menu, so disposing it frees the menu too.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and wires the grid's context menu items to SelectButton_Click and
    /// RemoveButton_Click; the combo box is a drop-down list holding the three values
    /// FilterButton_Click tests.
    /// </summary>
    void InitializeComponent()
    {
        components = new Container();
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordsForm2));
        btnList = new Button();
        dtpEnd = new DateTimePicker();
        dtpStart = new DateTimePicker();
        lblDateRange = new Label();
        comboBox1 = new ComboBox();
        dgw = new DataGridView();
        contextMenu = new ContextMenuStrip(components);
        selectMenuItem = new ToolStripMenuItem();
        removeMenuItem = new ToolStripMenuItem();
        btnFilter = new Button();
        lblInfo = new Label();
        ((ISupportInitialize)dgw).BeginInit();
        contextMenu.SuspendLayout();
        this.SuspendLayout();
        btnList.Location = new Point(386, 34);
        btnList.Margin = new Padding(2);
        btnList.Name = StringLookup.ara(239759082);
        btnList.Size = new Size(40, 31);
        btnList.TabIndex = 14;
        btnList.Text = StringLookup.ara(239747206);
        btnList.UseVisualStyleBackColor = true;
        btnList.Click += new EventHandler(ListButton_Click);
        dtpEnd.Format = DateTimePickerFormat.Short;
        dtpEnd.Location = new Point(286, 47);
        dtpEnd.Margin = new Padding(2);
        dtpEnd.Name = StringLookup.ara(239747304);
        dtpEnd.Size = new Size(97, 20);
        dtpEnd.TabIndex = 13;
        dtpStart.Format = DateTimePickerFormat.Short;
        dtpStart.Location = new Point(286, 24);
        dtpStart.Margin = new Padding(2);
        dtpStart.Name = StringLookup.ara(239761943);
        dtpStart.Size = new Size(97, 20);
        dtpStart.TabIndex = 12;
        lblDateRange.AutoSize = true;
        lblDateRange.Font = new Font(StringLookup.ara(239759089), 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
        lblDateRange.Location = new Point(283, 6);
        lblDateRange.Margin = new Padding(2, 0, 2, 0);
        lblDateRange.Name = StringLookup.ara(239759152);
        lblDateRange.Size = new Size(137, 17);
        lblDateRange.TabIndex = 11;
        lblDateRange.Text = StringLookup.ara(239739406);
        comboBox1.BackColor = SystemColors.GradientInactiveCaption;
        comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox1.FormattingEnabled = true;
        comboBox1.Items.AddRange(new object[] { "TÜMÜ", "ALIŞLAR", "SATIŞLAR" });
        comboBox1.Location = new Point(35, 17);
        comboBox1.Margin = new Padding(2);
        comboBox1.Name = StringLookup.ara(239750533);
        comboBox1.Size = new Size(92, 21);
        comboBox1.TabIndex = 10;
        comboBox1.Text = "TÜMÜ";
        dgw.AllowUserToAddRows = false;
        dgw.AllowUserToDeleteRows = false;
        dgw.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        dgw.BackgroundColor = Color.LightBlue;
        dgw.BorderStyle = BorderStyle.Fixed3D;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new Font(StringLookup.ara(239759089), 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
        headerStyle.ForeColor = Color.Black;
        headerStyle.SelectionBackColor = SystemColors.GradientInactiveCaption;
        headerStyle.SelectionForeColor = Color.Black;
        headerStyle.WrapMode = DataGridViewTriState.True;
        dgw.ColumnHeadersDefaultCellStyle = headerStyle;
        dgw.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgw.ContextMenuStrip = contextMenu;
        dgw.GridColor = SystemColors.GradientActiveCaption;
        dgw.Location = new Point(9, 80);
        dgw.Margin = new Padding(2);
        dgw.Name = StringLookup.ara(239762205);
        dgw.ReadOnly = true;
        rowStyle.BackColor = Color.Honeydew;
        rowStyle.ForeColor = Color.Black;
        rowStyle.SelectionBackColor = Color.LightSteelBlue;
        rowStyle.SelectionForeColor = Color.Black;
        dgw.RowsDefaultCellStyle = rowStyle;
        dgw.RowTemplate.Height = 24;
        dgw.Size = new Size(920, 493);
        dgw.TabIndex = 9;
        contextMenu.Items.AddRange(new ToolStripItem[] { selectMenuItem, removeMenuItem });
        contextMenu.Name = StringLookup.ara(239747918);
        contextMenu.Size = new Size(125, 48);
        selectMenuItem.Name = StringLookup.ara(239739424);
        selectMenuItem.Size = new Size(124, 22);
        selectMenuItem.Text = StringLookup.ara(239739899);
        selectMenuItem.Click += new EventHandler(SelectButton_Click);
        removeMenuItem.Name = StringLookup.ara(239739792);
        removeMenuItem.Size = new Size(124, 22);
        removeMenuItem.Text = StringLookup.ara(239739827);
        removeMenuItem.Click += new EventHandler(RemoveButton_Click);
        btnFilter.Location = new Point(137, 10);
        btnFilter.Margin = new Padding(2);
        btnFilter.Name = StringLookup.ara(239758991);
        btnFilter.Size = new Size(94, 32);
        btnFilter.TabIndex = 8;
        btnFilter.Text = StringLookup.ara(239739810);
        btnFilter.UseVisualStyleBackColor = true;
        btnFilter.Click += new EventHandler(FilterButton_Click);
        lblInfo.AutoSize = true;
        lblInfo.Location = new Point(609, 64);
        lblInfo.Margin = new Padding(2, 0, 2, 0);
        lblInfo.Name = StringLookup.ara(239759189);
        lblInfo.Size = new Size(317, 13);
        lblInfo.TabIndex = 15;
        lblInfo.Text = StringLookup.ara(239739730);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.GradientActiveCaption;
        this.ClientSize = new Size(944, 581);
        this.Controls.Add(lblInfo);
        this.Controls.Add(btnList);
        this.Controls.Add(dtpEnd);
        this.Controls.Add(dtpStart);
        this.Controls.Add(lblDateRange);
        this.Controls.Add(comboBox1);
        this.Controls.Add(btnFilter);
        this.Controls.Add(dgw);
        this.Icon = (Icon)resources.GetObject(StringLookup.ara(239758500));
        this.Margin = new Padding(2);
        this.Name = StringLookup.ara(239739087);
        this.Text = StringLookup.ara(239739810);
        ((ISupportInitialize)dgw).EndInit();
        contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
