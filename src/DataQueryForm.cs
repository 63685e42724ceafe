using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;

public sealed class DataQueryForm : Form
{
    String Sorgu;
    MainForm3 DB = new MainForm3();
    PrintDocument document = new PrintDocument();    
    private DataTable dt = new DataTable();
    int k;
    int g;
    Font Reg;
    Point Nokta;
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
    private TextBox aciTarih;
    private TextBox kapatTarih;
    private TextBox bas;
    private TextBox bit;
    private Label iL;
    private Label iLçe;
    private Label adres;
    private Label eposta;

    public DataQueryForm()
    {
        InitializeComponent();
        document.PrintPage += new PrintPageEventHandler(this.document_PrintPage);
    }

    private void button3_Click(object sender, EventArgs e)
    {
        if (checkBox1.Checked) Sorgu = textBox1.Text; else if (comboBox1.Text != string.Empty) { Sorgu = Cari(comboBox1.Text); } else return;
        Sorgu = Sorgu.Replace("KoyUcret1", aciTarih.Text);
        Sorgu = Sorgu.Replace("KoyUcret2", kapatTarih.Text);
        Sorgu = Sorgu.Replace("KoyUcret3", bas.Text);
        Sorgu = Sorgu.Replace("KoyUcret4", bit.Text);
        try
        {
            OleDbDataAdapter da = new OleDbDataAdapter(Sorgu, DB.Connection);
            DataTable dt = new DataTable();
            da.Fill(dt);
            dataGridView1.DataSource = dt;
        }
        catch (Exception t) { MessageBox.Show(t.Message); }
    }

    private void button2_Click(object sender, EventArgs e)
    {
        NoteForm f = new NoteForm();
        f.Show();
        this.Close();
    }

    private void RaporSatisSrgl_Load(object sender, EventArgs e)
    {
        OleDbDataAdapter a = new OleDbDataAdapter(@"SELECT Unvan From BilgiAyar", DB.Connection);
        a.Fill(dt);
        foreach (DataRow dr in dt.Rows)
        {
            comboBox1.Items.Add(dr["Unvan"].ToString());
        }
    }

    string Cari(string I)
    {
        DB.Connection.Open();
        OleDbCommand baglan = new OleDbCommand(@"SELECT Sorgu FROM Sorgular WHERE Ad=?", DB.Connection);
        baglan.Parameters.AddWithValue("@Ad", I);
        string sonucc = Convert.ToString(baglan.ExecuteScalar());
        DB.Connection.Close();
        return sonucc.Replace("İ", "'");
    }

    void cariAc(string I)
    {
        DB.Connection.Open();
        OleDbCommand baglan = new OleDbCommand(@"SELECT * From BilgiAyar WHERE Unvan=?", DB.Connection);
        baglan.Parameters.AddWithValue("@Unvan", I);

        OleDbDataReader dr = baglan.ExecuteReader();
        while (dr.Read())
        {

            iL.Text = dr["KoyUcret1"].ToString();
            iLçe.Text = dr["KoyUcret2"].ToString();
            adres.Text = dr["KoyUcret3"].ToString();
            eposta.Text = dr["KoyUcret4"].ToString();
        }
        dr.Close();
        DB.Connection.Close();
    }

    private void button1_Click(object sender, EventArgs e)
    {
        k = 0;
        PrintDialog dd = new PrintDialog();
        dd.Document = document;
        if (dd.ShowDialog() == DialogResult.OK)
            document.Print();
    }

