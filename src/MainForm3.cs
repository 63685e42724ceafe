/*
 * Main window of the program: a menu strip whose items each build a new form on click and show it.
 * It also owns the OleDbConnection, built from the selected source name, that the other screens
 * use. Closing it exits the application.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Calmelio_Ön_Muhasebe;

public sealed class MainForm3 : Form
{
    // Every screen creates one of these for its connection, so the constructor builds no other form.
    public OleDbConnection Connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + MainForm.SelectedSource + ".bgn");
    private MenuStrip mainMenu;
    private IContainer components = null;

    public MainForm3()
    {
        InitializeComponent();
    }

    private static ToolStripMenuItem SubMenu(string text, params ToolStripItem[] items)
    {
        ToolStripMenuItem menu = new ToolStripMenuItem(text);
        menu.DropDownItems.AddRange(items);
        return menu;
    }

    /// <summary>
    /// The factory runs on every click, so each click opens a fresh, modeless window rather than
    /// reusing one.
    /// </summary>
    private static ToolStripMenuItem ScreenItem(string text, Func<Form> open)
    {
        return new ToolStripMenuItem(text, null, delegate { open().Show(); });
    }

    /// <summary>
    /// The report window is not built here; it opens only when a customer is double-clicked in the
    /// chooser, with that customer's id passed as text.
    /// </summary>
    private static Form ChooseCustomerForReport()
    {
        MainForm2 chooser = new MainForm2();
        chooser.AddPageChosenHandler(delegate (int id) { new ReportForm(id.ToString()).Show(); });
        return chooser;
    }

    private static Form AddDialog()
    {
        AddForm form = new AddForm();
        form.AddAddedListener(delegate { });
        return form;
    }

    private static Form SaveDialog()
    {
        SaveForm form = new SaveForm();
        form.AddSavedListener(delegate { });
        return form;
    }

    private void MainForm3_FormClosed(object sender, FormClosedEventArgs e)
    {
        // The login window stays hidden, so closing the main window ends the program.
        Application.Exit();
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
        this.mainMenu = new MenuStrip();
        this.mainMenu.SuspendLayout();
        this.SuspendLayout();
        this.mainMenu.Items.AddRange(new ToolStripItem[] {
            SubMenu("Faturalar",
                ScreenItem("Fatura (Stoğa Ekleyen)", () => new InvoiceForm()),
                ScreenItem(StringLookup.ara(239762768), () => new InvoiceForm2(-1, StringLookup.ara(239762768))),
                ScreenItem(StringLookup.ara(239762800), () => new InvoiceForm2(-1, StringLookup.ara(239762800))),
                ScreenItem(StringLookup.ara(239762755), () => new InvoiceForm2(-1, StringLookup.ara(239762755))),
                ScreenItem(StringLookup.ara(239763453), () => new InvoiceForm2(-1, StringLookup.ara(239763453))),
                ScreenItem("Fatura (Stoktan Düşen)", () => new InvoiceForm3()),
                ScreenItem("Satış Raporu", () => new SalesReportForm())),
            SubMenu("Kasa",
                ScreenItem(StringLookup.ara(239755718), () => new TransactionForm(StringLookup.ara(239755718), -1)),
                ScreenItem(StringLookup.ara(239755672), () => new TransactionForm(StringLookup.ara(239755672), -1)),
                ScreenItem(StringLookup.ara(239755689), () => new TransactionForm(StringLookup.ara(239755689), -1)),
                ScreenItem(StringLookup.ara(239755617), () => new TransactionForm(StringLookup.ara(239755617), -1)),
                ScreenItem("Kasa Kayıtları", () => new RecordsForm())),
            SubMenu("Çekler",
                ScreenItem("Alınan Çek", () => new AccountForm("ALINAN", -1)),
                ScreenItem("Verilen Çek", () => new AccountForm("VERILEN", -1))),
            SubMenu("Cari ve Muhasebe",
                ScreenItem("Cari Hesap Arama", () => new RecordSearchForm()),
                ScreenItem("Muhasebe Fişleri", () => new RecordsForm2()),
                ScreenItem("Müşteri Ekstresi", ChooseCustomerForReport),
                ScreenItem("Mali Durum", () => new ReportForm2()),
                ScreenItem("Sorgular", () => new DataQueryForm())),
            SubMenu("Araçlar",
                ScreenItem("Firma İşlemleri", () => new DatabaseManagerForm()),
                ScreenItem("Ekle", AddDialog),
                ScreenItem("Kaydet", SaveDialog),
                ScreenItem("Güncelleme", () => new UpdateForm()))});
        this.mainMenu.Location = new Point(0, 0);
        this.mainMenu.Name = "mainMenu";
        this.mainMenu.Size = new Size(800, 24);
        this.mainMenu.TabIndex = 0;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.RoyalBlue;
        this.ClientSize = new Size(800, 500);
        this.Controls.Add(this.mainMenu);
        this.MainMenuStrip = this.mainMenu;
        this.Name = "MainForm3";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Ön Muhasebe";
        this.FormClosed += new FormClosedEventHandler(this.MainForm3_FormClosed);
        this.mainMenu.ResumeLayout(false);
        this.mainMenu.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
