/*
 * Customer picker. On load, every Müşteriler row fills a read-only grid. Double-clicking a data
 * row passes the value of its first cell, as an int, to every handler registered through
 * AddPageChosenHandler, and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

public sealed class MainForm2 : Form
{
    public delegate void PageChosenHandler(int id);

    private PageChosenHandler pageChosen;
    private MainForm3 database = new MainForm3();
    private DataGridView customersGrid;
    private Label hintLabel;
    private IContainer components = null;

    public MainForm2()
    {
        InitializeComponent();
    }

    public void AddPageChosenHandler(PageChosenHandler handler)
    {
        // Handlers combine with +=, so each registered one runs, in the order added.
        pageChosen += handler;
    }

    private void MainForm2_Load(object sender, EventArgs e)
    {
        DataTable table = new DataTable();
        OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM Müşteriler", database.Connection);
        // The connection is closed here, so Fill opens it and closes it again itself.
        adapter.Fill(table);
        customersGrid.DataSource = table;
    }

    private void customersGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // A double-click on the column header arrives with RowIndex -1.
        if (e.RowIndex < 0)
            return;
        // At least one handler must be registered before this runs, since the delegate is called
        // without a null check. The first column must hold a value Convert.ToInt32 accepts.
        pageChosen(Convert.ToInt32(customersGrid.Rows[e.RowIndex].Cells[0].Value));
        this.Close();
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
        this.customersGrid = new DataGridView();
        this.hintLabel = new Label();
        ((ISupportInitialize)this.customersGrid).BeginInit();
        this.SuspendLayout();
        this.customersGrid.AllowUserToAddRows = false;
        this.customersGrid.AllowUserToDeleteRows = false;
        this.customersGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.customersGrid.BackgroundColor = Color.LightBlue;
        this.customersGrid.Location = new Point(12, 32);
        this.customersGrid.MultiSelect = false;
        this.customersGrid.Name = "customersGrid";
        this.customersGrid.ReadOnly = true;
        this.customersGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.customersGrid.Size = new Size(460, 317);
        this.customersGrid.TabIndex = 0;
        this.customersGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.customersGrid_CellDoubleClick);
        this.hintLabel.AutoSize = true;
        this.hintLabel.Location = new Point(12, 9);
        this.hintLabel.Name = "hintLabel";
        this.hintLabel.Text = "Seçmek için müşteriye çift tıklayın.";
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(484, 361);
        this.Controls.Add(this.hintLabel);
        this.Controls.Add(this.customersGrid);
        this.Name = "MainForm2";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Müşteri Seçimi";
        this.Load += new EventHandler(this.MainForm2_Load);
        ((ISupportInitialize)this.customersGrid).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
