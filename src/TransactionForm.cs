/*
 * A Windows Forms dialog that records or edits a customer transaction of one of four kinds and
 * keeps the customer's stored balance in step with it. A customer is picked through
 * customerChooser, whose callback MusteriIDGetir fills the ID and name. On load, a transactionId
 * other than -1 pulls an existing row into the controls. button2_Click computes the new balance,
 * then either updates the existing records or inserts new ones, and finally writes the balance.
 * Every handler shares database.Connection and the single command object, opening the connection
 * only when it is closed and closing it afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Calmelio_Ön_Muhasebe;

public sealed class TransactionForm : Form
{
    MainForm2 customerChooser = new MainForm2();
    MainForm3 database = new MainForm3();
    OleDbCommand command = new OleDbCommand();

    string transactionKind;
    /// <summary>
    /// -1 marks a new transaction; any other value is the ID of a row being edited.
    /// </summary>
    int transactionId;
    int customerId;
    double amount;
    /// <summary>
    /// Amount already applied to the customer's balance, so an edit can take it back before
    /// applying the new amount.
    /// </summary>
    double savedAmount;

    private IContainer components = null;
    private Button button1;
    private TextBox textBox1;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Button button2;
    private Label label6;
    private Label label7;
    private Label label8;
    private Label label9;
    private DateTimePicker dateTimePicker1;
    private Label label10;
    private TextBox textBox2;
    private NumericTextBox numericTextBox1;

    public TransactionForm(string kind, int id)
    {
        transactionKind = kind;
        transactionId = id;

        InitializeComponent();
        // The handler is registered before any dialog is shown, so picking a customer calls
        // MusteriIDGetir with the chosen ID.
        customerChooser.AddPageChosenHandler(new MainForm2.PageChosenHandler(MusteriIDGetir));
    }

    private void button1_Click(object sender, EventArgs e)
    {
        // ShowDialog blocks until the chooser closes; the results arrive through the registered
        // handler, not through a return value.
        customerChooser.ShowDialog();
    }

    private void MusteriIDGetir(int id)
    {
        customerId = id;
        textBox1.Text = id.ToString();
        string musteriad = string.Empty;
        OleDbDataReader read;
        if (database.Connection.State == ConnectionState.Closed) database.Connection.Open();
        command.Connection = database.Connection;

        command.CommandText = "Select * from Müşteriler Where ID=" + customerId;
        read = command.ExecuteReader();

        // Only the last row's second column is kept; if no customer matches, the name label is set
        // to empty.
        while (read.Read())
        { musteriad = read[1].ToString(); }

        label3.Text = musteriad;

        read.Close();
        if (database.Connection.State == ConnectionState.Open) database.Connection.Close();
    }

    private void TransactionForm_Load(object sender, EventArgs e)
    {
        if (transactionKind == StringLookup.ara(239755718))
        {
            Text = StringLookup.ara(239755718);
            label5.Text = StringLookup.ara(239737072);
        }
        if (transactionKind == StringLookup.ara(239755672))
        {
            Text = StringLookup.ara(239755672);
            label5.Text = StringLookup.ara(239736977);
        }
        if (transactionKind == StringLookup.ara(239755689))
        {
            Text = StringLookup.ara(239755689);
            label5.Text = StringLookup.ara(239736962);
        }
        if (transactionKind == StringLookup.ara(239755617))
        {
            Text = StringLookup.ara(239755617);
            label5.Text = StringLookup.ara(239736993);
        }

        // Only an existing transaction is loaded; a new one keeps the blank controls.
        if (transactionId != -1)
        {
            if (database.Connection.State == ConnectionState.Closed) database.Connection.Open();
            command.CommandText = StringLookup.ara(239736896) + transactionId;
            command.Connection = database.Connection;

            OleDbDataReader read = command.ExecuteReader();
            while (read.Read())
            {
                textBox1.Text = read[StringLookup.ara(239758842)].ToString();
                label3.Text = read[StringLookup.ara(239758388)].ToString();
                numericTextBox1.Text = read[StringLookup.ara(239736893)].ToString();
                dateTimePicker1.Text = read[StringLookup.ara(239760679)].ToString();
                textBox2.Text = read[StringLookup.ara(239758761)].ToString();
            }

            // The loaded amount becomes savedAmount, the part of the current balance that an edit
            // must reverse.
            savedAmount = Convert.ToDouble(numericTextBox1.Text);
            customerId = Convert.ToInt32(textBox1.Text);
            if (database.Connection.State == ConnectionState.Open) read.Close();
            database.Connection.Close();
            // The customer is locked while editing, because savedAmount was applied to this
            // customer's balance.
            button1.Enabled = false;
        }
    }

    private static string SqlMetni(string deger)
    {
        // Single quotes are doubled for SQL text, e.g. O'Neil becomes O''Neil; null is returned as
        // is.
        return deger == null ? deger : deger.Replace("'", "''");
    }

    private void button2_Click(object sender, EventArgs e)
    {
        try
        {
            // Unparsable input shows a message and returns before the connection is touched.
            amount = double.Parse(numericTextBox1.Text);
        }
        catch
        {
            MessageBox.Show(StringLookup.ara(239736865));
            return;
        }

        double yeniBakiye = 0d;
        double bakiye;
        object sonID;
        if (database.Connection.State == ConnectionState.Closed) database.Connection.Open();
        command.Connection = database.Connection;
        command.CommandText = StringLookup.ara(239758686) + customerId;
        bakiye = Convert.ToDouble(command.ExecuteScalar());
        label7.Text = bakiye.ToString(StringLookup.ara(239738925));

        // Two kinds lower the balance and two raise it; the same kind strings select the title and
        // label in TransactionForm_Load.
        bool azalan = transactionKind == StringLookup.ara(239755718) || transactionKind == StringLookup.ara(239755617);
        bool artan = transactionKind == StringLookup.ara(239755672) || transactionKind == StringLookup.ara(239755689);

        if (transactionId == -1)
        {
            // Example: balance 500, amount 100 and a lowering kind give 400.
            if (azalan) yeniBakiye = bakiye - amount;
            if (artan) yeniBakiye = bakiye + amount;
        }
        else
        {
            // Example: the balance of 400 already includes a saved amount of 100; an edit to 150
            // with a lowering kind gives 400 - 150 + 100 = 350.
            if (azalan) yeniBakiye = bakiye - amount + savedAmount;
            if (artan) yeniBakiye = bakiye + amount - savedAmount;
        }

        string tarih;
        if (transactionId != -1)
        {
            // ToShortDateString formats with the current culture, so that culture sets the date
            // text that goes into the command.
            tarih = dateTimePicker1.Value.ToShortDateString();
            command.CommandText = StringLookup.ara(239737340) + amount + StringLookup.ara(239757919) + tarih + StringLookup.ara(239758017) + SqlMetni(textBox2.Text) + StringLookup.ara(239758066) + transactionId;
            command.ExecuteNonQuery();

            tarih = dateTimePicker1.Value.ToShortDateString();
            command.CommandText = StringLookup.ara(239758007) + amount + StringLookup.ara(239757919) + tarih + StringLookup.ara(239758017) + SqlMetni(textBox2.Text) + StringLookup.ara(239737244) + transactionId;
            command.ExecuteNonQuery();

            command.CommandText = StringLookup.ara(239757922) + yeniBakiye + StringLookup.ara(239757877) + customerId;
            command.ExecuteNonQuery();
            MessageBox.Show(StringLookup.ara(239737264), StringLookup.ara(239758272), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            // ayrac is the piece placed between each value of the insert commands.
            string ayrac = StringLookup.ara(239758171);

            tarih = dateTimePicker1.Value.ToShortDateString();
            command.CommandText = StringLookup.ara(239737177) + SqlMetni(label3.Text) + ayrac + amount + ayrac + tarih + ayrac + SqlMetni(textBox2.Text) + ayrac + transactionKind + ayrac + customerId + StringLookup.ara(239758207);
            command.ExecuteNonQuery();

            command.CommandText = StringLookup.ara(239746375);
            // The scalar becomes transactionId, which the second insert uses; a later click then
            // takes the edit branch instead of inserting again.
            sonID = command.ExecuteScalar();
            transactionId = Convert.ToInt32(sonID);

            double girilen = Convert.ToDouble(numericTextBox1.Text);
            tarih = dateTimePicker1.Value.ToShortDateString();
            command.CommandText = StringLookup.ara(239737096) + customerId + ayrac + SqlMetni(label3.Text) + ayrac + transactionKind + ayrac + girilen + ayrac + tarih + ayrac + transactionId + ayrac + SqlMetni(textBox2.Text) + StringLookup.ara(239758207);
            command.ExecuteNonQuery();

            // The balance is written after the transaction rows in both branches.
            command.CommandText = StringLookup.ara(239757922) + yeniBakiye + StringLookup.ara(239757877) + customerId;
            command.ExecuteNonQuery();
            MessageBox.Show(StringLookup.ara(239737264), StringLookup.ara(239758272), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        // The saved amount is what a later save of this transaction takes back.
        savedAmount = amount;
        if (database.Connection.State == ConnectionState.Open) database.Connection.Close();
        label9.Text = yeniBakiye.ToString();
        // The balance is shown with the same format string that TutarBicimlendir applies to the
        // amount box.
        label9.Text = float.Parse(label9.Text).ToString(StringLookup.ara(239736552));
    }

    /// <summary>
    /// Runs when the amount box loses focus; text that cannot be parsed is left as typed because
    /// the exception is swallowed.
    /// </summary>
    private void TutarBicimlendir(object sender, EventArgs e)
    {
        try
        {
            float deger = float.Parse(numericTextBox1.Text);
            numericTextBox1.Text = deger.ToString(StringLookup.ara(239736552));
        }
        catch
        {
        }
    }

    private void numericTextBox1_TextChanged(object sender, EventArgs e)
    {
        // Any edit marks the box with a highlight colour; the shown code does not set it back.
        numericTextBox1.BackColor = Color.LightGoldenrodYellow;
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
    /// Designer layout; besides the controls it wires the Load, Click, TextChanged and Leave
    /// handlers used above.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(TransactionForm));
        this.button1 = new Button();
        this.textBox1 = new TextBox();
        this.label1 = new Label();
        this.label2 = new Label();
        this.label3 = new Label();
        this.label4 = new Label();
        this.label5 = new Label();
        this.button2 = new Button();
        this.label6 = new Label();
        this.label7 = new Label();
        this.label8 = new Label();
        this.label9 = new Label();
        this.dateTimePicker1 = new DateTimePicker();
        this.label10 = new Label();
        this.textBox2 = new TextBox();
        this.numericTextBox1 = new NumericTextBox();
        this.SuspendLayout();
        // 
        // button1
        // 
        this.button1.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.button1.ForeColor = SystemColors.MenuHighlight;
        this.button1.Location = new Point(144, 21);
        this.button1.Margin = new Padding(2);
        this.button1.Name = StringLookup.ara(239758991);
        this.button1.Size = new Size(42, 22);
        this.button1.TabIndex = 0;
        this.button1.Text = StringLookup.ara(239759037);
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);
        // 
        // textBox1
        // 
        this.textBox1.BackColor = Color.Bisque;
        this.textBox1.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.textBox1.Location = new Point(93, 21);
        this.textBox1.Margin = new Padding(2);
        this.textBox1.Name = StringLookup.ara(239762033);
        this.textBox1.Size = new Size(43, 23);
        this.textBox1.TabIndex = 1;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label1.Location = new Point(15, 24);
        this.label1.Margin = new Padding(2, 0, 2, 0);
        this.label1.Name = StringLookup.ara(239759152);
        this.label1.Size = new Size(74, 17);
        this.label1.TabIndex = 2;
        this.label1.Text = StringLookup.ara(239736464);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label2.Location = new Point(15, 58);
        this.label2.Margin = new Padding(2, 0, 2, 0);
        this.label2.Name = StringLookup.ara(239759123);
        this.label2.Size = new Size(61, 17);
        this.label2.TabIndex = 3;
        this.label2.Text = StringLookup.ara(239755257);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label3.Location = new Point(90, 58);
        this.label3.Margin = new Padding(2, 0, 2, 0);
        this.label3.Name = StringLookup.ara(239732345);
        this.label3.Size = new Size(0, 17);
        this.label3.TabIndex = 4;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.BorderStyle = BorderStyle.Fixed3D;
        this.label4.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label4.Location = new Point(214, 22);
        this.label4.Margin = new Padding(2, 0, 2, 0);
        this.label4.Name = StringLookup.ara(239758929);
        this.label4.Size = new Size(51, 19);
        this.label4.TabIndex = 39;
        this.label4.Text = StringLookup.ara(239736451);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label5.Location = new Point(18, 139);
        this.label5.Margin = new Padding(2, 0, 2, 0);
        this.label5.Name = StringLookup.ara(239736893);
        this.label5.Size = new Size(46, 17);
        this.label5.TabIndex = 41;
        this.label5.Text = StringLookup.ara(239736497);
        // 
        // button2
        // 
        this.button2.BackColor = Color.Blue;
        this.button2.Font = new Font(StringLookup.ara(239759089), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
        this.button2.ForeColor = Color.White;
        this.button2.Location = new Point(282, 245);
        this.button2.Margin = new Padding(2);
        this.button2.Name = StringLookup.ara(239759082);
        this.button2.Size = new Size(73, 31);
        this.button2.TabIndex = 3;
        this.button2.Text = StringLookup.ara(239759000);
        this.button2.UseVisualStyleBackColor = false;
        this.button2.Click += new EventHandler(this.button2_Click);
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label6.Location = new Point(18, 108);
        this.label6.Margin = new Padding(2, 0, 2, 0);
        this.label6.Name = StringLookup.ara(239759179);
        this.label6.Size = new Size(84, 17);
        this.label6.TabIndex = 43;
        this.label6.Text = StringLookup.ara(239731934);
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label7.Location = new Point(117, 108);
        this.label7.Margin = new Padding(2, 0, 2, 0);
        this.label7.Name = StringLookup.ara(239731940);
        this.label7.Size = new Size(0, 17);
        this.label7.TabIndex = 44;
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label8.Location = new Point(18, 172);
        this.label8.Margin = new Padding(2, 0, 2, 0);
        this.label8.Name = StringLookup.ara(239759241);
        this.label8.Size = new Size(90, 17);
        this.label8.TabIndex = 46;
        this.label8.Text = StringLookup.ara(239738095);
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label9.Location = new Point(117, 172);
        this.label9.Margin = new Padding(2, 0, 2, 0);
        this.label9.Name = StringLookup.ara(239736484);
        this.label9.Size = new Size(0, 17);
        this.label9.TabIndex = 47;
        // 
        // dateTimePicker1
        // 
        this.dateTimePicker1.CalendarMonthBackground = SystemColors.GradientInactiveCaption;
        this.dateTimePicker1.CalendarTitleForeColor = Color.Snow;
        this.dateTimePicker1.CalendarTrailingForeColor = Color.Red;
        this.dateTimePicker1.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.dateTimePicker1.Format = DateTimePickerFormat.Short;
        this.dateTimePicker1.Location = new Point(269, 21);
        this.dateTimePicker1.Margin = new Padding(2);
        this.dateTimePicker1.Name = StringLookup.ara(239761943);
        this.dateTimePicker1.Size = new Size(112, 23);
        this.dateTimePicker1.TabIndex = 48;
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.label10.Location = new Point(18, 206);
        this.label10.Margin = new Padding(2, 0, 2, 0);
        this.label10.Name = StringLookup.ara(239759189);
        this.label10.Size = new Size(68, 17);
        this.label10.TabIndex = 49;
        this.label10.Text = StringLookup.ara(239758539);
        // 
        // textBox2
        // 
        this.textBox2.BackColor = SystemColors.Menu;
        this.textBox2.ForeColor = SystemColors.MenuText;
        this.textBox2.Location = new Point(120, 206);
        this.textBox2.Margin = new Padding(2);
        this.textBox2.Name = StringLookup.ara(239758761);
        this.textBox2.Size = new Size(235, 20);
        this.textBox2.TabIndex = 2;
        // 
        // numericTextBox1
        // 
        this.numericTextBox1.SetAllowSpaces(false);
        this.numericTextBox1.BackColor = Color.Beige;
        this.numericTextBox1.Font = new Font(StringLookup.ara(239759089), 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        this.numericTextBox1.Location = new Point(120, 136);
        this.numericTextBox1.Margin = new Padding(2);
        this.numericTextBox1.Name = StringLookup.ara(239758492);
        this.numericTextBox1.Size = new Size(89, 23);
        this.numericTextBox1.TabIndex = 1;
        this.numericTextBox1.TextAlign = HorizontalAlignment.Right;
        this.numericTextBox1.TextChanged += new EventHandler(this.numericTextBox1_TextChanged);
        this.numericTextBox1.Leave += new EventHandler(this.TutarBicimlendir);
        // 
        // TransactionForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.LightCyan;
        this.ClientSize = new Size(392, 337);
        this.Controls.Add(this.numericTextBox1);
        this.Controls.Add(this.textBox2);
        this.Controls.Add(this.label10);
        this.Controls.Add(this.dateTimePicker1);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.button1);
        this.FormBorderStyle = FormBorderStyle.Fixed3D;
        this.Icon = ((Icon)(resources.GetObject(StringLookup.ara(239758500))));
        this.Margin = new Padding(2);
        this.Name = StringLookup.ara(239736403);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringLookup.ara(239758413);
        this.Load += new EventHandler(this.TransactionForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
