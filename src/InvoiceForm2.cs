/*
 * A Windows Forms window for entering, saving, reversing and printing one invoice of a given type
 * against an OLE DB database. The constructor takes an invoice id, where -1 means a new invoice,
 * and a type string. On load the form either reads the stored header, items and customer for that
 * id or starts with one empty row. Customer and product picks come back from dialog forms through
 * SetCustomer and SetProduct; LoadProduct prices a row and CalculateTotals sums the grid into the
 * total labels. Save writes the header, then the items with their stock changes, then a customer
 * movement and balance, after first undoing a stored invoice through ReverseInvoice; printing
 * reads coordinates for the chosen layout and draws the fields page by page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

public sealed class InvoiceForm2 : Form
{
    private DataGridView dataGridView1;
    private TextBox txtCustomerId;
    private Label lblCustomerIdCaption;
    private Button btnChooseCustomer;
    private Label lblCustomerCodeCaption;
    private Label lblCustomerCode;
    private Label lblInfo1Caption;
    private Label lblInfo2Caption;
    private Label lblInfo3Caption;
    private Label lblTitleCaption;
    private Label lblInfo3;
    private Label lblInfo1;
    private Label lblInfo2;
    private Button btnSave;
    private Label lblSaveHint;
    private Label lblTotalCaption;
    private Label lblTotal;
    private Label lblDateCaption;
    private DateTimePicker dtpDate;
    private RichTextBox rtbTitle;
    private Label lblInfo4;
    private Label lblInfo5;
    private Label lblInfo4Caption;
    private Label lblInfo5Caption;
    private Label lblInfo6;
    private Label lblInfo6Caption;
    private Label lblNetTotal;
    private Label lblNetTotalCaption;
    private Label lblVatTotal;
    private Label lblVatTotalCaption;
    private Label lblVatNote;
    private Label lblOldBalanceCaption;
    private Label lblNewBalanceCaption;
    private Label lblOldBalance;
    private Label lblNewBalance;
    private Button btnPrint;
    private ComboBox cmbPrintLayout;
    private GroupBox grpHeader;
    private TextBox txtDocumentNo;
    private Label lblDocumentNoCaption;
    private DateTimePicker dtpDocumentDate;
    private Label lblDocumentDateCaption;
    private Label lblPrintLayoutCaption;
    private MaskedTextBox mtbTime;
    private Label lblTimeCaption;
    private CheckBox chkVatIncluded;
    private DataGridViewTextBoxColumn colCode;
    private DataGridViewTextBoxColumn colName;
    private DataGridViewTextBoxColumn colQuantity;
    private DataGridViewTextBoxColumn colUnit;
    private DataGridViewTextBoxColumn colPrice;
    private DataGridViewTextBoxColumn colDiscount;
    private DataGridViewTextBoxColumn colHidden1;
    private DataGridViewTextBoxColumn colHidden2;
    private DataGridViewTextBoxColumn colVat;
    private DataGridViewTextBoxColumn colExtraRate;
    private DataGridViewTextBoxColumn colNetAmount;
    private DataGridViewTextBoxColumn colGrossAmount;
    private DataGridViewButtonColumn colSelect;
    private DataGridViewTextBoxColumn colId;
    private TextBox txtNote;
    private Label lblNoteCaption;
    private Button btnNew;

    /// <summary>
    /// Holds -1 while the invoice is not stored, and Save and Load branch on that value. After a
    /// save it holds the id read back from the database. ReverseInvoice and btnNew_Click set it
    /// back to -1.
    /// </summary>
    private int invoiceId;
    /// <summary>
    /// Compared with four lookup values. The pair 239762768/239762800 lowers stock and raises the
    /// customer balance, and the pair 239762755/239763453 does the reverse. ReverseInvoice applies
    /// each direction the other way round.
    /// </summary>
    private string invoiceType;
    /// <summary>
    /// Set by SetCustomer from the chosen customer's row, and matched by LoadProduct to pick which
    /// price column fills a new item row.
    /// </summary>
    private string priceGroup;
    private double customerBalance;
    public double ExtraCharge;
    /// <summary>
    /// Position in reversedQuantities that advances in step with the foreach over reversedCodes in
    /// ReverseInvoice, so each code is paired with its own quantity. It is reset to 0 when the
    /// reversal ends.
    /// </summary>
    private int reverseIndex;
    /// <summary>
    /// The invoice total as last stored, set by Load and after each save. ReverseInvoice adds it to
    /// or subtracts it from the balance to undo that invoice's effect.
    /// </summary>
    private double previousTotal;
    /// <summary>
    /// The customer balance read from the database just before it is changed. SaveCustomerMovement
    /// shows it as the old balance.
    /// </summary>
    private double currentBalance;

    // baski yerlesimi koordinatlari
    private int customerCodeX;
    /// <summary>
    /// Like every X/Y pair below, this is filled by btnPrint_Click from the row of the chosen
    /// layout and read in millimetres, because PrintPage sets the page unit to millimetres.
    /// </summary>
    private int customerCodeY;
    private int titleX;
    private int titleY;
    private int info5X;
    private int info5Y;
    private int info4X;
    private int info4Y;
    private int info6X;
    private int info6Y;
    private int info3X;
    private int info3Y;
    private int dateX;
    private int dateY;
    private int timeX;
    private int timeY;
    private int codeX;
    private int nameX;
    private int quantityX;
    private int unitX;
    private int priceX;
    private int discountX;
    private int vatX;
    private int extraRateX;
    private int netAmountX;
    private int grossAmountX;
    /// <summary>
    /// Y of the first printed item row. Column captions go 30 mm above it, and each later row is 25
    /// mm lower.
    /// </summary>
    private int rowsY;
    private int amountWordsX;
    private int amountWordsY;
    private int oldBalanceX;
    private int oldBalanceY;
    private int newBalanceX;
    private int newBalanceY;
    private int netTotalX;
    private int netTotalY;
    private int vatTotalX;
    private int vatTotalY;
    private int totalX;
    private int totalY;
    private int documentNoX;
    private int documentNoY;
    private int documentDateX;
    private int documentDateY;
    /// <summary>
    /// One point reused for every DrawString in PrintPage. X and Y are set just before each draw,
    /// and within the row loop only X changes per column.
    /// </summary>
    private Point printPoint;
    /// <summary>
    /// Caption position for the item columns. Its Y is fixed at rowsY - 30 for the page, and
    /// DrawColumn moves its X to each column in turn.
    /// </summary>
    private Point headerPoint;
    /// <summary>
    /// Index of the next grid row to print. It is reset to 0 in btnPrint_Click and kept between
    /// PrintPage calls, so a new page continues where the last one stopped.
    /// </summary>
    private int printRow;

    private IContainer components = null;
    /// <summary>
    /// Its PrintPage event is wired in the constructor, and each page of a print job runs
    /// printDocument_PrintPage.
    /// </summary>
    private PrintDocument printDocument = new PrintDocument();
    /// <summary>
    /// Dialog for choosing a customer. It reports the chosen id through the SetCustomer callback
    /// registered in the constructor.
    /// </summary>
    private MainForm2 customerForm = new MainForm2();
    private MainForm3 database = new MainForm3();
    /// <summary>
    /// Product search dialog. Its selection is sent to SetProduct, which fills the grid's current
    /// row.
    /// </summary>
    private RecordSearchForm productSearch = new RecordSearchForm();
    /// <summary>
    /// Shared by SetCustomer and Load. It is cleared after each read, so that the next Fill starts
    /// empty and Rows[0] is the customer just fetched.
    /// </summary>
    private DataTable customerTable = new DataTable();
    /// <summary>
    /// Parallel to reversedQuantities: item codes of the invoice being undone, in reader order.
    /// Both lists are filled and then cleared inside one ReverseInvoice call.
    /// </summary>
    private ArrayList reversedCodes = new ArrayList();
    private ArrayList reversedQuantities = new ArrayList();
    /// <summary>
    /// A single command shared by all database methods. Each method sets CommandText, and most set
    /// Connection, before executing. btnPrint_Click points it at the layout connection, so any
    /// later method must set Connection again; SaveCustomerMovement does not, and it relies on
    /// SaveItems having set it just before.
    /// </summary>
    private OleDbCommand command = new OleDbCommand();

    /// <summary>
    /// Builds the controls first, so they exist before the callbacks and the print handler are
    /// hooked up. It then stores the id, where -1 means new, and the type that decide Load's path.
    /// </summary>
    public InvoiceForm2(int invoiceId, string invoiceType)
    {
        InitializeComponent();
        customerForm.AddPageChosenHandler(new MainForm2.PageChosenHandler(SetCustomer));
        productSearch.AddSelectionListener(new RecordSearchForm.RowSelectedCallback(SetProduct));
        printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
        this.invoiceId = invoiceId;
        this.invoiceType = invoiceType;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example a'b
    /// becomes a''b; null gives an empty string. Every text value concatenated into SQL in this
    /// form passes through it, while numbers, dates and ids are appended directly.
    /// </summary>
    internal static string EscapeSql(object value)
    {
        return value == null ? string.Empty : value.ToString().Replace("'", "''");
    }

    /// <summary>
    /// Grid column order fixes the cell indexes used by number throughout the form: 0 code, 1 name,
    /// 2 quantity, 3 unit, 4 price, 5 discount, 6 and 7 hidden, 8 VAT, 9 extra rate, 10 net, 11
    /// gross, 12 the select button, 13 the id. AllowUserToAddRows is false, so rows appear only
    /// through explicit Rows.Add calls, and each of those raises RowsAdded.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(InvoiceForm2));
        dataGridView1 = new DataGridView();
        colCode = new DataGridViewTextBoxColumn();
        colName = new DataGridViewTextBoxColumn();
        colQuantity = new DataGridViewTextBoxColumn();
        colUnit = new DataGridViewTextBoxColumn();
        colPrice = new DataGridViewTextBoxColumn();
        colDiscount = new DataGridViewTextBoxColumn();
        colHidden1 = new DataGridViewTextBoxColumn();
        colHidden2 = new DataGridViewTextBoxColumn();
        colVat = new DataGridViewTextBoxColumn();
        colExtraRate = new DataGridViewTextBoxColumn();
        colNetAmount = new DataGridViewTextBoxColumn();
        colGrossAmount = new DataGridViewTextBoxColumn();
        colSelect = new DataGridViewButtonColumn();
        colId = new DataGridViewTextBoxColumn();
        txtCustomerId = new TextBox();
        lblCustomerIdCaption = new Label();
        btnChooseCustomer = new Button();
        lblCustomerCodeCaption = new Label();
        lblCustomerCode = new Label();
        lblInfo1Caption = new Label();
        lblInfo2Caption = new Label();
        lblInfo3Caption = new Label();
        lblTitleCaption = new Label();
        lblInfo3 = new Label();
        lblInfo1 = new Label();
        lblInfo2 = new Label();
        btnSave = new Button();
        lblSaveHint = new Label();
        lblTotalCaption = new Label();
        lblTotal = new Label();
        lblDateCaption = new Label();
        dtpDate = new DateTimePicker();
        rtbTitle = new RichTextBox();
        lblInfo4 = new Label();
        lblInfo5 = new Label();
        lblInfo4Caption = new Label();
        lblInfo5Caption = new Label();
        lblInfo6 = new Label();
        lblInfo6Caption = new Label();
        lblNetTotal = new Label();
        lblNetTotalCaption = new Label();
        lblVatTotal = new Label();
        lblVatTotalCaption = new Label();
        lblVatNote = new Label();
        lblOldBalanceCaption = new Label();
        lblNewBalanceCaption = new Label();
        lblOldBalance = new Label();
        lblNewBalance = new Label();
        btnPrint = new Button();
        cmbPrintLayout = new ComboBox();
        grpHeader = new GroupBox();
        mtbTime = new MaskedTextBox();
        lblTimeCaption = new Label();
        txtDocumentNo = new TextBox();
        lblDocumentNoCaption = new Label();
        dtpDocumentDate = new DateTimePicker();
        lblDocumentDateCaption = new Label();
        lblPrintLayoutCaption = new Label();
        chkVatIncluded = new CheckBox();
        txtNote = new TextBox();
        lblNoteCaption = new Label();
        btnNew = new Button();
        ((ISupportInitialize)dataGridView1).BeginInit();
        grpHeader.SuspendLayout();
        this.SuspendLayout();
        // 
        // dataGridView1
        // 
        dataGridView1.AllowUserToAddRows = false;
        dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        dataGridView1.BackgroundColor = Color.LightBlue;
        dataGridView1.BorderStyle = BorderStyle.Fixed3D;
        dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            colCode,
            colName,
            colQuantity,
            colUnit,
            colPrice,
            colDiscount,
            colHidden1,
            colHidden2,
            colVat,
            colExtraRate,
            colNetAmount,
            colGrossAmount,
            colSelect,
            colId});
        dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
        dataGridView1.GridColor = SystemColors.ActiveCaption;
        dataGridView1.Location = new Point(10, 163);
        dataGridView1.MultiSelect = false;
        dataGridView1.Name = StringLookup.Get(239762205);
        rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        rowHeaderStyle.BackColor = Color.Navy;
        rowHeaderStyle.Font = new Font(StringLookup.Get(239759089), 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
        rowHeaderStyle.ForeColor = Color.White;
        rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeaderStyle.WrapMode = DataGridViewTriState.True;
        dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
        rowStyle.BackColor = Color.Honeydew;
        rowStyle.ForeColor = Color.Black;
        rowStyle.SelectionBackColor = Color.LightCyan;
        rowStyle.SelectionForeColor = Color.Black;
        dataGridView1.RowsDefaultCellStyle = rowStyle;
        dataGridView1.RowTemplate.Height = 24;
        dataGridView1.Size = new Size(1018, 346);
        dataGridView1.TabIndex = 1;
        dataGridView1.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellContentClick);
        dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(dataGridView1_CellEndEdit);
        dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDoubleClick);
        dataGridView1.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridView1_RowsAdded);
        dataGridView1.UserAddedRow += new DataGridViewRowEventHandler(dataGridView1_UserAddedRow);
        dataGridView1.KeyDown += new KeyEventHandler(dataGridView1_KeyDown);
        dataGridView1.KeyPress += new KeyPressEventHandler(dataGridView1_KeyPress);
        // 
        // colCode
        // 
        colCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colCode.FillWeight = 98.10364f;
        colCode.HeaderText = StringLookup.Get(239759624);
        colCode.Name = StringLookup.Get(239760090);
        // 
        // colName
        // 
        colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colName.FillWeight = 196.2072f;
        colName.HeaderText = StringLookup.Get(239750878);
        colName.Name = StringLookup.Get(239760075);
        colName.ReadOnly = true;
        // 
        // colQuantity
        // 
        colQuantity.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colQuantity.FillWeight = 98.10364f;
        colQuantity.HeaderText = StringLookup.Get(239732452);
        colQuantity.Name = StringLookup.Get(239760121);
        // 
        // colUnit
        // 
        colUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colUnit.FillWeight = 98.10364f;
        colUnit.HeaderText = StringLookup.Get(239761805);
        colUnit.Name = StringLookup.Get(239760108);
        colUnit.ReadOnly = true;
        // 
        // colPrice
        // 
        colPrice.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colPrice.FillWeight = 98.10364f;
        colPrice.HeaderText = StringLookup.Get(239761841);
        colPrice.Name = StringLookup.Get(239760016);
        // 
        // colDiscount
        // 
        colDiscount.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colDiscount.FillWeight = 59.52003f;
        colDiscount.HeaderText = StringLookup.Get(239750767);
        colDiscount.Name = StringLookup.Get(239760004);
        // 
        // colHidden1
        // 
        colHidden1.HeaderText = StringLookup.Get(239732459);
        colHidden1.Name = StringLookup.Get(239732376);
        colHidden1.Visible = false;
        // 
        // colHidden2
        // 
        colHidden2.HeaderText = StringLookup.Get(239732365);
        colHidden2.Name = StringLookup.Get(239732402);
        colHidden2.Visible = false;
        // 
        // colVat
        // 
        colVat.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colVat.FillWeight = 57.17373f;
        colVat.HeaderText = StringLookup.Get(239761751);
        colVat.Name = StringLookup.Get(239761751);
        // 
        // colExtraRate
        // 
        colExtraRate.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colExtraRate.FillWeight = 54.82233f;
        colExtraRate.HeaderText = StringLookup.Get(239761776);
        colExtraRate.Name = StringLookup.Get(239760051);
        // 
        // colNetAmount
        // 
        colNetAmount.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colNetAmount.FillWeight = 98.10364f;
        colNetAmount.HeaderText = StringLookup.Get(239732391);
        colNetAmount.Name = StringLookup.Get(239760037);
        colNetAmount.ReadOnly = true;
        // 
        // colGrossAmount
        // 
        colGrossAmount.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colGrossAmount.FillWeight = 98.10364f;
        colGrossAmount.HeaderText = StringLookup.Get(239751041);
        colGrossAmount.Name = StringLookup.Get(239759959);
        colGrossAmount.ReadOnly = true;
        // 
        // colSelect
        // 
        colSelect.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        colSelect.FillWeight = 243.6548f;
        colSelect.HeaderText = string.Empty;
        colSelect.Name = StringLookup.Get(239732309);
        colSelect.Width = 40;
        // 
        // colId
        // 
        colId.HeaderText = StringLookup.Get(239732315);
        colId.Name = StringLookup.Get(239761866);
        colId.ReadOnly = true;
        colId.Visible = false;
        // 
        // txtCustomerId
        // 
        txtCustomerId.BackColor = Color.SteelBlue;
        txtCustomerId.ForeColor = Color.Gainsboro;
        txtCustomerId.Location = new Point(74, 18);
        txtCustomerId.Name = StringLookup.Get(239762033);
        txtCustomerId.ReadOnly = true;
        txtCustomerId.Size = new Size(41, 23);
        txtCustomerId.TabIndex = 1;
        txtCustomerId.TextChanged += new EventHandler(txtCustomerId_TextChanged);
        // 
        // lblCustomerIdCaption
        // 
        lblCustomerIdCaption.AutoSize = true;
        lblCustomerIdCaption.ForeColor = Color.WhiteSmoke;
        lblCustomerIdCaption.Location = new Point(2, 20);
        lblCustomerIdCaption.Margin = new Padding(2, 0, 2, 0);
        lblCustomerIdCaption.Name = StringLookup.Get(239759152);
        lblCustomerIdCaption.Size = new Size(70, 17);
        lblCustomerIdCaption.TabIndex = 2;
        lblCustomerIdCaption.Text = StringLookup.Get(239732297);
        // 
        // btnChooseCustomer
        // 
        btnChooseCustomer.ForeColor = SystemColors.HotTrack;
        btnChooseCustomer.Location = new Point(120, 18);
        btnChooseCustomer.Margin = new Padding(2);
        btnChooseCustomer.Name = StringLookup.Get(239758991);
        btnChooseCustomer.Size = new Size(36, 23);
        btnChooseCustomer.TabIndex = 3;
        btnChooseCustomer.Tag = StringLookup.Get(239741796);
        btnChooseCustomer.Text = StringLookup.Get(239759037);
        btnChooseCustomer.UseVisualStyleBackColor = true;
        btnChooseCustomer.Click += new EventHandler(btnChooseCustomer_Click);
        // 
        // lblCustomerCodeCaption
        // 
        lblCustomerCodeCaption.AutoSize = true;
        lblCustomerCodeCaption.ForeColor = Color.WhiteSmoke;
        lblCustomerCodeCaption.Location = new Point(2, 50);
        lblCustomerCodeCaption.Margin = new Padding(2, 0, 2, 0);
        lblCustomerCodeCaption.Name = StringLookup.Get(239759123);
        lblCustomerCodeCaption.Size = new Size(65, 17);
        lblCustomerCodeCaption.TabIndex = 4;
        lblCustomerCodeCaption.Text = StringLookup.Get(239759230);
        // 
        // lblCustomerCode
        // 
        lblCustomerCode.AutoSize = true;
        lblCustomerCode.ForeColor = Color.WhiteSmoke;
        lblCustomerCode.Location = new Point(70, 50);
        lblCustomerCode.Margin = new Padding(2, 0, 2, 0);
        lblCustomerCode.Name = StringLookup.Get(239732345);
        lblCustomerCode.Size = new Size(0, 17);
        lblCustomerCode.TabIndex = 5;
        // 
        // lblInfo1Caption
        // 
        lblInfo1Caption.AutoSize = true;
        lblInfo1Caption.ForeColor = Color.WhiteSmoke;
        lblInfo1Caption.Location = new Point(256, 61);
        lblInfo1Caption.Margin = new Padding(2, 0, 2, 0);
        lblInfo1Caption.Name = StringLookup.Get(239759179);
        lblInfo1Caption.Size = new Size(44, 17);
        lblInfo1Caption.TabIndex = 6;
        lblInfo1Caption.Text = StringLookup.Get(239733520);
        // 
        // lblInfo2Caption
        // 
        lblInfo2Caption.AutoSize = true;
        lblInfo2Caption.ForeColor = Color.WhiteSmoke;
        lblInfo2Caption.Location = new Point(256, 77);
        lblInfo2Caption.Margin = new Padding(2, 0, 2, 0);
        lblInfo2Caption.Name = StringLookup.Get(239759189);
        lblInfo2Caption.Size = new Size(44, 17);
        lblInfo2Caption.TabIndex = 7;
        lblInfo2Caption.Text = StringLookup.Get(239733511);
        // 
        // lblInfo3Caption
        // 
        lblInfo3Caption.AutoSize = true;
        lblInfo3Caption.ForeColor = Color.WhiteSmoke;
        lblInfo3Caption.Location = new Point(256, 105);
        lblInfo3Caption.Margin = new Padding(2, 0, 2, 0);
        lblInfo3Caption.Name = StringLookup.Get(239759241);
        lblInfo3Caption.Size = new Size(67, 17);
        lblInfo3Caption.TabIndex = 8;
        lblInfo3Caption.Text = StringLookup.Get(239739208);
        // 
        // lblTitleCaption
        // 
        lblTitleCaption.AutoSize = true;
        lblTitleCaption.ForeColor = Color.WhiteSmoke;
        lblTitleCaption.Location = new Point(256, 17);
        lblTitleCaption.Margin = new Padding(2, 0, 2, 0);
        lblTitleCaption.Name = StringLookup.Get(239758532);
        lblTitleCaption.Size = new Size(49, 17);
        lblTitleCaption.TabIndex = 9;
        lblTitleCaption.Text = StringLookup.Get(239732328);
        // 
        // lblInfo3
        // 
        lblInfo3.AutoSize = true;
        lblInfo3.ForeColor = Color.WhiteSmoke;
        lblInfo3.Location = new Point(352, 105);
        lblInfo3.Margin = new Padding(2, 0, 2, 0);
        lblInfo3.Name = StringLookup.Get(239732255);
        lblInfo3.Size = new Size(0, 17);
        lblInfo3.TabIndex = 14;
        // 
        // lblInfo1
        // 
        lblInfo1.AutoSize = true;
        lblInfo1.ForeColor = Color.WhiteSmoke;
        lblInfo1.Location = new Point(303, 61);
        lblInfo1.Margin = new Padding(2, 0, 2, 0);
        lblInfo1.Name = StringLookup.Get(239732238);
        lblInfo1.Size = new Size(0, 17);
        lblInfo1.TabIndex = 15;
        // 
        // lblInfo2
        // 
        lblInfo2.AutoSize = true;
        lblInfo2.ForeColor = Color.WhiteSmoke;
        lblInfo2.Location = new Point(303, 77);
        lblInfo2.Margin = new Padding(2, 0, 2, 0);
        lblInfo2.Name = StringLookup.Get(239732284);
        lblInfo2.Size = new Size(0, 17);
        lblInfo2.TabIndex = 16;
        // 
        // btnSave
        // 
        btnSave.BackColor = Color.WhiteSmoke;
        btnSave.FlatAppearance.BorderColor = Color.LightSeaGreen;
        btnSave.FlatAppearance.BorderSize = 2;
        btnSave.FlatAppearance.MouseDownBackColor = Color.Lavender;
        btnSave.FlatAppearance.MouseOverBackColor = Color.PaleGreen;
        btnSave.FlatStyle = FlatStyle.Popup;
        btnSave.ForeColor = SystemColors.HotTrack;
        btnSave.Image = (Image)resources.GetObject(StringLookup.Get(239732258));
        btnSave.ImageAlign = ContentAlignment.MiddleLeft;
        btnSave.Location = new Point(38, 131);
        btnSave.Margin = new Padding(2);
        btnSave.Name = StringLookup.Get(239732687);
        btnSave.Size = new Size(94, 30);
        btnSave.TabIndex = 17;
        btnSave.Text = StringLookup.Get(239759000);
        btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
        btnSave.UseVisualStyleBackColor = false;
        btnSave.Click += new EventHandler(btnSave_Click);
        // 
        // lblSaveHint
        // 
        lblSaveHint.AutoSize = true;
        lblSaveHint.ForeColor = SystemColors.HotTrack;
        lblSaveHint.Location = new Point(10, 138);
        lblSaveHint.Margin = new Padding(2, 0, 2, 0);
        lblSaveHint.Name = StringLookup.Get(239759314);
        lblSaveHint.Size = new Size(24, 17);
        lblSaveHint.TabIndex = 18;
        lblSaveHint.Text = StringLookup.Get(239732708);
        lblSaveHint.Click += new EventHandler(lblSaveHint_Click);
        // 
        // lblTotalCaption
        // 
        lblTotalCaption.AutoSize = true;
        lblTotalCaption.Location = new Point(622, 587);
        lblTotalCaption.Margin = new Padding(2, 0, 2, 0);
        lblTotalCaption.Name = StringLookup.Get(239758852);
        lblTotalCaption.Size = new Size(105, 17);
        lblTotalCaption.TabIndex = 19;
        lblTotalCaption.Text = StringLookup.Get(239732719);
        // 
        // lblTotal
        // 
        lblTotal.AutoSize = true;
        lblTotal.Location = new Point(848, 587);
        lblTotal.Margin = new Padding(2, 0, 2, 0);
        lblTotal.Name = StringLookup.Get(239732634);
        lblTotal.Size = new Size(0, 17);
        lblTotal.TabIndex = 20;
        // 
        // lblDateCaption
        // 
        lblDateCaption.AutoSize = true;
        lblDateCaption.ForeColor = Color.WhiteSmoke;
        lblDateCaption.Location = new Point(718, 73);
        lblDateCaption.Margin = new Padding(2, 0, 2, 0);
        lblDateCaption.Name = StringLookup.Get(239758929);
        lblDateCaption.Size = new Size(135, 17);
        lblDateCaption.TabIndex = 21;
        lblDateCaption.Text = StringLookup.Get(239732657);
        // 
        // dtpDate
        // 
        dtpDate.CalendarMonthBackground = Color.LightGreen;
        dtpDate.CalendarTitleForeColor = Color.MidnightBlue;
        dtpDate.CalendarTrailingForeColor = SystemColors.GradientActiveCaption;
        dtpDate.Format = DateTimePickerFormat.Short;
        dtpDate.Location = new Point(861, 73);
        dtpDate.Margin = new Padding(2);
        dtpDate.Name = StringLookup.Get(239761943);
        dtpDate.Size = new Size(102, 23);
        dtpDate.TabIndex = 22;
        // 
        // rtbTitle
        // 
        rtbTitle.BackColor = Color.DeepSkyBlue;
        rtbTitle.BorderStyle = BorderStyle.None;
        rtbTitle.ForeColor = Color.WhiteSmoke;
        rtbTitle.Location = new Point(306, 17);
        rtbTitle.Margin = new Padding(2);
        rtbTitle.Name = StringLookup.Get(239749682);
        rtbTitle.ReadOnly = true;
        rtbTitle.Size = new Size(306, 37);
        rtbTitle.TabIndex = 23;
        rtbTitle.Text = string.Empty;
        // 
        // lblInfo4
        // 
        lblInfo4.AutoSize = true;
        lblInfo4.ForeColor = Color.WhiteSmoke;
        lblInfo4.Location = new Point(58, 103);
        lblInfo4.Margin = new Padding(2, 0, 2, 0);
        lblInfo4.Name = StringLookup.Get(239732651);
        lblInfo4.Size = new Size(0, 17);
        lblInfo4.TabIndex = 27;
        // 
        // lblInfo5
        // 
        lblInfo5.AutoSize = true;
        lblInfo5.ForeColor = Color.WhiteSmoke;
        lblInfo5.Location = new Point(56, 81);
        lblInfo5.Margin = new Padding(2, 0, 2, 0);
        lblInfo5.Name = StringLookup.Get(239732575);
        lblInfo5.Size = new Size(0, 17);
        lblInfo5.TabIndex = 26;
        // 
        // lblInfo4Caption
        // 
        lblInfo4Caption.AutoSize = true;
        lblInfo4Caption.ForeColor = Color.WhiteSmoke;
        lblInfo4Caption.Location = new Point(5, 103);
        lblInfo4Caption.Margin = new Padding(2, 0, 2, 0);
        lblInfo4Caption.Name = StringLookup.Get(239750887);
        lblInfo4Caption.Size = new Size(18, 17);
        lblInfo4Caption.TabIndex = 25;
        lblInfo4Caption.Text = StringLookup.Get(239732876);
        // 
        // lblInfo5Caption
        // 
        lblInfo5Caption.AutoSize = true;
        lblInfo5Caption.ForeColor = Color.WhiteSmoke;
        lblInfo5Caption.Location = new Point(3, 81);
        lblInfo5Caption.Margin = new Padding(2, 0, 2, 0);
        lblInfo5Caption.Name = StringLookup.Get(239750789);
        lblInfo5Caption.Size = new Size(33, 17);
        lblInfo5Caption.TabIndex = 24;
        lblInfo5Caption.Text = StringLookup.Get(239732557);
        // 
        // lblInfo6
        // 
        lblInfo6.AutoSize = true;
        lblInfo6.ForeColor = Color.WhiteSmoke;
        lblInfo6.Location = new Point(352, 91);
        lblInfo6.Margin = new Padding(2, 0, 2, 0);
        lblInfo6.Name = StringLookup.Get(239732604);
        lblInfo6.Size = new Size(0, 17);
        lblInfo6.TabIndex = 29;
        // 
        // lblInfo6Caption
        // 
        lblInfo6Caption.AutoSize = true;
        lblInfo6Caption.ForeColor = Color.WhiteSmoke;
        lblInfo6Caption.Location = new Point(256, 91);
        lblInfo6Caption.Margin = new Padding(2, 0, 2, 0);
        lblInfo6Caption.Name = StringLookup.Get(239759656);
        lblInfo6Caption.Size = new Size(93, 17);
        lblInfo6Caption.TabIndex = 28;
        lblInfo6Caption.Text = StringLookup.Get(239739243);
        // 
        // lblNetTotal
        // 
        lblNetTotal.AutoSize = true;
        lblNetTotal.Location = new Point(848, 528);
        lblNetTotal.Margin = new Padding(2, 0, 2, 0);
        lblNetTotal.Name = StringLookup.Get(239759642);
        lblNetTotal.Size = new Size(0, 17);
        lblNetTotal.TabIndex = 31;
        // 
        // lblNetTotalCaption
        // 
        lblNetTotalCaption.AutoSize = true;
        lblNetTotalCaption.Location = new Point(622, 528);
        lblNetTotalCaption.Margin = new Padding(2, 0, 2, 0);
        lblNetTotalCaption.Name = StringLookup.Get(239750830);
        lblNetTotalCaption.Size = new Size(124, 17);
        lblNetTotalCaption.TabIndex = 30;
        lblNetTotalCaption.Text = StringLookup.Get(239732586);
        // 
        // lblVatTotal
        // 
        lblVatTotal.AutoSize = true;
        lblVatTotal.Location = new Point(848, 547);
        lblVatTotal.Margin = new Padding(2, 0, 2, 0);
        lblVatTotal.Name = StringLookup.Get(239750777);
        lblVatTotal.Size = new Size(0, 17);
        lblVatTotal.TabIndex = 33;
        // 
        // lblVatTotalCaption
        // 
        lblVatTotalCaption.AutoSize = true;
        lblVatTotalCaption.Location = new Point(622, 547);
        lblVatTotalCaption.Margin = new Padding(2, 0, 2, 0);
        lblVatTotalCaption.Name = StringLookup.Get(239749847);
        lblVatTotalCaption.Size = new Size(87, 17);
        lblVatTotalCaption.TabIndex = 32;
        lblVatTotalCaption.Text = StringLookup.Get(239732482);
        // 
        // lblVatNote
        // 
        lblVatNote.AutoSize = true;
        lblVatNote.Location = new Point(622, 563);
        lblVatNote.Margin = new Padding(2, 0, 2, 0);
        lblVatNote.Name = StringLookup.Get(239739226);
        lblVatNote.Size = new Size(224, 17);
        lblVatNote.TabIndex = 34;
        lblVatNote.Text = StringLookup.Get(239732540);
        // 
        // lblOldBalanceCaption
        // 
        lblOldBalanceCaption.AutoSize = true;
        lblOldBalanceCaption.Location = new Point(377, 528);
        lblOldBalanceCaption.Margin = new Padding(2, 0, 2, 0);
        lblOldBalanceCaption.Name = StringLookup.Get(239750668);
        lblOldBalanceCaption.Size = new Size(84, 17);
        lblOldBalanceCaption.TabIndex = 35;
        lblOldBalanceCaption.Text = StringLookup.Get(239731934);
        // 
        // lblNewBalanceCaption
        // 
        lblNewBalanceCaption.AutoSize = true;
        lblNewBalanceCaption.Location = new Point(377, 547);
        lblNewBalanceCaption.Margin = new Padding(2, 0, 2, 0);
        lblNewBalanceCaption.Name = StringLookup.Get(239750690);
        lblNewBalanceCaption.Size = new Size(86, 17);
        lblNewBalanceCaption.TabIndex = 36;
        lblNewBalanceCaption.Text = StringLookup.Get(239731915);
        // 
        // lblOldBalance
        // 
        lblOldBalance.AutoSize = true;
        lblOldBalance.Location = new Point(471, 528);
        lblOldBalance.Margin = new Padding(2, 0, 2, 0);
        lblOldBalance.Name = StringLookup.Get(239731940);
        lblOldBalance.Size = new Size(0, 17);
        lblOldBalance.TabIndex = 37;
        // 
        // lblNewBalance
        // 
        lblNewBalance.AutoSize = true;
        lblNewBalance.Location = new Point(471, 547);
        lblNewBalance.Margin = new Padding(2, 0, 2, 0);
        lblNewBalance.Name = StringLookup.Get(239731856);
        lblNewBalance.Size = new Size(0, 17);
        lblNewBalance.TabIndex = 38;
        // 
        // btnPrint
        // 
        btnPrint.BackColor = SystemColors.ButtonFace;
        btnPrint.ForeColor = SystemColors.HotTrack;
        btnPrint.Image = (Image)resources.GetObject(StringLookup.Get(239744215));
        btnPrint.ImageAlign = ContentAlignment.MiddleLeft;
        btnPrint.Location = new Point(556, 131);
        btnPrint.Margin = new Padding(2);
        btnPrint.Name = StringLookup.Get(239759082);
        btnPrint.Size = new Size(98, 30);
        btnPrint.TabIndex = 39;
        btnPrint.Text = StringLookup.Get(239746747);
        btnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
        btnPrint.UseVisualStyleBackColor = false;
        btnPrint.Click += new EventHandler(btnPrint_Click);
        // 
        // cmbPrintLayout
        // 
        cmbPrintLayout.BackColor = SystemColors.GradientInactiveCaption;
        cmbPrintLayout.FormattingEnabled = true;
        cmbPrintLayout.Items.AddRange(new object[] {
            StringLookup.Get(239760776),
            StringLookup.Get(239750611),
            StringLookup.Get(239750200),
            StringLookup.Get(239750652)});
        cmbPrintLayout.Location = new Point(462, 133);
        cmbPrintLayout.Margin = new Padding(2);
        cmbPrintLayout.Name = StringLookup.Get(239750533);
        cmbPrintLayout.Size = new Size(90, 25);
        cmbPrintLayout.TabIndex = 40;
        cmbPrintLayout.Text = StringLookup.Get(239760776);
        // 
        // grpHeader
        // 
        grpHeader.BackColor = Color.DeepSkyBlue;
        grpHeader.Controls.Add(mtbTime);
        grpHeader.Controls.Add(lblTimeCaption);
        grpHeader.Controls.Add(txtDocumentNo);
        grpHeader.Controls.Add(lblDocumentNoCaption);
        grpHeader.Controls.Add(dtpDocumentDate);
        grpHeader.Controls.Add(lblDocumentDateCaption);
        grpHeader.Controls.Add(lblInfo5Caption);
        grpHeader.Controls.Add(txtCustomerId);
        grpHeader.Controls.Add(lblCustomerIdCaption);
        grpHeader.Controls.Add(btnChooseCustomer);
        grpHeader.Controls.Add(lblCustomerCodeCaption);
        grpHeader.Controls.Add(lblCustomerCode);
        grpHeader.Controls.Add(lblInfo1Caption);
        grpHeader.Controls.Add(lblInfo2Caption);
        grpHeader.Controls.Add(lblInfo3Caption);
        grpHeader.Controls.Add(lblTitleCaption);
        grpHeader.Controls.Add(lblInfo6);
        grpHeader.Controls.Add(lblInfo3);
        grpHeader.Controls.Add(lblInfo6Caption);
        grpHeader.Controls.Add(lblInfo1);
        grpHeader.Controls.Add(lblInfo4);
        grpHeader.Controls.Add(lblInfo2);
        grpHeader.Controls.Add(lblInfo5);
        grpHeader.Controls.Add(lblDateCaption);
        grpHeader.Controls.Add(lblInfo4Caption);
        grpHeader.Controls.Add(dtpDate);
        grpHeader.Controls.Add(rtbTitle);
        grpHeader.Location = new Point(10, 2);
        grpHeader.Margin = new Padding(2);
        grpHeader.Name = StringLookup.Get(239748832);
        grpHeader.Padding = new Padding(2);
        grpHeader.Size = new Size(1018, 127);
        grpHeader.TabIndex = 41;
        grpHeader.TabStop = false;
        // 
        // mtbTime
        // 
        mtbTime.Location = new Point(861, 98);
        mtbTime.Margin = new Padding(2);
        mtbTime.Mask = StringLookup.Get(239731852);
        mtbTime.Name = StringLookup.Get(239732982);
        mtbTime.Size = new Size(64, 23);
        mtbTime.TabIndex = 35;
        mtbTime.ValidatingType = typeof(DateTime);
        // 
        // lblTimeCaption
        // 
        lblTimeCaption.AutoSize = true;
        lblTimeCaption.ForeColor = Color.WhiteSmoke;
        lblTimeCaption.Location = new Point(718, 100);
        lblTimeCaption.Margin = new Padding(2, 0, 2, 0);
        lblTimeCaption.Name = StringLookup.Get(239731888);
        lblTimeCaption.Size = new Size(123, 17);
        lblTimeCaption.TabIndex = 34;
        lblTimeCaption.Text = StringLookup.Get(239750462);
        // 
        // txtDocumentNo
        // 
        txtDocumentNo.BackColor = Color.Cyan;
        txtDocumentNo.ForeColor = Color.WhiteSmoke;
        txtDocumentNo.Location = new Point(861, 17);
        txtDocumentNo.Margin = new Padding(2);
        txtDocumentNo.Name = StringLookup.Get(239731878);
        txtDocumentNo.Size = new Size(118, 23);
        txtDocumentNo.TabIndex = 33;
        txtDocumentNo.TextChanged += new EventHandler(txtDocumentNo_TextChanged);
        // 
        // lblDocumentNoCaption
        // 
        lblDocumentNoCaption.AutoSize = true;
        lblDocumentNoCaption.ForeColor = Color.WhiteSmoke;
        lblDocumentNoCaption.Location = new Point(718, 22);
        lblDocumentNoCaption.Margin = new Padding(2, 0, 2, 0);
        lblDocumentNoCaption.Name = StringLookup.Get(239751059);
        lblDocumentNoCaption.Size = new Size(75, 17);
        lblDocumentNoCaption.TabIndex = 32;
        lblDocumentNoCaption.Text = StringLookup.Get(239731795);
        // 
        // dtpDocumentDate
        // 
        dtpDocumentDate.Format = DateTimePickerFormat.Short;
        dtpDocumentDate.Location = new Point(861, 46);
        dtpDocumentDate.Margin = new Padding(2);
        dtpDocumentDate.Name = StringLookup.Get(239747304);
        dtpDocumentDate.Size = new Size(102, 23);
        dtpDocumentDate.TabIndex = 31;
        // 
        // lblDocumentDateCaption
        // 
        lblDocumentDateCaption.AutoSize = true;
        lblDocumentDateCaption.ForeColor = Color.WhiteSmoke;
        lblDocumentDateCaption.Location = new Point(718, 49);
        lblDocumentDateCaption.Margin = new Padding(2, 0, 2, 0);
        lblDocumentDateCaption.Name = StringLookup.Get(239751104);
        lblDocumentDateCaption.Size = new Size(107, 17);
        lblDocumentDateCaption.TabIndex = 30;
        lblDocumentDateCaption.Text = StringLookup.Get(239731778);
        // 
        // lblPrintLayoutCaption
        // 
        lblPrintLayoutCaption.AutoSize = true;
        lblPrintLayoutCaption.ForeColor = SystemColors.HotTrack;
        lblPrintLayoutCaption.Location = new Point(266, 139);
        lblPrintLayoutCaption.Margin = new Padding(2, 0, 2, 0);
        lblPrintLayoutCaption.Name = StringLookup.Get(239750978);
        lblPrintLayoutCaption.Size = new Size(133, 17);
        lblPrintLayoutCaption.TabIndex = 42;
        lblPrintLayoutCaption.Text = StringLookup.Get(239731813);
        // 
        // chkVatIncluded
        // 
        chkVatIncluded.AutoSize = true;
        chkVatIncluded.Location = new Point(625, 615);
        chkVatIncluded.Margin = new Padding(2);
        chkVatIncluded.Name = StringLookup.Get(239731742);
        chkVatIncluded.Size = new Size(203, 21);
        chkVatIncluded.TabIndex = 43;
        chkVatIncluded.Text = StringLookup.Get(239731721);
        chkVatIncluded.UseVisualStyleBackColor = true;
        chkVatIncluded.CheckedChanged += new EventHandler(chkVatIncluded_CheckedChanged);
        // 
        // txtNote
        // 
        txtNote.BackColor = Color.AliceBlue;
        txtNote.Location = new Point(38, 549);
        txtNote.Multiline = true;
        txtNote.Name = StringLookup.Get(239758761);
        txtNote.Size = new Size(311, 62);
        txtNote.TabIndex = 45;
        // 
        // lblNoteCaption
        // 
        lblNoteCaption.AutoSize = true;
        lblNoteCaption.Location = new Point(35, 528);
        lblNoteCaption.Name = StringLookup.Get(239750914);
        lblNoteCaption.Size = new Size(64, 17);
        lblNoteCaption.TabIndex = 44;
        lblNoteCaption.Text = StringLookup.Get(239748450);
        // 
        // btnNew
        // 
        btnNew.BackColor = SystemColors.ButtonFace;
        btnNew.FlatAppearance.MouseOverBackColor = Color.Linen;
        btnNew.FlatStyle = FlatStyle.Popup;
        btnNew.Location = new Point(939, 134);
        btnNew.Name = StringLookup.Get(239732162);
        btnNew.Size = new Size(89, 27);
        btnNew.TabIndex = 47;
        btnNew.Text = StringLookup.Get(239732222);
        btnNew.UseVisualStyleBackColor = false;
        btnNew.Click += new EventHandler(btnNew_Click);
        // 
        // InvoiceForm2
        // 
        this.AutoScaleDimensions = new SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.AutoScroll = true;
        this.BackColor = SystemColors.GradientActiveCaption;
        this.ClientSize = new Size(1028, 660);
        this.Controls.Add(btnNew);
        this.Controls.Add(txtNote);
        this.Controls.Add(lblNoteCaption);
        this.Controls.Add(chkVatIncluded);
        this.Controls.Add(lblPrintLayoutCaption);
        this.Controls.Add(grpHeader);
        this.Controls.Add(cmbPrintLayout);
        this.Controls.Add(btnPrint);
        this.Controls.Add(lblNewBalance);
        this.Controls.Add(lblOldBalance);
        this.Controls.Add(lblNewBalanceCaption);
        this.Controls.Add(lblOldBalanceCaption);
        this.Controls.Add(lblVatNote);
        this.Controls.Add(lblVatTotal);
        this.Controls.Add(lblVatTotalCaption);
        this.Controls.Add(lblNetTotal);
        this.Controls.Add(lblNetTotalCaption);
        this.Controls.Add(lblTotal);
        this.Controls.Add(lblTotalCaption);
        this.Controls.Add(lblSaveHint);
        this.Controls.Add(btnSave);
        this.Controls.Add(dataGridView1);
        this.Font = new Font(StringLookup.Get(239759089), 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
        this.Icon = (Icon)resources.GetObject(StringLookup.Get(239758500));
        this.Name = StringLookup.Get(239732194);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Tag = StringLookup.Get(239760776);
        this.Text = StringLookup.Get(239732125);
        this.Load += new EventHandler(InvoiceForm2_Load);
        this.KeyDown += new KeyEventHandler(InvoiceForm2_KeyDown);
        ((ISupportInitialize)dataGridView1).EndInit();
        grpHeader.ResumeLayout(false);
        grpHeader.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Modal. The chosen customer arrives through SetCustomer while the dialog is still open.
    /// </summary>
    private void btnChooseCustomer_Click(object sender, EventArgs e)
    {
        customerForm.ShowDialog();
    }

    /// <summary>
    /// Reads the customer's balance as a scalar, then fills customerTable with the customer row and
    /// copies its fields to the header labels. It takes Rows[0], so an id with no row throws there.
    /// Column 1 is the customer code, and the price group is kept for LoadProduct.
    /// </summary>
    public void SetCustomer(int customerId)
    {
        txtCustomerId.Text = customerId.ToString();
        if (database.Connection.State == ConnectionState.Closed)
            database.Connection.Open();
        command.Connection = database.Connection;
        command.CommandText = StringLookup.Get(239758686) + customerId + StringLookup.Get(239758348);
        customerBalance = Convert.ToDouble(command.ExecuteScalar());
        string query = StringLookup.Get(239758449) + customerId + StringLookup.Get(239758348);
        OleDbDataAdapter adapter = new OleDbDataAdapter(query, database.Connection);
        adapter.Fill(customerTable);
        DataRow customer = customerTable.Rows[0];
        lblCustomerCode.Text = customer[1].ToString();
        lblInfo1.Text = customer[StringLookup.Get(239752218)].ToString();
        lblInfo2.Text = customer[StringLookup.Get(239752207)].ToString();
        lblInfo3.Text = customer[StringLookup.Get(239760689)].ToString();
        rtbTitle.Text = customer[StringLookup.Get(239760740)].ToString();
        lblInfo4.Text = customer[StringLookup.Get(239760669)].ToString();
        lblInfo5.Text = customer[StringLookup.Get(239760744)].ToString();
        lblInfo6.Text = customer[StringLookup.Get(239760644)].ToString();
        priceGroup = customer[StringLookup.Get(239760016)].ToString();
        if (database.Connection.State == ConnectionState.Open)
            database.Connection.Close();
        adapter.Dispose();
        // Clearing keeps the next Fill from appending, which would leave an older customer at
        // Rows[0].
        customerTable.Clear();
        customerTable.Dispose();
    }

    /// <summary>
    /// Writes the picked code into the current row and lets LoadProduct fill the rest of that row
    /// from the database by code.
    /// </summary>
    public void SetProduct(string code, string name, string price)
    {
        dataGridView1.CurrentRow.Cells[0].Value = code;
        LoadProduct(code);
    }

    private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        try
        {
            // Only the code column opens the search, and errors from the dialog are ignored.
            if (e.ColumnIndex == 0)
                productSearch.ShowDialog();
        }
        catch
        { }
    }

    private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            // Column 9, the extra rate, ends a row's entry. Enter there adds a new row and selects
            // its code cell; in any other column Enter is replaced by the key sequence from the
            // lookup sent through SendKeys.
            if (dataGridView1.CurrentCell.ColumnIndex == 9)
            {
                // Adding the row raises RowsAdded, which sets the button caption and recalculates
                // the totals.
                dataGridView1.Rows.Add();
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Selected = true;
            }
            else
                SendKeys.Send(StringLookup.Get(239732142));
        }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        // Refuses only an empty grid or a single row with no name. With two or more rows it goes
        // on even if all are empty, and Save's RemoveEmptyRows then drops them.
        if (dataGridView1.RowCount == 0 || (dataGridView1.RowCount < 2 && dataGridView1.Rows[0].Cells[1].Value == null))
            MessageBox.Show(StringLookup.Get(239732050), StringLookup.Get(239732095), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        else
            Save();
    }

    private void InvoiceForm2_KeyDown(object sender, KeyEventArgs e)
    {
        // Same check and action as the Save button, reached with F4.
        if (e.KeyCode == Keys.F4)
        {
            if (dataGridView1.RowCount == 0 || (dataGridView1.RowCount < 2 && dataGridView1.Rows[0].Cells[1].Value == null))
                MessageBox.Show(StringLookup.Get(239732050), StringLookup.Get(239732095), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else
                Save();
        }
    }

    private void Save()
    {
        if (invoiceId == -1)
        {
            // Without a chosen customer nothing is written and the message is shown.
            if (txtCustomerId.Text == string.Empty)
                MessageBox.Show(StringLookup.Get(239732064));
            else
            {
                // Empty rows are removed before totals and inserts, so only rows with both code
                // and name reach the database.
                RemoveEmptyRows();
                if (!CalculateTotals())
                    return;
                // Totals taken as VAT-included are adjusted again, as the box shows them.
                if (chkVatIncluded.Checked)
                    chkVatIncluded_CheckedChanged(chkVatIncluded, EventArgs.Empty);
                if (database.Connection.State == ConnectionState.Closed)
                    database.Connection.Open();
                command.Connection = database.Connection;
                // Its scalar is turned into the next id below.
                command.CommandText = StringLookup.Get(239731970);
                object lastId = command.ExecuteScalar();
                // A null scalar converts to 0 and gives id 1. A DBNull scalar throws in
                // Convert.ToInt32 and the catch also gives 1, so an empty table starts at 1 either
                // way.
                try
                {
                    invoiceId = Convert.ToInt32(lastId) + 1;
                }
                catch
                {
                    invoiceId = 1;
                }
                // A blank document number defaults to this derived id; a typed one is kept.
                if (txtDocumentNo.Text == string.Empty)
                    txtDocumentNo.Text = invoiceId.ToString();
                string separator = StringLookup.Get(239758171);
                // The header row is built by concatenation. The total is parsed from the label and
                // appended as a number, the dates use the short date format, and the text fields
                // are quoted through EscapeSql.
                command.CommandText = StringLookup.Get(239731412) + EscapeSql(lblCustomerCode.Text)
                    + separator + Convert.ToDouble(lblTotal.Text)
                    + separator + dtpDate.Value.ToShortDateString()
                    + separator + EscapeSql(invoiceType)
                    + separator + EscapeSql(txtCustomerId.Text)
                    + separator + EscapeSql(txtDocumentNo.Text)
                    + separator + dtpDocumentDate.Value.ToShortDateString()
                    + separator + EscapeSql(mtbTime.Text)
                    + separator + EscapeSql(txtNote.Text)
                    + StringLookup.Get(239758207);
                // The insert must run before the id is read back below.
                command.ExecuteNonQuery();
                command.CommandText = StringLookup.Get(239731375);
                // The id actually stored is read back and used for items and movement, and from now
                // on as this invoice's id. The locally derived id gave only the default document
                // number.
                int savedId = Convert.ToInt32(command.ExecuteScalar());
                invoiceId = savedId;
                // Closed here because SaveItems and SaveCustomerMovement each open the connection
                // again themselves.
                if (database.Connection.State == ConnectionState.Open)
                    database.Connection.Close();
                // Recorded so that saving this window again can undo exactly this amount in
                // ReverseInvoice.
                previousTotal = Convert.ToDouble(lblTotal.Text);
                // Items come before the movement: SaveItems sets command.Connection, which
                // SaveCustomerMovement uses without setting it.
                SaveItems(savedId);
                SaveCustomerMovement(savedId);
                MessageBox.Show(StringLookup.Get(239731317));
                // The customer is locked once the invoice is stored, since a later save undoes the
                // balance of the customer shown.
                btnChooseCustomer.Enabled = false;
                this.Text = invoiceType + StringLookup.Get(239731309);
            }
        }
        else
        {
            // An existing invoice is saved by undoing it first. ReverseInvoice puts stock and
            // balance back, removes the old records and sets invoiceId to -1. The recursive Save
            // then takes the new-invoice branch, so the recursion is always exactly one level
            // deep. Totals that do not compute stop the save before anything is undone.
            if (!CalculateTotals())
                return;
            ReverseInvoice();
            Save();
        }
    }

    /// <summary>
    /// For each grid row, inserts an item record, then reads the product's stock, moves it by the
    /// quantity in the type's direction and writes it back. For example, stock 10 with quantity 3
    /// gives 7 for the first type pair and 13 for the second.
    /// </summary>
    private void SaveItems(int savedId)
    {
        double newStock = 0;
        if (database.Connection.State == ConnectionState.Closed)
            database.Connection.Open();
        command.Connection = database.Connection;
        string separator = StringLookup.Get(239758171);
        foreach (DataGridViewRow row in dataGridView1.Rows)
        {
            // Cells are written by index following the column order set in InitializeComponent,
            // with the id column taken by its name and the invoice id, type and date added to each
            // item.
            command.CommandText = StringLookup.Get(239731254) + EscapeSql(row.Cells[0].Value)
                + StringLookup.Get(239731633) + EscapeSql(row.Cells[1].Value)
                + StringLookup.Get(239731633) + EscapeSql(row.Cells[2].Value)
                + separator + EscapeSql(row.Cells[3].Value)
                + separator + EscapeSql(lblCustomerCode.Text)
                + separator + EscapeSql(row.Cells[4].Value)
                + separator + EscapeSql(row.Cells[8].Value)
                + separator + EscapeSql(row.Cells[5].Value)
                + separator + EscapeSql(row.Cells[9].Value)
                + separator + savedId
                + separator + EscapeSql(invoiceType)
                + separator + dtpDate.Value.ToShortDateString()
                + separator + EscapeSql(row.Cells[StringLookup.Get(239761866)].Value)
                + StringLookup.Get(239731642);
            command.ExecuteNonQuery();

            // stok miktarini guncelle
            command.CommandText = StringLookup.Get(239731630) + EscapeSql(row.Cells[0].Value) + StringLookup.Get(239758348);
            // A code with no stock row gives a null scalar, which converts to 0.
            double stock = Convert.ToDouble(command.ExecuteScalar());
            // CalculateTotals has already put a default into empty quantity cells, so this cell is
            // not null here.
            double quantity = Convert.ToDouble(row.Cells[2].Value);
            if (invoiceType == StringLookup.Get(239762768) || invoiceType == StringLookup.Get(239762800))
                newStock = stock - quantity;
            if (invoiceType == StringLookup.Get(239762755) || invoiceType == StringLookup.Get(239763453))
                newStock = stock + quantity;
            command.CommandText = StringLookup.Get(239731554) + newStock + StringLookup.Get(239754209) + EscapeSql(row.Cells[0].Value) + StringLookup.Get(239754065);
            command.ExecuteNonQuery();

            // Only for this one type is the row's price in cell 4 written back to the product.
            if (invoiceType == StringLookup.Get(239762755))
            {
                command.CommandText = StringLookup.Get(239731467) + EscapeSql(row.Cells[4].Value) + StringLookup.Get(239754209) + EscapeSql(row.Cells[0].Value) + StringLookup.Get(239758348);
                command.ExecuteNonQuery();
            }
        }
        if (database.Connection.State == ConnectionState.Open)
            database.Connection.Close();
    }

    /// <summary>
    /// Reads the stored balance by customer code, inserts a movement record for this invoice,
    /// writes the new balance and shows old and new balances in the labels. For the second type
    /// pair, 1000 minus a total of 250 gives 750.
    /// </summary>
    private void SaveCustomerMovement(int savedId)
    {
        double newBalance = 0;
        if (database.Connection.State == ConnectionState.Closed)
            database.Connection.Open();
        // Runs on the connection that SaveItems set on the shared command.
        command.CommandText = StringLookup.Get(239731499) + EscapeSql(lblCustomerCode.Text) + StringLookup.Get(239758348);
        currentBalance = Convert.ToDouble(command.ExecuteScalar());
        // The new balance starts from currentBalance, the balance as stored now, which takes in
        // any change made since the customer was chosen and the reversal of ReverseInvoice.
        // Example: 1000 plus a first-pair total of 250 gives 1250.
        if (invoiceType == StringLookup.Get(239762768) || invoiceType == StringLookup.Get(239762800))
            newBalance = currentBalance + double.Parse(lblTotal.Text);
        if (invoiceType == StringLookup.Get(239762755) || invoiceType == StringLookup.Get(239763453))
            newBalance = currentBalance - double.Parse(lblTotal.Text);
        string separator = StringLookup.Get(239758171);
        command.CommandText = StringLookup.Get(239730912) + EscapeSql(txtCustomerId.Text)
            + separator + EscapeSql(lblCustomerCode.Text)
            + separator + EscapeSql(invoiceType)
            + separator + EscapeSql(lblTotal.Text)
            + separator + savedId
            + separator + dtpDate.Value.ToShortDateString()
            + separator + EscapeSql(txtNote.Text)
            + StringLookup.Get(239730754);
        command.ExecuteNonQuery();
        // The new balance is appended with double.ToString(), so it uses the current culture's
        // number format.
        command.CommandText = StringLookup.Get(239757922) + newBalance.ToString() + StringLookup.Get(239730807) + EscapeSql(lblCustomerCode.Text) + StringLookup.Get(239754065);
        command.ExecuteNonQuery();
        if (database.Connection.State == ConnectionState.Open)
            database.Connection.Close();
        // The same format string as the totals, so the printed balances match the on-screen
        // labels.
        lblOldBalance.Text = currentBalance.ToString(StringLookup.Get(239738925));
        lblNewBalance.Text = newBalance.ToString(StringLookup.Get(239738925));
    }

    private void lblSaveHint_Click(object sender, EventArgs e)
    {
    }

    private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
    {
        // F4 inside the grid saves as the button does, with its empty-grid check.
        if (e.KeyCode == Keys.F4)
            btnSave_Click(sender, e);
        // Down adds a row only when the last row already has a name. If there is no row at all,
        // Rows[-1] throws and the catch adds one anyway.
        if (e.KeyCode == Keys.Down)
        {
            try
            {
                if (dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value != null)
                {
                    dataGridView1.Rows.Add();
                    dataGridView1.CurrentRow.Cells[0].Selected = true;
                }
            }
            catch
            {
                dataGridView1.Rows.Add();
                dataGridView1.CurrentRow.Cells[0].Selected = true;
            }
        }
        // F8 opens the details window for the current row's hidden product id. A value that does
        // not convert to an int shows the message instead.
        if (e.KeyCode == Keys.F8)
        {
            try
            {
                int productId = Convert.ToInt32(dataGridView1.CurrentRow.Cells[StringLookup.Get(239761866)].Value);
                DetailsForm details = new DetailsForm(productId);
                details.Show();
            }
            catch
            {
                MessageBox.Show(StringLookup.Get(239730799));
            }
        }
        if (e.KeyCode == Keys.Enter)
        {
            // Enter on column 12, the select button, opens the product search like a click does.
            if (dataGridView1.CurrentCell.ColumnIndex == 12)
                productSearch.ShowDialog();
        }
    }

    private void dataGridView1_UserAddedRow(object sender, DataGridViewRowEventArgs e)
    {
    }

    /// <summary>
    /// Rebuilds every row's net and gross amounts and the three total labels from the grid. Empty
    /// numeric cells are first filled with a default, so the parses below do not see null. Any
    /// parse failure shows one message, leaves the labels as they were and returns false.
    /// </summary>
    private bool CalculateTotals()
    {
        // Worked example: quantity 2, price 50, discount 10, extra rate 5 and VAT 18 give net
        // 2*50*0.9*1.05 = 94.5 and gross 94.5*1.18 = 111.51. The VAT total for that row is 17.01.
        try
        {
            double total = 0;
            double netTotal = 0;
            string format = StringLookup.Get(239738925);
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Cell 3, the unit, is not defaulted, so a row without a unit fails the check
                // below and adds nothing. Cells 0 and 1 are not defaulted either.
                foreach (int index in new int[] { 2, 4, 5, 6, 7, 8, 9 })
                {
                    if (row.Cells[index].Value == null)
                        row.Cells[index].Value = StringLookup.Get(239741796);
                }

                // Cell 4 was defaulted above, so in practice this requires code, name and unit.
                if (row.Cells[0].Value != null && row.Cells[1].Value != null && row.Cells[3].Value != null && row.Cells[4].Value != null)
                {
                    double quantity = double.Parse(row.Cells[2].Value.ToString());
                    double price = double.Parse(row.Cells[4].Value.ToString());
                    double vat = double.Parse(row.Cells[8].Value.ToString());
                    // These names are the ones given to columns 5 and 9 in InitializeComponent, so
                    // they are the same cells that indexes 5 and 9 defaulted above.
                    double discount = double.Parse(row.Cells[StringLookup.Get(239760004)].Value.ToString());
                    double extraRate = double.Parse(row.Cells[StringLookup.Get(239760051)].Value.ToString());
                    double net = quantity * price * (1d - discount / 100d) * (1d + extraRate / 100d);
                    double gross = net * (1d + vat / 100d);
                    row.Cells[11].Value = gross.ToString(format);
                    row.Cells[10].Value = net.ToString(format);
                    total += gross;
                    netTotal += net;
                    // The labels are set only inside this branch. With no qualifying row they keep
                    // whatever they showed before.
                    lblTotal.Text = total.ToString(format);
                    lblNetTotal.Text = netTotal.ToString(format);
                    lblVatTotal.Text = (total - netTotal).ToString(format);
                }
            }
            return true;
        }
        catch
        {
            MessageBox.Show(StringLookup.Get(239730736), StringLookup.Get(239747838), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
    }

    private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
        // Only the first row of the added range gets the button caption. Every add also reruns the
        // totals, and Load relies on this.
        dataGridView1.Rows[e.RowIndex].Cells[12].Value = StringLookup.Get(239731163);
        CalculateTotals();
    }

    /// <summary>
    /// Drops every row that lacks a code or a name. A pass goes from the last row up, so that a
    /// removal shifts no row still to be checked. The outer loop ends when a pass finishes on a
    /// filled row or when the grid is empty.
    /// </summary>
    private void RemoveEmptyRows()
    {
        bool allFilled = false;
        // Example: rows [empty, filled]. The first pass sees row 1 as filled, removes row 0 and
        // ends false; the second pass sees only the filled row and ends true. With [filled, empty,
        // filled] a single pass ends true.
        while (!allFilled && dataGridView1.Rows.Count > 0)
        {
            for (int index = dataGridView1.Rows.Count - 1; index >= 0; index--)
            {
                DataGridViewRow row = dataGridView1.Rows[index];
                if (row.Cells[1].Value != null && row.Cells[0].Value != null)
                    allFilled = true;
                else
                {
                    dataGridView1.Rows.RemoveAt(row.Index);
                    allFilled = false;
                }
            }
        }
    }

    private void InvoiceForm2_Load(object sender, EventArgs e)
    {
        // Shows the select button second on screen. Cell indexes stay the same, because only the
        // display order changes.
        dataGridView1.Columns[12].DisplayIndex = 1;
        if (invoiceId != -1)
        {
            // Window title per type when an existing invoice is opened.
            if (invoiceType == StringLookup.Get(239762768))
                this.Text = StringLookup.Get(239731149);
            if (invoiceType == StringLookup.Get(239762755))
                this.Text = StringLookup.Get(239731102);
            if (invoiceType == StringLookup.Get(239763453))
                this.Text = StringLookup.Get(239731113);
            if (invoiceType == StringLookup.Get(239762800))
                this.Text = StringLookup.Get(239731052);
            if (database.Connection.State == ConnectionState.Closed)
                database.Connection.Open();
            command.CommandText = StringLookup.Get(239730977) + invoiceId + StringLookup.Get(239758348);
            command.Connection = database.Connection;
            OleDbDataReader reader = command.ExecuteReader();
            // One header row is expected; if several are read, the last one's values stay.
            while (reader.Read())
            {
                txtDocumentNo.Text = reader[StringLookup.Get(239760756)].ToString();
                dtpDocumentDate.Text = reader[StringLookup.Get(239760683)].ToString();
                mtbTime.Text = reader[StringLookup.Get(239760165)].ToString();
                txtNote.Text = reader[StringLookup.Get(239758761)].ToString();
            }
            reader.Close();

            command.CommandText = StringLookup.Get(239753808) + invoiceId + StringLookup.Get(239758348);
            reader = command.ExecuteReader();
            // The grid starts empty here, so rowIndex always points at the row just added.
            int rowIndex = 0;
            while (reader.Read())
            {
                dataGridView1.Rows.Add();
                DataGridViewRow row = dataGridView1.Rows[rowIndex];
                row.Cells[1].Value = reader[StringLookup.Get(239752977)];
                row.Cells[0].Value = reader[StringLookup.Get(239753836)];
                row.Cells[StringLookup.Get(239760121)].Value = reader[StringLookup.Get(239760121)];
                row.Cells[StringLookup.Get(239760108)].Value = reader[StringLookup.Get(239760108)];
                row.Cells[StringLookup.Get(239760016)].Value = reader[StringLookup.Get(239760016)];
                // The VAT cell is filled from the reader column that LoadProduct also uses for
                // VAT.
                row.Cells[StringLookup.Get(239761751)].Value = reader[StringLookup.Get(239760009)];
                row.Cells[StringLookup.Get(239760004)].Value = reader[StringLookup.Get(239760004)];
                row.Cells[StringLookup.Get(239761866)].Value = reader[StringLookup.Get(239761866)];
                row.Cells[9].Value = reader[StringLookup.Get(239760051)];
                // Customer code and date come from each item row, and the last row read wins.
                lblCustomerCode.Text = reader[StringLookup.Get(239758388)].ToString();
                dtpDate.Text = reader[StringLookup.Get(239760679)].ToString();
                rowIndex++;
            }
            // toplamlari yeniden hesaplatmak icin
            dataGridView1.Rows.Add();
            dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
            reader.Close();

            // Looks the customer up by the code taken from the items and fills the header from it.
            // Column 0 is the customer id.
            string query = StringLookup.Get(239738610) + EscapeSql(lblCustomerCode.Text) + StringLookup.Get(239758348);
            OleDbDataAdapter adapter = new OleDbDataAdapter(query, database.Connection);
            adapter.Fill(customerTable);
            DataRow customer = customerTable.Rows[0];
            lblCustomerCode.Text = customer[1].ToString();
            txtCustomerId.Text = customer[0].ToString();
            lblInfo1.Text = customer[StringLookup.Get(239752218)].ToString();
            lblInfo2.Text = customer[StringLookup.Get(239752207)].ToString();
            lblInfo3.Text = customer[StringLookup.Get(239760689)].ToString();
            rtbTitle.Text = customer[StringLookup.Get(239760740)].ToString();
            lblInfo4.Text = customer[StringLookup.Get(239760669)].ToString();
            lblInfo5.Text = customer[StringLookup.Get(239760744)].ToString();
            lblInfo6.Text = customer[StringLookup.Get(239760644)].ToString();
            adapter.Dispose();
            customerTable.Clear();
            if (database.Connection.State == ConnectionState.Open)
                database.Connection.Close();
            // An opened invoice keeps its customer, matching the state after a save.
            btnChooseCustomer.Enabled = false;
            // The stored total, so that ReverseInvoice can undo its effect on the balance if this
            // invoice is saved again.
            previousTotal = double.Parse(lblTotal.Text);
        }
        else
        {
            if (invoiceType == StringLookup.Get(239762755))
                this.Text = StringLookup.Get(239738509);
            if (invoiceType == StringLookup.Get(239762768))
                this.Text = StringLookup.Get(239732125);
            if (invoiceType == StringLookup.Get(239763453))
                this.Text = StringLookup.Get(239738460);
            if (invoiceType == StringLookup.Get(239762800))
                this.Text = StringLookup.Get(239738387);
            // A new invoice starts with one row to type into. The time field takes the time of the
            // date picker's value.
            dataGridView1.Rows.Add();
            mtbTime.Text = dtpDate.Value.ToShortTimeString();
        }
    }

    /// <summary>
    /// Undoes a stored invoice before it is written again: it moves each item's stock back, deletes
    /// the invoice's records, returns previousTotal to the customer balance and sets invoiceId to
    /// -1. For example, a first-pair sale of 3 that left stock at 7 restores it to 10, and a
    /// balance of 1250 after a total of 250 returns to 1000.
    /// </summary>
    private void ReverseInvoice()
    {
        command.Connection = database.Connection;
        if (database.Connection.State == ConnectionState.Closed)
            database.Connection.Open();
        command.CommandText = StringLookup.Get(239753808) + invoiceId + StringLookup.Get(239758348);
        OleDbDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
            // Codes and quantities are buffered first, so the reader can be closed before the loop
            // runs further commands on the same command and connection.
            reversedCodes.Add(reader[StringLookup.Get(239753836)]);
            reversedQuantities.Add(reader[StringLookup.Get(239760121)]);
        }
        reader.Close();

        // eski faturanin stok hareketlerini geri al
        foreach (string code in reversedCodes)
        {
            command.CommandText = StringLookup.Get(239731630) + EscapeSql(code) + StringLookup.Get(239758348);
            double stock = Convert.ToDouble(command.ExecuteScalar());
            double newStock = 0;
            if (invoiceType == StringLookup.Get(239762768) || invoiceType == StringLookup.Get(239762800))
                newStock = stock + Convert.ToDouble(reversedQuantities[reverseIndex]);
            if (invoiceType == StringLookup.Get(239762755) || invoiceType == StringLookup.Get(239763453))
                newStock = stock - Convert.ToDouble(reversedQuantities[reverseIndex]);
            command.CommandText = StringLookup.Get(239754206) + newStock + StringLookup.Get(239754209) + EscapeSql(code) + StringLookup.Get(239758348);
            command.ExecuteNonQuery();
            // Advanced at the end of each pass so the next code reads its own quantity.
            reverseIndex++;
        }

        // These three deletes remove the stored records of this invoice id before it is inserted
        // again.
        command.CommandText = StringLookup.Get(239754119) + invoiceId + StringLookup.Get(239754065);
        command.ExecuteNonQuery();
        command.CommandText = StringLookup.Get(239754005) + invoiceId + StringLookup.Get(239758348);
        command.ExecuteNonQuery();
        command.CommandText = StringLookup.Get(239754072) + invoiceId + StringLookup.Get(239758348);
        command.ExecuteNonQuery();

        // cari bakiyeyi eski haline getir
        double restoredBalance = 0;
        // The balance is read by customer code but written back by customer id at 1476.
        command.CommandText = StringLookup.Get(239731499) + EscapeSql(lblCustomerCode.Text) + StringLookup.Get(239758348);
        currentBalance = Convert.ToDouble(command.ExecuteScalar());
        if (invoiceType == StringLookup.Get(239762768) || invoiceType == StringLookup.Get(239762800))
            restoredBalance = currentBalance - previousTotal;
        if (invoiceType == StringLookup.Get(239763453) || invoiceType == StringLookup.Get(239762755))
            restoredBalance = currentBalance + previousTotal;
        command.CommandText = StringLookup.Get(239747740) + restoredBalance + StringLookup.Get(239757877) + EscapeSql(txtCustomerId.Text) + StringLookup.Get(239758348);
        command.ExecuteNonQuery();
        if (database.Connection.State == ConnectionState.Open)
            database.Connection.Close();
        customerBalance = restoredBalance;
        // With -1, the Save that follows takes the new-invoice branch and inserts fresh records.
        invoiceId = -1;
        // Clearing the lists and resetting the index lets a later reversal start from an empty
        // state.
        reversedCodes.Clear();
        reversedQuantities.Clear();
        reverseIndex = 0;
    }

    private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            // Clicking the button column opens the product search, and errors from the dialog are
            // ignored.
            if (e.ColumnIndex == 12)
                productSearch.ShowDialog();
        }
        catch
        { }
    }

    /// <summary>
    /// Fills the current row with name, unit, id, price and VAT for the given code. If several rows
    /// come back, the last one wins.
    /// </summary>
    private void LoadProduct(string code)
    {
        if (database.Connection.State == ConnectionState.Closed)
            database.Connection.Open();
        command.CommandText = StringLookup.Get(239738836) + EscapeSql(code) + StringLookup.Get(239758348);
        command.Connection = database.Connection;
        OleDbDataReader reader = command.ExecuteReader();
        while (reader.Read())
        {
            DataGridViewRow row = dataGridView1.CurrentRow;
            row.Cells[1].Value = reader[1];
            row.Cells[3].Value = reader[StringLookup.Get(239752967)];
            row.Cells[StringLookup.Get(239761866)].Value = reader[StringLookup.Get(239761866)];
            // Two invoice types always take one fixed price column; the others take the column of
            // the customer's price group.
            if (invoiceType == StringLookup.Get(239762755) || invoiceType == StringLookup.Get(239762800))
                row.Cells[4].Value = reader[StringLookup.Get(239752412)];
            else if (priceGroup == StringLookup.Get(239752385))
                row.Cells[4].Value = reader[StringLookup.Get(239752385)];
            else if (priceGroup == StringLookup.Get(239752436))
                row.Cells[4].Value = reader[StringLookup.Get(239752436)];
            else if (priceGroup == StringLookup.Get(239752443))
                row.Cells[4].Value = reader[StringLookup.Get(239752443)];
            else if (priceGroup == StringLookup.Get(239753014))
                row.Cells[4].Value = reader[StringLookup.Get(239753014)];
            row.Cells[8].Value = reader[StringLookup.Get(239760009)];
        }
        reader.Close();
        if (database.Connection.State == ConnectionState.Open)
            database.Connection.Close();
        // A code with no product leaves the name empty, so the message is shown and the code is
        // cleared. On success the quantity cell is selected for entry.
        if (dataGridView1.CurrentRow.Cells[1].Value == null)
        {
            MessageBox.Show(StringLookup.Get(239730799));
            dataGridView1.CurrentRow.Cells[0].Value = null;
        }
        else
            dataGridView1.CurrentRow.Cells[2].Selected = true;
    }

    private void btnPrint_Click(object sender, EventArgs e)
    {
        // Empty rows are dropped first, so printed rows are only those with code and name.
        RemoveEmptyRows();
        // Layout coordinates live behind a separate connection, built from its own lookup string,
        // not the invoice database.
        OleDbConnection layoutConnection = new OleDbConnection(StringLookup.Get(239738874));
        if (layoutConnection.State == ConnectionState.Closed)
            layoutConnection.Open();
        // The shared command now points at the layout connection. Each later database method has
        // to set Connection again before it runs a command.
        command.Connection = layoutConnection;
        command.CommandText = StringLookup.Get(239738796) + EscapeSql(cmbPrintLayout.Text) + StringLookup.Get(239758348);
        OleDbDataReader reader = command.ExecuteReader();
        // One row is expected for the layout name; if there are more, the last row's values are
        // kept.
        while (reader.Read())
        {
            documentNoX = Convert.ToInt32(reader[StringLookup.Get(239760756)].ToString());
            documentNoY = Convert.ToInt32(reader[StringLookup.Get(239760151)].ToString());
            customerCodeX = Convert.ToInt32(reader[StringLookup.Get(239758388)].ToString());
            customerCodeY = Convert.ToInt32(reader[StringLookup.Get(239759922)].ToString());
            titleX = Convert.ToInt32(reader[StringLookup.Get(239760740)].ToString());
            titleY = Convert.ToInt32(reader[StringLookup.Get(239759907)].ToString());
            info5X = Convert.ToInt32(reader[StringLookup.Get(239760744)].ToString());
            info5Y = Convert.ToInt32(reader[StringLookup.Get(239760342)].ToString());
            info4X = Convert.ToInt32(reader[StringLookup.Get(239760669)].ToString());
            info4Y = Convert.ToInt32(reader[StringLookup.Get(239760346)].ToString());
            info6X = Convert.ToInt32(reader[StringLookup.Get(239760644)].ToString());
            info6Y = Convert.ToInt32(reader[StringLookup.Get(239760332)].ToString());
            info3X = Convert.ToInt32(reader[StringLookup.Get(239760689)].ToString());
            info3Y = Convert.ToInt32(reader[StringLookup.Get(239760376)].ToString());
            dateX = Convert.ToInt32(reader[StringLookup.Get(239760679)].ToString());
            dateY = Convert.ToInt32(reader[StringLookup.Get(239760361)].ToString());
            timeX = Convert.ToInt32(reader[StringLookup.Get(239760165)].ToString());
            timeY = Convert.ToInt32(reader[StringLookup.Get(239760169)].ToString());
            documentDateX = Convert.ToInt32(reader[StringLookup.Get(239760683)].ToString());
            documentDateY = Convert.ToInt32(reader[StringLookup.Get(239760229)].ToString());
            rowsY = Convert.ToInt32(reader[StringLookup.Get(239760284)].ToString());
            codeX = Convert.ToInt32(reader[StringLookup.Get(239760090)].ToString());
            nameX = Convert.ToInt32(reader[StringLookup.Get(239760075)].ToString());
            quantityX = Convert.ToInt32(reader[StringLookup.Get(239760121)].ToString());
            unitX = Convert.ToInt32(reader[StringLookup.Get(239760108)].ToString());
            priceX = Convert.ToInt32(reader[StringLookup.Get(239760016)].ToString());
            discountX = Convert.ToInt32(reader[StringLookup.Get(239760004)].ToString());
            vatX = Convert.ToInt32(reader[StringLookup.Get(239760009)].ToString());
            extraRateX = Convert.ToInt32(reader[StringLookup.Get(239760051)].ToString());
            netAmountX = Convert.ToInt32(reader[StringLookup.Get(239760037)].ToString());
            grossAmountX = Convert.ToInt32(reader[StringLookup.Get(239759959)].ToString());
            oldBalanceX = Convert.ToInt32(reader[StringLookup.Get(239759937)].ToString());
            oldBalanceY = Convert.ToInt32(reader[StringLookup.Get(239760269)].ToString());
            // Old and new balance share one X, read from the same column, and differ only in Y.
            newBalanceX = Convert.ToInt32(reader[StringLookup.Get(239759937)].ToString());
            newBalanceY = Convert.ToInt32(reader[StringLookup.Get(239760319)].ToString());
            vatTotalX = Convert.ToInt32(reader[StringLookup.Get(239759888)].ToString());
            vatTotalY = Convert.ToInt32(reader[StringLookup.Get(239760217)].ToString());
            netTotalX = Convert.ToInt32(reader[StringLookup.Get(239759971)].ToString());
            netTotalY = Convert.ToInt32(reader[StringLookup.Get(239760297)].ToString());
            totalX = Convert.ToInt32(reader[StringLookup.Get(239759873)].ToString());
            totalY = Convert.ToInt32(reader[StringLookup.Get(239760201)].ToString());
            amountWordsX = Convert.ToInt32(reader[StringLookup.Get(239760134)].ToString());
            amountWordsY = Convert.ToInt32(reader[StringLookup.Get(239760180)].ToString());
        }
        if (layoutConnection.State == ConnectionState.Open)
            layoutConnection.Close();
        reader.Close();
        // Each print job starts from the first grid row.
        printRow = 0;
        PrintDialog dialog = new PrintDialog();
        dialog.Document = printDocument;
        // Print raises PrintPage once per page until a page leaves HasMorePages false.
        if (dialog.ShowDialog() == DialogResult.OK)
            printDocument.Print();
    }

    /// <summary>
    /// Moves both points to the column's X and keeps their Y, so the value lands on the current row
    /// and the caption on the caption line. With captions on, the captions are redrawn at the same
    /// place for every row.
    /// </summary>
    private void DrawColumn(Graphics graphics, Font font, Brush brush, bool withCaptions, int x, string caption, object value)
    {
        printPoint.X = x;
        headerPoint.X = x;
        if (withCaptions)
            graphics.DrawString(caption, font, brush, headerPoint);
        // Amounts not computed yet print blank.
        graphics.DrawString(Convert.ToString(value), font, brush, printPoint);
    }

    private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
    {
        e.Graphics.PageUnit = GraphicsUnit.Millimeter;
        // Rows stop 10 mm above the net total line. Example: rowsY 100 and netTotalY 200 give a
        // bottom of 190, and rows print at 100, 125, 150 and 175; after the fourth, Y is 200, so
        // HasMorePages becomes true and the next page resumes at printRow 4.
        int bottom = netTotalY - 10;
        Font font = new Font(StringLookup.Get(239739346), 11f);
        Brush brush = Brushes.Black;
        // Two of the four layout entries, the first and third in the list, print captions,
        // labelled dates and balances; the others print bare values.
        bool withCaptions = cmbPrintLayout.Text == StringLookup.Get(239760776) || cmbPrintLayout.Text == StringLookup.Get(239750200);

        // Header fields and, after the rows, the totals are drawn on every page; only the item
        // rows continue across pages.
        printPoint.X = customerCodeX;
        printPoint.Y = customerCodeY;
        e.Graphics.DrawString(lblCustomerCode.Text, font, brush, printPoint);
        printPoint.X = documentNoX;
        printPoint.Y = documentNoY;
        e.Graphics.DrawString(txtDocumentNo.Text, font, brush, printPoint);
        printPoint.X = documentDateX;
        printPoint.Y = documentDateY;
        if (withCaptions)
            e.Graphics.DrawString(StringLookup.Get(239738744) + dtpDocumentDate.Text, font, brush, printPoint);
        else
            e.Graphics.DrawString(dtpDocumentDate.Text, font, brush, printPoint);
        printPoint.X = timeX;
        printPoint.Y = timeY;
        if (withCaptions)
            e.Graphics.DrawString(StringLookup.Get(239738644) + mtbTime.Text, font, brush, printPoint);
        else
            e.Graphics.DrawString(mtbTime.Text, font, brush, printPoint);
        printPoint.X = titleX;
        printPoint.Y = titleY;
        e.Graphics.DrawString(rtbTitle.Text, font, brush, printPoint);
        printPoint.X = info5X;
        printPoint.Y = info5Y;
        e.Graphics.DrawString(lblInfo5.Text, font, brush, printPoint);
        printPoint.X = info4X;
        printPoint.Y = info4Y;
        e.Graphics.DrawString(StringLookup.Get(239738651) + lblInfo4.Text, font, brush, printPoint);
        printPoint.X = info6X;
        printPoint.Y = info6Y;
        e.Graphics.DrawString(lblInfo6.Text + StringLookup.Get(239738626), font, brush, printPoint);
        printPoint.X = info3X;
        printPoint.Y = info3Y;
        e.Graphics.DrawString(StringLookup.Get(239738679) + lblInfo3.Text, font, brush, printPoint);
        printPoint.X = dateX;
        printPoint.Y = dateY;
        e.Graphics.DrawString(dtpDate.Value.ToShortDateString(), font, brush, printPoint);

        printPoint.Y = rowsY;
        headerPoint.Y = rowsY - 30;
        while (printPoint.Y < bottom && printRow < dataGridView1.RowCount)
        {
            DataGridViewRow row = dataGridView1.Rows[printRow];
            DrawColumn(e.Graphics, font, brush, withCaptions, codeX, StringLookup.Get(239738662), row.Cells[0].Value);
            DrawColumn(e.Graphics, font, brush, withCaptions, nameX, StringLookup.Get(239750878), row.Cells[1].Value);
            DrawColumn(e.Graphics, font, brush, withCaptions, quantityX, StringLookup.Get(239761814), row.Cells[2].Value);
            DrawColumn(e.Graphics, font, brush, withCaptions, unitX, StringLookup.Get(239750795), row.Cells[3].Value);
            DrawColumn(e.Graphics, font, brush, withCaptions, priceX, StringLookup.Get(239761841), row.Cells[4].Value);
            DrawColumn(e.Graphics, font, brush, withCaptions, discountX, StringLookup.Get(239738667), row.Cells[5].Value);
            DrawColumn(e.Graphics, font, brush, withCaptions, extraRateX, StringLookup.Get(239761776), row.Cells[9].Value);
            DrawColumn(e.Graphics, font, brush, withCaptions, vatX, StringLookup.Get(239761751), row.Cells[8].Value);
            DrawColumn(e.Graphics, font, brush, withCaptions, netAmountX, StringLookup.Get(239738074), row.Cells[10].Value);
            DrawColumn(e.Graphics, font, brush, withCaptions, grossAmountX, StringLookup.Get(239751041), row.Cells[11].Value);
            printRow++;
            printPoint.Y = printPoint.Y + 25;
            // Set after every row, so the value left when the loop stops decides whether another
            // page follows.
            e.HasMorePages = printPoint.Y >= bottom;
        }

        if (withCaptions)
        {
            printPoint.X = oldBalanceX;
            printPoint.Y = oldBalanceY;
            e.Graphics.DrawString(StringLookup.Get(239738057) + lblOldBalance.Text + StringLookup.Get(239738085), font, brush, printPoint);
            printPoint.X = newBalanceX;
            printPoint.Y = newBalanceY;
            e.Graphics.DrawString(StringLookup.Get(239738095) + lblNewBalance.Text + StringLookup.Get(239738085), font, brush, printPoint);
        }
        printPoint.X = netTotalX;
        printPoint.Y = netTotalY;
        e.Graphics.DrawString(StringLookup.Get(239738011) + lblNetTotal.Text + StringLookup.Get(239738085), font, brush, printPoint);
        printPoint.X = vatTotalX;
        printPoint.Y = vatTotalY;
        e.Graphics.DrawString(StringLookup.Get(239737992) + lblVatTotal.Text + StringLookup.Get(239738085), font, brush, printPoint);
        printPoint.X = totalX;
        printPoint.Y = totalY;
        e.Graphics.DrawString(StringLookup.Get(239732719) + lblTotal.Text + StringLookup.Get(239738085), font, brush, printPoint);
        printPoint.X = amountWordsX;
        printPoint.Y = amountWordsY;
        // The amount in words is made from the total label's value.
        e.Graphics.DrawString(StringLookup.Get(239738027) + AmountWordsConverter.AmountToWords(Convert.ToDouble(lblTotal.Text)) + StringLookup.Get(239737920), font, brush, printPoint);
    }

    /// <summary>
    /// When checked, the computed net total is taken as a VAT-included total and split again: a net
    /// of 118 becomes total 118, net 100 and VAT 18. Unchecked sets net equal to total and VAT to
    /// the default string.
    /// </summary>
    private void chkVatIncluded_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (chkVatIncluded.Checked)
            {
                lblTotal.Text = lblNetTotal.Text;
                lblNetTotal.Text = (Convert.ToDouble(lblTotal.Text) / 1.18).ToString(StringLookup.Get(239738925));
                lblVatTotal.Text = (Convert.ToDouble(lblTotal.Text) - Convert.ToDouble(lblNetTotal.Text)).ToString(StringLookup.Get(239738925));
            }
            if (!chkVatIncluded.Checked)
            {
                lblNetTotal.Text = lblTotal.Text;
                lblVatTotal.Text = StringLookup.Get(239741796);
            }
        }
        catch
        {
            // A label that does not parse shows the message and flips the box back. The flip
            // raises this event again, which runs the other branch.
            MessageBox.Show(StringLookup.Get(239737931));
            chkVatIncluded.Checked = !chkVatIncluded.Checked;
        }
    }

    /// <summary>
    /// The colour changes on any text change, including the ones made in code by Save and Load.
    /// </summary>
    private void txtDocumentNo_TextChanged(object sender, EventArgs e)
    {
        txtDocumentNo.BackColor = Color.DodgerBlue;
    }

    private void txtCustomerId_TextChanged(object sender, EventArgs e)
    {
        txtCustomerId.BackColor = Color.DodgerBlue;
    }

    private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            // Only a finished edit of the code column loads a product. Edits to other cells are
            // recalculated when a row is added and when the invoice is saved.
            if (e.ColumnIndex == 0)
            {
                try
                {
                    LoadProduct(dataGridView1.CurrentRow.Cells[0].Value.ToString());
                }
                catch
                {
                    // If loading fails, for example because the code cell is empty, the whole row
                    // is removed instead of being left half-filled, once the edit has ended:
                    // removing it inside the edit is a reentrant call.
                    BeginInvoke(new MethodInvoker(delegate { dataGridView1.Rows.RemoveAt(e.RowIndex); }));
                }
            }
        }
        catch
        { }
    }

    /// <summary>
    /// Turns the window into a new, empty invoice of the same type. previousTotal is left as it is,
    /// since only ReverseInvoice reads it and that runs only for an id other than -1; the next save
    /// sets it again.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
        this.Text = invoiceType + StringLookup.Get(239737908);
        invoiceId = -1;
        txtDocumentNo.Text = string.Empty;
        lblCustomerCode.Text = string.Empty;
        txtCustomerId.Text = string.Empty;
        lblInfo1.Text = string.Empty;
        lblInfo2.Text = string.Empty;
        rtbTitle.Text = string.Empty;
        lblInfo6.Text = string.Empty;
        lblInfo3.Text = string.Empty;
        txtNote.Text = string.Empty;
        dataGridView1.Rows.Clear();
        // One row is added back so typing can start, and the RowsAdded recalculation it raises
        // finds no filled row.
        dataGridView1.Rows.Add();
        // Re-enables the customer choice that a save or an opened invoice had disabled.
        btnChooseCustomer.Enabled = true;
        lblTotal.Text = string.Empty;
        lblNetTotal.Text = string.Empty;
        lblVatTotal.Text = string.Empty;
    }
}
