/*
 * Implements an invoice editor and a text box that only accepts numeric keys. InvoiceForm keeps
 * invoice lines in a grid. Typing a code in the first column looks the product up over an OleDb
 * connection and fills its name, unit, price and tax. Totals are recomputed whenever a row is
 * added, on F5 and before saving. Saving drops incomplete rows, inserts each line, adds its
 * quantity to a value read back per code, and then inserts one invoice record; printing pages
 * through the grid using row state kept in fields between PrintPage calls. NumericTextBox filters
 * typed characters to digits, the culture's separators and sign, and optionally spaces.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Drawing;

namespace Calmelio_Ön_Muhasebe
{
    public sealed class InvoiceForm : Form
    {
        /// <summary>
        /// Scratch values shared by LoadProduct, RecalculateTotals and SaveButton_Click; each call
        /// overwrites them, so they hold only the last row handled.
        /// </summary>
        private double unitPrice = 0;
        private double taxRate = 0;
        private double quantity = 0;
        /// <summary>
        /// Print state that outlives a single PrintPage call: printRowIndex is the next grid row to
        /// draw and must be 0 when a job starts, which PrintButton_Click ensures; printPosition is
        /// reset at the top of every page.
        /// </summary>
        private Point printPosition = new Point();
        private int printRowIndex = 0;
        /// <summary>
        /// Only compared by reference to pick the next row's font; after a page it still points at
        /// a disposed font, but it is reassigned before any drawing.
        /// </summary>
        private Font rowFont;

        PrintDocument printDocument = new PrintDocument();
        /// <summary>
        /// Created with each invoice form only for its Connection, which every database step opens
        /// and closes around a try/finally.
        /// </summary>
        MainForm3 mainForm = new MainForm3();
        /// <summary>
        /// One command object is reused by every query; each step sets CommandText before
        /// executing.
        /// </summary>
        OleDbCommand command = new OleDbCommand();
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button printButton;
        private DataGridView itemsGrid;
        private DataGridViewTextBoxColumn codeColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn quantityColumn;
        private DataGridViewTextBoxColumn unitColumn;
        private DataGridViewTextBoxColumn priceColumn;
        private DataGridViewTextBoxColumn taxColumn;
        private DataGridViewTextBoxColumn totalColumn;
        private DataGridViewTextBoxColumn extraColumn;
        private Label subtotalLabel;
        private Label taxTotalLabel;
        private Label grandTotalLabel;
        private Label subtotalCaptionLabel;
        private Label taxCaptionLabel;
        private Label grandTotalCaptionLabel;
        private Label hintLabel;
        private TextBox noteTextBox;
        private Label noteCaptionLabel;
        private Label dateCaptionLabel;
        private Button newInvoiceButton;
        private LinkLabel addRowLinkLabel;

        public InvoiceForm()
        {
            InitializeComponent();
            // Hooked once; each Print call raises PrintPage repeatedly until a page leaves
            // HasMorePages false.
            printDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
        }

        private static string EscapeQuotes(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. it's
            // becomes it''s; null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        private void InvoiceForm_Load(object sender, EventArgs e)
        {
            
            // AllowUserToAddRows is off, so rows exist only through Rows.Add; this first empty row
            // gives the user a place to type a code, and its RowsAdded event runs
            // RecalculateTotals.
            itemsGrid.Rows.Add();
            // Hidden until a save succeeds.
            newInvoiceButton.Visible = false;
        }
        //printdocument
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {


            // Fonts are made per page and disposed at its end, so rowFont never equals the new
            // font1 on a page's first row: each page starts its rows in the regular font and then
            // alternates with bold.
            Font font1 = new Font(StringLookup.ara(239739346), 8, FontStyle.Regular);
            Font boldFont1 = new Font(StringLookup.ara(239739346), 8, FontStyle.Bold);
            Font boldFont = new Font(StringLookup.ara(239739346), 10, FontStyle.Bold);

            Brush brush = Brushes.Black; // Yazının Rengine atama yapıyoruz

            int pageBottom = e.MarginBounds.Bottom;
            try
            {
                // Header at y = 30 with columns at x = 30, 280, 360, 440, 520 and 600; the rows
                // below use the same steps (+250, then +80 four times). The header is drawn on
                // every page, even one holding only the summary.
                printPosition.X = 30;
                printPosition.Y = 30;

                e.Graphics.DrawString(StringLookup.ara(239750878), boldFont, brush, printPosition); printPosition.X = printPosition.X + 250;
                e.Graphics.DrawString(StringLookup.ara(239732452), boldFont, brush, printPosition); printPosition.X = printPosition.X + 80;
                e.Graphics.DrawString(StringLookup.ara(239761805), boldFont, brush, printPosition); printPosition.X = printPosition.X + 80;
                e.Graphics.DrawString(StringLookup.ara(239761841), boldFont, brush, printPosition); printPosition.X = printPosition.X + 80;
                e.Graphics.DrawString(StringLookup.ara(239761751), boldFont, brush, printPosition); printPosition.X = printPosition.X + 80;
                e.Graphics.DrawString(StringLookup.ara(239744362), boldFont, brush, printPosition); printPosition.X = 30;



                printPosition.Y = 60;
                // Rows go 25 apart from y = 60 while they start above the bottom margin;
                // printRowIndex is kept when the page ends, so the next call resumes at the first
                // undrawn row. With pageBottom 1000, rows start at 60, 85, … 985, so 38 fit.
                while (printPosition.Y < pageBottom && printRowIndex < itemsGrid.RowCount)
                {
                    if (rowFont != font1) rowFont = font1; else rowFont = boldFont1;

                    // A row still empty, such as the one a product lookup adds, prints blank.
                    e.Graphics.DrawString(
                    Convert.ToString(itemsGrid.Rows[printRowIndex].Cells[1].Value), rowFont, brush, printPosition);
                    printPosition.X = printPosition.X + 250;
                    e.Graphics.DrawString(Convert.ToString(itemsGrid.Rows[printRowIndex].Cells[StringLookup.ara(239760121)].Value), rowFont, brush, printPosition);
                    printPosition.X = printPosition.X + 80;
                    e.Graphics.DrawString(Convert.ToString(itemsGrid.Rows[printRowIndex].Cells[StringLookup.ara(239760108)].Value), rowFont, brush, printPosition);
                    printPosition.X = printPosition.X + 80;
                    // Price, tax and total print their FormattedValue, as the grid shows them;
                    // name, quantity and unit print the raw value through Convert.ToString.
                    e.Graphics.DrawString(itemsGrid.Rows[printRowIndex].Cells[StringLookup.ara(239760016)].FormattedValue.ToString(), rowFont, brush, printPosition);
                    printPosition.X = printPosition.X + 80;
                    e.Graphics.DrawString(itemsGrid.Rows[printRowIndex].Cells[StringLookup.ara(239760009)].FormattedValue.ToString(), rowFont, brush, printPosition);
                    printPosition.X = printPosition.X + 80;
                    e.Graphics.DrawString(itemsGrid.Rows[printRowIndex].Cells[StringLookup.ara(239736893)].FormattedValue.ToString(), rowFont, brush, printPosition);
                    printPosition.Y = printPosition.Y + 25; printPosition.X = 30;

                    printRowIndex++;
                }

                //ÖZET: after the last row; while rows are left, or it has no room below them, on the next page
                e.HasMorePages = printRowIndex < itemsGrid.RowCount || printPosition.Y + 75 >= pageBottom;
                if (!e.HasMorePages)
                {
                    printPosition.X = 50;

                    e.Graphics.DrawString(StringLookup.ara(239744315), font1, brush, printPosition);
                    printPosition.Y = printPosition.Y + 25;
                    e.Graphics.DrawString(StringLookup.ara(239791959) + subtotalLabel.Text + StringLookup.ara(239737655), boldFont, brush, printPosition);
                    printPosition.Y = printPosition.Y + 25;
                    e.Graphics.DrawString(StringLookup.ara(239791948) + taxTotalLabel.Text + StringLookup.ara(239737655), boldFont1, brush, printPosition);
                    printPosition.Y = printPosition.Y + 25;
                    e.Graphics.DrawString(StringLookup.ara(239791973) + grandTotalLabel.Text + StringLookup.ara(239737655), boldFont1, brush, printPosition);
                }
            }
            catch { }
            // An exception while drawing is caught above and the page ends where it got to; if it
            // came before HasMorePages was set, that stays false and the job stops. The fonts are
            // released either way.
            font1.Dispose();
            boldFont1.Dispose();
            boldFont.Dispose();
        }

        private void ItemsGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the code column starts a lookup; a change to quantity or price reaches the
            // totals only at the next recalculation (F5, a new row or a save).
            if (e.ColumnIndex == 0)
            {
                if (itemsGrid.CurrentRow.Cells[0].Value != null)
                    LoadProduct(itemsGrid.CurrentRow.Cells[0].Value.ToString());
                // The row goes once the edit has ended: removing it inside the edit is a reentrant call.
                else BeginInvoke(new MethodInvoker(delegate { itemsGrid.Rows.RemoveAt(e.RowIndex); }));
            }
        }
        private void LoadProduct(string code)
        {

            // Taken once so every read and write below targets the same row, even though the
            // method adds a row and sends keys at its end.
            int row = itemsGrid.CurrentRow.Index;
            mainForm.Connection.Open();
            try
            {
                // The code is read again from the cell rather than from the parameter, escaped and
                // placed between the two fixed query pieces.
                command.CommandText = StringLookup.ara(239738836) + EscapeQuotes(itemsGrid.Rows[row].Cells[0].Value.ToString()) + StringLookup.ara(239758348);
                command.Connection = mainForm.Connection;
                OleDbDataReader reader = command.ExecuteReader();
                // With several matches each record overwrites the cells and the last one wins;
                // with none, a fresh row's name cell stays null, which the check after finally
                // catches.
                while (reader.Read())
                {
                    itemsGrid.Rows[row].Cells[StringLookup.ara(239760075)].Value = reader[1];
                    itemsGrid.Rows[row].Cells[StringLookup.ara(239760016)].Value = reader[StringLookup.ara(239753014)]; //fiyat
                    itemsGrid.Rows[row].Cells[StringLookup.ara(239760009)].Value = reader[StringLookup.ara(239760009)];// kdv
                    itemsGrid.Rows[row].Cells[StringLookup.ara(239760108)].Value = reader[StringLookup.ara(239752967)];// birim 
                    itemsGrid.Rows[row].Cells[StringLookup.ara(239761866)].Value = reader[StringLookup.ara(239761866)];
                }

                reader.Close();
            }
            finally
            {
                mainForm.Connection.Close();
            }

            // No match: the user is told, the code cell is emptied and nothing else (quantity,
            // total, new row) is set.
            if (itemsGrid.Rows[row].Cells[StringLookup.ara(239760075)].Value == null)
            {
                MessageBox.Show(StringLookup.ara(239730799));
                itemsGrid.Rows[row].Cells[StringLookup.ara(239760090)].Value = string.Empty;
                return;
            }
            // A row without a quantity defaults to 1.
            if (itemsGrid.Rows[row].Cells[StringLookup.ara(239760121)].Value == null)
                itemsGrid.Rows[row].Cells[StringLookup.ara(239760121)].Value = 1d;

            unitPrice = Convert.ToDouble(itemsGrid.Rows[row].Cells[StringLookup.ara(239760016)].Value);
            quantity = Convert.ToDouble(itemsGrid.Rows[row].Cells[StringLookup.ara(239760121)].Value);

            // Convert.ToInt16 makes the tax a whole number, while taxRate itself is a double, so
            // taxRate / 100 keeps its fraction. Example: quantity 2, price 10, tax 18 gives 2 × 10
            // × 1.18 = 23.6.
            taxRate = Convert.ToInt16(itemsGrid.Rows[row].Cells[StringLookup.ara(239760009)].Value);
            itemsGrid.Rows[row].Cells[StringLookup.ara(239736893)].Value = quantity * unitPrice * (1 + taxRate / 100);

            // The next empty row fires RowsAdded, which recomputes the footer with this row
            // included.
            itemsGrid.Rows.Add();
            SendKeys.Send(StringLookup.ara(239737026));
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            // Reset before the dialog so every job starts from the first row, even after an
            // earlier job stopped part way.
            printRowIndex = 0;

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = printDocument;
            if (printDialog.ShowDialog() == DialogResult.OK)
                printDocument.Print();

        }
        /// <summary>
        /// Drops every row whose code or name is null; the name is set only by a successful lookup,
        /// so only looked-up lines survive.
        /// </summary>
        private void RemoveEmptyRows()
        {

            // filled ends each pass holding the result for row 0, the last row checked, so another
            // pass runs only when row 0 was removed and stops once the grid is empty. Example:
            // [empty, A] keeps A, removes row 0, filled is 0; the second pass sees A alone and
            // stops.
            int filled = 0;
            // başka bir değer atandığı kısma kadar aşağıdakilerin yapılmasını sağlıyoruz
            while (filled == 0 && itemsGrid.Rows.Count > 0)
            {

                // from the last row up, so that a removal shifts no row still to be checked
                for (int index = itemsGrid.Rows.Count - 1; index >= 0; index--)
                {
                    DataGridViewRow dr = itemsGrid.Rows[index];
                    if (dr.Cells[1].Value == null || dr.Cells[0].Value == null)
                    {
                        itemsGrid.Rows.RemoveAt(dr.Index);
                        filled = 0;
                    }
                    else filled = 1;
                }

                // aşağıdaki ises hiç boş değer kalmadıysa dönmenin bitmesini sağlıyor
            }

        }
        //tabloda değişken olacak şekilde değer verme
        private void RecalculateTotals()
        {
            unitPrice = 0; double total = 0; double subtotal = 0;
            foreach (DataGridViewRow dr in itemsGrid.Rows)
            {
                unitPrice = Convert.ToDouble(dr.Cells[StringLookup.ara(239760016)].Value);
                quantity = Convert.ToDouble(dr.Cells[StringLookup.ara(239760121)].Value);

                taxRate = Convert.ToInt16(dr.Cells[StringLookup.ara(239760009)].Value);
                subtotal = subtotal + (quantity * unitPrice);
                total = total + (quantity * unitPrice * (1 + (taxRate / 100)));
                dr.Cells[StringLookup.ara(239736893)].Value = quantity * unitPrice * (1 + (taxRate / 100)); //toplam
            }

            // Saving and printing later read these label texts, not the computed numbers.
            grandTotalLabel.Text = total.ToString(StringLookup.ara(239738925));
            subtotalLabel.Text = subtotal.ToString(StringLookup.ara(239738925));

            taxTotalLabel.Text = (total - subtotal).ToString(StringLookup.ara(239738925));
        }

        private void ItemsGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows are added on load, after a lookup, from the link and for a new invoice, so each
            // refreshes the footer.
            RecalculateTotals();
        }
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Incomplete rows go first, so the recalculated grand total and every statement below
            // cover only complete lines.
            RemoveEmptyRows();
            RecalculateTotals();
            double stock = 0;
            double rowQuantity = 0;
            mainForm.Connection.Open();
            try
            {
                command.Connection = mainForm.Connection;

                foreach (DataGridViewRow dr in itemsGrid.Rows)
                {
                    if (dr.Cells[1].Value != null)
                    {
                        // The line insert joins fixed pieces with the row's code, name, quantity,
                        // unit, price and tax, the date picker's text and the hidden extra column.
                        command.CommandText =
                            StringLookup.ara(239738112) + EscapeQuotes(dr.Cells[0].Value.ToString()) +
                            StringLookup.ara(239731633) + EscapeQuotes(dr.Cells[1].Value.ToString()) + StringLookup.ara(239731633) + EscapeQuotes(dr.Cells[StringLookup.ara(239760121)].Value.ToString()) + StringLookup.ara(239758171) +
                            EscapeQuotes(dr.Cells[StringLookup.ara(239760108)].Value.ToString()) + StringLookup.ara(239737489) + EscapeQuotes(Convert.ToString(dr.Cells[StringLookup.ara(239760016)].Value)) + StringLookup.ara(239758171) + EscapeQuotes(Convert.ToString(dr.Cells[StringLookup.ara(239760009)].Value)) + StringLookup.ara(239791890) +
                            datePicker.Text + StringLookup.ara(239758171) + EscapeQuotes(Convert.ToString(dr.Cells[StringLookup.ara(239761866)].Value)) + StringLookup.ara(239731642);
                        command.ExecuteNonQuery();

                        command.CommandText = StringLookup.ara(239737434) + EscapeQuotes(dr.Cells[0].Value.ToString()) + StringLookup.ara(239754065);
                        stock = Convert.ToDouble(command.ExecuteScalar());

                        rowQuantity = Convert.ToDouble(dr.Cells[StringLookup.ara(239760121)].Value.ToString());

                        quantity = stock + rowQuantity;

                        command.CommandText = StringLookup.ara(239731554) + quantity.ToString() + StringLookup.ara(239754209)
                        + EscapeQuotes(dr.Cells[0].Value.ToString()) + StringLookup.ara(239758348);
                        command.ExecuteNonQuery();
                    }
                }

                // After all lines, one record takes the grand total label text, the picker date as
                // a short date string and the escaped note.
                command.CommandText =
                    StringLookup.ara(239791907) + grandTotalLabel.Text +
                    StringLookup.ara(239758171) + datePicker.Value.ToShortDateString() + StringLookup.ara(239758171) + EscapeQuotes(noteTextBox.Text) + StringLookup.ara(239758207);
                command.ExecuteNonQuery();

                MessageBox.Show(StringLookup.ara(239791106));
            }
            finally
            {
                // Statements run as they are reached, so after an exception the earlier writes
                // stay; the connection still closes, the lines below are skipped and Save stays
                // enabled.
                mainForm.Connection.Close();
            }

            // Save stays disabled until New Invoice is used, so the same grid is not written
            // twice.
            saveButton.Enabled = false;
            newInvoiceButton.Visible = true;
        }
        private void InvoiceForm_KeyUp(object sender, KeyEventArgs e)
        {
            // F5 is the manual recalculation after editing quantity or price, since those edits
            // call nothing.
            if (e.KeyData == Keys.F5)
            {
                RecalculateTotals();
            }

        }

        private void ItemsGrid_KeyUp(object sender, KeyEventArgs e)
        {

            // Same as the form's handler, for keys released in the grid.
            if (e.KeyData == Keys.F5)
            {
                RecalculateTotals();
            }

        }

        private void NewInvoiceButton_Click(object sender, EventArgs e)
        {
           

            // Rows.Clear raises no RowsAdded, but the Add after it does, so the footer is
            // recomputed over one empty row and shows zeros.
            itemsGrid.Rows.Clear();
            itemsGrid.Rows.Add();
            saveButton.Enabled = true;
        }

        private void AddRowLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The user's own way to get a blank row, since AllowUserToAddRows is false.
            itemsGrid.Rows.Add();
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceForm));
            this.titleLabel = new System.Windows.Forms.Label();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.saveButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.itemsGrid = new System.Windows.Forms.DataGridView();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extraColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subtotalLabel = new System.Windows.Forms.Label();
            this.taxTotalLabel = new System.Windows.Forms.Label();
            this.grandTotalLabel = new System.Windows.Forms.Label();
            this.subtotalCaptionLabel = new System.Windows.Forms.Label();
            this.taxCaptionLabel = new System.Windows.Forms.Label();
            this.grandTotalCaptionLabel = new System.Windows.Forms.Label();
            this.hintLabel = new System.Windows.Forms.Label();
            this.noteTextBox = new System.Windows.Forms.TextBox();
            this.noteCaptionLabel = new System.Windows.Forms.Label();
            this.dateCaptionLabel = new System.Windows.Forms.Label();
            this.newInvoiceButton = new System.Windows.Forms.Button();
            this.addRowLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(StringLookup.ara(239759089), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.titleLabel.ForeColor = System.Drawing.Color.OrangeRed;
            this.titleLabel.Location = new System.Drawing.Point(28, 17);
            this.titleLabel.Name = StringLookup.ara(239759152);
            this.titleLabel.Size = new System.Drawing.Size(163, 25);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = StringLookup.ara(239744286);
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(611, 18);
            this.datePicker.Name = StringLookup.ara(239761943);
            this.datePicker.Size = new System.Drawing.Size(104, 20);
            this.datePicker.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(403, 18);
            this.saveButton.Name = StringLookup.ara(239758991);
            this.saveButton.Size = new System.Drawing.Size(104, 24);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = StringLookup.ara(239759000);
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(752, 13);
            this.printButton.Name = StringLookup.ara(239759082);
            this.printButton.Size = new System.Drawing.Size(86, 25);
            this.printButton.TabIndex = 3;
            this.printButton.Text = StringLookup.ara(239746747);
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // itemsGrid
            // 
            this.itemsGrid.AllowUserToAddRows = false;
            this.itemsGrid.BackgroundColor = System.Drawing.Color.AntiqueWhite;
            this.itemsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeColumn,
            this.nameColumn,
            this.quantityColumn,
            this.unitColumn,
            this.priceColumn,
            this.taxColumn,
            this.totalColumn,
            this.extraColumn});
            this.itemsGrid.Location = new System.Drawing.Point(33, 60);
            this.itemsGrid.Name = StringLookup.ara(239762205);
            this.itemsGrid.Size = new System.Drawing.Size(805, 438);
            this.itemsGrid.TabIndex = 0;
            this.itemsGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ItemsGrid_CellEndEdit);
            this.itemsGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ItemsGrid_RowsAdded);
            this.itemsGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ItemsGrid_KeyUp);
            // 
            // codeColumn
            // 
            this.codeColumn.HeaderText = StringLookup.ara(239759624);
            this.codeColumn.Name = StringLookup.ara(239760090);
            this.codeColumn.Width = 185;
            // 
            // nameColumn
            // 
            this.nameColumn.HeaderText = StringLookup.ara(239750878);
            this.nameColumn.Name = StringLookup.ara(239760075);
            this.nameColumn.ReadOnly = true;
            this.nameColumn.Width = 185;
            // 
            // quantityColumn
            // 
            this.quantityColumn.HeaderText = StringLookup.ara(239732452);
            this.quantityColumn.Name = StringLookup.ara(239760121);
            this.quantityColumn.Width = 75;
            // 
            // unitColumn
            // 
            this.unitColumn.HeaderText = StringLookup.ara(239761805);
            this.unitColumn.Name = StringLookup.ara(239760108);
            this.unitColumn.ReadOnly = true;
            this.unitColumn.Width = 75;
            // 
            // priceColumn
            // 
            this.priceColumn.HeaderText = StringLookup.ara(239761841);
            this.priceColumn.Name = StringLookup.ara(239760016);
            this.priceColumn.Width = 75;
            // 
            // taxColumn
            // 
            this.taxColumn.HeaderText = StringLookup.ara(239761751);
            this.taxColumn.Name = StringLookup.ara(239760009);
            this.taxColumn.Width = 40;
            // 
            // totalColumn
            // 
            this.totalColumn.HeaderText = StringLookup.ara(239744362);
            this.totalColumn.Name = StringLookup.ara(239736893);
            this.totalColumn.ReadOnly = true;
            this.totalColumn.Width = 85;
            // 
            // extraColumn
            // 
            this.extraColumn.HeaderText = StringLookup.ara(239732309);
            this.extraColumn.Name = StringLookup.ara(239761866);
            this.extraColumn.ReadOnly = true;
            this.extraColumn.Visible = false;
            // 
            // subtotalLabel
            // 
            this.subtotalLabel.AutoSize = true;
            this.subtotalLabel.Font = new System.Drawing.Font(StringLookup.ara(239759089), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.subtotalLabel.Location = new System.Drawing.Point(608, 552);
            this.subtotalLabel.Name = StringLookup.ara(239738245);
            this.subtotalLabel.Size = new System.Drawing.Size(0, 16);
            this.subtotalLabel.TabIndex = 5;
            // 
            // taxTotalLabel
            // 
            this.taxTotalLabel.AutoSize = true;
            this.taxTotalLabel.Font = new System.Drawing.Font(StringLookup.ara(239759089), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.taxTotalLabel.Location = new System.Drawing.Point(608, 577);
            this.taxTotalLabel.Name = StringLookup.ara(239738293);
            this.taxTotalLabel.Size = new System.Drawing.Size(0, 16);
            this.taxTotalLabel.TabIndex = 6;
            // 
            // grandTotalLabel
            // 
            this.grandTotalLabel.AutoSize = true;
            this.grandTotalLabel.Font = new System.Drawing.Font(StringLookup.ara(239759089), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grandTotalLabel.Location = new System.Drawing.Point(608, 603);
            this.grandTotalLabel.Name = StringLookup.ara(239732634);
            this.grandTotalLabel.Size = new System.Drawing.Size(0, 16);
            this.grandTotalLabel.TabIndex = 7;
            // 
            // subtotalCaptionLabel
            // 
            this.subtotalCaptionLabel.AutoSize = true;
            this.subtotalCaptionLabel.Font = new System.Drawing.Font(StringLookup.ara(239759089), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.subtotalCaptionLabel.Location = new System.Drawing.Point(497, 552);
            this.subtotalCaptionLabel.Name = StringLookup.ara(239759123);
            this.subtotalCaptionLabel.Size = new System.Drawing.Size(58, 16);
            this.subtotalCaptionLabel.TabIndex = 8;
            this.subtotalCaptionLabel.Text = StringLookup.ara(239738263);
            // 
            // taxCaptionLabel
            // 
            this.taxCaptionLabel.AutoSize = true;
            this.taxCaptionLabel.Font = new System.Drawing.Font(StringLookup.ara(239759089), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.taxCaptionLabel.Location = new System.Drawing.Point(497, 577);
            this.taxCaptionLabel.Name = StringLookup.ara(239759179);
            this.taxCaptionLabel.Size = new System.Drawing.Size(34, 16);
            this.taxCaptionLabel.TabIndex = 9;
            this.taxCaptionLabel.Text = StringLookup.ara(239738296);
            // 
            // grandTotalCaptionLabel
            // 
            this.grandTotalCaptionLabel.AutoSize = true;
            this.grandTotalCaptionLabel.Font = new System.Drawing.Font(StringLookup.ara(239759089), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grandTotalCaptionLabel.Location = new System.Drawing.Point(497, 603);
            this.grandTotalCaptionLabel.Name = StringLookup.ara(239759189);
            this.grandTotalCaptionLabel.Size = new System.Drawing.Size(110, 16);
            this.grandTotalCaptionLabel.TabIndex = 10;
            this.grandTotalCaptionLabel.Text = StringLookup.ara(239791145);
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.Font = new System.Drawing.Font(StringLookup.ara(239759089), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.hintLabel.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.hintLabel.Location = new System.Drawing.Point(676, 501);
            this.hintLabel.Name = StringLookup.ara(239759241);
            this.hintLabel.Size = new System.Drawing.Size(67, 16);
            this.hintLabel.TabIndex = 11;
            this.hintLabel.Text = StringLookup.ara(239791557);
            // 
            // noteTextBox
            // 
            this.noteTextBox.BackColor = System.Drawing.Color.AliceBlue;
            this.noteTextBox.Location = new System.Drawing.Point(51, 551);
            this.noteTextBox.Multiline = true;
            this.noteTextBox.Name = StringLookup.ara(239758761);
            this.noteTextBox.Size = new System.Drawing.Size(311, 54);
            this.noteTextBox.TabIndex = 16;
            // 
            // noteCaptionLabel
            // 
            this.noteCaptionLabel.AutoSize = true;
            this.noteCaptionLabel.Location = new System.Drawing.Point(48, 530);
            this.noteCaptionLabel.Name = StringLookup.ara(239758532);
            this.noteCaptionLabel.Size = new System.Drawing.Size(50, 13);
            this.noteCaptionLabel.TabIndex = 15;
            this.noteCaptionLabel.Text = StringLookup.ara(239748450);
            // 
            // dateCaptionLabel
            // 
            this.dateCaptionLabel.AutoSize = true;
            this.dateCaptionLabel.Location = new System.Drawing.Point(542, 24);
            this.dateCaptionLabel.Name = StringLookup.ara(239759314);
            this.dateCaptionLabel.Size = new System.Drawing.Size(63, 13);
            this.dateCaptionLabel.TabIndex = 17;
            this.dateCaptionLabel.Text = StringLookup.ara(239791604);
            // 
            // newInvoiceButton
            // 
            this.newInvoiceButton.Location = new System.Drawing.Point(271, 18);
            this.newInvoiceButton.Name = StringLookup.ara(239758477);
            this.newInvoiceButton.Size = new System.Drawing.Size(100, 24);
            this.newInvoiceButton.TabIndex = 18;
            this.newInvoiceButton.Text = StringLookup.ara(239738207);
            this.newInvoiceButton.UseVisualStyleBackColor = true;
            this.newInvoiceButton.Click += new System.EventHandler(this.NewInvoiceButton_Click);
            // 
            // addRowLinkLabel
            // 
            this.addRowLinkLabel.AutoSize = true;
            this.addRowLinkLabel.Location = new System.Drawing.Point(30, 503);
            this.addRowLinkLabel.Name = StringLookup.ara(239748828);
            this.addRowLinkLabel.Size = new System.Drawing.Size(52, 13);
            this.addRowLinkLabel.TabIndex = 19;
            this.addRowLinkLabel.TabStop = true;
            this.addRowLinkLabel.Text = StringLookup.ara(239738224);
            this.addRowLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AddRowLinkLabel_LinkClicked);
            // 
            // InvoiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SeaShell;
            this.ClientSize = new System.Drawing.Size(867, 633);
            this.Controls.Add(this.addRowLinkLabel);
            this.Controls.Add(this.newInvoiceButton);
            this.Controls.Add(this.dateCaptionLabel);
            this.Controls.Add(this.noteTextBox);
            this.Controls.Add(this.noteCaptionLabel);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.grandTotalCaptionLabel);
            this.Controls.Add(this.taxCaptionLabel);
            this.Controls.Add(this.subtotalCaptionLabel);
            this.Controls.Add(this.grandTotalLabel);
            this.Controls.Add(this.taxTotalLabel);
            this.Controls.Add(this.subtotalLabel);
            this.Controls.Add(this.itemsGrid);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.titleLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.ara(239758500))));
            this.Name = StringLookup.ara(239791511);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringLookup.ara(239744286);
            this.Load += new System.EventHandler(this.InvoiceForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InvoiceForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
    /// <summary>
    /// Rejects typed characters except digits, the current culture's decimal and group separators
    /// and negative sign, backspace, and a space when allowed.
    /// </summary>
    public sealed class NumericTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Off until SetAllowSpaces(true) is called; read at each key press.
        /// </summary>
        private bool allowSpaces = false;

        public NumericTextBox()
        {
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Calling the base class OnKeyPress
            base.OnKeyPress(e);

            // Verify Key Press
            System.Globalization.NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            // These are strings, so the key is compared as a one-character string; a separator
            // longer than one character never matches.
            string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string groupSeparator = numberFormatInfo.NumberGroupSeparator;
            string negativeSign = numberFormatInfo.NegativeSign;
            string keyInput = e.KeyChar.ToString();
            if (Char.IsDigit(e.KeyChar))
            {
                // Digits are OK
            }
            else if (keyInput.Equals(decimalSeparator) || keyInput.Equals(groupSeparator) || keyInput.Equals(negativeSign))
            {
                // Separators and the negative sign are OK
            }
            
            else if (e.KeyChar == '\b')
            {
                // Backspace key is OK
            }
        
            
            else if ((allowSpaces) && (e.KeyChar == ' '))
            {
                // Space is OK when allowed
            }
            else
            {
                // Consume this invalid key
                e.Handled = true;
            }
        }

        /// <summary>
        /// Int32.Parse rejects text the key filter lets through, such as an empty box, a lone sign,
        /// or 1.5 where the decimal separator is a dot, and throws FormatException.
        /// </summary>
        public int ToInt()
        {
            return (System.Int32.Parse(this.Text));
        }

        /// <summary>
        /// Decimal.Parse reads the current culture: with a comma group and dot decimal separator,
        /// 1,234.5 gives 1234.5, while an empty box throws.
        /// </summary>
        public decimal ToDecimal()
        {
            return (System.Decimal.Parse(this.Text));
        }
        /// <summary>
        /// Takes effect from the next key press; text already entered is not rechecked.
        /// </summary>
        public void SetAllowSpaces(bool flag)
        {
            allowSpaces = flag;
        }

        public bool GetAllowSpaces()
        {
            return (allowSpaces);
        }


    }
}
