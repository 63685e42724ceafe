/*
 * Shows rows in a read-only grid and lets the user edit or delete the current row from a context
 * menu. Rows are loaded either by a query chosen from a type drop-down or by a query that embeds
 * two picked dates. Both loaders open the MainForm3 connection only for the fill, then hide two
 * key columns and relabel and reorder the rest. Deleting reads a balance keyed by the hidden
 * column 6, adjusts it by the row's amount according to the row's type, writes it back, and then
 * runs two more commands keyed by the row's id in column 0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

public sealed class RecordsForm : Form
{
    /// <summary>
    /// Shared by both loaders, and each loader sets it before building its adapter.
    /// </summary>
    private string query;

    /// <summary>
    /// reader, command and the three balance fields are used only inside DeleteMenuItem_Click, and
    /// command is reused for each of its four statements.
    /// </summary>
    private OleDbDataReader reader;

    private string transactionType;

    private OleDbCommand command = new OleDbCommand();

    private double currentBalance;

    private double newBalance;

    private double amount;

    private Button filterButton;

    private DataGridView recordsGrid;

    private DateTimePicker startDatePicker;

    private DateTimePicker endDatePicker;

    private ComboBox typeComboBox;

    private Label dateLabel;

    private Button searchButton;

    private Label hintLabel;

    private ContextMenuStrip gridContextMenu;

    private ToolStripMenuItem deleteMenuItem;

    private ToolStripMenuItem editMenuItem;

    private MainForm3 database = new MainForm3();

    private IContainer components = null;

    public RecordsForm()
    {
        this.InitializeComponent();
    }

    private void FilterButton_Click(object sender, System.EventArgs e)
    {
        // The drop-down is a DropDownList filled with these same five keys and starts on the first
        // one, so its text always equals one of them and one branch sets the query.
        if (this.typeComboBox.Text == StringLookup.ara(239743140))
        {
            this.query = StringLookup.ara(239743059);
        }
        if (this.typeComboBox.Text == StringLookup.ara(239755718))
        {
            this.query = StringLookup.ara(239743093);
        }
        if (this.typeComboBox.Text == StringLookup.ara(239755672))
        {
            this.query = StringLookup.ara(239743454);
        }
        if (this.typeComboBox.Text == StringLookup.ara(239743467))
        {
            this.query = StringLookup.ara(239743370);
        }
        if (this.typeComboBox.Text == StringLookup.ara(239743310))
        {
            this.query = StringLookup.ara(239743341);
        }
        OleDbDataAdapter adapter = new OleDbDataAdapter(this.query, this.database.Connection);
        DataSet dataSet = new DataSet();
        this.database.Connection.Open();
        try
        {
            adapter.Fill(dataSet);
        }
        finally
        {
            this.database.Connection.Close();
        }
        // The result must have at least seven columns. Columns 0 and 6 are hidden but still read
        // by the menu handlers, and the DisplayIndex values below show the visible ones in the
        // order 1, 5, 2, 3, 4.
        this.recordsGrid.DataSource = dataSet.Tables[0];
        this.recordsGrid.Columns[0].Visible = false;
        this.recordsGrid.Columns[6].Visible = false;
        this.recordsGrid.Columns[1].HeaderText = StringLookup.ara(239761913);
        this.recordsGrid.Columns[1].DisplayIndex = 1;
        this.recordsGrid.Columns[1].Width = 250;
        this.recordsGrid.Columns[2].HeaderText = StringLookup.ara(239744362);
        this.recordsGrid.Columns[2].DisplayIndex = 3;
        this.recordsGrid.Columns[3].HeaderText = StringLookup.ara(239761786);
        this.recordsGrid.Columns[3].DisplayIndex = 4;
        this.recordsGrid.Columns[4].HeaderText = StringLookup.ara(239748450);
        this.recordsGrid.Columns[4].DisplayIndex = 5;
        this.recordsGrid.Columns[4].Width = 150;
        this.recordsGrid.Columns[5].HeaderText = StringLookup.ara(239748467);
        this.recordsGrid.Columns[5].DisplayIndex = 2;
        this.recordsGrid.Columns[5].Width = 120;
    }

    private void SearchButton_Click(object sender, System.EventArgs e)
    {
        // The pickers use the Short format, so Text is the current culture's short date string,
        // inserted unchanged between three looked-up pieces of query text.
        this.query = StringLookup.ara(239743271) + this.startDatePicker.Text + StringLookup.ara(239754660) + this.endDatePicker.Text + StringLookup.ara(239754566);
        OleDbDataAdapter adapter = new OleDbDataAdapter(this.query, this.database.Connection);
        DataSet dataSet = new DataSet();
        this.database.Connection.Open();
        try
        {
            adapter.Fill(dataSet);
        }
        finally
        {
            this.database.Connection.Close();
        }
        // Same column layout as FilterButton_Click; the two blocks must stay in step.
        this.recordsGrid.DataSource = dataSet.Tables[0];
        this.recordsGrid.Columns[0].Visible = false;
        this.recordsGrid.Columns[6].Visible = false;
        this.recordsGrid.Columns[1].HeaderText = StringLookup.ara(239761913);
        this.recordsGrid.Columns[1].DisplayIndex = 1;
        this.recordsGrid.Columns[1].Width = 250;
        this.recordsGrid.Columns[2].HeaderText = StringLookup.ara(239744362);
        this.recordsGrid.Columns[2].DisplayIndex = 3;
        this.recordsGrid.Columns[3].HeaderText = StringLookup.ara(239761786);
        this.recordsGrid.Columns[3].DisplayIndex = 4;
        this.recordsGrid.Columns[4].HeaderText = StringLookup.ara(239748450);
        this.recordsGrid.Columns[4].DisplayIndex = 5;
        this.recordsGrid.Columns[4].Width = 150;
        this.recordsGrid.Columns[5].HeaderText = StringLookup.ara(239748467);
        this.recordsGrid.Columns[5].DisplayIndex = 2;
        this.recordsGrid.Columns[5].Width = 120;
    }

    private void DeleteMenuItem_Click(object sender, System.EventArgs e)
    {
        bool canDelete;
        int cashId;
        try
        {
            // Converting cell 6 doubles as a check that a row is current and holds a number; any
            // failure turns the delete into a silent no-op and skips the prompt.
            cashId = System.Convert.ToInt32(this.recordsGrid.CurrentRow.Cells[6].Value);
            canDelete = true;
        }
        catch
        {
            canDelete = false;
        }
        // Thanks to the short-circuit &&, the confirmation prompt appears only after a successful
        // conversion.
        if (canDelete && MessageBox.Show(StringLookup.ara(239734514), StringLookup.ara(239734341), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            canDelete = true;
        }
        else
        {
            canDelete = false;
        }
        if (canDelete)
        {
            this.database.Connection.Open();
            try
            {
                this.command.Connection = this.database.Connection;
                this.command.CommandText = StringLookup.ara(239758449) + this.recordsGrid.CurrentRow.Cells[6].Value + StringLookup.ara(239758348);
                // If several rows match, the loop keeps the last balance; if none match, the field
                // keeps the value from an earlier delete.
                this.reader = this.command.ExecuteReader();
                while (this.reader.Read())
                {
                    this.currentBalance = System.Convert.ToDouble(this.reader[StringLookup.ara(239747817)]);
                }
                // The reader is closed before the next command runs, since the connection cannot
                // execute another command while a reader is open on it.
                this.reader.Close();
                this.transactionType = this.recordsGrid.CurrentRow.Cells[5].Value.ToString();
                this.amount = System.Convert.ToDouble(this.recordsGrid.CurrentRow.Cells[2].Value);
                // For a type in the first pair the amount is added to the balance, for the second
                // pair it is subtracted; for example, a balance of 500 and an amount of 120 give
                // 620 or 380.
                if (this.transactionType == StringLookup.ara(239755718) || this.transactionType == StringLookup.ara(239755617))
                {
                    this.newBalance = this.currentBalance + this.amount;
                }
                if (this.transactionType == StringLookup.ara(239755672) || this.transactionType == StringLookup.ara(239755689))
                {
                    this.newBalance = this.currentBalance - this.amount;
                }
                // The balance row, keyed by cell 6, is written before the two commands keyed by
                // the row's id in cell 0.
                this.command.CommandText = StringLookup.ara(239747740) + this.newBalance + StringLookup.ara(239757877) + this.recordsGrid.CurrentRow.Cells[6].Value + StringLookup.ara(239758348);
                this.command.ExecuteNonQuery();
                this.command.CommandText = StringLookup.ara(239734350) + this.recordsGrid.CurrentRow.Cells[0].Value + StringLookup.ara(239758348);
                this.command.ExecuteNonQuery();
                this.command.CommandText = StringLookup.ara(239734277) + this.recordsGrid.CurrentRow.Cells[0].Value + StringLookup.ara(239758348);
                this.command.ExecuteNonQuery();
                MessageBox.Show(StringLookup.ara(239734312));
            }
            finally
            {
                this.database.Connection.Close();
            }
        }
    }

    private void EditMenuItem_Click(object sender, System.EventArgs e)
    {
        try
        {
            // The type from cell 5 and the id from cell 0 open a non-modal TransactionForm; a
            // missing row or a null or non-numeric id lands in the catch and shows a warning
            // instead.
            string type = this.recordsGrid.CurrentRow.Cells[5].Value.ToString();
            int id = System.Convert.ToInt32(this.recordsGrid.CurrentRow.Cells[0].Value);
            new TransactionForm(type, id).Show();
        }
        catch
        {
            MessageBox.Show(StringLookup.ara(239734731), StringLookup.ara(239747838), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordsForm));
        this.typeComboBox = new ComboBox();
        this.filterButton = new Button();
        this.recordsGrid = new DataGridView();
        this.gridContextMenu = new ContextMenuStrip(this.components);
        this.editMenuItem = new ToolStripMenuItem();
        this.deleteMenuItem = new ToolStripMenuItem();
        this.startDatePicker = new DateTimePicker();
        this.endDatePicker = new DateTimePicker();
        this.dateLabel = new Label();
        this.searchButton = new Button();
        this.hintLabel = new Label();
        ((System.ComponentModel.ISupportInitialize)this.recordsGrid).BeginInit();
        this.gridContextMenu.SuspendLayout();
        this.SuspendLayout();
        this.typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.typeComboBox.FormattingEnabled = true;
        this.typeComboBox.Items.AddRange(new object[5]
        {
            StringLookup.ara(239743140),
            StringLookup.ara(239755718),
            StringLookup.ara(239755672),
            StringLookup.ara(239743310),
            StringLookup.ara(239743467)
        });
        this.typeComboBox.Location = new System.Drawing.Point(40, 28);
        this.typeComboBox.Margin = new Padding(2);
        this.typeComboBox.Name = StringLookup.ara(239750533);
        this.typeComboBox.Size = new System.Drawing.Size(92, 21);
        this.typeComboBox.TabIndex = 0;
        this.typeComboBox.Text = StringLookup.ara(239743140);
        this.filterButton.BackColor = System.Drawing.Color.PowderBlue;
        this.filterButton.Location = new System.Drawing.Point(148, 23);
        this.filterButton.Margin = new Padding(2);
        this.filterButton.Name = StringLookup.ara(239758991);
        this.filterButton.Size = new System.Drawing.Size(57, 28);
        this.filterButton.TabIndex = 1;
        this.filterButton.Text = StringLookup.ara(239747119);
        this.filterButton.UseVisualStyleBackColor = false;
        this.filterButton.Click += new System.EventHandler(this.FilterButton_Click);
        this.recordsGrid.AllowUserToAddRows = false;
        this.recordsGrid.AllowUserToDeleteRows = false;
        this.recordsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.recordsGrid.BackgroundColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.recordsGrid.BorderStyle = BorderStyle.None;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        headerStyle.Font = new System.Drawing.Font(StringLookup.ara(239759089), 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)162);
        headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        headerStyle.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
        headerStyle.SelectionForeColor = System.Drawing.SystemColors.Desktop;
        headerStyle.WrapMode = DataGridViewTriState.True;
        this.recordsGrid.ColumnHeadersDefaultCellStyle = headerStyle;
        this.recordsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.recordsGrid.ContextMenuStrip = this.gridContextMenu;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = System.Drawing.SystemColors.Window;
        cellStyle.Font = new System.Drawing.Font(StringLookup.ara(239759089), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)162);
        cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        cellStyle.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
        cellStyle.SelectionForeColor = System.Drawing.SystemColors.Desktop;
        cellStyle.WrapMode = DataGridViewTriState.False;
        this.recordsGrid.DefaultCellStyle = cellStyle;
        this.recordsGrid.GridColor = System.Drawing.SystemColors.Highlight;
        this.recordsGrid.Location = new System.Drawing.Point(9, 89);
        this.recordsGrid.Margin = new Padding(2);
        this.recordsGrid.Name = StringLookup.ara(239762205);
        this.recordsGrid.ReadOnly = true;
        rowsStyle.BackColor = System.Drawing.Color.Azure;
        rowsStyle.ForeColor = System.Drawing.Color.Black;
        rowsStyle.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        rowsStyle.SelectionForeColor = System.Drawing.Color.Black;
        this.recordsGrid.RowsDefaultCellStyle = rowsStyle;
        this.recordsGrid.RowTemplate.Height = 24;
        this.recordsGrid.Size = new System.Drawing.Size(756, 489);
        this.recordsGrid.TabIndex = 2;
        this.gridContextMenu.Items.AddRange(new ToolStripItem[2]
        {
            this.editMenuItem,
            this.deleteMenuItem
        });
        this.gridContextMenu.Name = StringLookup.ara(239747918);
        this.gridContextMenu.Size = new System.Drawing.Size(115, 48);
        this.editMenuItem.Name = StringLookup.ara(239739424);
        this.editMenuItem.Size = new System.Drawing.Size(114, 22);
        this.editMenuItem.Text = StringLookup.ara(239739899);
        this.editMenuItem.Click += new System.EventHandler(this.EditMenuItem_Click);
        this.deleteMenuItem.Name = StringLookup.ara(239734679);
        this.deleteMenuItem.Size = new System.Drawing.Size(114, 22);
        this.deleteMenuItem.Text = StringLookup.ara(239734696);
        this.deleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
        this.startDatePicker.Format = DateTimePickerFormat.Short;
        this.startDatePicker.Location = new System.Drawing.Point(323, 23);
        this.startDatePicker.Margin = new Padding(2);
        this.startDatePicker.Name = StringLookup.ara(239761943);
        this.startDatePicker.Size = new System.Drawing.Size(83, 20);
        this.startDatePicker.TabIndex = 3;
        this.endDatePicker.Format = DateTimePickerFormat.Short;
        this.endDatePicker.Location = new System.Drawing.Point(323, 46);
        this.endDatePicker.Margin = new Padding(2);
        this.endDatePicker.Name = StringLookup.ara(239747304);
        this.endDatePicker.Size = new System.Drawing.Size(83, 20);
        this.endDatePicker.TabIndex = 4;
        this.dateLabel.AutoSize = true;
        this.dateLabel.Location = new System.Drawing.Point(323, 4);
        this.dateLabel.Margin = new Padding(2, 0, 2, 0);
        this.dateLabel.Name = StringLookup.ara(239759152);
        this.dateLabel.Size = new System.Drawing.Size(62, 13);
        this.dateLabel.TabIndex = 5;
        this.dateLabel.Text = StringLookup.ara(239743959);
        this.searchButton.BackColor = System.Drawing.Color.PowderBlue;
        this.searchButton.Location = new System.Drawing.Point(410, 28);
        this.searchButton.Margin = new Padding(2);
        this.searchButton.Name = StringLookup.ara(239759082);
        this.searchButton.Size = new System.Drawing.Size(57, 32);
        this.searchButton.TabIndex = 6;
        this.searchButton.Text = StringLookup.ara(239747119);
        this.searchButton.UseVisualStyleBackColor = false;
        this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
        this.hintLabel.AutoSize = true;
        this.hintLabel.Location = new System.Drawing.Point(428, 73);
        this.hintLabel.Margin = new Padding(2, 0, 2, 0);
        this.hintLabel.Name = StringLookup.ara(239759123);
        this.hintLabel.Size = new System.Drawing.Size(334, 13);
        this.hintLabel.TabIndex = 7;
        this.hintLabel.Text = StringLookup.ara(239734605);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.LightCyan;
        this.ClientSize = new System.Drawing.Size(771, 587);
        this.Controls.Add(this.hintLabel);
        this.Controls.Add(this.dateLabel);
        this.Controls.Add(this.searchButton);
        this.Controls.Add(this.endDatePicker);
        this.Controls.Add(this.startDatePicker);
        this.Controls.Add(this.filterButton);
        this.Controls.Add(this.recordsGrid);
        this.Controls.Add(this.typeComboBox);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.ara(239758500));
        this.Margin = new Padding(2);
        this.Name = StringLookup.ara(239733990);
        this.Text = StringLookup.ara(239755557);
        ((System.ComponentModel.ISupportInitialize)this.recordsGrid).EndInit();
        this.gridContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