    private void document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
        Font fs0 = new Font("Microsoft Sans Serif", 8);
        Font f = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
        Font ff = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        System.Drawing.Brush brush = System.Drawing.Brushes.Black;
        int Height = e.MarginBounds.Bottom;
        int Width = e.PageBounds.Size.Width;
        int ColumnCount = this.dataGridView1.ColumnCount;
        Nokta.X = 30;
        Nokta.Y = 30;
        e.Graphics.DrawString(comboBox1.Text, ff, brush, Nokta);
        Nokta.Y = Nokta.Y + 30;
        g = 0;
        for (int j = 0; j < ColumnCount; j++)
        {
            e.Graphics.DrawString(dataGridView1.Columns[j].HeaderText.Replace("'", string.Empty), ff, brush, Nokta);
            Nokta.X = Nokta.X + dataGridView1.Columns[j].Width;
        }
        Nokta.X = 30;
        Nokta.Y = 85;
        while (Nokta.Y < Height && k < dataGridView1.RowCount)
        {
            if (Reg != fs0) Reg = fs0; else Reg = f;
            for (g = 0; g < ColumnCount; g++)
            {
                e.Graphics.DrawString(this.dataGridView1.Rows[k].Cells[g].FormattedValue.ToString(), Reg, brush, Nokta);
                Nokta.X = Nokta.X + dataGridView1.Columns[g].Width;
            }
            Nokta.X = 30;
            Nokta.Y = Nokta.Y + 25;
            k++;
        }
        e.HasMorePages = k < dataGridView1.RowCount;
        fs0.Dispose();
        f.Dispose();
        ff.Dispose();
    }

    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    private void comboBox_TextChanged(object sender, EventArgs e)
    {
        cariAc(comboBox1.Text);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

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
        this.aciTarih = new TextBox();
        this.kapatTarih = new TextBox();
        this.bas = new TextBox();
        this.bit = new TextBox();
        this.iL = new Label();
        this.iLçe = new Label();
        this.adres = new Label();
        this.eposta = new Label();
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
        // aciTarih
        this.aciTarih.Location = new Point(647, 8);
        this.aciTarih.Name = "KoyUcret1";
        this.aciTarih.Size = new Size(166, 20);
        this.aciTarih.TabIndex = 15;
        // kapatTarih
        this.kapatTarih.Location = new Point(647, 34);
        this.kapatTarih.Name = "KoyUcret2";
        this.kapatTarih.Size = new Size(166, 20);
        this.kapatTarih.TabIndex = 16;
        // bas
        this.bas.Location = new Point(647, 60);
        this.bas.Name = "KoyUcret3";
        this.bas.Size = new Size(166, 20);
        this.bas.TabIndex = 17;
        // bit
        this.bit.Location = new Point(647, 86);
        this.bit.Name = "KoyUcret4";
        this.bit.Size = new Size(166, 20);
        this.bit.TabIndex = 18;
        // iL
        this.iL.AutoSize = true;
        this.iL.Location = new Point(551, 11);
        this.iL.Name = StringLookup.ara(239745505);
        this.iL.Size = new Size(37, 13);
        this.iL.TabIndex = 19;
        this.iL.Text = StringLookup.ara(239750087);
        // iLçe
        this.iLçe.AutoSize = true;
        this.iLçe.Location = new Point(551, 34);
        this.iLçe.Name = StringLookup.ara(239745430);
        this.iLçe.Size = new Size(37, 13);
        this.iLçe.TabIndex = 20;
        this.iLçe.Text = StringLookup.ara(239750120);
        // adres
        this.adres.AutoSize = true;
        this.adres.Location = new Point(551, 63);
        this.adres.Name = StringLookup.ara(239745415);
        this.adres.Size = new Size(37, 13);
        this.adres.TabIndex = 21;
        this.adres.Text = StringLookup.ara(239750028);
        // eposta
        this.eposta.AutoSize = true;
        this.eposta.Location = new Point(551, 89);
        this.eposta.Name = StringLookup.ara(239745460);
        this.eposta.Size = new Size(37, 13);
        this.eposta.TabIndex = 22;
        this.eposta.Text = StringLookup.ara(239750048);
        // DataQueryForm
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.ClientSize = new Size(1012, 673);
        this.Controls.Add(this.eposta);
        this.Controls.Add(this.adres);
        this.Controls.Add(this.iLçe);
        this.Controls.Add(this.iL);
        this.Controls.Add(this.bit);
        this.Controls.Add(this.bas);
        this.Controls.Add(this.kapatTarih);
        this.Controls.Add(this.aciTarih);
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
        this.Load += new EventHandler(this.RaporSatisSrgl_Load);
        ((ISupportInitialize)(this.dataGridView1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
