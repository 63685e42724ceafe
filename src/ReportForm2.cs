/*
 * Shows records for a date range in a grid, totals their amounts by category into summary labels,
 * and prints the rows followed by a summary. The show button builds a query from the two date
 * pickers, fills the grid through an OleDb adapter and then calls CalculateTotals, which reads the
 * grid rows rather than the data set. Printing reads the same grid and copies the label texts, so
 * the summary carries values only after totals were computed. The print handlers share
 * printPosition and printRowIndex, and the row index carries across page calls so each page
 * resumes where the previous one stopped.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;

public sealed class ReportForm2 : Form
{
    string query;
    private Button showButton;
    private DataGridView recordsGrid;
    private DateTimePicker startDatePicker;
    private DateTimePicker endDatePicker;
    private Label dateLabel;
    private GroupBox summaryGroupBox;
    private Point printPosition = new Point();
    /// <summary>
    /// Index of the next grid row to print; PrintButton_Click resets it to zero before each print
    /// job and PrintDocument_PrintPage advances it, so without the reset a second print would start
    /// past the last row and print no rows.
    /// </summary>
    private int printRowIndex;
    private Label netValueLabel, netCaptionLabel, quickNetValueLabel, quickNetCaptionLabel, salesValueLabel, salesCaptionLabel, entriesValueLabel, entriesCaptionLabel, purchaseDueValueLabel, purchaseDueCaptionLabel, currentNetValueLabel,
        currentNetCaptionLabel, purchasesValueLabel, purchasesCaptionLabel, salesDueValueLabel, salesDueCaptionLabel,movementValueLabel,movementCaptionLabel;
    /// <summary>
    /// Font of the previously printed row, compared by reference to alternate regular and bold
    /// rows.
    /// </summary>
    private Font rowFont;
    private Button printButton;
    private System.ComponentModel.IContainer components = null;
    PrintDocument printDocument = new PrintDocument();
    /// <summary>
    /// The OleDb connection for the query is taken from this instance's Connection property; the
    /// form creates its own instance here.
    /// </summary>
    MainForm3 mainForm = new MainForm3();
    public ReportForm2()
    {
        InitializeComponent();
        // Wired once, so each Print call raises the handler page after page until it sets
        // HasMorePages to false.
        printDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
    }
    void ShowButton_Click(object sender, EventArgs e)
    {
        DataSet dataSet = new DataSet();
        // The date bounds are the pickers' displayed Text in their short format, joined between
        // three looked-up fragments, so the query receives the dates as shown rather than as
        // DateTime values.
        query = StringLookup.ara(239744343) + startDatePicker.Text + StringLookup.ara(239754660) + endDatePicker.Text + StringLookup.ara(239754566);
        OleDbDataAdapter adapter = new OleDbDataAdapter(query, mainForm.Connection);
        adapter.Fill(dataSet);
        // Only the first table of the filled set is shown; the column indexes below assume it has
        // at least eleven columns, or the indexer throws.
        recordsGrid.DataSource = dataSet.Tables[0];
        // Hidden columns stay in the grid, so CalculateTotals and printing can still read cells 1,
        // 3, 4 and 6 by index.
        recordsGrid.Columns[0].Visible = false;
        recordsGrid.Columns[1].Visible = false;
        recordsGrid.Columns[5].Visible = false;
        recordsGrid.Columns[7].Visible = false;
        recordsGrid.Columns[8].Visible = false;
        recordsGrid.Columns[9].Visible = false;
        recordsGrid.Columns[2].HeaderText = StringLookup.ara(239761913);
        recordsGrid.Columns[2].Width = 200;
        recordsGrid.Columns[3].HeaderText = StringLookup.ara(239748467);
        recordsGrid.Columns[3].Width = 120;
        recordsGrid.Columns[4].HeaderText = StringLookup.ara(239744362);
        recordsGrid.Columns[6].HeaderText = StringLookup.ara(239761786);
        recordsGrid.Columns[10].HeaderText = StringLookup.ara(239748450);
        adapter.Dispose();
        // Must follow the binding, because the totals are summed from the grid rows, not from the
        // data set.
        CalculateTotals();
    }
    void ReportForm2_Load(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Sums column 4 of each row into one of six totals chosen by matching column 3 against six
    /// looked-up strings; rows with null in column 1, or matching none, add nothing. With salesDue
    /// 500, purchases 200, purchaseDue 100, movement 50, entries 300 and sales 120, current net is
    /// 350, quick net 180 and the overall net 170, which equals current net minus quick net.
    /// </summary>
    void CalculateTotals()
    {
        double salesDue = 0, entries = 0, purchases = 0, sales = 0, purchaseDue = 0, movement = 0;

        foreach (DataGridViewRow row in recordsGrid.Rows)
        {
            if (row.Cells[1].Value != null)
            {
                // Column 3 is converted to text before comparing, so it must be non-null whenever
                // column 1 is.
                if (row.Cells[3].Value.ToString() == StringLookup.ara(239762768))
                    salesDue += Convert.ToDouble(row.Cells[4].Value);
                if (row.Cells[3].Value.ToString() == StringLookup.ara(239763453))
                    purchases += Convert.ToDouble(row.Cells[4].Value);
                if (row.Cells[3].Value.ToString() == StringLookup.ara(239762800))
                    sales += Convert.ToDouble(row.Cells[4].Value);
                if (row.Cells[3].Value.ToString() == StringLookup.ara(239762755))
                    entries += Convert.ToDouble(row.Cells[4].Value);
                if (row.Cells[3].Value.ToString() == StringLookup.ara(239762973))
                    purchaseDue += Convert.ToDouble(row.Cells[4].Value);
                if (row.Cells[3].Value.ToString() == StringLookup.ara(239744286))
                    movement += Convert.ToDouble(row.Cells[4].Value);
            }
        }
        // Every value label uses the same format string, and the print handler copies these texts
        // as they are.
        salesValueLabel.Text = sales.ToString(StringLookup.ara(239738925));
        entriesValueLabel.Text = entries.ToString(StringLookup.ara(239738925));
        salesDueValueLabel.Text = salesDue.ToString(StringLookup.ara(239738925));
        purchasesValueLabel.Text = purchases.ToString(StringLookup.ara(239738925));
        movementValueLabel.Text = movement.ToString(StringLookup.ara(239738925));
        currentNetValueLabel.Text = ((salesDue - purchases) + purchaseDue-movement).ToString(StringLookup.ara(239738925));
        quickNetValueLabel.Text = (entries - sales).ToString(StringLookup.ara(239738925));
        purchaseDueValueLabel.Text = purchaseDue.ToString(StringLookup.ara(239738925));
        netValueLabel.Text = ((salesDue - purchases)+purchaseDue - entries + sales-movement).ToString(StringLookup.ara(239738925));

    }
    void Totals_Refresh(object sender, EventArgs e)
    {
        CalculateTotals();
    }
    void PrintButton_Click(object sender, EventArgs e)
    {
        printRowIndex = 0;
        PrintDialog dialog = new PrintDialog();
        dialog.Document = printDocument;
        // Printing starts only when the dialog is confirmed; the dialog writes the chosen printer
        // settings into printDocument first.
        if (dialog.ShowDialog() == DialogResult.OK)
            printDocument.Print();
    }
    /// <summary>
    /// Called once for each page. The three fonts are created anew on each call and freed at its end.
    /// </summary>
    void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
    {
        Font regularFont = new Font(StringLookup.ara(239739346), 8, FontStyle.Regular);
        Font boldFont = new Font(StringLookup.ara(239739346), 8, FontStyle.Bold);
        Font headerFont = new Font(StringLookup.ara(239739346), 10, FontStyle.Bold);
        Brush brush = Brushes.Black;
        // Rows and summary stay above the bottom margin.
        int pageBottom = e.MarginBounds.Bottom;
        // Header captions go at x 30, 280, 380 and 480, the same steps used for the row cells
        // below.
        printPosition.X = 30;
        printPosition.Y = 30;
        e.Graphics.DrawString(StringLookup.ara(239761913), headerFont, brush, printPosition);
        printPosition.X += 250;
        e.Graphics.DrawString(StringLookup.ara(239748467), headerFont, brush, printPosition);
        printPosition.X += 100;
        e.Graphics.DrawString(StringLookup.ara(239744362), headerFont, brush, printPosition);
        printPosition.X += 100;
        e.Graphics.DrawString(StringLookup.ara(239761786), headerFont, brush, printPosition);
        printPosition.X = 30;
        printPosition.Y = 60;
        // Rows are 25 units apart starting at y 60; with the bottom margin at 1000, rows land at
        // 60 through 985, so 38 rows fit on that page.
        while (printPosition.Y < pageBottom && printRowIndex < recordsGrid.RowCount)
        {
            // The fonts are new objects on each page, so the first row of every page is regular
            // and the following rows alternate bold and regular.
            if (rowFont != regularFont)
                rowFont = regularFont;
            else rowFont = boldFont;


            e.Graphics.DrawString(recordsGrid.Rows[printRowIndex].Cells[2].Value.ToString(), rowFont, brush, printPosition);
            printPosition.X += 250;
            e.Graphics.DrawString(recordsGrid.Rows[printRowIndex].Cells[3].Value.ToString(), rowFont, brush, printPosition);
            printPosition.X += 100;
            e.Graphics.DrawString(recordsGrid.Rows[printRowIndex].Cells[4].Value.ToString(), rowFont, brush, printPosition);
            printPosition.X += 100;
            // Column 6 is printed as its formatted grid text, the other cells as the string of
            // their raw values.
            e.Graphics.DrawString(recordsGrid.Rows[printRowIndex].Cells[6].FormattedValue.ToString(), rowFont, brush, printPosition);
            printPosition.Y += 25;
            printPosition.X = 30;
            printRowIndex++;
        }
        // The summary follows the last row. While rows are left, or it has no room below them
        // (its lowest line is 75 units down), it waits for the next page.
        e.HasMorePages = printRowIndex < recordsGrid.RowCount || printPosition.Y + 75 >= pageBottom;
        if (!e.HasMorePages)
        {
            // Left summary column: captions at x 50 and values at x 150, one line every 25 units
            // below the heading.
            printPosition.X = 50;
            e.Graphics.DrawString(StringLookup.ara(239744315), regularFont, brush, printPosition);
            printPosition.Y = printPosition.Y + 25;
            e.Graphics.DrawString(StringLookup.ara(239743740), regularFont, brush, printPosition);
            printPosition.X = 150;
            e.Graphics.DrawString(salesDueValueLabel.Text, regularFont, brush, printPosition);
            printPosition.Y += 25;
            printPosition.X = 50;
            e.Graphics.DrawString(StringLookup.ara(239743621), regularFont, brush, printPosition);
            printPosition.X = 150;
            e.Graphics.DrawString(purchasesValueLabel.Text, regularFont, brush, printPosition);
            printPosition.Y += 25;
            printPosition.X = 50;
            e.Graphics.DrawString(StringLookup.ara(239743672), regularFont, brush, printPosition);
            printPosition.X = 150;
            e.Graphics.DrawString(purchaseDueValueLabel.Text, regularFont, brush, printPosition);
            printPosition.Y += 25;
            printPosition.X = 50;
            e.Graphics.DrawString(StringLookup.ara(239743553), boldFont, brush, printPosition);
            printPosition.X = 150;
            e.Graphics.DrawString(currentNetValueLabel.Text, boldFont, brush, printPosition);


            // Moves back up two lines so the right column, captions at x 250 and values at x 350,
            // starts beside the purchases line and ends beside the bold current net line.
            printPosition.Y -= 50;
            printPosition.X = 250;
            e.Graphics.DrawString(StringLookup.ara(239743610), regularFont, brush, printPosition);
            printPosition.X = 350;
            e.Graphics.DrawString(entriesValueLabel.Text, regularFont, brush, printPosition);
            printPosition.Y += 25;
            printPosition.X = 250;
            e.Graphics.DrawString(StringLookup.ara(239743515), regularFont, brush, printPosition);
            printPosition.X = 350;
            e.Graphics.DrawString(salesValueLabel.Text, regularFont, brush, printPosition);
            printPosition.Y += 25;
            printPosition.X = 250;
            e.Graphics.DrawString(StringLookup.ara(239743548), boldFont, brush, printPosition);
            printPosition.X = 350;
            e.Graphics.DrawString(quickNetValueLabel.Text, boldFont, brush, printPosition);
        }
        regularFont.Dispose();
        boldFont.Dispose();
        headerFont.Dispose();
    }

    /// <summary>
    /// Frees the designer's component container only on explicit disposal, then lets the base form
    /// release its controls.
    /// </summary>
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
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm2));
        this.showButton = new System.Windows.Forms.Button();
        this.recordsGrid = new System.Windows.Forms.DataGridView();
        this.startDatePicker = new System.Windows.Forms.DateTimePicker();
        this.endDatePicker = new System.Windows.Forms.DateTimePicker();
        this.dateLabel = new System.Windows.Forms.Label();
        this.summaryGroupBox = new System.Windows.Forms.GroupBox();
        this.movementValueLabel = new System.Windows.Forms.Label();
        this.movementCaptionLabel = new System.Windows.Forms.Label();
        this.netValueLabel = new System.Windows.Forms.Label();
        this.netCaptionLabel = new System.Windows.Forms.Label();
        this.quickNetValueLabel = new System.Windows.Forms.Label();
        this.quickNetCaptionLabel = new System.Windows.Forms.Label();
        this.salesValueLabel = new System.Windows.Forms.Label();
        this.salesCaptionLabel = new System.Windows.Forms.Label();
        this.entriesValueLabel = new System.Windows.Forms.Label();
        this.entriesCaptionLabel = new System.Windows.Forms.Label();
        this.purchaseDueValueLabel = new System.Windows.Forms.Label();
        this.purchaseDueCaptionLabel = new System.Windows.Forms.Label();
        this.currentNetValueLabel = new System.Windows.Forms.Label();
        this.currentNetCaptionLabel = new System.Windows.Forms.Label();
        this.purchasesValueLabel = new System.Windows.Forms.Label();
        this.purchasesCaptionLabel = new System.Windows.Forms.Label();
        this.salesDueValueLabel = new System.Windows.Forms.Label();
        this.salesDueCaptionLabel = new System.Windows.Forms.Label();
        this.printButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.recordsGrid)).BeginInit();
        this.summaryGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // showButton
        // 
        this.showButton.Location = new System.Drawing.Point(258, 10);
        this.showButton.Margin = new System.Windows.Forms.Padding(2);
        this.showButton.Name = "showButton";
        this.showButton.Size = new System.Drawing.Size(58, 28);
        this.showButton.TabIndex = 0;
        this.showButton.Text = "&Göster";
        this.showButton.UseVisualStyleBackColor = true;
        this.showButton.Click += new System.EventHandler(this.ShowButton_Click);
        // 
        // recordsGrid
        // 
        this.recordsGrid.AllowUserToAddRows = false;
        this.recordsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.recordsGrid.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.recordsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.recordsGrid.Location = new System.Drawing.Point(9, 46);
        this.recordsGrid.Margin = new System.Windows.Forms.Padding(2);
        this.recordsGrid.Name = "recordsGrid";
        this.recordsGrid.ReadOnly = true;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.Honeydew;
        dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.PaleTurquoise;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Desktop;
        this.recordsGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
        this.recordsGrid.RowTemplate.Height = 24;
        this.recordsGrid.Size = new System.Drawing.Size(761, 552);
        this.recordsGrid.TabIndex = 1;
        // 
        // startDatePicker
        // 
        this.startDatePicker.CalendarForeColor = System.Drawing.Color.RoyalBlue;
        this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.startDatePicker.Location = new System.Drawing.Point(84, 13);
        this.startDatePicker.Margin = new System.Windows.Forms.Padding(2);
        this.startDatePicker.Name = "startDatePicker";
        this.startDatePicker.Size = new System.Drawing.Size(82, 20);
        this.startDatePicker.TabIndex = 2;
        // 
        // endDatePicker
        // 
        this.endDatePicker.CalendarForeColor = System.Drawing.Color.RoyalBlue;
        this.endDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.endDatePicker.Location = new System.Drawing.Point(169, 13);
        this.endDatePicker.Margin = new System.Windows.Forms.Padding(2);
        this.endDatePicker.Name = "endDatePicker";
        this.endDatePicker.Size = new System.Drawing.Size(85, 20);
        this.endDatePicker.TabIndex = 3;
        // 
        // dateLabel
        // 
        this.dateLabel.AutoSize = true;
        this.dateLabel.Location = new System.Drawing.Point(18, 18);
        this.dateLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.dateLabel.Name = "dateLabel";
        this.dateLabel.Size = new System.Drawing.Size(62, 13);
        this.dateLabel.TabIndex = 4;
        this.dateLabel.Text = "Tarih:   -";
        // 
        // summaryGroupBox
        // 
        this.summaryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.summaryGroupBox.BackColor = System.Drawing.Color.Azure;
        this.summaryGroupBox.Controls.Add(this.movementValueLabel);
        this.summaryGroupBox.Controls.Add(this.movementCaptionLabel);
        this.summaryGroupBox.Controls.Add(this.netValueLabel);
        this.summaryGroupBox.Controls.Add(this.netCaptionLabel);
        this.summaryGroupBox.Controls.Add(this.quickNetValueLabel);
        this.summaryGroupBox.Controls.Add(this.quickNetCaptionLabel);
        this.summaryGroupBox.Controls.Add(this.salesValueLabel);
        this.summaryGroupBox.Controls.Add(this.salesCaptionLabel);
        this.summaryGroupBox.Controls.Add(this.entriesValueLabel);
        this.summaryGroupBox.Controls.Add(this.entriesCaptionLabel);
        this.summaryGroupBox.Controls.Add(this.purchaseDueValueLabel);
        this.summaryGroupBox.Controls.Add(this.purchaseDueCaptionLabel);
        this.summaryGroupBox.Controls.Add(this.currentNetValueLabel);
        this.summaryGroupBox.Controls.Add(this.currentNetCaptionLabel);
        this.summaryGroupBox.Controls.Add(this.purchasesValueLabel);
        this.summaryGroupBox.Controls.Add(this.purchasesCaptionLabel);
        this.summaryGroupBox.Controls.Add(this.salesDueValueLabel);
        this.summaryGroupBox.Controls.Add(this.salesDueCaptionLabel);
        this.summaryGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.summaryGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.summaryGroupBox.Location = new System.Drawing.Point(776, 46);
        this.summaryGroupBox.Margin = new System.Windows.Forms.Padding(2);
        this.summaryGroupBox.Name = "summaryGroupBox";
        this.summaryGroupBox.Padding = new System.Windows.Forms.Padding(2);
        this.summaryGroupBox.Size = new System.Drawing.Size(241, 236);
        this.summaryGroupBox.TabIndex = 13;
        this.summaryGroupBox.TabStop = false;
        this.summaryGroupBox.Text = "Genel Durum";
        // 
        // movementValueLabel
        // 
        this.movementValueLabel.AutoSize = true;
        this.movementValueLabel.Location = new System.Drawing.Point(106, 76);
        this.movementValueLabel.Name = "movementValueLabel";
        this.movementValueLabel.Size = new System.Drawing.Size(0, 15);
        this.movementValueLabel.TabIndex = 17;
        // 
        // movementCaptionLabel
        // 
        this.movementCaptionLabel.AutoSize = true;
        this.movementCaptionLabel.Location = new System.Drawing.Point(5, 76);
        this.movementCaptionLabel.Name = "movementCaptionLabel";
        this.movementCaptionLabel.Size = new System.Drawing.Size(56, 15);
        this.movementCaptionLabel.TabIndex = 16;
        this.movementCaptionLabel.Text = "HAREKET";
        // 
        // netValueLabel
        // 
        this.netValueLabel.AutoSize = true;
        this.netValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.netValueLabel.Location = new System.Drawing.Point(127, 210);
        this.netValueLabel.Name = "netValueLabel";
        this.netValueLabel.Size = new System.Drawing.Size(0, 15);
        this.netValueLabel.TabIndex = 15;
        // 
        // netCaptionLabel
        // 
        this.netCaptionLabel.AutoSize = true;
        this.netCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.netCaptionLabel.Location = new System.Drawing.Point(35, 210);
        this.netCaptionLabel.Name = "netCaptionLabel";
        this.netCaptionLabel.Size = new System.Drawing.Size(35, 15);
        this.netCaptionLabel.TabIndex = 14;
        this.netCaptionLabel.Text = "NETS";
        // 
        // quickNetValueLabel
        // 
        this.quickNetValueLabel.AutoSize = true;
        this.quickNetValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.quickNetValueLabel.Location = new System.Drawing.Point(127, 166);
        this.quickNetValueLabel.Name = "quickNetValueLabel";
        this.quickNetValueLabel.Size = new System.Drawing.Size(0, 15);
        this.quickNetValueLabel.TabIndex = 13;
        // 
        // quickNetCaptionLabel
        // 
        this.quickNetCaptionLabel.AutoSize = true;
        this.quickNetCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.quickNetCaptionLabel.Location = new System.Drawing.Point(35, 166);
        this.quickNetCaptionLabel.Name = "quickNetCaptionLabel";
        this.quickNetCaptionLabel.Size = new System.Drawing.Size(56, 15);
        this.quickNetCaptionLabel.TabIndex = 12;
        this.quickNetCaptionLabel.Text = "HIZLISI";
        // 
        // salesValueLabel
        // 
        this.salesValueLabel.AutoSize = true;
        this.salesValueLabel.Location = new System.Drawing.Point(106, 142);
        this.salesValueLabel.Name = "salesValueLabel";
        this.salesValueLabel.Size = new System.Drawing.Size(0, 15);
        this.salesValueLabel.TabIndex = 11;
        // 
        // salesCaptionLabel
        // 
        this.salesCaptionLabel.AutoSize = true;
        this.salesCaptionLabel.Location = new System.Drawing.Point(5, 142);
        this.salesCaptionLabel.Name = "salesCaptionLabel";
        this.salesCaptionLabel.Size = new System.Drawing.Size(56, 15);
        this.salesCaptionLabel.TabIndex = 10;
        this.salesCaptionLabel.Text = "SATISLAR";
        // 
        // entriesValueLabel
        // 
        this.entriesValueLabel.AutoSize = true;
        this.entriesValueLabel.Location = new System.Drawing.Point(106, 127);
        this.entriesValueLabel.Name = "entriesValueLabel";
        this.entriesValueLabel.Size = new System.Drawing.Size(0, 15);
        this.entriesValueLabel.TabIndex = 9;
        // 
        // entriesCaptionLabel
        // 
        this.entriesCaptionLabel.AutoSize = true;
        this.entriesCaptionLabel.Location = new System.Drawing.Point(5, 127);
        this.entriesCaptionLabel.Name = "entriesCaptionLabel";
        this.entriesCaptionLabel.Size = new System.Drawing.Size(71, 15);
        this.entriesCaptionLabel.TabIndex = 8;
        this.entriesCaptionLabel.Text = "GIRISLER";
        // 
        // purchaseDueValueLabel
        // 
        this.purchaseDueValueLabel.AutoSize = true;
        this.purchaseDueValueLabel.Location = new System.Drawing.Point(106, 61);
        this.purchaseDueValueLabel.Name = "purchaseDueValueLabel";
        this.purchaseDueValueLabel.Size = new System.Drawing.Size(0, 15);
        this.purchaseDueValueLabel.TabIndex = 7;
        // 
        // purchaseDueCaptionLabel
        // 
        this.purchaseDueCaptionLabel.AutoSize = true;
        this.purchaseDueCaptionLabel.Location = new System.Drawing.Point(5, 61);
        this.purchaseDueCaptionLabel.Name = "purchaseDueCaptionLabel";
        this.purchaseDueCaptionLabel.Size = new System.Drawing.Size(97, 15);
        this.purchaseDueCaptionLabel.TabIndex = 6;
        this.purchaseDueCaptionLabel.Text = "ALIS  - VADESI";
        // 
        // currentNetValueLabel
        // 
        this.currentNetValueLabel.AutoSize = true;
        this.currentNetValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.currentNetValueLabel.Location = new System.Drawing.Point(125, 100);
        this.currentNetValueLabel.Name = "currentNetValueLabel";
        this.currentNetValueLabel.Size = new System.Drawing.Size(0, 15);
        this.currentNetValueLabel.TabIndex = 5;
        // 
        // currentNetCaptionLabel
        // 
        this.currentNetCaptionLabel.AutoSize = true;
        this.currentNetCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.currentNetCaptionLabel.Location = new System.Drawing.Point(33, 100);
        this.currentNetCaptionLabel.Name = "currentNetCaptionLabel";
        this.currentNetCaptionLabel.Size = new System.Drawing.Size(69, 15);
        this.currentNetCaptionLabel.TabIndex = 4;
        this.currentNetCaptionLabel.Text = "CARI NET";
        // 
        // purchasesValueLabel
        // 
        this.purchasesValueLabel.AutoSize = true;
        this.purchasesValueLabel.Location = new System.Drawing.Point(106, 41);
        this.purchasesValueLabel.Name = "purchasesValueLabel";
        this.purchasesValueLabel.Size = new System.Drawing.Size(0, 15);
        this.purchasesValueLabel.TabIndex = 3;
        // 
        // purchasesCaptionLabel
        // 
        this.purchasesCaptionLabel.AutoSize = true;
        this.purchasesCaptionLabel.Location = new System.Drawing.Point(5, 41);
        this.purchasesCaptionLabel.Name = "purchasesCaptionLabel";
        this.purchasesCaptionLabel.Size = new System.Drawing.Size(64, 15);
        this.purchasesCaptionLabel.TabIndex = 2;
        this.purchasesCaptionLabel.Text = "ALISLAR";
        // 
        // salesDueValueLabel
        // 
        this.salesDueValueLabel.AutoSize = true;
        this.salesDueValueLabel.Location = new System.Drawing.Point(106, 26);
        this.salesDueValueLabel.Name = "salesDueValueLabel";
        this.salesDueValueLabel.Size = new System.Drawing.Size(0, 15);
        this.salesDueValueLabel.TabIndex = 1;
        // 
        // salesDueCaptionLabel
        // 
        this.salesDueCaptionLabel.AutoSize = true;
        this.salesDueCaptionLabel.Location = new System.Drawing.Point(5, 26);
        this.salesDueCaptionLabel.Name = "salesDueCaptionLabel";
        this.salesDueCaptionLabel.Size = new System.Drawing.Size(82, 15);
        this.salesDueCaptionLabel.TabIndex = 0;
        this.salesDueCaptionLabel.Text = "SATIS - VADESI";
        // 
        // printButton
        // 
        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("oj.Image")));
        this.printButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.printButton.Location = new System.Drawing.Point(666, 15);
        this.printButton.Name = "printButton";
        this.printButton.Size = new System.Drawing.Size(75, 23);
        this.printButton.TabIndex = 14;
        this.printButton.Text = "Yazdır";
        this.printButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.printButton.UseVisualStyleBackColor = true;
        this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
        // 
        // ReportForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.BackColor = System.Drawing.Color.LightBlue;
        this.ClientSize = new System.Drawing.Size(1028, 609);
        this.Controls.Add(this.printButton);
        this.Controls.Add(this.summaryGroupBox);
        this.Controls.Add(this.dateLabel);
        this.Controls.Add(this.endDatePicker);
        this.Controls.Add(this.startDatePicker);
        this.Controls.Add(this.recordsGrid);
        this.Controls.Add(this.showButton);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Margin = new System.Windows.Forms.Padding(2);
        this.Name = "ReportForm2";
        this.Text = "Mali Durum";
        this.Load += new System.EventHandler(this.ReportForm2_Load);
        ((System.ComponentModel.ISupportInitialize)(this.recordsGrid)).EndInit();
        this.summaryGroupBox.ResumeLayout(false);
        this.summaryGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
