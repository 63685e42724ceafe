/*
 * Builds an invoice in a grid and saves, stock-adjusts and prints it. Ending an edit in column 0
 * runs LoadProduct, which fills the row from the database, computes its line total and appends an
 * empty row. RecalculateTotals writes the subtotal, tax difference and total into three labels; it
 * runs on row addition, on F5 and before saving. button7 saves: it drops incomplete rows, runs
 * three commands per row (a write, a read keyed by the code, then a write of that value minus the
 * quantity), then one command carrying the total, date and note. Printing pages through the rows
 * using printRowIndex and printPosition, which persist across PrintPage calls, so printRowIndex is
 * reset before each job.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
public sealed class InvoiceForm3 : Form
{
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    public InvoiceForm3()
    {
        this.InitializeComponent();
        // pd is one shared document, so every Print call on it raises pages through this single
        // handler.
        pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
    }
    /// <summary>
    /// Cells are addressed elsewhere by index 0 to 5 and by the names of columns 7 and 8; the code
    /// column (index 0), quantity (2), price (3) and tax (4) are editable, while indexes 1, 5, 6
    /// and 7 are read-only and index 7 is hidden.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(InvoiceForm3));
        this.lbl1 = new Label();
        this.dataGridView1 = new DataGridView();
        this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
        this.button7 = new Button();
        this.label14 = new Label();
        this.label15 = new Label();
        this.label18 = new Label();
        this.label19 = new Label();
        this.label20 = new Label();
        this.label21 = new Label();
        this.label22 = new Label();
        this.dateTimePicker1 = new DateTimePicker();
        this.button8 = new Button();
        this.label25 = new Label();
        this.textBox4 = new TextBox();
        this.button9 = new Button();
        this.linkLabel1 = new LinkLabel();
        ((ISupportInitialize)this.dataGridView1).BeginInit();
        this.SuspendLayout();
        this.lbl1.AutoSize = true;
        this.lbl1.Font = new Font(StringLookup.ara(239759089), 12.0f, FontStyle.Regular, GraphicsUnit.Point, 162);
        this.lbl1.ForeColor = SystemColors.HotTrack;
        this.lbl1.Location = new Point(35, 11);
        this.lbl1.Margin = new Padding(2, 0, 2, 0);
        this.lbl1.Name = StringLookup.ara(239759152);
        this.lbl1.Size = new Size(126, 20);
        this.lbl1.TabIndex = 0;
        this.lbl1.Text = StringLookup.ara(239762973);
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.BackgroundColor = Color.MintCream;
        this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
        {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8
        });
        this.dataGridView1.GridColor = Color.DarkBlue;
        this.dataGridView1.Location = new Point(9, 41);
        this.dataGridView1.Margin = new Padding(2);
        this.dataGridView1.Name = StringLookup.ara(239762205);
        dataGridViewCellStyle.BackColor = Color.Honeydew;
        dataGridViewCellStyle.ForeColor = SystemColors.Desktop;
        dataGridViewCellStyle.SelectionBackColor = Color.MistyRose;
        dataGridViewCellStyle.SelectionForeColor = SystemColors.InfoText;
        this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle;
        this.dataGridView1.RowTemplate.Height = 24;
        this.dataGridView1.Size = new Size(938, 441);
        this.dataGridView1.TabIndex = 1;
        this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
        this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
        this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
        this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
        this.dataGridView1.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
        this.dataGridView1.KeyPress += new KeyPressEventHandler(this.dataGridView1_KeyPress);
        this.dataGridView1.KeyUp += new KeyEventHandler(this.dataGridView1_KeyUp);
        this.dataGridViewTextBoxColumn1.HeaderText = StringLookup.ara(239759624);
        this.dataGridViewTextBoxColumn1.Name = StringLookup.ara(239760090);
        this.dataGridViewTextBoxColumn1.Width = 175;
        this.dataGridViewTextBoxColumn2.HeaderText = StringLookup.ara(239750878);
        this.dataGridViewTextBoxColumn2.Name = StringLookup.ara(239760075);
        this.dataGridViewTextBoxColumn2.ReadOnly = true;
        this.dataGridViewTextBoxColumn2.Width = 230;
        this.dataGridViewTextBoxColumn3.HeaderText = StringLookup.ara(239732452);
        this.dataGridViewTextBoxColumn3.Name = StringLookup.ara(239761805);
        this.dataGridViewTextBoxColumn4.HeaderText = StringLookup.ara(239761841);
        this.dataGridViewTextBoxColumn4.Name = StringLookup.ara(239760016);
        this.dataGridViewTextBoxColumn5.HeaderText = StringLookup.ara(239761751);
        this.dataGridViewTextBoxColumn5.Name = StringLookup.ara(239738333);
        this.dataGridViewTextBoxColumn6.HeaderText = StringLookup.ara(239744362);
        this.dataGridViewTextBoxColumn6.Name = StringLookup.ara(239760009);
        this.dataGridViewTextBoxColumn6.ReadOnly = true;
        this.dataGridViewTextBoxColumn6.Width = 80;
        this.dataGridViewTextBoxColumn7.HeaderText = StringLookup.ara(239732309);
        this.dataGridViewTextBoxColumn7.Name = StringLookup.ara(239738307);
        this.dataGridViewTextBoxColumn7.ReadOnly = true;
        this.dataGridViewTextBoxColumn8.HeaderText = StringLookup.ara(239732309);
        this.dataGridViewTextBoxColumn8.Name = StringLookup.ara(239761866);
        this.dataGridViewTextBoxColumn8.ReadOnly = true;
        this.dataGridViewTextBoxColumn8.Visible = false;
        this.button7.Image = (Image)componentResourceManager.GetObject(StringLookup.ara(239744930));
        this.button7.Location = new Point(472, 4);
        this.button7.Margin = new Padding(2);
        this.button7.Name = StringLookup.ara(239758991);
        this.button7.Size = new Size(86, 32);
        this.button7.TabIndex = 2;
        this.button7.Text = StringLookup.ara(239738354);
        this.button7.TextAlign = ContentAlignment.MiddleRight;
        this.button7.TextImageRelation = TextImageRelation.ImageBeforeText;
        this.button7.UseVisualStyleBackColor = true;
        this.button7.Click += new EventHandler(this.button7_Click);
        this.label14.AutoSize = true;
        this.label14.Font = new Font(StringLookup.ara(239759089), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 162);
        this.label14.Location = new Point(469, 545);
        this.label14.Margin = new Padding(2, 0, 2, 0);
        this.label14.Name = StringLookup.ara(239759123);
        this.label14.Size = new Size(58, 16);
        this.label14.TabIndex = 3;
        this.label14.Text = StringLookup.ara(239738263);
        this.label15.AutoSize = true;
        this.label15.Font = new Font(StringLookup.ara(239759089), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 162);
        this.label15.Location = new Point(593, 545);
        this.label15.Margin = new Padding(2, 0, 2, 0);
        this.label15.Name = StringLookup.ara(239738245);
        this.label15.Size = new Size(0, 16);
        this.label15.TabIndex = 4;
        this.label18.AutoSize = true;
        this.label18.Font = new Font(StringLookup.ara(239759089), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 162);
        this.label18.Location = new Point(593, 566);
        this.label18.Margin = new Padding(2, 0, 2, 0);
        this.label18.Name = StringLookup.ara(239738293);
        this.label18.Size = new Size(0, 16);
        this.label18.TabIndex = 6;
        this.label19.AutoSize = true;
        this.label19.Font = new Font(StringLookup.ara(239759089), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 162);
        this.label19.Location = new Point(469, 566);
        this.label19.Margin = new Padding(2, 0, 2, 0);
        this.label19.Name = StringLookup.ara(239759241);
        this.label19.Size = new Size(34, 16);
        this.label19.TabIndex = 5;
        this.label19.Text = StringLookup.ara(239738296);
        this.label20.AutoSize = true;
        this.label20.Font = new Font(StringLookup.ara(239759089), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 162);
        this.label20.ForeColor = Color.DarkBlue;
        this.label20.Location = new Point(593, 589);
        this.label20.Margin = new Padding(2, 0, 2, 0);
        this.label20.Name = StringLookup.ara(239732634);
        this.label20.Size = new Size(0, 16);
        this.label20.TabIndex = 8;
        this.label21.AutoSize = true;
        this.label21.Font = new Font(StringLookup.ara(239759089), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 162);
        this.label21.ForeColor = Color.DarkBlue;
        this.label21.Location = new Point(469, 589);
        this.label21.Margin = new Padding(2, 0, 2, 0);
        this.label21.Name = StringLookup.ara(239759314);
        this.label21.Size = new Size(94, 16);
        this.label21.TabIndex = 7;
        this.label21.Text = StringLookup.ara(239751041);
        this.label22.AutoSize = true;
        this.label22.Font = new Font(StringLookup.ara(239759089), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 162);
        this.label22.ForeColor = SystemColors.MenuHighlight;
        this.label22.Location = new Point(629, 523);
        this.label22.Margin = new Padding(2, 0, 2, 0);
        this.label22.Name = StringLookup.ara(239759179);
        this.label22.Size = new Size(76, 17);
        this.label22.TabIndex = 9;
        this.label22.Text = StringLookup.ara(239738285);
        this.dateTimePicker1.Format = DateTimePickerFormat.Short;
        this.dateTimePicker1.Location = new Point(577, 10);
        this.dateTimePicker1.Margin = new Padding(2);
        this.dateTimePicker1.Name = StringLookup.ara(239761943);
        this.dateTimePicker1.Size = new Size(93, 20);
        this.dateTimePicker1.TabIndex = 11;
        this.button8.Image = (Image)componentResourceManager.GetObject(StringLookup.ara(239744215));
        this.button8.ImageAlign = ContentAlignment.MiddleLeft;
        this.button8.Location = new Point(760, 7);
        this.button8.Margin = new Padding(2);
        this.button8.Name = StringLookup.ara(239759082);
        this.button8.Size = new Size(74, 28);
        this.button8.TabIndex = 12;
        this.button8.Text = StringLookup.ara(239746747);
        this.button8.TextAlign = ContentAlignment.MiddleRight;
        this.button8.UseVisualStyleBackColor = true;
        this.button8.Click += new EventHandler(this.button1_Click);
        this.label25.AutoSize = true;
        this.label25.Location = new Point(65, 523);
        this.label25.Name = StringLookup.ara(239759189);
        this.label25.Size = new Size(50, 13);
        this.label25.TabIndex = 13;
        this.label25.Text = StringLookup.ara(239748450);
        this.textBox4.BackColor = Color.AliceBlue;
        this.textBox4.Location = new Point(68, 544);
        this.textBox4.Multiline = true;
        this.textBox4.Name = StringLookup.ara(239758761);
        this.textBox4.Size = new Size(311, 62);
        this.textBox4.TabIndex = 14;
        this.button9.Location = new Point(391, 4);
        this.button9.Name = StringLookup.ara(239758477);
        this.button9.Size = new Size(76, 33);
        this.button9.TabIndex = 15;
        this.button9.Text = StringLookup.ara(239738207);
        this.button9.UseVisualStyleBackColor = true;
        this.button9.Click += new EventHandler(this.button9_Click);
        this.linkLabel1.AutoSize = true;
        this.linkLabel1.Location = new Point(12, 484);
        this.linkLabel1.Name = StringLookup.ara(239748828);
        this.linkLabel1.Size = new Size(52, 13);
        this.linkLabel1.TabIndex = 16;
        this.linkLabel1.TabStop = true;
        this.linkLabel1.Text = StringLookup.ara(239738224);
        this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
        this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.LightSkyBlue;
        base.ClientSize = new Size(958, 621);
        base.Controls.Add(this.linkLabel1);
        base.Controls.Add(this.button9);
        base.Controls.Add(this.textBox4);
        base.Controls.Add(this.label25);
        base.Controls.Add(this.button8);
        base.Controls.Add(this.dateTimePicker1);
        base.Controls.Add(this.label22);
        base.Controls.Add(this.label20);
        base.Controls.Add(this.label21);
        base.Controls.Add(this.label18);
        base.Controls.Add(this.label19);
        base.Controls.Add(this.label15);
        base.Controls.Add(this.label14);
        base.Controls.Add(this.button7);
        base.Controls.Add(this.dataGridView1);
        base.Controls.Add(this.lbl1);
        this.FormBorderStyle = FormBorderStyle.Fixed3D;
        this.Icon = (Icon)componentResourceManager.GetObject(StringLookup.ara(239758500));
        this.Margin = new Padding(2);
        this.Name = StringLookup.ara(239738133);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringLookup.ara(239762973);
        base.Load += new EventHandler(this.InvoiceForm3_Load);
        base.KeyUp += new KeyEventHandler(this.InvoiceForm3_KeyUp);
        ((ISupportInitialize)this.dataGridView1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    /// <summary>
    /// Saves the invoice; the connection is closed in the finally block even when a command throws,
    /// but then the buttons are not switched at the end.
    /// </summary>
    private void button7_Click(object sender, EventArgs e)
    {
        // Incomplete rows go first, so the loop below meets only rows with both a code and a
        // looked-up name and can convert their quantity.
        this.RemoveEmptyRows();
        // Refreshes label20 from the surviving rows, since its text is what the closing command
        // stores.
        this.RecalculateTotals();
        double stock = 0.0;
        double newStock = 0.0;
        this.mainForm.Connection.Open();
        try
        {
            this.oleDbCommand.Connection = this.mainForm.Connection;
            foreach (DataGridViewRow dataGridViewRow in this.dataGridView1.Rows)
            {
                if (dataGridViewRow.Cells[1].Value != null)
                {
                    // Built from cells 0, 1 and 2, the named column at index 6, cells 3 and 4, the
                    // date picker's displayed text and the hidden named column at index 7, in that
                    // order.
                    this.oleDbCommand.CommandText = StringLookup.ara(239738112) + InvoiceForm2.EscapeSql(dataGridViewRow.Cells[0].Value) + StringLookup.ara(239731633) + InvoiceForm2.EscapeSql(dataGridViewRow.Cells[1].Value) + StringLookup.ara(239731633) + InvoiceForm2.EscapeSql(dataGridViewRow.Cells[2].Value) + StringLookup.ara(239758171) + InvoiceForm2.EscapeSql(dataGridViewRow.Cells[StringLookup.ara(239738307)].Value) + StringLookup.ara(239737489) + InvoiceForm2.EscapeSql(dataGridViewRow.Cells[3].Value) + StringLookup.ara(239758171) + InvoiceForm2.EscapeSql(dataGridViewRow.Cells[4].Value) + StringLookup.ara(239737516) + this.dateTimePicker1.Text + StringLookup.ara(239758171) + InvoiceForm2.EscapeSql(dataGridViewRow.Cells[StringLookup.ara(239761866)].Value) + StringLookup.ara(239731642);
                    this.oleDbCommand.ExecuteNonQuery();
                    this.oleDbCommand.CommandText = StringLookup.ara(239737434) + InvoiceForm2.EscapeSql(dataGridViewRow.Cells[0].Value) + StringLookup.ara(239754065);
                    stock = Convert.ToDouble(this.oleDbCommand.ExecuteScalar());
                    double rowQuantity = Convert.ToDouble(dataGridViewRow.Cells[2].Value.ToString());
                    // For example, 12 read and a row quantity of 3 give 9, which the next command
                    // writes back for the same code.
                    newStock = stock - rowQuantity;
                    this.oleDbCommand.CommandText = StringLookup.ara(239731554) + newStock.ToString() + StringLookup.ara(239754209) + InvoiceForm2.EscapeSql(dataGridViewRow.Cells[0].Value) + StringLookup.ara(239758348);
                    this.oleDbCommand.ExecuteNonQuery();
                }
            }
            // Unlike the row commands, this one takes the date from the picker's Value as a short
            // date string, and the total as label20's formatted text.
            this.oleDbCommand.CommandText = StringLookup.ara(239737373) + this.label20.Text + StringLookup.ara(239758171) + this.dateTimePicker1.Value.ToShortDateString() + StringLookup.ara(239758171) + InvoiceForm2.EscapeSql(this.textBox4.Text) + StringLookup.ara(239758207);
            this.oleDbCommand.ExecuteNonQuery();
            MessageBox.Show(StringLookup.ara(239737726));
        }
        finally
        {
            this.mainForm.Connection.Close();
        }
        // Until button9 resets the form, the same rows cannot be saved and deducted a second time.
        this.button7.Enabled = false;
        this.button9.Visible = true;
    }
    private void InvoiceForm3_Load(object sender, EventArgs e)
    {
        // Only the display order changes: the named column shows in position 3 with column 3's
        // header, while its cell index stays 6.
        this.dataGridView1.Columns[StringLookup.ara(239738307)].DisplayIndex = 3;
        this.dataGridView1.Columns[StringLookup.ara(239738307)].HeaderText = StringLookup.ara(239761805);
        // Adding the first row raises RowsAdded, which recalculates and fills the three total
        // labels.
        this.dataGridView1.Rows.Add();
        this.button9.Visible = false;
    }
    private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
    }
    private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
        this.RecalculateTotals();
    }
    /// <summary>
    /// unitPrice, quantity and taxRate are fields shared with LoadProduct and are overwritten for
    /// each row; empty cells convert to 0 and add nothing.
    /// </summary>
    private void RecalculateTotals()
    {
        this.unitPrice = 0.0;
        double total = 0.0;
        double subtotal = 0.0;
        foreach (DataGridViewRow dataGridViewRow in this.dataGridView1.Rows)
        {
            this.unitPrice = Convert.ToDouble(dataGridViewRow.Cells[3].Value);
            this.quantity = Convert.ToDouble(dataGridViewRow.Cells[2].Value);
            this.taxRate = Convert.ToInt16(dataGridViewRow.Cells[4].Value);
            subtotal += this.unitPrice * this.quantity;
            // Dividing by 100.0 keeps the percentage fractional: price 10, quantity 2 and tax 18
            // give 23.6, so subtotal 20, total 23.6 and label18 shows 3.6.
            total += this.unitPrice * this.quantity * (1.0 + this.taxRate / 100.0);
            dataGridViewRow.Cells[5].Value = this.unitPrice * this.quantity * (1.0 + this.taxRate / 100.0);
        }
        this.label20.Text = total.ToString(StringLookup.ara(239738925));
        this.label15.Text = subtotal.ToString(StringLookup.ara(239738925));
        this.label18.Text = (total - subtotal).ToString(StringLookup.ara(239738925));
    }
    /// <summary>
    /// The form's KeyUp fires when the form itself has the key focus, as KeyPreview is not set; the
    /// grid handler below covers F5 pressed inside the grid.
    /// </summary>
    private void InvoiceForm3_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyData == Keys.F5)
        {
            this.RecalculateTotals();
        }
    }
    private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyData == Keys.F5)
        {
            this.RecalculateTotals();
        }
    }
    /// <summary>
    /// Keeps only rows whose code and name cells are both non-null; the loop ends once a pass
    /// finishes on a filled row 0 or no rows are left.
    /// </summary>
    private void RemoveEmptyRows()
    {
        bool filled = false;
        // Trace: rows [empty, A, empty] lose row 2, keep A, lose row 0 and end the pass with
        // filled false, so a second pass sees [A] and stops.
        while (!filled && this.dataGridView1.Rows.Count > 0)
        {
            // From the last row up, so that a removal shifts no row still to be checked.
            for (int index = this.dataGridView1.Rows.Count - 1; index >= 0; index--)
            {
                DataGridViewRow dataGridViewRow = this.dataGridView1.Rows[index];
                if (dataGridViewRow.Cells[1].Value != null && dataGridViewRow.Cells[0].Value != null)
                {
                    filled = true;
                }
                else
                {
                    this.dataGridView1.Rows.RemoveAt(dataGridViewRow.Index);
                    filled = false;
                }
            }
        }
    }
    private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
        }
    }
    private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
    }
    private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
    }
    private void button1_Click(object sender, EventArgs e)
    {
        // The job starts again from the first row, since printRowIndex still holds where the
        // previous job stopped.
        this.printRowIndex = 0;
        PrintDialog printDialog = new PrintDialog();
        printDialog.Document = this.pd;
        if (printDialog.ShowDialog() == DialogResult.OK)
        {
            this.pd.Print();
        }
    }
    /// <summary>
    /// Draws one page: headers at y 30, then rows 25 apart from y 60 at x 30, 280, 360, 440, 520
    /// and 600, matching the grid's display order.
    /// </summary>
    private void pd_PrintPage(object sender, PrintPageEventArgs e)
    {
        Font font = new Font(StringLookup.ara(239739346), 8.0f, FontStyle.Regular);
        Font font2 = new Font(StringLookup.ara(239739346), 8.0f, FontStyle.Bold);
        // The fonts are created per page and disposed at the end of this call.
        Font font3 = new Font(StringLookup.ara(239739346), 10.0f, FontStyle.Bold);
        Brush black = Brushes.Black;
        int pageBottom = e.MarginBounds.Bottom;
        try
        {
            this.printPosition.X = 30;
            this.printPosition.Y = 30;
            e.Graphics.DrawString(StringLookup.ara(239750878), font3, black, this.printPosition);
            this.printPosition.X = this.printPosition.X + 250;
            e.Graphics.DrawString(StringLookup.ara(239732452), font3, black, this.printPosition);
            this.printPosition.X = this.printPosition.X + 80;
            e.Graphics.DrawString(StringLookup.ara(239761805), font3, black, this.printPosition);
            this.printPosition.X = this.printPosition.X + 80;
            e.Graphics.DrawString(StringLookup.ara(239761841), font3, black, this.printPosition);
            this.printPosition.X = this.printPosition.X + 80;
            e.Graphics.DrawString(StringLookup.ara(239761751), font3, black, this.printPosition);
            this.printPosition.X = this.printPosition.X + 80;
            e.Graphics.DrawString(StringLookup.ara(239744362), font3, black, this.printPosition);
            this.printPosition.X = 30;
            this.printPosition.Y = 60;
            while (this.printPosition.Y < pageBottom && this.printRowIndex < this.dataGridView1.RowCount)
            {
                // rowFont is compared by reference with this page's new font, so the first row of
                // every page prints regular and rows then alternate with bold.
                if (this.rowFont != font)
                {
                    this.rowFont = font;
                }
                else
                {
                    this.rowFont = font2;
                }
                // A row still empty, such as the one a product lookup adds, prints blank.
                e.Graphics.DrawString(Convert.ToString(this.dataGridView1.Rows[this.printRowIndex].Cells[1].Value), this.rowFont, black, this.printPosition);
                this.printPosition.X = this.printPosition.X + 250;
                e.Graphics.DrawString(Convert.ToString(this.dataGridView1.Rows[this.printRowIndex].Cells[2].Value), this.rowFont, black, this.printPosition);
                this.printPosition.X = this.printPosition.X + 80;
                e.Graphics.DrawString(Convert.ToString(this.dataGridView1.Rows[this.printRowIndex].Cells[StringLookup.ara(239738307)].Value), this.rowFont, black, this.printPosition);
                this.printPosition.X = this.printPosition.X + 80;
                e.Graphics.DrawString(this.dataGridView1.Rows[this.printRowIndex].Cells[3].FormattedValue.ToString(), this.rowFont, black, this.printPosition);
                this.printPosition.X = this.printPosition.X + 80;
                e.Graphics.DrawString(this.dataGridView1.Rows[this.printRowIndex].Cells[4].FormattedValue.ToString(), this.rowFont, black, this.printPosition);
                this.printPosition.X = this.printPosition.X + 80;
                e.Graphics.DrawString(this.dataGridView1.Rows[this.printRowIndex].Cells[5].FormattedValue.ToString(), this.rowFont, black, this.printPosition);
                this.printPosition.Y = this.printPosition.Y + 25;
                this.printPosition.X = 30;
                this.printRowIndex++;
            }
            // The totals follow the last row; while rows are left, or they have no room below them,
            // they wait for the next page.
            e.HasMorePages = this.printRowIndex < this.dataGridView1.RowCount || this.printPosition.Y + 75 >= pageBottom;
            // With a bottom margin of 1000, a last row leaving Y at 940 gives 940 + 75 ≥ 1000, so
            // a further page prints only the headers and then these totals.
            if (!e.HasMorePages)
            {
                this.printPosition.X = 50;
                e.Graphics.DrawString(StringLookup.ara(239744315), font, black, this.printPosition);
                this.printPosition.Y = this.printPosition.Y + 25;
                e.Graphics.DrawString(StringLookup.ara(239737625) + this.label15.Text + StringLookup.ara(239737655), font3, black, this.printPosition);
                this.printPosition.Y = this.printPosition.Y + 25;
                e.Graphics.DrawString(StringLookup.ara(239737662) + this.label18.Text + StringLookup.ara(239737655), font2, black, this.printPosition);
                this.printPosition.Y = this.printPosition.Y + 25;
                e.Graphics.DrawString(StringLookup.ara(239737044) + this.label20.Text + StringLookup.ara(239737655), font2, black, this.printPosition);
            }
        }
        catch
        {
        }
        font.Dispose();
        font2.Dispose();
        font3.Dispose();
    }
    private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // Only an edit of the code column triggers a product lookup.
        if (e.ColumnIndex == 0)
        {
            try
            {
                if (this.dataGridView1.CurrentRow.Cells[0].Value != null)
                {
                    this.LoadProduct(this.dataGridView1.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    // The row goes once the edit has ended: removing it inside the edit is a reentrant call.
                    this.BeginInvoke(new MethodInvoker(delegate { this.dataGridView1.Rows.RemoveAt(e.RowIndex); }));
                }
            }
            catch
            {
            }
        }
    }
    /// <summary>
    /// The code argument is not read; the query takes the code from the current row's cell 0, whose
    /// index is captured before the connection opens.
    /// </summary>
    private void LoadProduct(string code)
    {
        int index = this.dataGridView1.CurrentRow.Index;
        this.mainForm.Connection.Open();
        try
        {
            this.oleDbCommand.CommandText = StringLookup.ara(239738836) + InvoiceForm2.EscapeSql(this.dataGridView1.Rows[index].Cells[0].Value) + StringLookup.ara(239758348);
            this.oleDbCommand.Connection = this.mainForm.Connection;
            OleDbDataReader oleDbDataReader = this.oleDbCommand.ExecuteReader();
            // When several records match, each overwrites the row in turn and the last one wins.
            while (oleDbDataReader.Read())
            {
                this.dataGridView1.Rows[index].Cells[1].Value = oleDbDataReader[1];
                this.dataGridView1.Rows[index].Cells[3].Value = oleDbDataReader[StringLookup.ara(239753014)];
                this.dataGridView1.Rows[index].Cells[4].Value = oleDbDataReader[StringLookup.ara(239760009)];
                this.dataGridView1.Rows[index].Cells[StringLookup.ara(239738307)].Value = oleDbDataReader[StringLookup.ara(239752967)];
                this.dataGridView1.Rows[index].Cells[StringLookup.ara(239761866)].Value = oleDbDataReader[StringLookup.ara(239761866)];
            }
            oleDbDataReader.Close();
        }
        finally
        {
            this.mainForm.Connection.Close();
        }
        // A null name cell after the lookup means no record matched: the code is cleared to an
        // empty string, and no new row is added.
        if (this.dataGridView1.Rows[index].Cells[1].Value == null)
        {
            MessageBox.Show(StringLookup.ara(239730799));
            this.dataGridView1.Rows[index].Cells[0].Value = string.Empty;
            return;
        }
        // A quantity already typed is kept; only an empty cell defaults to 1.
        if (this.dataGridView1.Rows[index].Cells[2].Value == null)
        {
            this.dataGridView1.Rows[index].Cells[2].Value = 1.0;
        }
        this.unitPrice = Convert.ToDouble(this.dataGridView1.Rows[index].Cells[3].Value);
        this.quantity = Convert.ToDouble(this.dataGridView1.Rows[index].Cells[2].Value);
        this.taxRate = Convert.ToInt16(this.dataGridView1.Rows[index].Cells[4].Value);
        this.dataGridView1.Rows[index].Cells[5].Value = this.quantity * this.unitPrice * (1.0 + this.taxRate / 100.0);
        // The appended row raises RowsAdded, so the labels include this line total.
        this.dataGridView1.Rows.Add();
        // Sends a fixed key sequence to the focused control after the new row is added.
        SendKeys.Send(StringLookup.ara(239737026));
    }
    private void button9_Click(object sender, EventArgs e)
    {
        // Clear raises no RowsAdded, but the Add that follows does, which resets the totals to
        // zero.
        this.dataGridView1.Rows.Clear();
        this.dataGridView1.Rows.Add();
        this.button9.Visible = false;
        this.button7.Enabled = true;
    }
    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Adds an empty row by hand, for example after a failed lookup has left no blank row to
        // type into.
        this.dataGridView1.Rows.Add();
    }
    private Label lbl1;
    private DataGridView dataGridView1;
    private Button button7;
    private Label label14;
    private Label label15;
    private Label label18;
    private Label label19;
    private Label label20;
    private Label label21;
    private Label label22;
    private IContainer components = null;
    private DateTimePicker dateTimePicker1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
    private Button button8;
    private Label label25;
    private TextBox textBox4;
    private Button button9;
    private LinkLabel linkLabel1;
    private PrintDocument pd = new PrintDocument();
    /// <summary>
    /// A new MainForm3 is created per invoice form, and every query opens and closes its
    /// Connection.
    /// </summary>
    private MainForm3 mainForm = new MainForm3();
    /// <summary>
    /// A single command object is reused; each use reassigns its Connection and CommandText before
    /// executing.
    /// </summary>
    private OleDbCommand oleDbCommand = new OleDbCommand();
    private double unitPrice;
    private double quantity;
    private int taxRate;
    /// <summary>
    /// printPosition and printRowIndex carry the drawing point and the next row index from one
    /// PrintPage call to the next.
    /// </summary>
    private Point printPosition;
    private int printRowIndex;
    /// <summary>
    /// Holds whichever font the previous row used, so each row can take the other.
    /// </summary>
    private Font rowFont;
}
