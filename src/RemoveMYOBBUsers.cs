/*
 * Shows the active customers that an MYOB company file marks as paying by 'Direct Debit', read
 * over ODBC, and moves the ticked ones to another payment method picked in comboBox2. The
 * constructor keeps the caller's connection and fills comboBox2 with every method except Direct
 * Debit. Load Customers runs GetPaymentMethodID and LoadMYOBDDCustomers to fill CustomerList.
 * Search binds a filtered CustomerListEditing that holds the same CustomerBankDetails objects, so
 * ticks made while filtered still reach CustomerList. Remove Customers inserts one
 * Import_Customer_Cards row per ticked customer in its own transaction, collects report lines,
 * then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Data.Odbc;


namespace WindowsFormsApplication1
{
    public class RemoveMYOBBUsers : Form
    {
        /// <summary>
        /// Container for designer components; Dispose releases it with the form.
        /// </summary>
        private IContainer components = null;
        private VistaRenderer.A1Panel a1Panel1;
        private Button buttonSelector;
        private Label label1;
        private TextBox textBoxRefineList;
        private Button buttonLoadMYOB;
        private Button buttonSaveUsers;
        private DataGridView dataGridView1;
        private BindingSource customerBankDetailsBindingSource;
        private Button button1;
        private Button buttonSearch;
        private ComboBox comboBox2;
        private Label label2;
        private DataGridViewTextBoxColumn cardIdentificationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lastNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn paymentBankBranchDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn paymentBankAccountNumberDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn Add;

        /// <summary>
        /// Replaced by the constructor's connection. The form checks its State before loading or
        /// saving but never opens or closes it.
        /// </summary>
        OdbcConnection MYOBConnection = new OdbcConnection();
        DataTable MYOBCustomers = new DataTable();
        OleDbConnection cn = new OleDbConnection();
        enum LoadedState { NotLoaded, Loaded };
        /// <summary>
        /// Set to Loaded after a Load Customers click with an open connection, whether or not any
        /// rows were read. The save path refuses to run until then.
        /// </summary>
        LoadedState IsLoaded;
        /// <summary>
        /// Full result of the last load. Save, print and Select All all read this list, never the
        /// filtered one.
        /// </summary>
        List<CustomerBankDetails> CustomerList = new List<CustomerBankDetails>();
        /// <summary>
        /// Holds references to objects in CustomerList rather than copies.
        /// </summary>
        List<CustomerBankDetails> CustomerListEditing = new List<CustomerBankDetails>(); //used for search purposes
        /// <summary>
        /// PaymentMethodID of the 'Direct Debit' row, set by GetPaymentMethodID.
        /// </summary>
        private int paymentMethodID = 0;
        /// <summary>
        /// Set to true only by a successful GetPaymentMethodID lookup and never set back to false.
        /// </summary>
        private bool DDMethodExists = false;
        /// <summary>
        /// Value that the next Select All click writes into every row. It flips after each click,
        /// so clicks alternate between ticking and unticking; the button text does not change.
        /// </summary>
        private bool SelectAll = true; //used by selector columns
        /// <summary>
        /// Rebuilt on each save and handed to the report window.
        /// </summary>
        List<ReportLine> reportLines = new List<ReportLine>();
        private bool validBankNumbers = true;
        /// <summary>
        /// Reset to true at the start of each save. Any failed insert whose error is not a warning
        /// sets it to false.
        /// </summary>
        private bool allUpdatesSuccessful = true;
                 



        public RemoveMYOBBUsers(OdbcConnection OCn)
        {
            

            MYOBConnection = OCn;
            InitializeComponent();
            IsLoaded = LoadedState.NotLoaded;
            // Must follow InitializeComponent because it fills comboBox2, which is created there.
            loadPaymentMethods();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AutoGenerateColumns is false, so the grid shows only the five listed
        /// columns. The "Remove" checkbox column is bound to the Add property of
        /// CustomerBankDetails through customerBankDetailsBindingSource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.a1Panel1 = new VistaRenderer.A1Panel();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonSelector = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxRefineList = new System.Windows.Forms.TextBox();
            this.buttonLoadMYOB = new System.Windows.Forms.Button();
            this.buttonSaveUsers = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cardIdentificationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentBankBranchDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentBankAccountNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Add = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.customerBankDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.a1Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerBankDetailsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // a1Panel1
            // 
            this.a1Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.a1Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.comboBox2);
            this.a1Panel1.Controls.Add(this.label2);
            this.a1Panel1.Controls.Add(this.buttonSearch);
            this.a1Panel1.Controls.Add(this.button1);
            this.a1Panel1.Controls.Add(this.buttonSelector);
            this.a1Panel1.Controls.Add(this.label1);
            this.a1Panel1.Controls.Add(this.textBoxRefineList);
            this.a1Panel1.Controls.Add(this.buttonLoadMYOB);
            this.a1Panel1.Controls.Add(this.buttonSaveUsers);
            this.a1Panel1.Controls.Add(this.dataGridView1);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(681, 610);
            this.a1Panel1.TabIndex = 0;
            // 
            // comboBox2
            // 
            this.comboBox2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(176, 13);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(184, 23);
            this.comboBox2.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 15);
            this.label2.TabIndex = 18;
            this.label2.Text = "New Payment Method";
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(401, 64);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(59, 23);
            this.buttonSearch.TabIndex = 17;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(15, 564);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 40);
            this.button1.TabIndex = 16;
            this.button1.Text = "Print  Proposed Changes";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonSelector
            // 
            this.buttonSelector.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelector.Location = new System.Drawing.Point(547, 47);
            this.buttonSelector.Name = "buttonSelector";
            this.buttonSelector.Size = new System.Drawing.Size(120, 40);
            this.buttonSelector.TabIndex = 15;
            this.buttonSelector.Text = "Select All";
            this.buttonSelector.UseVisualStyleBackColor = true;
            this.buttonSelector.Click += new System.EventHandler(this.buttonSelector_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(173, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "Refine by CardID or by Name";
            // 
            // textBoxRefineList
            // 
            this.textBoxRefineList.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRefineList.Location = new System.Drawing.Point(176, 64);
            this.textBoxRefineList.Name = "textBoxRefineList";
            this.textBoxRefineList.Size = new System.Drawing.Size(198, 23);
            this.textBoxRefineList.TabIndex = 12;
            // 
            // buttonLoadMYOB
            // 
            this.buttonLoadMYOB.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLoadMYOB.Location = new System.Drawing.Point(15, 47);
            this.buttonLoadMYOB.Name = "buttonLoadMYOB";
            this.buttonLoadMYOB.Size = new System.Drawing.Size(120, 40);
            this.buttonLoadMYOB.TabIndex = 11;
            this.buttonLoadMYOB.Text = "Load Customers";
            this.buttonLoadMYOB.UseVisualStyleBackColor = true;
            this.buttonLoadMYOB.Click += new System.EventHandler(this.buttonLoadMYOB_Click);
            // 
            // buttonSaveUsers
            // 
            this.buttonSaveUsers.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveUsers.Location = new System.Drawing.Point(547, 564);
            this.buttonSaveUsers.Name = "buttonSaveUsers";
            this.buttonSaveUsers.Size = new System.Drawing.Size(120, 40);
            this.buttonSaveUsers.TabIndex = 10;
            this.buttonSaveUsers.Text = "Remove Customers";
            this.buttonSaveUsers.UseVisualStyleBackColor = true;
            this.buttonSaveUsers.Click += new System.EventHandler(this.buttonSaveUsers_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cardIdentificationDataGridViewTextBoxColumn,
            this.lastNameDataGridViewTextBoxColumn,
            this.paymentBankBranchDataGridViewTextBoxColumn,
            this.paymentBankAccountNumberDataGridViewTextBoxColumn,
            this.Add});
            this.dataGridView1.DataSource = this.customerBankDetailsBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(15, 105);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Size = new System.Drawing.Size(652, 439);
            this.dataGridView1.TabIndex = 9;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // cardIdentificationDataGridViewTextBoxColumn
            // 
            this.cardIdentificationDataGridViewTextBoxColumn.DataPropertyName = "CardIdentification";
            this.cardIdentificationDataGridViewTextBoxColumn.HeaderText = "Card Identification";
            this.cardIdentificationDataGridViewTextBoxColumn.Name = "cardIdentificationDataGridViewTextBoxColumn";
            // 
            // lastNameDataGridViewTextBoxColumn
            // 
            this.lastNameDataGridViewTextBoxColumn.DataPropertyName = "LastName";
            this.lastNameDataGridViewTextBoxColumn.HeaderText = "Last Name";
            this.lastNameDataGridViewTextBoxColumn.Name = "lastNameDataGridViewTextBoxColumn";
            // 
            // paymentBankBranchDataGridViewTextBoxColumn
            // 
            this.paymentBankBranchDataGridViewTextBoxColumn.DataPropertyName = "PaymentBankBranch";
            this.paymentBankBranchDataGridViewTextBoxColumn.HeaderText = "Bank & Branch";
            this.paymentBankBranchDataGridViewTextBoxColumn.Name = "paymentBankBranchDataGridViewTextBoxColumn";
            // 
            // paymentBankAccountNumberDataGridViewTextBoxColumn
            // 
            this.paymentBankAccountNumberDataGridViewTextBoxColumn.DataPropertyName = "PaymentBankAccountNumber";
            this.paymentBankAccountNumberDataGridViewTextBoxColumn.HeaderText = "Account Number";
            this.paymentBankAccountNumberDataGridViewTextBoxColumn.Name = "paymentBankAccountNumberDataGridViewTextBoxColumn";
            // 
            // Add
            // 
            this.Add.DataPropertyName = "Add";
            this.Add.FillWeight = 50F;
            this.Add.HeaderText = "Remove";
            this.Add.Name = "Add";
            // 
            // customerBankDetailsBindingSource
            // 
            this.customerBankDetailsBindingSource.DataSource = typeof(CustomerBankDetails);
            // 
            // RemoveMYOBBUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(694, 622);
            this.Controls.Add(this.a1Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(523, 632);
            this.Name = "RemoveMYOBBUsers";
            this.Text = "Remove Customers From Direct Debit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemoveMYOBBUsers_FormClosing);
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerBankDetailsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fills comboBox2 with the payment methods a customer can be moved to. Disabling the box
        /// when there are none is how buttonSaveUsers_Click learns that no target method exists.
        /// </summary>
        private void loadPaymentMethods()
        {
            try
            {
                DataTable DataTablePaymentMethods = new DataTable();
                // Excludes only the exact name 'Direct Debit', so any other method name becomes a
                // choice.
                OdbcDataAdapter daa = new OdbcDataAdapter("SELECT PaymentMethods.PaymentMethodID, PaymentMethods.PaymentMethod, PaymentMethods.MethodType FROM PaymentMethods PaymentMethods WHERE (PaymentMethods.PaymentMethod != 'Direct Debit')", MYOBConnection);
                daa.Fill(DataTablePaymentMethods);
                if (DataTablePaymentMethods.Rows.Count > 0)
                {
                    int rowIndex = 0;
                    foreach (DataRow row in DataTablePaymentMethods.Rows)
                    {
                        // The item value is the row position, not the PaymentMethodID. With three
                        // methods the values are 0, 1 and 2. The save path uses only the item
                        // Name, which it writes as text.
                        comboBox2.Items.Add(new ComboBoxItem(row["PaymentMethod"].ToString(),rowIndex  ));
                        rowIndex++;
                    }
                    // Preselects the first method so SelectedItem is set while the box is enabled.
                    comboBox2.SelectedIndex = 0;
                }
                else
                {
                    MessageBox.Show("No payment methods other than Direct Debit found");
                    // buttonSaveUsers_Click checks Enabled before it casts SelectedItem.
                    comboBox2.Enabled = false;
                }

            }
            catch (Exception error)
            {
                // If the query fails, the box is left empty but stays enabled.
                MessageBox.Show(error.Message, "Load Payment Methods");
            }
        }

        private void buttonLoadMYOB_Click(object sender, EventArgs e)
        {
            try
            {
                // Mono fails on a row position past the end of a list that then shrinks, so the
                // position goes back to the first row before the lists change.
                if (customerBankDetailsBindingSource.Count > 0) customerBankDetailsBindingSource.Position = 0;
                // Nothing is cleared or loaded unless the connection is already open.
                if (MYOBConnection.State == ConnectionState.Open)
                {
                    Cursor = Cursors.WaitCursor;
                    buttonLoadMYOB.Text = "Loading";
                    // Repaints the button now, so "Loading" shows while the query below blocks the
                    // UI thread.
                    buttonLoadMYOB.Refresh();
                    CustomerList.Clear();
                    LoadMYOBDDCustomers();
                    Cursor = Cursors.Default;
                    buttonLoadMYOB.Text = "Load Customers";
                    // Reached even when LoadMYOBDDCustomers reported a problem, because that
                    // method handles its own exceptions.
                    IsLoaded = LoadedState.Loaded;
                }
                else
                {
                    MessageBox.Show("Please reconnect to MYOB file\nGo to File>>Reconnect to establish connection", "Please Reconnect");

                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Load Customers");
            }
        }

        /// <summary>
        /// Rebuilds CustomerList from MYOB and rebinds the grid to it. Any active search view is
        /// dropped, even if the search box still holds text.
        /// </summary>
        private void LoadMYOBDDCustomers()
        {
            try
            {


                // Sets DDMethodExists, which decides below whether to query customers at all.
                GetPaymentMethodID();
                CustomerList.Clear();
                // Clears the filtered view too, so it cannot keep objects from an earlier load.
                CustomerListEditing.Clear();

                if (DDMethodExists)
                {
                    // Inner join on MethodOfPaymentID, limited to active customers (IsInactive =
                    // 'N'). CardRecordID is not shown in the grid but is the key the save path
                    // writes.
                    OdbcCommand myCommand2 = new OdbcCommand("SELECT  Customers.CardIdentification,Customers.CardRecordID, Customers.LastName,"+
                                                                 "Customers.PaymentBankBranch, Customers.PaymentBankAccountNumber "+
                                                                 "FROM Customers Customers, PaymentMethods PaymentMethods "+
                                                                 "WHERE ((Customers.MethodOfPaymentID = PaymentMethods.PaymentMethodID)) "+
                                                                 "AND ((PaymentMethods.PaymentMethod Like 'Direct Debit')) "+
                                                                 "AND Customers.IsInactive = 'N'",
                                                                  MYOBConnection);
                    OdbcDataReader rd2 = myCommand2.ExecuteReader();

                    while (rd2.Read())
                    {
                        CustomerBankDetails cd = new CustomerBankDetails();
                        cd.CardIdentification = rd2["CardIdentification"].ToString();
                        // Goes through a string, so a value that is not a whole number throws. The
                        // catch below then reports it, leaving CustomerList holding only the rows
                        // read so far.
                        cd.CardRecordID = Convert.ToInt32(rd2["CardRecordID"].ToString());
                        cd.LastName = rd2["LastName"].ToString();
                        cd.PaymentBankBranch = rd2["PaymentBankBranch"].ToString();
                        cd.PaymentBankAccountNumber = rd2["PaymentBankAccountNumber"].ToString();
                        cd.WasEdited = false;
                        CustomerList.Add(cd);
                    }
                    rd2.Close();

                    // Rebinding to CustomerList also replaces CustomerListEditing as the grid
                    // source.
                    customerBankDetailsBindingSource.ResetBindings(true);
                    customerBankDetailsBindingSource.DataSource = CustomerList;
                    dataGridView1.DataSource = customerBankDetailsBindingSource;

                } 
                else
                {
                    MessageBox.Show("Please ensure that in MYOB there is a Payment Method of 'Direct Debit' before continuing");
                }

               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load MYOB Customers");
            }




        }

        /// <summary>
        /// Finds the 'Direct Debit' method. If several rows match, the first one is used.
        /// </summary>
        private void GetPaymentMethodID()
        {
            try
            {
                
                DataTable DataTablePaymentMethods = new DataTable();
                OdbcDataAdapter daa = new OdbcDataAdapter("SELECT PaymentMethods.PaymentMethodID, PaymentMethods.PaymentMethod, "+
                                                                "PaymentMethods.MethodType FROM PaymentMethods PaymentMethods WHERE (PaymentMethods.PaymentMethod='Direct Debit')",
                                                                MYOBConnection);

                daa.Fill(DataTablePaymentMethods);
                // Rows[0] throws when no row matches. The catch then shows a message, and
                // DDMethodExists keeps whatever value it had before.
                paymentMethodID = Convert.ToInt32(DataTablePaymentMethods.Rows[0]["PaymentMethodID"]);
                DDMethodExists = true;



            }
            catch
            {
                MessageBox.Show("Please ensure that there is a payment method of 'Direct Debit' in MYOB");
            }

        }


        private void buttonSaveUsers_Click(object sender, EventArgs e)
        {
            try
            {
                // Same first-row reset as in the load handler, done before the list is reloaded
                // after saving.
                if (customerBankDetailsBindingSource.Count > 0) customerBankDetailsBindingSource.Position = 0;
                if (IsLoaded == LoadedState.Loaded && MYOBConnection.State == ConnectionState.Open)
                {

                    // Reset here, so the outcome reflects only this save.
                    allUpdatesSuccessful = true;

                    if (comboBox2.Enabled)
                    {
                        UpdateExistingDDInMYOB();

                        // Asked whether or not the updates succeeded. Each report line carries
                        // that customer's own outcome in column5.
                        DialogResult dgChoice = MessageBox.Show("Would you like to print customers removed from DD list?", "Print Report", MessageBoxButtons.YesNo);
                        if (dgChoice == DialogResult.Yes)
                        {
                            ReportHeader rpHead = new ReportHeader();
                            // The heading names the method currently selected in comboBox2, which
                            // is the one just written.
                            rpHead.Header1 = string.Format("Customers removed from Direct Debit list to {0}", ((ComboBoxItem)comboBox2.SelectedItem).Name);
                            rpHead.Header2 = string.Format("Date:{0}", DateTime.Now.ToShortDateString());

                            BankErrorsReport bErrorReport = new BankErrorsReport(reportLines, rpHead);
                            bErrorReport.Show();
                        }

                        //refresh the list because we may have moved some out that we have just paid with the new method of payment
                        LoadMYOBDDCustomers();
                        customerBankDetailsBindingSource.ResetBindings(true);
                        customerBankDetailsBindingSource.DataSource = CustomerList;
                        dataGridView1.DataSource = customerBankDetailsBindingSource;
                        dataGridView1.Refresh();
                    }
                    else
                    {
                        MessageBox.Show("Unable to change payment methods as only method 'Direct Debit' exists in MYOB file");
                    }

                }
                else if (IsLoaded != LoadedState.Loaded)
                {
                    MessageBox.Show("Please load customers first", "Error");
                }
                else if (MYOBConnection.State != ConnectionState.Open)
                {
                    MessageBox.Show("Please reconnect to MYOB file\nGo to File>>Reconnect to establish connection", "Please Reconnect");

                }

            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Save Changes");
            }
        }

        /// <summary>
        /// Walks the full CustomerList, so ticked customers hidden by a search are still moved.
        /// Each move is an insert of (RecordID, PaymentMethod) into Import_Customer_Cards.
        /// </summary>
        void UpdateExistingDDInMYOB()
        {
            try
            {
                if (IsLoaded == LoadedState.Loaded) //check to ensure the customers list has been loaded
                {

                    // New list on each call, so the report covers only this run.
                    reportLines = new List<ReportLine>();
                    // The method is sent by its display name, not by an ID.
                    string paymentMethod = ((ComboBoxItem)comboBox2.SelectedItem).Name;


                    foreach (CustomerBankDetails Cdb in CustomerList)
                    {
                        // Add is the grid's "Remove" tick.
                        if (Cdb.Add == true) //means we mark to move the user
                        {
                            ReportLine rl = new ReportLine();

                            // One transaction per customer, so a failure undoes only that customer
                            // and earlier commits stand.
                            OdbcTransaction ODT = MYOBConnection.BeginTransaction();
                            OdbcCommand imp = MYOBConnection.CreateCommand();

                            try
                            {


                                rl.column1 = Cdb.CardIdentification;
                                rl.column2 = Cdb.LastName; ;
                                rl.column3 = Cdb.PaymentBankBranch;
                                rl.column4 = Cdb.PaymentBankAccountNumber;
                                // Preset to "Success". It is overwritten only when the error
                                // lookup returns something other than "Warning".
                                rl.column5 = "Success";


                                imp.Transaction = ODT;

                                // Single quotes in the method name are doubled. For example,
                                // CardRecordID 57 with method "Cash" gives Values ('57' , 'Cash').
                                string cmdText = "Insert Into Import_Customer_Cards(RecordID,PaymentMethod) Values ('"
                                                  + Cdb.CardRecordID.ToString()
                                                  + "' , '" + (paymentMethod ?? string.Empty).Replace("'", "''")
                                                  + "')";

                                imp.CommandText = cmdText;
                                imp.ExecuteNonQuery();

                                // Sent as a statement inside the transaction, before the ODBC
                                // Commit.
                                imp.CommandText = "END TRANSACTION";
                                imp.ExecuteNonQuery();
                                ODT.Commit();

                            }
                            catch (OdbcException ex)
                            {
                                ODT.Rollback();
                                string error = GetADONETError(ex);

                                // Warning codes leave column5 as "Success" and do not clear
                                // allUpdatesSuccessful.
                                if (error != "Warning")
                                {
                                    rl.column5 = error;

                                    allUpdatesSuccessful = false;
                                }

                            }

                            // Every ticked customer gets exactly one line, whatever its outcome.
                            reportLines.Add(rl);
                        }

                    }

                    if (allUpdatesSuccessful == true) //no errors occurred during updates
                    {
                        MessageBox.Show("Selected customers have been marked as not paying by Direct Debit.", "Success");
                    }
                    else
                    {
                        MessageBox.Show("Update complete but with errors", "Warning");
                    }
                }
                else //have not loaded customers
                {
                    MessageBox.Show("Please load customer list first");
                }

            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Save Users");
            }
        }
        


        /// <summary>
        /// Turns an OdbcException into report text. It returns "" if the exception has no errors,
        /// the first message if there is no MYOB code, "Warning" for warning codes, and otherwise a
        /// prefix plus the description looked up in MYOB.
        /// </summary>
        private string GetADONETError(OdbcException ex)
        {

            bool isError = false;
            string GetErrorSQL;
            long myobErrorNumber = 0;
            string errorMsg = "";


            if (ex.Errors.Count == 0)
            {
                return errorMsg;
            }


            //Currently MYOB strips our their ADO.NET error messages and replaces them
            //with their own Database Engine Error Messages.  Luckily they supply a
            //Native Error Number.  We can use this number to look up a more detailed
            //message in a MYOB Table that has been made available to us.  If
            //the Native Error Number does not have a description in this table, we
            //just ignore the error and do not return a detailed Error Number
            //and Description.


            foreach (OdbcError ODBCerr in ex.Errors)
            {
                // If no message contains "[MYOB ODBC]", myobErrorNumber stays 0 and the fallback
                // branch below is taken.
                errorMsg = ODBCerr.Message;

                //use this string to check for sql (error or warning) including error code system has returned
                if (errorMsg.Contains("[MYOB ODBC]"))
                {
                    myobErrorNumber = ODBCerr.NativeError;
                    break;
                }
            }


            // User error codes are offset by 10000. Native 10023 gives "Error: 10023 " and then
            // looks up ImportErrorID 23.
            if (myobErrorNumber >= 10000 && myobErrorNumber < 20000)
            {
                // User Errors
                isError = true;
                errorMsg = "Error: " + myobErrorNumber.ToString() + " ";
                myobErrorNumber = myobErrorNumber - 10000;
                GetErrorSQL = "Select Description from ImportErrors where ImportErrorID = " + myobErrorNumber.ToString();
            }
            else if (myobErrorNumber >= 1 && myobErrorNumber < 10000)
            {
                // User Warnings
                errorMsg = "";
                // The description is fetched, but the method still returns "Warning" for this
                // range.
                GetErrorSQL = "Select Description from ImportWarnings where ImportWarningID = " + myobErrorNumber.ToString();
            }
            else if (myobErrorNumber >= 20000)
            {
                // Internal Errors
                isError = true;
                // Internal errors are looked up by the full native number. For example, 20005
                // gives the prefix "20005 ".
                GetErrorSQL = "Select Description from InternalODBCErrors where NativeErrorNumber = " + myobErrorNumber.ToString();
                errorMsg = myobErrorNumber.ToString() + " ";
            }
            else
            {
                // No nativeNumbers
                foreach (OdbcError ODBCerr in ex.Errors)
                {

                    // Zero or negative codes: the first error's message is returned as it stands.
                    errorMsg = ODBCerr.Message;
                    break;
                }
                return errorMsg;
            }

            OdbcDataAdapter da1 = new OdbcDataAdapter(GetErrorSQL, MYOBConnection);
            DataSet ds = new DataSet();
            // The result table is named "ImportWarnings" whatever the source table was. The loop
            // below reads it by that name.
            da1.Fill(ds, "ImportWarnings");
            foreach (DataRow row1 in ds.Tables["ImportWarnings"].Rows)
            {
                // Appends every matching description to the prefix. If nothing matches, the prefix
                // alone is returned.
                errorMsg += row1["Description"];
            }

            if (isError)
            {
                return errorMsg;
            }
            else
            {
                errorMsg = "Warning";
                return errorMsg;
            }

        }
      


        /// <summary>
        /// Writes SelectAll into every customer of the full list, including rows hidden by a
        /// search.
        /// </summary>
        private void buttonSelector_Click(object sender, EventArgs e)
        {
            try
            {
                
                foreach (CustomerBankDetails c in CustomerList)
                {
                    c.Add = SelectAll;

                }

                customerBankDetailsBindingSource.ResetBindings(true);
                // Binds back to CustomerList, so an active search filter disappears from the grid.
                customerBankDetailsBindingSource.DataSource = CustomerList;
                dataGridView1.Refresh();
                // The next click applies the opposite value.
                SelectAll = !SelectAll;

            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Selector");
            }
        }

        private void RemoveMYOBBUsers_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Answering No cancels the close, so the form stays open with its loaded list.
                DialogResult dgChoice = MessageBox.Show("Do you want to exit the remove users screen?", "Form Closing", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dgChoice == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Cleared only when the user agrees to close.
                    EasyBusiness.EasyAddCustomersOpen = false;
                    e.Cancel = false;
                }



            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Form Closing");
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
           


        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops the grid from showing its default
        /// error dialog for bad cell values.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
         
            try
            {

                printChanges();



            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Print Changes");
            }
        }

        /// <summary>
        /// Previews the currently ticked customers without writing anything. Column5 is left unset,
        /// and the heading names the method currently selected.
        /// </summary>
        private void printChanges()
        {
            try
            {

                // An empty list and a list with nothing ticked both end in the same "Nothing to
                // print" message.
                if (CustomerList.Count == 0)
                {
                    MessageBox.Show("Nothing to print");
                }
                else
                {
                    ReportHeader rpHead = new ReportHeader();
                    List<ReportLine> localReportLines = new List<ReportLine>();

                    rpHead.Header1 = string.Format("Customers removed from Direct Debit list to {0}", ((ComboBoxItem)comboBox2.SelectedItem).Name);
                    rpHead.Header2 = string.Format("Date:{0}", DateTime.Now.ToShortDateString());

                    foreach (CustomerBankDetails CDList in CustomerList)
                    {
                        if (CDList.Add == true)
                        {
                           
                                ReportLine rl = new ReportLine();
                                rl.column1 = CDList.CardIdentification;
                                rl.column2 = CDList.LastName;
                                rl.column3 = CDList.PaymentBankBranch;
                                rl.column4 = CDList.PaymentBankAccountNumber;
                                localReportLines.Add(rl);
                           
                        }



                    }
                    if (localReportLines.Count > 0)
                    {
                        BankErrorsReport bErrorReport = new BankErrorsReport(localReportLines, rpHead);
                        bErrorReport.Show();
                    }
                    else
                    {
                        MessageBox.Show("Nothing to print");
                    }



                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Print Changes");
            }
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (customerBankDetailsBindingSource.Count > 0) customerBankDetailsBindingSource.Position = 0;
                CustomerListEditing.Clear();

                foreach (CustomerBankDetails c in CustomerList)
                {
                    // Case-insensitive substring match on CardIdentification or LastName. "smi"
                    // matches "Smith", and empty text matches every customer.
                    if (c.CardIdentification.ToLower().Contains(textBoxRefineList.Text.ToLower()) ||
                        c.LastName.ToLower().Contains(textBoxRefineList.Text.ToLower()))
                    {
                        CustomerListEditing.Add(c);
                    }
                }

                customerBankDetailsBindingSource.ResetBindings(true);
                // The grid now edits the same objects through the filtered list, so ticks carry
                // over when CustomerList is bound again.
                customerBankDetailsBindingSource.DataSource = CustomerListEditing;
                dataGridView1.Refresh();



            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Search");
            }
        }
        
        








    }
}
