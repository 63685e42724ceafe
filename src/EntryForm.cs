/*
 * Read-only view of one accounting slip. On load, the window title takes the slip kind. The
 * MUHASEBEFISI row with the given ID fills the two-line header label. The MUHASEBEHAREKETLERI
 * lines whose ISLEMID matches fill the grid. One connection open spans both queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

public sealed class EntryForm : Form
{
    private string entryKind;
    private int entryId;
    private MainForm3 database = new MainForm3();
    private Label headerLabel;
    private DataGridView linesGrid;
    private IContainer components = null;

    public EntryForm(string kind, int id)
    {
        this.entryKind = kind;
        this.entryId = id;
        InitializeComponent();
    }

    private void EntryForm_Load(object sender, EventArgs e)
    {
        this.Text = "Muhasebe Fişi (" + entryKind + ")";
        database.Connection.Open();
        OleDbCommand command = new OleDbCommand("SELECT * FROM MUHASEBEFISI WHERE ID = ?", database.Connection);
        command.Parameters.AddWithValue("?", entryId);
        OleDbDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
            headerLabel.Text = reader["TARIH"] + "   " + reader["ACIKLAMA"] + "   Tutar: " + reader["TUTAR"]
                + "\r\nBorçlu: " + reader["BORCLU"] + "   Alacaklı: " + reader["ALACAKLI"] + "   " + reader["FISCINS"];
        }
        reader.Close();
        OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT HESAPADI, BORC, ALACAK FROM MUHASEBEHAREKETLERI WHERE ISLEMID = ?", database.Connection);
        adapter.SelectCommand.Parameters.AddWithValue("?", entryId);
        DataTable table = new DataTable();
        // The connection is already open, so Fill leaves it open; the Close below is what ends it.
        adapter.Fill(table);
        database.Connection.Close();
        linesGrid.DataSource = table;
        // Indexes 0 to 2 follow the SELECT list order HESAPADI, BORC, ALACAK; the grid generates
        // its columns from the table, so changing that list shifts these captions.
        linesGrid.Columns[0].HeaderText = "Hesap";
        linesGrid.Columns[1].HeaderText = "Borç";
        linesGrid.Columns[2].HeaderText = "Alacak";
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
        this.headerLabel = new Label();
        this.linesGrid = new DataGridView();
        ((ISupportInitialize)this.linesGrid).BeginInit();
        this.SuspendLayout();
        this.headerLabel.AutoSize = true;
        this.headerLabel.Location = new Point(12, 12);
        this.headerLabel.Name = "headerLabel";
        this.linesGrid.AllowUserToAddRows = false;
        this.linesGrid.AllowUserToDeleteRows = false;
        this.linesGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.linesGrid.BackgroundColor = Color.LightBlue;
        this.linesGrid.Location = new Point(12, 55);
        this.linesGrid.Name = "linesGrid";
        this.linesGrid.ReadOnly = true;
        this.linesGrid.Size = new Size(560, 290);
        this.linesGrid.TabIndex = 0;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.GradientActiveCaption;
        this.ClientSize = new Size(584, 357);
        this.Controls.Add(this.linesGrid);
        this.Controls.Add(this.headerLabel);
        this.Name = "EntryForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Muhasebe Fişi";
        this.Load += new EventHandler(this.EntryForm_Load);
        ((ISupportInitialize)this.linesGrid).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
