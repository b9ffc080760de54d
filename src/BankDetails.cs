/*
 * A Windows Forms screen for keeping a table of customer bank account records in an OLE DB
 * database, and for checking that table against customer lists from an ODBC source and a contracts
 * table. LoadBankDetails reads the whole table into BankTable, adds two local columns and binds it
 * to the grid; row entry and the navigation buttons copy the current grid row into the text boxes.
 * The newRecord flag, set by New or Edit, decides whether Save inserts or updates, and every save
 * ends with a full reload. The scan button fills MYOBCustomers and ContractCustomers first and
 * then writes duplicate and missing card identifications to a text file, which the log button
 * opens. The OLE DB connection is opened and closed around each command, not held open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Linq;
using System.IO;

namespace WindowsFormsApplication1
{
    public partial class BankDetails : Form
    {
        //globals
        private bool tableFormatted = false;
        /// <summary>
        /// Holds a grid row index after navigation, but buttonRemove overwrites it with a pKey
        /// value, so its meaning depends on which handler last wrote it.
        /// </summary>
        private int selectedRow;
        DataTable BankTable = new DataTable();
        /// <summary>
        /// Rows returned by GetMYOBRecords; it is never cleared, so each scan adds the same rows
        /// again.
        /// </summary>
        DataTable MYOBCustomers = new DataTable();
        DataTable ContractCustomers = new DataTable();
        /// <summary>
        /// Replaced by the constructor argument, so the instance created here is only used if the
        /// constructor fails before that assignment.
        /// </summary>
        OleDbConnection cn = new OleDbConnection();
        OdbcConnection MYOBConnection = new OdbcConnection();
        /// <summary>
        /// Starts true, and Save is never disabled, so pressing Save before New or Edit takes the
        /// insert path with whatever the boxes show.
        /// </summary>
        bool newRecord = true;

        /// <summary>
        /// Public and static so that code outside this form can write them while the customer
        /// picker is open; buttonSelectCustomer copies them into the boxes afterwards.
        /// </summary>
        public static string selectedLastName;
        public static string selectedCardID;

        Settings1 SettingsInfo = new Settings1();

        #region constructor
        /// <summary>
        /// The OLE DB connection must be assigned before LoadBankDetails, which opens it; the ODBC
        /// connection is only needed later by the scan and the customer picker.
        /// </summary>
        public BankDetails(OdbcConnection MYOBconnection, OleDbConnection conn)
        {
            try
            {
                // Must run first, because LoadBankDetails binds to dataGridView1 and the other
                // methods write to the text boxes it creates.
                InitializeComponent();
                cn = conn;
                LoadBankDetails();
                if (BankTable.Rows.Count > 0)
                {
                   // Row 0 of the grid exists only when the table has rows, hence the count check;
                   // the fields then show the first record on opening.
                   displayGridLineFields(0);
                }
                MYOBConnection = MYOBconnection;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "LoadWindow");
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// loads all registered banks into datagrid
        /// </summary>
        /// 
        private void LoadBankDetails()
        {
            try
            {
                // Clear drops the rows but keeps the columns, including the two added below, which
                // is why tableFormatted must stop them being added again.
                BankTable.Clear();
                if (cn.State == ConnectionState.Closed)
                    cn.Open();
                // Select * means the grid columns follow the table's column order, which
                // displayGridLineFields relies on by position.
                OleDbDataAdapter OleAdptr = new OleDbDataAdapter("Select * From BankDetails", cn);
                OleAdptr.Fill(BankTable);
                cn.Close();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Load Bank Details");
                MessageBox.Show("Bank details could not be loaded, please restart application");
            }
            // Runs even if the first block failed, so the grid is still bound, possibly to an
            // empty table.
            try
            {
                // Adding a column whose name already exists throws, so the flag keeps the second
                // and later reloads from failing here.
                if (tableFormatted == false) //formats the table once to included fields not in db
                {
                    BankTable.Columns.Add("AccountDisplayed", typeof(string));
                    BankTable.Columns.Add("pKey", typeof(int));
                    tableFormatted = true;
                }

                int i = 0;
                foreach (DataRow row in BankTable.Rows)
                {
                    // pKey is the row's position in this load (0, 1, 2…), so it stays unique until
                    // the next reload renumbers it; buttonRemove uses it to find the table row
                    // behind a grid row.
                    row["pKey"] = i; //give each row a unique key for easy recovery after deletion
                    // Builds the dashed account string from the four parts; for example Bank 12,
                    // Branch 3456, Account 1234567, Suffix 001 gives 12-3456-1234567-001, and a
                    // DBNull part becomes an empty segment.
                    row["AccountDisplayed"] = String.Format("{0}-{1}-{2}-{3}", row["Bank"].ToString(), row["Branch"].ToString(), row["Account"].ToString(), row["Suffix"].ToString());
                    i += 1;
                }

                dataGridView1.DataSource = BankTable; DataGridFormatting(); disableFields();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Load Bank Details 2");
            }
        }

       
        /// <summary>
        /// Saves record to database, choses insert or update based on member var
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Insert clears the boxes afterwards, while update leaves the edited values in
                // place; both lock the fields again.
                if (newRecord)
                {
                    InsertBankDetails(); clearFields(); disableFields();
                }
                else
                {
                    modifyBankDetails(); disableFields();
                }
                // Reloads from the database in both cases, so the new row and its
                // database-assigned BankRecordID appear, and pKey values are renumbered.
                // InsertBankDetails and modifyBankDetails catch their own errors, so this reload
                // also runs after a failed write.
                LoadBankDetails();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                MessageBox.Show("Error saving record");
            }
            
        }
        /// <summary>
        /// Takes bank details found in controls and adds new record
        /// </summary>
        private void InsertBankDetails()
        {
            try
            {
                BankInfo bnk = new BankInfo();
                bnk.CardID = textBoxCardID.Text;
                bnk.CustomerName = textBoxCustomerName.Text;
                bnk.bank = textBoxBank.Text;
                bnk.branch = textBoxBranch.Text;
                bnk.account = textBoxAccount.Text;
                bnk.suffix = textBoxSuffix.Text;
                bnk.CustParticulars = textBoxCstParticulars.Text;
                bnk.CustCode = textBoxCstCode.Text;
                bnk.CustReference = textBoxCstReference.Text;
                bnk.CoParticulars = textBoxCpyParticulars.Text;
                bnk.CoCode = textBoxCpyCode.Text;
                bnk.CoReference = textBoxCpyReference.Text;

                OleDbCommand cmd = new OleDbCommand();
                // BankRecordID is not in the column list, so the new row's id is whatever the
                // table supplies for it.
                string query = "insert into BankDetails(CardIdentification,CustomerName,Bank,Branch,Account,Suffix,CompanyParticulars,CompanyCode,CompanyReference,CustomerParticulars,CustomerCode,CustomerReference) values(@CardIdentification,@CustomerName,@Bank,@Branch,@Account,@Suffix,@CompanyParticulars,@CompanyCode,@CompanyReference,@CustomerParticulars,@CustomerCode,@CustomerReference)";
                cmd.Parameters.Clear();
                cmd.CommandText = query;
                cmd.CommandType = System.Data.CommandType.Text;
                // OLE DB binds parameters by position, not by name, so the AddWithValue calls must
                // stay in the same order as the placeholders in the query.
                cmd.Parameters.AddWithValue("@CardIdentification", bnk.CardID);
                cmd.Parameters.AddWithValue("@CustomerName", bnk.CustomerName);
                cmd.Parameters.AddWithValue("@Bank", bnk.bank);
                cmd.Parameters.AddWithValue("@Branch", bnk.branch);
                cmd.Parameters.AddWithValue("@Account", bnk.account);
                cmd.Parameters.AddWithValue("@Suffix", bnk.suffix);
                cmd.Parameters.AddWithValue("@CompanyParticulars", bnk.CoParticulars);
                cmd.Parameters.AddWithValue("@CompanyCode", bnk.CoCode);
                cmd.Parameters.AddWithValue("@CompanyReference", bnk.CoReference);
                cmd.Parameters.AddWithValue("@CustomerParticulars", bnk.CustParticulars);
                cmd.Parameters.AddWithValue("@CustomerCode", bnk.CustCode);
                cmd.Parameters.AddWithValue("@CustomerReference", bnk.CustReference);
                cmd.Connection = cn;
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();

                MessageBox.Show("Record has been created");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "InsertBankDtails");
            }
        }
        private void modifyBankDetails()
        {
            try
            {
                // The record id comes from the read-only textBoxRecordID, filled by
                // displayGridLineFields, so the update targets whichever row was last displayed.
                BankInfo bnk = new BankInfo();
                bnk.recordID = textBoxRecordID.Text;
                bnk.CardID = textBoxCardID.Text;
                bnk.CustomerName = textBoxCustomerName.Text;
                bnk.bank = textBoxBank.Text;
                bnk.branch = textBoxBranch.Text;
                bnk.account = textBoxAccount.Text;
                bnk.suffix = textBoxSuffix.Text;
                bnk.CustParticulars = textBoxCstParticulars.Text;
                bnk.CustCode = textBoxCstCode.Text;
                bnk.CustReference = textBoxCstReference.Text;
                bnk.CoParticulars = textBoxCpyParticulars.Text;
                bnk.CoCode = textBoxCpyCode.Text;
                bnk.CoReference = textBoxCpyReference.Text;

                OleDbCommand cmd = new OleDbCommand();
                string query = "update BankDetails set CardIdentification = @CardIdentification, CustomerName = @CustomerName, Bank = @Bank, Branch = @Branch, Account = @Account, Suffix = @Suffix, CompanyParticulars = @CompanyParticulars, CompanyCode = @CompanyCode, CompanyReference = @CompanyReference, CustomerParticulars = @CustomerParticulars, CustomerCode = @CustomerCode, CustomerReference = @CustomerReference WHERE BankRecordID = @BankRecordID";
                cmd.Parameters.Clear();
                cmd.CommandText = query;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@CardIdentification", bnk.CardID);
                cmd.Parameters.AddWithValue("@CustomerName", bnk.CustomerName);
                cmd.Parameters.AddWithValue("@Bank", bnk.bank);
                cmd.Parameters.AddWithValue("@Branch", bnk.branch);
                cmd.Parameters.AddWithValue("@Account", bnk.account);
                cmd.Parameters.AddWithValue("@Suffix", bnk.suffix);
                cmd.Parameters.AddWithValue("@CompanyParticulars", bnk.CoParticulars);
                cmd.Parameters.AddWithValue("@CompanyCode", bnk.CoCode);
                cmd.Parameters.AddWithValue("@CompanyReference", bnk.CoReference);
                cmd.Parameters.AddWithValue("@CustomerParticulars", bnk.CustParticulars);
                cmd.Parameters.AddWithValue("@CustomerCode", bnk.CustCode);
                cmd.Parameters.AddWithValue("@CustomerReference", bnk.CustReference);
                // Added last because @BankRecordID is the last placeholder in the query and OLE DB
                // matches parameters by order.
                cmd.Parameters.AddWithValue("@BankRecordID", bnk.recordID);
                cmd.Connection = cn;
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();

                MessageBox.Show("Record has been updated");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "LoadWindow");
            }
        }
        private void DeleteRecord()
        {
            try
            {
                BankInfo bnk = new BankInfo();
                bnk.CardID = textBoxCardID.Text;
                bnk.recordID = textBoxRecordID.Text;
                bnk.IsActive = false;

                OleDbCommand cmd = new OleDbCommand();
                // Removes the database row only; buttonRemove takes the matching row out of
                // BankTable separately so the grid updates without a reload.
                string query = "delete from BankDetails WHERE BankRecordID = @id";
                cmd.Parameters.Clear();
                cmd.CommandText = query;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@id", bnk.recordID);
                cmd.Connection = cn;
                if (cn.State != ConnectionState.Open)
                    cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();

                // Shown only after ExecuteNonQuery returns without an exception.
                MessageBox.Show("Please ensure that the customer in MYOB" + Environment.NewLine +"is no longer marked as paying by direct debit." ,"Warning");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Access Updating");
            }
        }
        
        private void buttonNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting the flag here makes the next Save insert rather than update.
                newRecord = true;
                EnableFields();
                // textBoxRecordID is not cleared, so it still shows the previous record's id; the
                // insert does not read it.
                clearFields();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "New Record");
            }
        }

        private void EnableFields()
        {
            try
            {
                // Only the twelve data boxes are toggled; textBoxRecordID stays read-only from the
                // designer, and the search box is always editable.
                textBoxCardID.ReadOnly = false;
                textBoxCustomerName.ReadOnly = false;
                textBoxBank.ReadOnly = false;
                textBoxBranch.ReadOnly = false;
                textBoxAccount.ReadOnly = false;
                textBoxSuffix.ReadOnly = false;
                textBoxCstParticulars.ReadOnly = false;
                textBoxCstCode.ReadOnly = false;
                textBoxCstReference.ReadOnly = false;
                textBoxCpyParticulars.ReadOnly = false;
                textBoxCpyCode.ReadOnly = false;
                textBoxCpyReference.ReadOnly = false;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Disable Fields"); 
            }
        }
        private void disableFields()
        {
            try
            {
                // Locks the same twelve boxes that EnableFields unlocks, so both lists must change
                // together if a field is added.
                textBoxCardID.ReadOnly = true;
                textBoxCustomerName.ReadOnly = true;
                textBoxBank.ReadOnly = true;
                textBoxBranch.ReadOnly = true;
                textBoxAccount.ReadOnly = true;
                textBoxSuffix.ReadOnly = true;
                textBoxCstParticulars.ReadOnly = true;
                textBoxCstCode.ReadOnly = true;
                textBoxCstReference.ReadOnly = true;
                textBoxCpyParticulars.ReadOnly = true;
                textBoxCpyCode.ReadOnly = true;
                textBoxCpyReference.ReadOnly = true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Disable Fields");
            }
        }
        private void clearFields()
        {
            try
            {
                textBoxCardID.Text = "";
                textBoxCustomerName.Text = "";
                textBoxBank.Text = "";
                textBoxBranch.Text = "";
                textBoxAccount.Text = "";
                textBoxSuffix.Text = "";
                textBoxCstParticulars.Text = "";
                textBoxCstCode.Text = "";
                textBoxCstReference.Text = "";
                textBoxCpyCode.Text = "";
                textBoxCpyParticulars.Text = "";
                textBoxCpyReference.Text = "";    
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ClearFields");
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // With the flag false, the next Save updates the row whose id is in
                // textBoxRecordID.
                newRecord = false;
                EnableFields();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "NewRecord");
            }
        }

        #endregion

        #region navigationButtons

        /// <summary>
        /// Reads cells by column position, not by name, so the mapping depends on the database
        /// table's column order; cell 1 is skipped, and moving a column in the table or the query
        /// shifts every box. Cells index the grid's own columns, so the DisplayIndex change in
        /// DataGridFormatting does not affect it. The index is a grid row, which under a filter is
        /// a row of the filtered view, not of BankTable; an out-of-range index is caught and shown.
        /// </summary>
        private void displayGridLineFields (int index)
        {
            try
            {
                // DBNull.ToString gives an empty string, so null database values show as blank
                // boxes.
                textBoxRecordID.Text = dataGridView1.Rows[index].Cells[0].Value.ToString();
                textBoxCardID.Text = dataGridView1.Rows[index].Cells[2].Value.ToString();
                textBoxCustomerName.Text = dataGridView1.Rows[index].Cells[3].Value.ToString();
                textBoxBank.Text = dataGridView1.Rows[index].Cells[4].Value.ToString();
                textBoxBranch.Text = dataGridView1.Rows[index].Cells[5].Value.ToString();
                textBoxAccount.Text = dataGridView1.Rows[index].Cells[6].Value.ToString();
                textBoxSuffix.Text = dataGridView1.Rows[index].Cells[7].Value.ToString();
                textBoxCpyParticulars.Text = dataGridView1.Rows[index].Cells[8].Value.ToString();
                textBoxCpyCode.Text = dataGridView1.Rows[index].Cells[9].Value.ToString();
                textBoxCpyReference.Text = dataGridView1.Rows[index].Cells[10].Value.ToString();
                textBoxCstParticulars.Text = dataGridView1.Rows[index].Cells[11].Value.ToString();
                textBoxCstCode.Text = dataGridView1.Rows[index].Cells[12].Value.ToString();
                textBoxCstReference.Text = dataGridView1.Rows[index].Cells[13].Value.ToString();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "DisplayGridLines");
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    // CurrentRow is null when the grid has no current row; the resulting exception
                    // is caught below.
                    int i = dataGridView1.CurrentRow.Index;
                    selectedRow = i;
                    if (i < dataGridView1.Rows.Count - 1)
                    {
                        dataGridView1.Rows[i].Selected = false;
                        // Setting CurrentCell moves the current row and raises RowEnter, which
                        // already refreshes the boxes. Column 2 is the target cell, and a cell in
                        // a hidden column cannot be made current, so that column must stay
                        // visible.
                        dataGridView1.CurrentCell = dataGridView1[2, i + 1];
                        selectedRow = i + 1;
                    }
                    // On the last row the index is unchanged and this simply redisplays the
                    // current record.
                    displayGridLineFields(selectedRow);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Button Next");
            }
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    int i = dataGridView1.CurrentRow.Index;
                    selectedRow = i;
                    if (i > 0)
                    {
                        dataGridView1.Rows[i].Selected = false;
                        dataGridView1.CurrentCell = dataGridView1[2, i - 1];
                        selectedRow = i - 1;
                    }
                    // At the first row nothing moves, and the current record is shown again.
                    displayGridLineFields(selectedRow);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Button Previous");
            }
        }

        private void buttonLast_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    int i = dataGridView1.CurrentRow.Index;
                    selectedRow = i;
                    // Unlike Next, the display call is inside the check, so on the last row this
                    // handler does nothing.
                    if (i < dataGridView1.Rows.Count - 1)
                    {
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected = false;
                        dataGridView1.CurrentCell = dataGridView1[2, dataGridView1.Rows.Count - 1];
                        selectedRow = dataGridView1.Rows.Count - 1;
                        displayGridLineFields(selectedRow);
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Button Last");
            }
        }

        private void buttonFirst_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    int i = dataGridView1.CurrentRow.Index;
                    selectedRow = i;
                    // Already on row 0 means nothing happens; otherwise the same column-2 cell
                    // rule as the other buttons applies.
                    if (i > 0)
                    {
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected = false;
                        dataGridView1.CurrentCell = dataGridView1[2, 0];
                        selectedRow = 0;
                        displayGridLineFields(selectedRow);
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ButtonFirst");
            }
        }
        #endregion

        private void BankDetails_Load(object sender, EventArgs e)
        {

        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Guards against a grid row event while BankTable is empty, where
                // displayGridLineFields would have no row to read.
                if (BankTable.Rows.Count > 0)
                {
                    displayGridLineFields(e.RowIndex);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "RowEnter");
            }
        }

        /// <summary>
        /// Each column is looked up by name, so every name must exist in the loaded table or have
        /// been added in LoadBankDetails. A missing one makes the lookup null, the exception is
        /// caught, and the remaining settings are skipped.
        /// </summary>
        private void DataGridFormatting()
        {
            try
            {
                dataGridView1.Columns["MYOBRecordID"].Visible = false;
                dataGridView1.Columns["BankRecordID"].Visible = false;
                dataGridView1.Columns["Bank"].Visible = false;
                dataGridView1.Columns["Branch"].Visible = false;
                dataGridView1.Columns["Account"].Visible = false;
                dataGridView1.Columns["Suffix"].Visible = false;
                // Places the combined account string in the grid where the four hidden part
                // columns would otherwise appear.
                dataGridView1.Columns["AccountDisplayed"].DisplayIndex = 4;
                dataGridView1.Columns["AccountDisplayed"].Width = 120;
                dataGridView1.Columns["CustomerName"].Width = 135;
                dataGridView1.Columns["CompanyParticulars"].Width = 115;
                dataGridView1.Columns["CompanyCode"].Width = 115;
                dataGridView1.Columns["CompanyReference"].Width = 115;
                dataGridView1.Columns["CustomerParticulars"].Width = 115;
                dataGridView1.Columns["CustomerCode"].Width = 115;
                dataGridView1.Columns["CustomerReference"].Width = 115;
                dataGridView1.Columns["AccountName"].Visible = false;
                dataGridView1.Columns["IsActive"].Visible = false;
                dataGridView1.Columns["pKey"].Visible = false;//local key used to find a grid row in the table after deletion
                // Fill mode stretches the visible columns so together they span the grid's width.
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "MYOB Update");
            }

            
        }

        /// <summary>
        /// Plain carrier between the text boxes and the command parameters; every value, the record
        /// id included, is held as text.
        /// </summary>
        public class BankInfo
        {
            public string recordID { get; set; }
            public string CardID { get; set; }
            public string CustomerName { get; set; }
            public string bank { get; set; }
            public string branch { get; set; }
            public string account { get; set; }
            public string suffix { get; set; }
            public string CustParticulars { get; set; }
            public string CustCode { get; set; }
            public string CustReference { get; set; }
            public string CoParticulars { get; set; }
            public string CoCode { get; set; }
            public string CoReference { get; set; }
            public bool IsActive { get; set; }
        }

        /// <summary>
        /// The filter keeps rows where any account part is blank or null, or not exactly the length
        /// the entry boxes allow (2, 4, 7 and 3 digits). For example Bank 1 with Branch 0123
        /// matches, because Len(Bank) is 1. Typing in the search box later replaces this filter.
        /// </summary>
        private void buttonIncompleteAccounts_Click(object sender, EventArgs e)
        {
            try
            {
                // Set a filter to show records that have incomplete bank account numbers
                BankTable.DefaultView.RowFilter = "Isnull(Bank,'') = '' OR Isnull(Branch,'') = '' OR Isnull(Account,'') = '' OR Isnull(Suffix,'') = '' OR Len(Bank) <> 2 OR Len(Branch) <> 4 OR Len(Account) <> 7 OR Len(Suffix) <> 3 ";             
                dataGridView1.DataSource = BankTable.DefaultView;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Incomplete Accounts");
            }

        }

        private void buttonSynchroniseTables_Click(object sender, EventArgs e)
        {
            try
            {   
                // CreateText overwrites any earlier MissingRecords.txt, so the file holds only the
                // latest scan.
                System.IO.StreamWriter file = System.IO.File.CreateText(SettingsInfo.OutPutPath + @"\MissingRecords.txt");
                file.WriteLine("Incorrect Records relating to EasyDebits");
                // Both source tables have to be filled before the comparison methods run, because
                // each of them reads MYOBCustomers or ContractCustomers.
                GetMYOBRecords();
                GetContractRecords();
                // Each section method catches its own errors, so one failing section leaves a gap
                // in the file while the others still write; the catch below mainly covers creating
                // the file.
                DuplicateAccessRecords(file);
                MissingLinesFromMYOB(file);
                MissingLinesFromAccess(file);
                MissingLinesFromAccessContracts(file);
                file.Close();
                
            }
            catch (Exception er)
            {
                MessageBox.Show(String.Format("Could not write to output path, please enure you have access to the requested folder {0}", SettingsInfo.OutPutPath));
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Reads card identification, record id and last name for every customer whose payment
        /// method name is exactly 'Direct Debit'.
        /// </summary>
        private void GetMYOBRecords()
        {
            try
            {
               
                OdbcDataAdapter dad = new OdbcDataAdapter("SELECT  Customers.CardIdentification,Customers.CardRecordID, Customers.LastName FROM Customers Customers, PaymentMethods PaymentMethods WHERE ((Customers.MethodOfPaymentID = PaymentMethods.PaymentMethodID)) AND ((PaymentMethods.PaymentMethod = 'Direct Debit'))", MYOBConnection);
                // Fill adds rows to those already present, so repeated scans repeat rows; the
                // later comparisons use Except, which returns distinct values, so the report is
                // unchanged.
                dad.Fill(MYOBCustomers);               
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "GetMYOBRecords");
            }
        }

        private void GetContractRecords()
        {
            try
            {
                // A data adapter opens a closed connection itself and closes it again after
                // filling, so cn needs no explicit Open here.
                OleDbDataAdapter myOleAdptr = new OleDbDataAdapter("SELECT * from ContractDetails", cn);
                myOleAdptr.Fill(ContractCustomers);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "GetContractRecords");
            }
        }

        /// <summary>
        /// Groups the whole BankTable, not the filtered view, by card identification and reports
        /// every id used more than once. For example ids C1, C2, C1 produce one line for C1.
        /// Field&lt;string&gt; turns DBNull into null, so rows with no id form one group and are
        /// reported together with an empty id.
        /// </summary>
        private void DuplicateAccessRecords(System.IO.StreamWriter SW)
        {
            try
            {
                //Duplicate Code
                var DuplicateCards = from r in BankTable.AsEnumerable()
                            group r by r.Field<string>("CardIdentification") into grp
                            where grp.Count() > 1
                            select new
                            {
                                Customer = grp.Key,
                                Count = grp.Count()
                            };
                SW.WriteLine("#######################################################");
                SW.WriteLine("List of duplicate Card Identification in bank database");
                SW.WriteLine();
                foreach (var item in DuplicateCards)
                {
                    SW.WriteLine(String.Format("Card Identification {0} is used more than once in bank details", item.Customer));
                }
                SW.WriteLine();
                // The query is deferred, so Count re-runs the grouping over the table; the table
                // does not change in between, so the result matches the loop.
                if (DuplicateCards.Count() > 0)
                { SW.WriteLine("Go to MainTain bank details and remove duplicates"); }
                else
                { SW.WriteLine("No duplicates found in bank details"); }
                SW.WriteLine();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "DuplicateAccessRecords");
            }
        }

        
        private void MissingLinesFromAccess(System.IO.StreamWriter SW)
        {
            try
            {
                // The direct cast throws InvalidCastException if any ODBC row has a null card
                // identification, and this section is then reported as an error and skipped.
                string[] columnValuesStart = Array.ConvertAll(MYOBCustomers.Select(),
                                row => (string)row["CardIdentification"]);

                string[] columnValuesEnd = Array.ConvertAll(BankTable.Select(),
                                            row => row.Field<string>("CardIdentification"));

                // Ids in the ODBC list that are absent from the bank table: with ODBC {A, B, C}
                // and bank {B, C, D} the result is A. The default string comparer is
                // case-sensitive, so "a" and "A" count as different ids.
                IEnumerable<string> differenceQuery = columnValuesStart.Except(columnValuesEnd);
                SW.WriteLine("#######################################################");
                SW.WriteLine("List of Customers in MYOB but missing from bank database");
                SW.WriteLine();
                foreach (string s in differenceQuery)
                    SW.WriteLine(String.Format("Card Identification {0} is missing from bank details", s.ToString()));
                SW.WriteLine();
                if (differenceQuery.Count() > 0)
                { SW.WriteLine("Go to MainTain bank details and add missing bank details."); }
                else
                { SW.WriteLine("No missing records found in bank details");}
                SW.WriteLine();

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "MissingLinesFromAccess");
            }
        }

        private void MissingLinesFromMYOB(System.IO.StreamWriter SW)
        {
            try
            {
                string[] columnValuesStart = Array.ConvertAll(MYOBCustomers.Select(),
                                row => (string)row["CardIdentification"]);

                // Unlike the other comparisons, this uses a direct cast, so one bank row with a
                // null CardIdentification makes the whole section fail with InvalidCastException.
                string[] columnValuesEnd = Array.ConvertAll(BankTable.Select(),
                                            row => (string)row["CardIdentification"]);

                // The reverse direction of MissingLinesFromAccess: with bank {B, C, D} and ODBC
                // {A, B, C} this reports D.
                IEnumerable<string> differenceQuery = columnValuesEnd.Except(columnValuesStart);
                SW.WriteLine("#######################################################");
                SW.WriteLine("List of Customers in Bank Database but missing from MYOB");
                SW.WriteLine();
                foreach (string s in differenceQuery)
                    SW.WriteLine(String.Format("Card Identification {0} is missing from MYOB", s.ToString()));
                SW.WriteLine();
                if (differenceQuery.Count() > 0)
                { SW.WriteLine("Ensure clients are in MYOB and are marked as paying by Direct Debits"); }
                else
                { SW.WriteLine("No missing customers in MYOB"); }
                SW.WriteLine();
                // This method runs second of the four writers, so the message appears before the
                // contract comparison has been written.
                MessageBox.Show("Done");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "MissingLinesFromMYOB");
            }
        }

        private void MissingLinesFromAccessContracts(System.IO.StreamWriter SW)
        {
            try
            {
                string[] columnValuesStart = Array.ConvertAll(ContractCustomers.Select(),
                                row => (string)row["CardIdentification"]);

                string[] columnValuesEnd = Array.ConvertAll(BankTable.Select(),
                                            row => row.Field<string>("CardIdentification"));

                // Contract ids with no bank record; with contracts {A, E} and bank {A, B} this
                // reports E.
                IEnumerable<string> differenceQuery = columnValuesStart.Except(columnValuesEnd);
                SW.WriteLine("#######################################################");
                SW.WriteLine("List of Customers in Contracts List but missing from bank database");
                SW.WriteLine();
                foreach (string s in differenceQuery)
                    SW.WriteLine(String.Format("Card Identification {0} is missing from bank details", s.ToString()));
                SW.WriteLine();
                if (differenceQuery.Count() > 0)
                { SW.WriteLine("Go to MainTain bank details and add missing bank details."); }
                else
                { SW.WriteLine("No missing records found in bank details"); }
                SW.WriteLine();

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "MissingLinesFromAccess");
            }
        }

        private void buttonShowTextFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting a process with a document path opens it with the program associated
                // with .txt files; if no scan has created the file, the start fails and the catch
                // shows a message.
                System.Diagnostics.Process.Start(SettingsInfo.OutPutPath + @"\MissingRecords.txt");
            }
            catch
            {
                MessageBox.Show("Error log could not be opened");
            }
        }

        #region KeyPressFunctions
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void NumberBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txb = (TextBox)sender;
                // Only digits and control keys such as Backspace reach the box; setting Handled
                // suppresses every other key. This handler is wired to the four account-number
                // boxes.
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Number KeyPress");
            }
        }

        #endregion

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dialogResult = MessageBox.Show("Do you want to delete this record?", "Record Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Anything other than an explicit No continues with the delete.
                if (dialogResult != DialogResult.No)
                {
                    // DeleteRecord catches its own errors, so the local row below is removed from
                    // the grid even if the database delete failed.
                    DeleteRecord();
                    int i = dataGridView1.CurrentRow.Index;
                    // The grid index cannot be used directly on BankTable, because under a search
                    // or incomplete filter the grid shows a subset. For example, if the filter
                    // shows table rows 3 and 7, grid row 1 carries pKey 7.
                    selectedRow = Convert.ToInt32(dataGridView1.Rows[i].Cells["pKey"].Value.ToString()); //pKey is the local row key assigned in LoadBankDetails
                    DataRow[] deleteRow = BankTable.Select("pKey = " + selectedRow);
                    foreach (DataRow drow in deleteRow)
                    {
                        drow.Delete();
                    }
                    // AcceptChanges turns the deleted rows into removals, so they leave the table
                    // and the grid without a reload.
                    BankTable.AcceptChanges();
                    dataGridView1.Refresh();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Delete Record");
            }
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Doubling single quotes keeps a typed quote inside the string literal of the
                // filter, e.g. ab'c becomes ab''c. Characters such as * or [ keep their
                // filter-expression meaning, and an invalid pattern throws and is reported by the
                // catch.
                string SearchString = textBoxSearch.Text.Replace("'", "''");
                // Substring match on either column; an empty box gives '%%', which matches every
                // row with a non-null value. This replaces any incomplete-accounts filter, and it
                // acts on DefaultView, which is what the grid shows whether it is bound to the
                // table or to the view.
                BankTable.DefaultView.RowFilter = "CardIdentification Like '%" + SearchString + "%' OR CustomerName Like '%" + SearchString + "%'";
                
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "TextBox Search");
            }
        }

        private void buttonSelectCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that, if nothing sets them while the picker is open, the two
                // boxes end up empty rather than keeping an earlier choice.
                selectedLastName = string.Empty;
                selectedCardID = string.Empty;
                SelectBankCustomer s = new SelectBankCustomer(MYOBConnection);
                // ShowDialog blocks until the picker closes, so the static fields are read only
                // after any selection has been made.
                s.ShowDialog();
                textBoxCardID.Text = selectedCardID;
                textBoxCustomerName.Text = selectedLastName;
            }
            catch(Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
       
    }
}
