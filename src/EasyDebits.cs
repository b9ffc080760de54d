/*
 * Loads open direct-debit invoices for a chosen date range over an ODBC connection, shows them in
 * a grid, and keeps a running count and total beside it. Load Invoices checks the connection, then
 * LoadInvoicesRoutine rebuilds the query, fills the shared DebtorsTable and formats the bound
 * grid, and TallyDebits sums the balances. Deleting grid rows removes them from the same table and
 * triggers a re-tally. Prepare Debits requires the loaded state, an open connection and complete
 * bank settings, then checks each row's BSB and account lengths: if every row passes, the table
 * and connection go to AccessInfo, otherwise the failures become ReportLine entries for
 * BankErrorsReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using VistaRenderer;
using System.Reflection;

namespace WindowsFormsApplication1
{
public partial class EasyDebits : Form
    {
        /// <summary>
        /// Rebuilt on every load so that the query carries the current picker dates and filter
        /// setting.
        /// </summary>
        private OdbcDataAdapter DebtorAdapter;
        public string ImportAccount;
        public static string selectedAccount = "";
        public static string selectedAccountName = "";
        public double AmountReceived = 0;
        public double LeftToAllocate = 0;
        public double AmountApplied = 0;
        private bool LoadedTable = false;
        /// <summary>
        /// Reset and recounted by TallyDebits. The count box shows Rows.Count, which agrees with
        /// this value whenever every row converts.
        /// </summary>
        public double DebitTallyNo=0;
        /// <summary>
        /// Sum of OutstandingBalance over the current rows, recomputed from zero by each
        /// TallyDebits call.
        /// </summary>
        public double DebitTotal = 0;
        
        /// <summary>
        /// IsLoaded becomes Loaded only at the end of a fully successful LoadInvoicesRoutine and
        /// goes back to NotLoaded on Clear. Clear and Prepare Debits act only in the Loaded state.
        /// </summary>
        enum LoadedState
        {
            NotLoaded,
            Loaded,
        } 

        private LoadedState IsLoaded;
        
        private IContainer components;
        /// <summary>
        /// Replaced by the constructor argument. The form never opens it itself, so each action
        /// first checks that State is Open.
        /// </summary>
        private OdbcConnection EasyDebitsConnection = new OdbcConnection();
        /// <summary>
        /// The one table shared by loading, the grid binding, tallying, validation and AccessInfo.
        /// Because the grid is bound to it, rows deleted in the grid disappear from this table as
        /// well.
        /// </summary>
        public DataTable DebtorsTable = new DataTable();
        public DataTable Customlistdatatable = new DataTable();
        public DataTable Customlist1datatable = new DataTable();
        public DataTable Customlist2datatable = new DataTable();
        public DataTable Customlist3datatable = new DataTable();
        public BindingSource bindingsource1 = new BindingSource();
        public string customlistpicker = "Cards.CustomList1ID";
        bool passed = true;
        List<ReportLine> errors = new List<ReportLine>();


        DataGridTableStyle ts = new DataGridTableStyle();

        /// <summary>
        /// Keeps the caller's connection rather than creating one. The form starts in the NotLoaded
        /// state, so nothing can be cleared or prepared until a load succeeds.
        /// </summary>
        public EasyDebits(OdbcConnection connection)
        {
            InitializeComponent();
            try
            {
                EasyDebitsConnection = connection;

            }
            catch (OdbcException ex)
            {
                MessageBox.Show(ex.Message, "System Error");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "System Error");
            }

            IsLoaded = LoadedState.NotLoaded;
        }

        private void EasyDebits_Load(object sender, EventArgs e)
        {
            
           

        }
        private void buttonLoadInvoices_Click(object sender, EventArgs e)
        {
            
            try
            {
                if (EasyDebitsConnection.State == ConnectionState.Open)
                {
                    // Refresh repaints the caption at once. The load runs on the UI thread, so no
                    // paint would happen until the handler returned.
                    buttonLoadInvoices.Text = "Loading";
                    buttonLoadInvoices.Refresh();
                    this.Cursor = Cursors.WaitCursor;
                    LoadInvoicesRoutine();
                    // Runs even when the load failed, because LoadInvoicesRoutine catches its own
                    // exceptions; the boxes then reflect whatever the table holds.
                    TallyDebits();
                    this.Cursor = Cursors.Default;
                    buttonLoadInvoices.Text = "Load Invoices";
                }
                else
                {
                    MessageBox.Show("Please reconnect to MYOB file\nGo to File>>Reconnect to establish connection", "Please Reconnect");
                }
            }
            catch (OdbcException ex)
            {
                MessageBox.Show(ex.Message, "ODBC Error");
                MessageBox.Show("Issues connecting with MYOB data file, please check settings", "System error");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "System Error");
                MessageBox.Show("Issues connecting with MYOB data file, please check settings and reconnect", "System Error");
            }
        }


        private void LoadInvoicesRoutine()
        {
            try
            {
                 if (EasyDebitsConnection.State == ConnectionState.Open)
                {
                    // Fill adds rows to whatever the table already holds, so the old rows are
                    // removed and accepted first. Without this, a second load would append to the
                    // first.
                    DebtorsTable.Clear();
                    DebtorsTable.AcceptChanges();

                    // open user settings to retrieve or set  debit filter
                    Settings1 settings = new Settings1();

                    //check that debit filter is set

                    if (settings.DDFilterString.Length > 0)
                    {

                        // Selects open invoices (InvoiceStatusID 'O') for customers whose payment
                        // method is 'Direct Debit', dated between the two pickers inclusive. Only
                        // the yyyy-MM-dd part is sent, inside ODBC {d ''} escapes, so the time of
                        // day is dropped. Invoices whose comment starts with the filter are
                        // excluded: a filter of NoDD gives Not Like 'NoDD%', and the doubled
                        // quotes turn O'Brien into O''Brien, which keeps the setting a string
                        // literal.
                        DebtorAdapter = new OdbcDataAdapter("SELECT Customers.CardIdentification, Customers.CardRecordID, " +
                                   "Customers.LastName, Customers.PaymentBankBranch, Customers.PaymentBankAccountNumber, " +
                                   "Sales.InvoiceNumber,  Sales.Date, Sales.TotalTax, Sales.TotalLines, Sales.OutstandingBalance " +
                                     "FROM Customers Customers,  Sales Sales,  PaymentMethods PaymentMethods  " +
                                     "WHERE Sales.CardRecordID = Customers.CardRecordID AND Sales.InvoiceStatusID='O' " +
                                     "AND (Sales.Date>={d '" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "'} AND Sales.Date<={d '" + dateTimePicker2.Value.ToString("yyyy-MM-dd") + "'}) "+
                                     "AND ((Customers.MethodOfPaymentID = PaymentMethods.PaymentMethodID)) " +
                                     "AND ((PaymentMethods.PaymentMethod = 'Direct Debit') AND " +
                                     "(Sales.Comment Not Like '" + settings.DDFilterString.Replace("'", "''") + "%')) ", EasyDebitsConnection);
                    }
                    //if there is no filter just select debit account
                    else
                    {
                        // The same query without the comment exclusion, used when the filter
                        // setting is empty.
                        DebtorAdapter = new OdbcDataAdapter("SELECT Customers.CardIdentification, Customers.CardRecordID, " + 
                                   "Customers.LastName, Customers.PaymentBankBranch,  Customers.PaymentBankAccountNumber, " +
                                   " Sales.InvoiceNumber,  Sales.Date,Sales.TotalTax,  Sales.TotalLines,  Sales.OutstandingBalance " +
                                     " FROM Customers Customers,  Sales Sales,  PaymentMethods PaymentMethods  " +
                                     "WHERE Sales.CardRecordID = Customers.CardRecordID " +
                                     " AND Sales.InvoiceStatusID='O' AND (Sales.Date>={d '" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "'} AND Sales.Date<={d '" + dateTimePicker2.Value.ToString("yyyy-MM-dd") + "'}) "+
                                     "AND ((Customers.MethodOfPaymentID = PaymentMethods.PaymentMethodID)) " +
                                     "AND ((PaymentMethods.PaymentMethod = 'Direct Debit')) ", EasyDebitsConnection);

                    }





                    DebtorAdapter.Fill(DebtorsTable);
                    
                    //append additional hidden columns for use in routines
                    if (!DebtorsTable.Columns.Contains("pkey"))
                    {
                        // The table outlives each load, so the column is added only once; adding
                        // it a second time would throw a duplicate-column exception.
                        DebtorsTable.Columns.Add("pKey", typeof(double));
                    }
                    //loop to poplate the additional columns
                    for (int i = 0; i < DebtorsTable.Rows.Count; i++)
                    {
                        // Each row is numbered 0 to n-1 in fill order.
                        DebtorsTable.Rows[i]["pKey"] = i;

                    }
                    // Grid columns are generated from the table, so every name used below must
                    // match a selected column. If a name is missing, the indexer returns null and
                    // the NullReferenceException is caught below, before IsLoaded is set.
                    dataGridView1.DataSource = DebtorsTable;
                    dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    //hide columns that don't need to be seen
                     dataGridView1.Columns["CardRecordID"].Visible = false;
                 
                     dataGridView1.Columns["TotalTax"].Visible = false;
                     dataGridView1.Columns["TotalLines"].Visible = false;
                                    
                     dataGridView1.Columns["pKey"].Visible = false;
                    dataGridView1.Columns["pKey"].Visible = false;

                    // With Fill mode, visible columns share the width in proportion to their
                    // weights. Name at 230 is almost three times as wide as Invoice at 80, and
                    // columns not listed here keep the default weight of 100.
                    dataGridView1.Columns["CardIdentification"].FillWeight = 120;
                    dataGridView1.Columns["LastName"].FillWeight = 230;
                    dataGridView1.Columns["InvoiceNumber"].FillWeight = 80;
                    dataGridView1.Columns["Date"].FillWeight = 80;
                    dataGridView1.Columns["OutstandingBalance"].FillWeight = 117;
                    // pimp some columns
                    dataGridView1.Columns["CardIdentification"].HeaderText = "Card Identification";
                    dataGridView1.Columns["InvoiceNumber"].HeaderText = "Invoice";
                    dataGridView1.Columns["OutstandingBalance"].HeaderText = "Amount Owing";
                    dataGridView1.Columns["PaymentBankBranch"].HeaderText = "BSB";
                    dataGridView1.Columns["PaymentBankAccountNumber"].HeaderText = "Account";
                    dataGridView1.Columns["LastName"].HeaderText = "Name";
                    //format columns
                     dataGridView1.Columns["OutstandingBalance"].DefaultCellStyle.Format = "c";
                     dataGridView1.Columns["Date"].DefaultCellStyle.Format = "d";
                    //protect columns
                    dataGridView1.Columns["CardIdentification"].ReadOnly = true;
                    dataGridView1.Columns["PaymentBankBranch"].ReadOnly = true;
                    dataGridView1.Columns["PaymentBankAccountNumber"].ReadOnly = true;
                    dataGridView1.Columns["LastName"].ReadOnly = true;
                    dataGridView1.Columns["InvoiceNumber"].ReadOnly = true;
                    dataGridView1.Columns["Date"].ReadOnly = true;
                    dataGridView1.Columns["OutstandingBalance"].ReadOnly = true;

                    // Reached only when the fill and all of the column setup succeeded.
                    LoadedTable = true;
                    IsLoaded = LoadedState.Loaded;
                }
                else
                {
                    MessageBox.Show("Please reconnect to MYOB file\nGo to File>>Reconnect to establish connection", "Please Reconnect");
                }
            }
            catch (Exception ex)
            {
                // Failures are reported here and not thrown, so the calling click handler
                // continues on to TallyDebits.
                MessageBox.Show(ex.Message, "Load Table");
            }
        }

        /// <summary>
        /// Recomputes the count and total from scratch. For balances of 120.50 and 79.50, the total
        /// is 200 shown as currency and the count is 2; an empty table gives 0 for both. Lookup by
        /// "OutStandingBalance" works despite the different capitals because DataTable falls back
        /// to a case-insensitive column match. A DBNull balance makes Convert throw, and the boxes
        /// then keep their previous text.
        /// </summary>
        private void TallyDebits()
        {
            try
            {
                DebitTallyNo = 0;
                DebitTotal = 0;
                foreach (DataRow row in DebtorsTable.Rows)
                {
                    DebitTotal = DebitTotal +Convert.ToDouble(row["OutStandingBalance"]);
                    DebitTallyNo++;
                }
                textBoxNoDebits.Text = DebtorsTable.Rows.Count.ToString();
                textBoxDebitTotal.Text = String.Format("{0:c}", DebitTotal);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Tally Debits");
            }
        }
        /// <summary>
        /// Removes every row but keeps the columns, so the bound grid empties and the next load
        /// reuses the same columns.
        /// </summary>
        private void buttonclear()
        {
            try
            {
               DebtorsTable.Clear();
               DebtorsTable.AcceptChanges();
    
            }
            catch (Exception)
            {
                MessageBox.Show("Error clearing table, were any transactions loaded?","Button Clear");
            }
        }
        
       

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
       {
       }
       /// <summary>
       /// Digits and control keys such as backspace pass. A '.' passes only when the box has no '.'
       /// yet, and any other key is marked Handled so it is never inserted; with "12.5" in the box,
       /// a second '.' is rejected. The grid's text editing control derives from TextBox, so the
       /// cast holds there.
       /// </summary>
       private void AcceptOnlyNumbersAndDecimal(object sender, KeyPressEventArgs e)
       {
           try
           {
                TextBox textbox = (TextBox)sender;
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                {
                    if (e.KeyChar != '.' || textbox.Text.Contains("."))
                        e.Handled = true;
                }
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message, "AccepteNumbersOnly");
           }
       }

        /// <summary>
        /// Attaches the numeric key filter only while the current cell is in the column at index 8.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    DataGridView dataGrid = (DataGridView)sender;

                    DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;

                    try
                    {
                        if (dataGrid.CurrentCell.ColumnIndex == 8)
                        {
                            // The grid reuses one editing control across cells, so the handler is
                            // removed before it is added. Without the removal, each edit would
                            // stack another copy of the handler.
                            tb.KeyPress -= new KeyPressEventHandler(AcceptOnlyNumbersAndDecimal);
                            tb.KeyPress += new KeyPressEventHandler(AcceptOnlyNumbersAndDecimal);
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DatagridEditControl");
            }

        }

        /// <summary>
        /// Both the Close button and the window's own close go through this confirmation. On No the
        /// close is cancelled; on Yes EasyBusiness.EasyDebitsOpen is set to false.
        /// </summary>
        private void EasyDebits_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DialogResult Result = MessageBox.Show("Do you want to exit the debits screen?", "Form Closing", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question);
                if (Result == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    EasyBusiness.EasyDebitsOpen = false;
                    e.Cancel = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Closing");
            }
        }

        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            

        }

        

      

        /// <summary>
        /// AcceptChanges turns rows marked Deleted into real removals, and it has to come before
        /// TallyDebits: reading a Deleted row's column throws.
        /// </summary>
        private void dataGridView1_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                DebtorsTable.AcceptChanges();
                TallyDebits();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete Row");
            }
        }

        /// <summary>
        /// Reset on every click so that errors and the failed flag from an earlier run don't carry
        /// over.
        /// </summary>
        private void buttonPrepareDebits_Click(object sender, EventArgs e)
        {
            try
            {
                passed = true;
                errors.Clear();
                // Commits pending grid deletions so that the row count and the loop below see only
                // the remaining rows.
                DebtorsTable.AcceptChanges();
                //Check BankSettings
                bool settingscheck = validateBankSettings();
                // All four conditions must hold. The else-if chain below then reports only the
                // first problem it meets, in the order empty table, closed connection, missing
                // settings.
                if (IsLoaded == LoadedState.Loaded & DebtorsTable.Rows.Count > 0  & EasyDebitsConnection.State==ConnectionState.Open & settingscheck  )
                {
                    foreach (DataRow row in DebtorsTable.Rows)
                    {


                        // A row fails when the BSB isn't exactly 7 characters or the account has
                        // fewer than 6 or more than 9. For example, account "12345" (length 5)
                        // fails with "12345 is too short", and an empty BSB is reported as "Is
                        // Missing".
                        if (row["PaymentBankBranch"].ToString().Length != 7 || row["PaymentBankAccountNumber"].ToString().Length >9 ||
                              row["PaymentBankAccountNumber"].ToString().Length<6)
                        {
                            passed = false;
                        string column3 = " is Correct";
                        string column4 = " is Correct";
                        if (row["PaymentBankBranch"].ToString().Length == 0)
                        {
                            column3 = "Is Missing";
                        }

                        if (row["PaymentBankBranch"].ToString().Length < 7  & row["PaymentBankBranch"].ToString().Length > 0)
                        {
                            column3 = " is too short";
                        }

                        if (row["PaymentBankBranch"].ToString().Length > 7 )
                        {
                            column3 = " is too long";
                        }

                        if (row["PaymentBankAccountNumber"].ToString().Length == 0 )
                        {
                            column4 = "Is Missing";
                        }

                        if (row["PaymentBankAccountNumber"].ToString().Length < 6 & row["PaymentBankAccountNumber"].ToString().Length > 0)
                        {
                            column4 = " is too short";
                        }

                        if (row["PaymentBankAccountNumber"].ToString().Length > 9)
                        {
                            column4 = " is too long";
                        }

                        ReportLine line = new ReportLine();
                        line.column1 =   row["CardIdentification"].ToString();
                        line.column2 =   row["Lastname"].ToString();
                        // Each report cell is the stored value followed by its verdict text, so an
                        // empty value shows as the verdict alone.
                        line.column3 =   String.Format("{0}{1}", row["PaymentBankBranch"].ToString(),column3);
                        line.column4 =   String.Format("{0}{1}",row["PaymentBankAccountNumber"].ToString(),column4);
                        errors.Add(line);
                        }

                    }
                    // True only if no row failed. AccessInfo receives the whole table and the
                    // shared connection.
                    if (passed == true)
                    {
                        AccessInfo access = new AccessInfo(DebtorsTable, EasyDebitsConnection);
                        access.Show();
                    }

                    else 
                    {
                        DialogResult Result;
                        Result = MessageBox.Show("Errors found in bank account details and cannot continue\nWould you like to view error report?", "Error", MessageBoxButtons.YesNo);
                        if (Result == DialogResult.Yes)
                        {
                            // The header carries a title and the current short date for the error
                            // report.
                            ReportHeader header = new ReportHeader();
                            header.Header1 = "Customer bank accounts with incorrect details";
                            header.Header2 = String.Format("Date: {0}", DateTime.Now.ToShortDateString());
                            BankErrorsReport report = new BankErrorsReport(errors, header);
                            report.Show();
                        }
                    }
                    
                }
                else if (DebtorsTable.Rows.Count == 0)
                { MessageBox.Show("Please ensure at least one invoice is loaded.", "Error"); }
                else if (EasyDebitsConnection.State != ConnectionState.Open)
                {
                    MessageBox.Show("Please reconnect to MYOB file\nGo to File>>Reconnect to establish connection", "Please Reconnect");
                }
                else if (!settingscheck)
                {
                    MessageBox.Show("Bank details are missing from the options menu \nGo to File>>Options to add bank details", "Error");
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Debit Window");
            }
        }


        //check essential bank settings are available before proceeding


        private bool validateBankSettings()
        {
            Settings1 settings = new Settings1();
            bool passed = true;

            //check user identification number
            if (String.IsNullOrEmpty(settings.FinancialInstitutionIdentifier))
            {
                passed = false;
            }

            if (String.IsNullOrEmpty(settings.NameOfUser))
            {
                passed = false;
            }

            if (String.IsNullOrEmpty(settings.UserIdentificationNumber))
            {
                passed = false;
            }

            if (String.IsNullOrEmpty(settings.EntryDescription))
            {
                passed = false;
            }

            if (String.IsNullOrEmpty(settings.OriginatorBSB))
            {
                passed = false;
            }

            if (String.IsNullOrEmpty(settings.OriginatorAccount))
            {
                passed = false;
            }

            if (String.IsNullOrEmpty(settings.NameOfRemitter))
            {
                passed = false;
            }

            return passed;
        }

        /// <summary>
        /// Close raises FormClosing, so the exit confirmation still applies.
        /// </summary>
        private void buttonCloseWindow_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Closing");
            }
        }

        /// <summary>
        /// Does nothing unless invoices are loaded. After clearing, the tally shows a count of 0
        /// and a zero currency total, and the NotLoaded state blocks Prepare Debits until the next
        /// load.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsLoaded == LoadedState.Loaded)
                {
                    buttonclear();
                    this.TallyDebits();
                    IsLoaded = LoadedState.NotLoaded;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Button Clear Click");
            }
        }

        /// <summary>
        /// Reached both from the grid's delete event and from the Delete key handler, which passes
        /// null for e; the argument is never read, so both paths work. AcceptChanges comes first so
        /// the tally skips deleted rows.
        /// </summary>
        private void dataGridView1_UserDeletedRow_1(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                DebtorsTable.AcceptChanges();
                TallyDebits();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Deleted Row");
            }
        }
    }
}
