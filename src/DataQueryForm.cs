/*
 * A query screen that runs either typed SQL or a saved query picked by name, fills a grid with the
 * result and can print that grid. Before a query runs, the tokens KoyUcret1 to KoyUcret4 in its
 * text are replaced by the four value boxes. Choosing a name also loads the captions for those
 * boxes from the same settings row. All database work goes through the connection of the shared
 * database object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;

public sealed class DataQueryForm : Form
{
    String query;
    MainForm3 database = new MainForm3();
    PrintDocument document = new PrintDocument();    
    private DataTable dt = new DataTable();
    /// <summary>
    /// Index of the next grid row to print; it carries across PrintPage calls so each page
    /// continues where the last one stopped.
    /// </summary>
    int printRowIndex;
    int printColumnIndex;
    /// <summary>
    /// Font of the last printed row, kept so rows can alternate between regular and bold.
    /// </summary>
    Font rowFont;
    Point printPosition;
    private IContainer components = null;

    private ComboBox comboBox1;
    private Button button3;
    private Button button2;
    private DataGridView dataGridView1;
    private TextBox textBox1;
    private CheckBox checkBox1;
    private Label label1;
    private Button button1;
    private Label label2;
    private TextBox value1TextBox;
    private TextBox value2TextBox;
    private TextBox value3TextBox;
    private TextBox value4TextBox;
    private Label caption1Label;
    private Label caption2Label;
    private Label caption3Label;
    private Label caption4Label;

    public DataQueryForm()
    {
        InitializeComponent();
        document.PrintPage += new PrintPageEventHandler(this.document_PrintPage);
    }

    private void button3_Click(object sender, EventArgs e)
    {
        // A checked box means the typed text wins over the saved query; with neither available,
        // nothing runs and the grid keeps its data.
        if (checkBox1.Checked) query = textBox1.Text; else if (comboBox1.Text != string.Empty) { query = ReadSavedQuery(comboBox1.Text); } else return;
        // Plain text substitution: the box text goes into the SQL exactly as typed.
        query = query.Replace("KoyUcret1", value1TextBox.Text);
        query = query.Replace("KoyUcret2", value2TextBox.Text);
        query = query.Replace("KoyUcret3", value3TextBox.Text);
        query = query.Replace("KoyUcret4", value4TextBox.Text);
        try
        {
            // Fill opens and closes the connection itself when it is closed, so no explicit Open
            // is needed here; any failure is shown as a message and the grid stays unchanged.
            OleDbDataAdapter adapter = new OleDbDataAdapter(query, database.Connection);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            dataGridView1.DataSource = dt;
        }
        catch (Exception ex) { MessageBox.Show(ex.Message); }
    }

    private void button2_Click(object sender, EventArgs e)
    {
        NoteForm noteForm = new NoteForm();
        noteForm.Show();
        this.Close();
    }

    private void DataQueryForm_Load(object sender, EventArgs e)
    {
        OleDbDataAdapter adapter = new OleDbDataAdapter(@"SELECT Unvan From BilgiAyar", database.Connection);
        adapter.Fill(dt);
        foreach (DataRow dr in dt.Rows)
        {
            comboBox1.Items.Add(dr["Unvan"].ToString());
        }
    }

    string ReadSavedQuery(string name)
    {
        // Unlike Fill, ExecuteScalar needs an open connection, so it is opened and closed around
        // the command.
        database.Connection.Open();
        OleDbCommand command = new OleDbCommand(@"SELECT Sorgu FROM Sorgular WHERE Ad=?", database.Connection);
        command.Parameters.AddWithValue("@Ad", name);
        // No matching row gives null and a database null gives DBNull; Convert.ToString turns both
        // into an empty string.
        string result = Convert.ToString(command.ExecuteScalar());
        database.Connection.Close();
        return result.Replace("İ", "'");
    }

    void LoadCaptions(string name)
    {
        database.Connection.Open();
        OleDbCommand command = new OleDbCommand(@"SELECT * From BilgiAyar WHERE Unvan=?", database.Connection);
        command.Parameters.AddWithValue("@Unvan", name);

        OleDbDataReader dr = command.ExecuteReader();
        // Every matching row overwrites the labels, so the last row wins; with no match the labels
        // keep their earlier text.
        while (dr.Read())
        {

            caption1Label.Text = dr["KoyUcret1"].ToString();
            caption2Label.Text = dr["KoyUcret2"].ToString();
            caption3Label.Text = dr["KoyUcret3"].ToString();
            caption4Label.Text = dr["KoyUcret4"].ToString();
        }
        dr.Close();
        database.Connection.Close();
    }

    private void button1_Click(object sender, EventArgs e)
    {
        // Resetting here restarts printing at the first row for each new print job.
        printRowIndex = 0;
        PrintDialog printDialog = new PrintDialog();
        printDialog.Document = document;
        if (printDialog.ShowDialog() == DialogResult.OK)
            document.Print();
    }

    private void document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
        Font regularFont = new Font("Microsoft Sans Serif", 8);
        Font boldFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
        Font headerFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        System.Drawing.Brush brush = System.Drawing.Brushes.Black;
        int pageBottom = e.MarginBounds.Bottom;
        int pageWidth = e.PageBounds.Size.Width;
        int columnCount = this.dataGridView1.ColumnCount;
        printPosition.X = 30;
        printPosition.Y = 30;
        e.Graphics.DrawString(comboBox1.Text, headerFont, brush, printPosition);
        printPosition.Y = printPosition.Y + 30;
        printColumnIndex = 0;
        for (int j = 0; j < columnCount; j++)
        {
            e.Graphics.DrawString(dataGridView1.Columns[j].HeaderText.Replace("'", string.Empty), headerFont, brush, printPosition);
            printPosition.X = printPosition.X + dataGridView1.Columns[j].Width;
        }
        printPosition.X = 30;
        printPosition.Y = 85;
        // Rows start at Y=85 and step 25 down while Y is above the bottom margin. For example,
        // with a bottom of 1000, rows print at Y=85 through 985, which is 37 rows.
        while (printPosition.Y < pageBottom && printRowIndex < dataGridView1.RowCount)
        {
            // The fonts are created anew on each page, so the first row of every page is regular,
            // then rows alternate bold and regular.
            if (rowFont != regularFont) rowFont = regularFont; else rowFont = boldFont;
            for (printColumnIndex = 0; printColumnIndex < columnCount; printColumnIndex++)
            {
                e.Graphics.DrawString(this.dataGridView1.Rows[printRowIndex].Cells[printColumnIndex].FormattedValue.ToString(), rowFont, brush, printPosition);
                printPosition.X = printPosition.X + dataGridView1.Columns[printColumnIndex].Width;
            }
            printPosition.X = 30;
            printPosition.Y = printPosition.Y + 25;
            printRowIndex++;
        }
        // Asking for another page makes the printer call this handler again, continuing from
        // printRowIndex.
        e.HasMorePages = printRowIndex < dataGridView1.RowCount;
        regularFont.Dispose();
        boldFont.Dispose();
        headerFont.Dispose();
    }

    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    private void comboBox_TextChanged(object sender, EventArgs e)
    {
        // This runs on every text change, typing included, so captions follow whatever name is
        // currently in the box.
        LoadCaptions(comboBox1.Text);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The value boxes carry the same names as the tokens the query text replaces.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DataQueryForm));
        this.comboBox1 = new ComboBox();
        this.button3 = new Button();
        this.button2 = new Button();
        this.dataGridView1 = new DataGridView();
        this.textBox1 = new TextBox();
        this.checkBox1 = new CheckBox();
        this.label1 = new Label();
        this.button1 = new Button();
        this.label2 = new Label();
        this.value1TextBox = new TextBox();
        this.value2TextBox = new TextBox();
        this.value3TextBox = new TextBox();
        this.value4TextBox = new TextBox();
        this.caption1Label = new Label();
        this.caption2Label = new Label();
        this.caption3Label = new Label();
        this.caption4Label = new Label();
        ((ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.SuspendLayout();
        // comboBox1
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Location = new Point(101, 98);
        this.comboBox1.Margin = new Padding(2);
        this.comboBox1.Name = StringLookup.ara(239750533);
        this.comboBox1.Size = new Size(215, 21);
        this.comboBox1.TabIndex = 1;
        this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
        this.comboBox1.TextChanged += new EventHandler(this.comboBox_TextChanged);
        // button3
        this.button3.Location = new Point(361, 89);
        this.button3.Margin = new Padding(2);
        this.button3.Name = StringLookup.ara(239758991);
        this.button3.Size = new Size(60, 30);
        this.button3.TabIndex = 2;
        this.button3.Text = StringLookup.ara(239745111);
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new EventHandler(this.button3_Click);
        // button2
        this.button2.Location = new Point(859, 77);
        this.button2.Margin = new Padding(2);
        this.button2.Name = StringLookup.ara(239759082);
        this.button2.Size = new Size(115, 37);
        this.button2.TabIndex = 3;
        this.button2.Text = StringLookup.ara(239745092);
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.button2_Click);
        // dataGridView1
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToOrderColumns = true;
        this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.dataGridView1.BackgroundColor = SystemColors.ActiveBorder;
        this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Location = new Point(11, 143);
        this.dataGridView1.Margin = new Padding(2);
        this.dataGridView1.Name = StringLookup.ara(239762205);
        this.dataGridView1.ReadOnly = true;
        this.dataGridView1.RowTemplate.Height = 24;
        this.dataGridView1.Size = new Size(990, 519);
        this.dataGridView1.TabIndex = 4;
        // textBox1
        this.textBox1.Location = new Point(100, 9);
        this.textBox1.Multiline = true;
        this.textBox1.Name = StringLookup.ara(239762033);
        this.textBox1.Size = new Size(428, 75);
        this.textBox1.TabIndex = 5;
        // checkBox1
        this.checkBox1.AutoSize = true;
        this.checkBox1.Location = new Point(12, 15);
        this.checkBox1.Name = StringLookup.ara(239751407);
        this.checkBox1.Size = new Size(69, 17);
        this.checkBox1.TabIndex = 7;
        this.checkBox1.Text = StringLookup.ara(239749645);
        this.checkBox1.UseVisualStyleBackColor = true;
        // label1
        this.label1.AutoSize = true;
        this.label1.Location = new Point(13, 101);
        this.label1.Name = StringLookup.ara(239759152);
        this.label1.Size = new Size(85, 13);
        this.label1.TabIndex = 12;
        this.label1.Text = StringLookup.ara(239745129);
        // button1
        this.button1.Image = (Image)resources.GetObject(StringLookup.ara(239745031));
        this.button1.ImageAlign = ContentAlignment.MiddleLeft;
        this.button1.Location = new Point(895, 3);
        this.button1.Name = StringLookup.ara(239758477);
        this.button1.Size = new Size(79, 30);
        this.button1.TabIndex = 13;
        this.button1.Text = StringLookup.ara(239746747);
        this.button1.TextAlign = ContentAlignment.MiddleRight;
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);
        // label2
        this.label2.AutoSize = true;
        this.label2.Location = new Point(42, 128);
        this.label2.Margin = new Padding(2, 0, 2, 0);
        this.label2.Name = StringLookup.ara(239759123);
        this.label2.Size = new Size(615, 13);
        this.label2.TabIndex = 14;
        this.label2.Text = StringLookup.ara(239745075);
        // value1TextBox
        this.value1TextBox.Location = new Point(647, 8);
        this.value1TextBox.Name = "KoyUcret1";
        this.value1TextBox.Size = new Size(166, 20);
        this.value1TextBox.TabIndex = 15;
        // value2TextBox
        this.value2TextBox.Location = new Point(647, 34);
        this.value2TextBox.Name = "KoyUcret2";
        this.value2TextBox.Size = new Size(166, 20);
        this.value2TextBox.TabIndex = 16;
        // value3TextBox
        this.value3TextBox.Location = new Point(647, 60);
        this.value3TextBox.Name = "KoyUcret3";
        this.value3TextBox.Size = new Size(166, 20);
        this.value3TextBox.TabIndex = 17;
        // value4TextBox
        this.value4TextBox.Location = new Point(647, 86);
        this.value4TextBox.Name = "KoyUcret4";
        this.value4TextBox.Size = new Size(166, 20);
        this.value4TextBox.TabIndex = 18;
        // caption1Label
        this.caption1Label.AutoSize = true;
        this.caption1Label.Location = new Point(551, 11);
        this.caption1Label.Name = StringLookup.ara(239745505);
        this.caption1Label.Size = new Size(37, 13);
        this.caption1Label.TabIndex = 19;
        this.caption1Label.Text = StringLookup.ara(239750087);
        // caption2Label
        this.caption2Label.AutoSize = true;
        this.caption2Label.Location = new Point(551, 34);
        this.caption2Label.Name = StringLookup.ara(239745430);
        this.caption2Label.Size = new Size(37, 13);
        this.caption2Label.TabIndex = 20;
        this.caption2Label.Text = StringLookup.ara(239750120);
        // caption3Label
        this.caption3Label.AutoSize = true;
        this.caption3Label.Location = new Point(551, 63);
        this.caption3Label.Name = StringLookup.ara(239745415);
        this.caption3Label.Size = new Size(37, 13);
        this.caption3Label.TabIndex = 21;
        this.caption3Label.Text = StringLookup.ara(239750028);
        // caption4Label
        this.caption4Label.AutoSize = true;
        this.caption4Label.Location = new Point(551, 89);
        this.caption4Label.Name = StringLookup.ara(239745460);
        this.caption4Label.Size = new Size(37, 13);
        this.caption4Label.TabIndex = 22;
        this.caption4Label.Text = StringLookup.ara(239750048);
        // DataQueryForm
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.ClientSize = new Size(1012, 673);
        this.Controls.Add(this.caption4Label);
        this.Controls.Add(this.caption3Label);
        this.Controls.Add(this.caption2Label);
        this.Controls.Add(this.caption1Label);
        this.Controls.Add(this.value4TextBox);
        this.Controls.Add(this.value3TextBox);
        this.Controls.Add(this.value2TextBox);
        this.Controls.Add(this.value1TextBox);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.checkBox1);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.dataGridView1);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button3);
        this.Controls.Add(this.comboBox1);
        this.Icon = (Icon)resources.GetObject(StringLookup.ara(239758500));
        this.Margin = new Padding(2);
        this.Name = StringLookup.ara(239745445);
        this.Text = StringLookup.ara(239762583);
        this.Load += new EventHandler(this.DataQueryForm_Load);
        ((ISupportInitialize)(this.dataGridView1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
