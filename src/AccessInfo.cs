/*
 * Shows a copy of the caller's debtor invoice table in a grid and lets the user create a direct
 * debit bank file from it, then print a batch report, save the batch as CSV, or open the
 * payment-recording window. The constructor copies the table and runs LoadOZBankDetails, which
 * stamps the payee account name on every row, sets up the grid and moves CurrentState to
 * BankDetailsLoaded. btnCreateDebits_Click writes the ABA file through BankRoutines and moves the
 * state to DebitsFileCreated, and the report, save and record-payment buttons check for that state
 * before they act. LoadNZBankDetails instead joins the debtors with a bank details table by card
 * identification into DirectDebitResults, the table the other bank routines take. Every non-empty
 * method catches its own exceptions and shows the message in a box titled after its step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using ExternalBankImport;

namespace WindowsFormsApplication1
{
    public partial class AccessInfo : Form
    #region Variables
    {
        /// <summary>
        /// One debtor invoice joined with its bank details; the Payer fields take the customer
        /// columns of the bank table and the Payee fields take the company columns.
        /// </summary>
        public class PaymentResult
        {
            public string CardIdentification { get; set; }
            public int CardRecordID { get; set; }
            public string LastName { get; set; }
            public string InvoiceNumber { get; set; }
            public double TotalTax { get; set; }
            public double TotalLines { get; set; }
            public double OutstandingBalance { get; set; }
            /// <summary>
            /// Held as a short date string in the current culture, not as a DateTime.
            /// </summary>
            public string Date { get; set; }
            public string AccountName { get; set; }
            public string PayerParticular { get; set; }
            public string PayerCode { get; set; }
            public string PayerReference { get; set; }
            public string PayeeParticular { get; set; }
            public string PayeeCode { get; set; }
            public string PayeeReference { get; set; }
            public string BSB { get; set; }
            public string AccountBank { get; set; }
            public string AccountBranch { get; set; }
            public string AccountNumber { get; set; }
            public string AccountSuffix { get; set; }
            public string PayeeAccountName { get; set; }
        }

        /// <summary>
        /// Gates the buttons: loading moves the state to BankDetailsLoaded and writing the debit
        /// file moves it to DebitsFileCreated; creating the file needs either of those two, while
        /// recording payments, the report and the CSV save need DebitsFileCreated.
        /// </summary>
        enum ProgramState
        {
            NothingLoaded,
            BankDetailsLoaded,
            DebitsFileCreated
        }
        /// <summary>
        /// Bank detail rows keyed by CardIdentification, from the external import class or from
        /// Banks.mdb.
        /// </summary>
        private DataTable DirectDebitTable = new DataTable();
        /// <summary>
        /// Joined debtor and bank rows; it starts with no columns and a loader adds its schema.
        /// </summary>
        private DataTable DirectDebitResults = new DataTable();
        /// <summary>
        /// Independent copy of the caller's table; the grid edits it, and the ABA file, report, CSV
        /// save and payment window all read it.
        /// </summary>
        private DataTable DebtorsTable1 = new DataTable();
        public DataTable OutputTable = new DataTable();
        public DataSet mydataSet = new DataSet();
        /// <summary>
        /// Field instance whose AccountName is stamped on rows; several methods make their own
        /// local Settings1 instead, which hides this field inside them.
        /// </summary>
        private Settings1 SettingInfo = new Settings1();
        /// <summary>
        /// Replaced by the caller's connection in the constructor and handed on to EasyPay.
        /// </summary>
        private OdbcConnection MYOBConnection1 = new OdbcConnection();
        private ProgramState CurrentState;
        public List<PaymentResult> ReportOutput = new List<PaymentResult>();
        /// <summary>
        /// Set after the first payment window opens so later clicks ask before opening another.
        /// </summary>
        private bool PaymentWindowLoaded;
        
        #endregion

        #region Main Window
        /// <summary>
        /// Copies the debtor table before loading, so grid edits and AcceptChanges calls here do
        /// not touch the caller's table.
        /// </summary>
        public AccessInfo(DataTable DebtorsTable, OdbcConnection MYOBconnection)
        {
            try
            {
                InitializeComponent();
                // A null DebtorsTable throws here and lands in the catch below, leaving the form
                // without loaded details.
                DebtorsTable1 = DebtorsTable.Copy();
                MYOBConnection1 = MYOBconnection;
                // Set before loading so that a failed load leaves the buttons refusing to act.
                CurrentState = ProgramState.NothingLoaded;
                // LoadOZBankDetails catches its own errors, so the constructor's catch only sees
                // failures from the lines above it.
                LoadOZBankDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Window");
            }
        }
        #endregion

        #region Client Check
        private void ClientCheck()
        {
            try
            {
                Settings1 SettingInfo = new Settings1();

                // The string cast throws on a DBNull card ID, which ends the check in the catch
                // below.
                var invoiceIDs = Array.ConvertAll(DebtorsTable1.Select(),
                                                 row => (string)row["CardIdentification"]);
                var debitIDs = Array.ConvertAll(DirectDebitTable.Select(),
                                                 row => (string)row["CardIdentification"]);

                // yield the difference
                var difference = invoiceIDs.Except(debitIDs);

                // Except returns distinct IDs, so debtors A, A, B against bank rows for A give one
                // missing ID (B) and a count of 1, whatever the number of invoices B has.
                if (difference.Count() > 0)
                {
                    MessageBox.Show(string.Format("There are at least {0} invoices missing bank details, check for incorrect records in Bank Details > Manage Bank Details", difference.Count()));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ClientCheck");
            }
        }
        #endregion

        private void buttonLoadBankDetails_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Prepares DebtorsTable1 for the grid and the ABA routine; it must run once per form,
        /// because the Columns.Add calls on DirectDebitResults throw when the columns already
        /// exist.
        /// </summary>
        private void LoadOZBankDetails()
        {
            try
            {
                Settings1 SettingInfo = new Settings1();

                // The local Settings1 decides the source; with UseDll set, DirectDebitTable is
                // replaced by the table from the external import class.
                if (SettingInfo.UseDll)
                {
                    ExternalBankImport.Class1 MYOBImport = new ExternalBankImport.Class1();
                    DirectDebitTable = MYOBImport.ReturnBankTable();
                }
                else
                {
                    OdbcDataAdapter ODBCAdapter1 = new OdbcDataAdapter();
                }
                var DirectDebitResult = new List<PaymentResult>();
                // The guard lets a table that already has this column pass without a
                // duplicate-column error.
                if (!DebtorsTable1.Columns.Contains("PayeeAccountName"))
                {
                    DebtorsTable1.Columns.Add("PayeeAccountName", typeof(string));
                }
                // Every debtor gets the same payee account name; the column is hidden in the grid
                // further down.
                foreach (DataRow debtor in DebtorsTable1.Rows)
                {
                    debtor["PayeeAccountName"] = this.SettingInfo.AccountName;
                }
                // Both loaders add columns to the same DirectDebitResults, so only one of them can
                // run on a form.
                DirectDebitResults.Columns.Add("CardRecordID", typeof(string));
                DirectDebitResults.Columns.Add("CardIdentification", typeof(string));
                DirectDebitResults.Columns.Add("LastName", typeof(string));
                DirectDebitResults.Columns.Add("InvoiceNumber", typeof(string));
                DirectDebitResults.Columns.Add("Date", typeof(string));
                DirectDebitResults.Columns.Add("OutstandingBalance", typeof(Double));
                DirectDebitResults.Columns.Add("TotalTax", typeof(Double));
                DirectDebitResults.Columns.Add("TotalLines", typeof(Double));
                DirectDebitResults.Columns.Add("AccountName", typeof(string));
                DirectDebitResults.Columns.Add("PayeeAccountName", typeof(string));
                DirectDebitResults.Columns.Add("BSB", typeof(string));
                DirectDebitResults.Columns.Add("Account", typeof(string));
                foreach (PaymentResult item in DirectDebitResult)
                {
                    DataRow row = DirectDebitResults.NewRow();
                    row["CardRecordID"] = item.CardRecordID;
                    row["CardIdentification"] = item.CardIdentification;
                    row["LastName"] = item.LastName;
                    row["InvoiceNumber"] = item.InvoiceNumber;
                    row["Date"] = item.Date;
                    row["TotalTax"] = item.TotalTax;
                    row["TotalLines"] = item.TotalLines;
                    row["OutstandingBalance"] = item.OutstandingBalance;
                    row["AccountName"] = item.AccountName;
                    row["PayeeAccountName"] = item.PayeeAccountName;
                    row["BSB"] = item.BSB;
                    row["Account"] = item.AccountNumber;
                    DirectDebitResults.Rows.Add(row);
                    CurrentState = ProgramState.BankDetailsLoaded;
                }

                // Mono rebuilds a bound grid's columns when its window is created, which would undo
                // the settings below, so the window is created before binding.
                IntPtr gridHandle = dataGridView2.Handle;
                // Binding to DebtorsTable1 means cell edits are written straight into that table,
                // which later feeds the debit file.
                dataGridView2.DataSource = DebtorsTable1;
                // A column name missing from DebtorsTable1 makes this line or the ones below
                // throw, so the state set at the end is never reached and the create button
                // reports that details are not loaded.
                dataGridView2.Columns["CardRecordID"].Visible = false;
                dataGridView2.Columns["TotalTax"].Visible = false;
                dataGridView2.Columns["TotalLines"].Visible = false;
                dataGridView2.Columns["pKey"].Visible = false;
                dataGridView2.Columns["PayeeAccountName"].Visible = false;
                dataGridView2.Columns["CardIdentification"].HeaderText = " Card ID";
                dataGridView2.Columns["LastName"].HeaderText = "Last Name";
                dataGridView2.Columns["InvoiceNumber"].HeaderText = "Invoice Number";
                dataGridView2.Columns["OutstandingBalance"].HeaderText = "Amount Owing";
                dataGridView2.Columns["PaymentBankBranch"].HeaderText = "BSB";
                dataGridView2.Columns["PaymentBankAccountNumber"].HeaderText = "Account Number";
                // Currency format in the current culture; it changes only the display, not the
                // stored double.
                dataGridView2.Columns["OutstandingBalance"].DefaultCellStyle.Format = "C";
                // Columns not made read-only or hidden here stay editable in the grid.
                dataGridView2.Columns["CardIdentification"].ReadOnly = true;
                dataGridView2.Columns["LastName"].ReadOnly = true;
                dataGridView2.Columns["InvoiceNumber"].ReadOnly = true;
                dataGridView2.Columns["OutstandingBalance"].ReadOnly = true;
                dataGridView2.Columns["PaymentBankBranch"].ReadOnly = true;
                dataGridView2.Columns["PaymentBankAccountNumber"].ReadOnly = true;
                dataGridView2.Columns["Date"].ReadOnly = true;
                dataGridView2.Columns["OutstandingBalance"].DefaultCellStyle.Format = "C";
                dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                // Shows the number of debtor rows that will go into the file.
                textBoxRowCount.Text = DebtorsTable1.Rows.Count.ToString();
                CurrentState = ProgramState.BankDetailsLoaded;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Bank Details");
            }
        }

        #region Load NZ Bank Account Details
        /// <summary>
        /// Loads bank details, warns about debtors without them, joins the two tables into
        /// DirectDebitResults and shows that table in place of the debtor table.
        /// </summary>
        private void LoadNZBankDetails()
        {
            try
            {
                Settings1 SettingInfo = new Settings1();

                if (SettingInfo.UseDll)
                {
                    ExternalBankImport.Class1 MYOBImport = new ExternalBankImport.Class1();
                    DirectDebitTable = MYOBImport.ReturnBankTable();
                }
                else
                {
                    OdbcDataAdapter ODBCAdapter1 = new OdbcDataAdapter();
                    string strLocalDirectory = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    // Banks.mdb is looked for in the executable's own folder through the Jet 4.0
                    // provider.
                    OleDbConnection OLEDBConnection1 = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + strLocalDirectory + "\\Banks.mdb");
                    OLEDBConnection1.Open();
                    OleDbDataAdapter OLEDBDataAdapter1 = new OleDbDataAdapter("SELECT * FROM BankDetails", OLEDBConnection1);
                    // Fill appends to the existing DirectDebitTable rather than replacing its
                    // rows.
                    OLEDBDataAdapter1.Fill(DirectDebitTable);
                    OLEDBConnection1.Close();
                }
                // Runs after DirectDebitTable is filled, since it compares card IDs against that
                // table.
                ClientCheck();
                
                // A cross join filtered on equal CardIdentification: a debtor matching two bank
                // rows yields two results, and a debtor matching none is left out. The query is
                // deferred and only runs in the foreach further down.
                var DirectDebitResult = (from DebtorDetail in DebtorsTable1.AsEnumerable()
                                         from DirectDebit in DirectDebitTable.AsEnumerable()
                                         where DebtorDetail.Field<string>("CardIdentification") == DirectDebit.Field<string>("CardIdentification").ToString()
                                         select new PaymentResult
                                         {
                                             // Each Field<T> call throws when the column holds a
                                             // different type, for example CardRecordID not stored
                                             // as int; that surfaces in the foreach loop, not
                                             // here.
                                             CardIdentification = DebtorDetail.Field<string>("CardIdentification"),
                                             CardRecordID = DebtorDetail.Field<int>("CardRecordID"),
                                             LastName = DebtorDetail.Field<string>("LastName"),
                                             InvoiceNumber = DebtorDetail.Field<string>("InvoiceNumber"),
                                             Date = DebtorDetail.Field<DateTime>("Date").ToShortDateString(),
                                             TotalTax = DebtorDetail.Field<double>("TotalTax"),
                                             TotalLines = DebtorDetail.Field<double>("TotalLines"),
                                             OutstandingBalance = DebtorDetail.Field<double>("OutstandingBalance"),
                                             PayerParticular = DirectDebit.Field<string>("CustomerParticulars"),
                                             PayerCode = DirectDebit.Field<string>("CustomerCode"),
                                             PayerReference = DirectDebit.Field<string>("CustomerReference"),
                                             PayeeAccountName = this.SettingInfo.AccountName,
                                             PayeeCode = DirectDebit.Field<string>("CompanyCode"),
                                             PayeeParticular = DirectDebit.Field<string>("CompanyParticulars"),
                                             PayeeReference = DirectDebit.Field<string>("CompanyReference"),
                                             AccountName = DirectDebit.Field<string>("AccountName"),
                                             AccountBank = DirectDebit.Field<string>("Bank"),
                                             AccountBranch = DirectDebit.Field<string>("Branch"),
                                             AccountNumber = DirectDebit.Field<string>("Account"),
                                             AccountSuffix = DirectDebit.Field<string>("Suffix")
                                         });
                // Column names follow the bank table, so Bank, Branch, Account and Suffix here are
                // the names MissingAccountCheck reads.
                DirectDebitResults.Columns.Add("CardRecordID", typeof(string));
                DirectDebitResults.Columns.Add("CardIdentification", typeof(string));
                DirectDebitResults.Columns.Add("LastName", typeof(string));
                DirectDebitResults.Columns.Add("InvoiceNumber", typeof(string));
                DirectDebitResults.Columns.Add("Date", typeof(string));
                DirectDebitResults.Columns.Add("OutstandingBalance", typeof(Double));
                DirectDebitResults.Columns.Add("TotalTax", typeof(Double));
                DirectDebitResults.Columns.Add("TotalLines", typeof(Double));
                DirectDebitResults.Columns.Add("AccountName", typeof(string));
                DirectDebitResults.Columns.Add("PayeeAccountName", typeof(string));
                DirectDebitResults.Columns.Add("Bank", typeof(string));
                DirectDebitResults.Columns.Add("Branch", typeof(string));
                DirectDebitResults.Columns.Add("Account", typeof(string));
                DirectDebitResults.Columns.Add("Suffix", typeof(string));
                DirectDebitResults.Columns.Add("CompanyParticulars", typeof(string));
                DirectDebitResults.Columns.Add("CompanyCode", typeof(string));
                DirectDebitResults.Columns.Add("CompanyReference", typeof(string));
                DirectDebitResults.Columns.Add("CustomerParticulars", typeof(string));
                DirectDebitResults.Columns.Add("CustomerCode", typeof(string));
                DirectDebitResults.Columns.Add("CustomerReference", typeof(string));
                // Enumerating here runs the join, so any type error from the query is raised
                // inside this loop.
                foreach (PaymentResult item in DirectDebitResult)
                {
                    DataRow row = DirectDebitResults.NewRow();
                    // The int CardRecordID is stored in a string column, so DataRow converts it on
                    // assignment.
                    row["CardRecordID"] = item.CardRecordID;
                    row["CardIdentification"] = item.CardIdentification;
                    row["LastName"] = item.LastName;
                    row["InvoiceNumber"] = item.InvoiceNumber;
                    row["Date"] = item.Date;
                    row["TotalTax"] = item.TotalTax;
                    row["TotalLines"] = item.TotalLines;
                    row["OutstandingBalance"] = item.OutstandingBalance;
                    row["AccountName"] = item.AccountName;
                    row["PayeeAccountName"] = item.PayeeAccountName;
                    row["Bank"] = item.AccountBank;
                    row["Branch"] = item.AccountBranch;
                    row["Account"] = item.AccountNumber;
                    row["Suffix"] = item.AccountSuffix;
                    row["CompanyParticulars"] = item.PayeeParticular;
                    row["CompanyCode"] = item.PayeeCode;
                    row["CompanyReference"] = item.PayeeReference;
                    row["CustomerParticulars"] = item.PayerParticular;
                    row["CustomerCode"] = item.PayerCode;
                    row["CustomerReference"] = item.PayerReference;
                    DirectDebitResults.Rows.Add(row);                    
                    // Set only inside the loop, so a join with no matches leaves CurrentState
                    // unchanged.
                    CurrentState = ProgramState.BankDetailsLoaded;
                }
                // Here the grid shows DirectDebitResults, unlike LoadOZBankDetails, which binds
                // DebtorsTable1.
                dataGridView2.DataSource = DirectDebitResults;
                dataGridView2.Columns["CardRecordID"].Visible = false;
                dataGridView2.Columns["TotalTax"].Visible = false;
                dataGridView2.Columns["TotalLines"].Visible = false;
                dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                // Runs after binding so the warnings appear with the joined rows already on
                // screen.
                MissingAccountCheck();
                textBoxRowCount.Text = DirectDebitResults.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Bank Details");
            }
        }
        #endregion

        #region Create Debits File
        /// <summary>
        /// Commits grid edits, asks for a save path and writes the debit file when bank details are
        /// loaded; a cancelled dialog returns without changing the state.
        /// </summary>
        private void btnCreateDebits_Click(object sender, EventArgs e)
        {
            try
            {
                Settings1 SettingInfo = new Settings1();
                // Commits edits and drops rows marked Deleted, so the routine below can read every
                // row without a deleted-row exception.
                DebtorsTable1.AcceptChanges();
                string output = "";
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = SettingInfo.OutPutPath;
                saveFileDialog1.Title = "Save ABA File";
                // The default name carries the chosen transaction date as yyyyMMdd, so files for
                // different dates do not collide.
                saveFileDialog1.FileName = "DirectDebits" + dateTimePicker1.Value.ToString("yyyyMMdd") + ".aba";
                saveFileDialog1.Filter = "ABA Files|*.aba";
                // Any result other than Cancel goes ahead with the dialog's file name.
                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    output = saveFileDialog1.FileName;
                    // DebitsFileCreated is accepted as well, so the file can be written again
                    // after a first run.
                    if (CurrentState == ProgramState.BankDetailsLoaded || CurrentState == ProgramState.DebitsFileCreated)
                    {
                        // In a custom format "/" becomes the culture's date separator, so the
                        // slashes follow the machine's settings.
                        string date = dateTimePicker1.Value.ToString("dd/MM/yyyy");
                        BankRoutines MYOBBankRoutine = new BankRoutines();
                        // The constant matches the test on the next line, so the ABA routine is
                        // the one that runs, with DebtorsTable1 and the chosen path.
                        string SelectedBank = "Ozzy";
                        if (SelectedBank == "Ozzy")
                        {
                            MYOBBankRoutine.ABA(DebtorsTable1, date, output);
                            MessageBox.Show("Completed");
                            // This state unlocks the report, save and record-payment buttons.
                            CurrentState = ProgramState.DebitsFileCreated;
                        }
                        else if (SettingInfo.BankSelected == "ANZ")
                        {
                            // These routines take DirectDebitResults and the date but no output
                            // path.
                            MYOBBankRoutine.ANZ(DirectDebitResults, date);
                            MessageBox.Show("Completed");
                            CurrentState = ProgramState.DebitsFileCreated;
                        }
                        else if (SettingInfo.BankSelected == "ASB")
                        {
                            MYOBBankRoutine.ASB(DirectDebitResults, date);
                            MessageBox.Show("Completed");
                            CurrentState = ProgramState.DebitsFileCreated;
                        }
                        else if (SettingInfo.BankSelected == "BNZ")
                        {
                            MYOBBankRoutine.BNZ(DirectDebitResults, date);
                            MessageBox.Show("Completed");
                            CurrentState = ProgramState.DebitsFileCreated;
                        }
                        else if (SettingInfo.BankSelected == "NBNZ")
                        {
                            MYOBBankRoutine.NBNZ(DirectDebitResults, date);
                            MessageBox.Show("Completed");
                            CurrentState = ProgramState.DebitsFileCreated;
                        }
                        else if (SettingInfo.BankSelected == "WestPac")
                        {
                            MYOBBankRoutine.WestPac(DirectDebitResults, date);
                            MessageBox.Show("Completed");
                            CurrentState = ProgramState.DebitsFileCreated;
                        }
                        else if (SettingInfo.BankSelected == "WestPac")
                        {
                            MYOBBankRoutine.KiwiBank(DirectDebitResults, date);
                            MessageBox.Show("Completed");
                            CurrentState = ProgramState.DebitsFileCreated;
                        }
                        else
                        {
                            MessageBox.Show("Please check bank details and reload transactions");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please ensure that the bank details are loaded.", "Details not loaded");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Create Debits");
            }
        }
        #endregion

        /// <summary>
        /// Commits the deletion so the row leaves DebtorsTable1 entirely and later loops over Rows
        /// do not meet a Deleted row.
        /// </summary>
        private void dataGridView2_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                DebtorsTable1.AcceptChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Deleted Row");
            }
        }

        #region Button Record Payments
        /// <summary>
        /// Opens the EasyPay window once the debit file exists, asking for confirmation before any
        /// further window is opened.
        /// </summary>
        private void buttonRecordPayments_Click(object sender, EventArgs e)
        {
            try
            {
                // Payments can only be recorded after a debit file has been written in this form.
                if (CurrentState == ProgramState.DebitsFileCreated)
                {
                    if (!PaymentWindowLoaded)
                    {
                        // The first window and any reopened one receive DebtorsTable1.
                        EasyPay X1 = new EasyPay(MYOBConnection1, DebtorsTable1);
                        X1.Show();
                        // The flag is never reset in this class, so every later click asks first.
                        PaymentWindowLoaded = true;
                    }
                    else
                    {
                        string message = "The payment window has already been loaded, are you sure you want to reopen it?";
                        string caption = "Warning";
                        DialogResult result = MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNo);
                        // With Yes/No buttons, anything other than No means the user chose Yes.
                        if (result != DialogResult.No)
                        {
                            // Each reopened window is a new EasyPay instance sharing the same
                            // table and connection.
                            EasyPay X1 = new EasyPay(MYOBConnection1, DebtorsTable1);
                            X1.Show();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please ensure that the direct debit file has been created before continuing.", "Details not loaded");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Record Payments");
            }
        }

        #endregion

        /// <summary>
        /// Builds the batch report from DebtorsTable1. ReportOutput is started afresh on each
        /// click, and Header3 shows the list's count.
        /// </summary>
        private void buttonReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a batch whose debit file has been written can be reported.
                if (CurrentState == ProgramState.DebitsFileCreated)
                {
                    ReportOutput = new List<PaymentResult>();
                    foreach (DataRow dr in DebtorsTable1.Rows)
                    {
                        PaymentResult Result1 = new PaymentResult();
                        Result1.CardIdentification = dr["CardIdentification"].ToString();
                        Result1.LastName = dr["LastName"].ToString();
                        Result1.InvoiceNumber = dr["InvoiceNumber"].ToString();
                        // The date is turned into text and parsed back in the current culture; a
                        // DBNull becomes an empty string and the parse throws, ending in the catch
                        // below.
                        Result1.Date = Convert.ToDateTime(dr["Date"].ToString()).ToShortDateString();
                        Result1.OutstandingBalance = Convert.ToDouble(dr["OutstandingBalance"]);
                        // The report takes its BSB and account from the debtor table's payment
                        // columns, not from DirectDebitResults.
                        Result1.AccountBranch = dr["PaymentBankBranch"].ToString();
                        Result1.AccountNumber = dr["PaymentBankAccountNumber"].ToString();
                        ReportOutput.Add(Result1);
                    }
                    ReportHeader Header1 = new ReportHeader();
                    Header1.Header1 = "Direct Debit Batch Report";
                    Header1.Header2 = "Batch Date: " + dateTimePicker1.Value.ToShortDateString();
                    Header1.Header3 = "Transaction Count: " + ReportOutput.Count;
                    // The report window gets this list instance and the header; a later click
                    // builds a new list, so an open report keeps its own.
                    DDReport X1 = new DDReport(ReportOutput, Header1);
                    X1.Show();
                }
                else
                {
                    MessageBox.Show("Please ensure that the direct debit file has been created before continuing.", "File not created");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Create Report");
            }
        }

        #region Missing Account Check
        /// <summary>
        /// Shows one message per joined row whose combined bank, branch, account and suffix text is
        /// shorter than 15 characters.
        /// </summary>
        private void MissingAccountCheck()
        {
            try
            {
                foreach (DataRow item in DirectDebitResults.Rows)
                {
                    // DBNull.ToString() gives an empty string, so a missing part just shortens the
                    // total: "12" + "3456" + "1234567" + "00" is 2 + 4 + 7 + 2 = 15 and passes,
                    // while a one-digit suffix gives 14 and warns.
                    int combinedCount = (item["Bank"].ToString() + item["Branch"].ToString() + item["Account"].ToString() + item["Suffix"].ToString()).Length;
                    if (combinedCount < 15)
                    {
                        // Each short row shows its own box, so many incomplete rows mean many
                        // boxes in a row.
                        MessageBox.Show(string.Format("{0} may have incomplete bank details please check in BankDetails > Manage Bank Details then create Direct Debits again.", item["LastName"].ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MissingAccountCheck");
            }
        }
        #endregion

        #region Button Save Payment Batch
        /// <summary>
        /// Writes the committed debtor rows to a CSV file of the user's choice once the debit file
        /// has been created.
        /// </summary>
        private void buttonSavePayments_Click(object sender, EventArgs e)
        {
            try
            {
                // The same DebitsFileCreated gate as the report, so the CSV always follows a
                // written debit file.
                if (CurrentState == ProgramState.DebitsFileCreated)
                {
                    Settings1 SettingInfo = new Settings1();
                    StreamWriter OutStream1;
                    string output = "";
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.InitialDirectory = SettingInfo.OutPutPath;
                    saveFileDialog1.Title = "Save Payment Batch";
                    // The default name uses the chosen transaction date as yyyyMMdd, matching the
                    // ABA file's name.
                    saveFileDialog1.FileName = "DirectDebitPayments" + dateTimePicker1.Value.ToString("yyyyMMdd") + ".csv";
                    saveFileDialog1.Filter = "CSV Files|*.csv";
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        output = saveFileDialog1.FileName;
                        // File.CreateText overwrites an existing file of the same name; the using
                        // disposes the writer even when a row throws.
                        using (OutStream1 = File.CreateText(output))
                        foreach (DataRow row in DebtorsTable1.Rows)
                        {
                            string ID = row["CardRecordID"].ToString();
                            string Name = row["LastName"].ToString();
                            string Date = row["Date"].ToString();
                            string TotalTax = row["TotalTax"].ToString();
                            string TotalLines = row["TotalLines"].ToString();
                            string Invoice = row["InvoiceNumber"].ToString();
                            string Outstanding = row["OutstandingBalance"].ToString();
                            // Seven fields in the order ID, name, date, tax, lines, invoice,
                            // outstanding, with no header line; values use each object's ToString
                            // in the current culture.
                            OutStream1.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6}", ID,Name,Date,TotalTax,TotalLines,Invoice,Outstanding));
                        }
                        OutStream1.Close();
                        // The message names the full path chosen in the dialog.
                        MessageBox.Show("Payment details have been saved in file " + output);
                    }
                }
                else
                {
                    MessageBox.Show("Please ensure that the direct debit file has been created before continuing.", "File not created");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Payments");
            }
        }
        #endregion
    }
}
