/*
 * Lists active customers read through an ODBC connection supplied by the caller, and queues direct
 * debit bank details for them by inserting rows into Import_Customer_Cards. The radio buttons
 * choose one of two modes. In add mode, customers not yet on direct debit are ticked in the Add
 * column. In edit mode, existing direct debit customers are corrected, and a row is marked
 * WasEdited when a cell edit passes validate. CustomerList holds every loaded row, while search
 * and validation results go into CustomerListEditing, which holds the same objects, so edits made
 * in a filtered view change the loaded rows. Save validates first, then writes one transaction per
 * qualifying customer, records a ReportLine for each attempt and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using System.Data.OleDb;

namespace WindowsFormsApplication1
{
    public partial class AddMYOBBUsers : Form
    {
        /// <summary>
        /// Supplied by the constructor. The form neither opens nor closes it and checks its State
        /// before loading or saving, so a dropped connection brings up a reconnect prompt instead
        /// of a failed query.
        /// </summary>
        OdbcConnection MYOBConnection = new OdbcConnection();
        private enum LoadedState { NotLoaded, Loaded };
        DataTable MYOBCustomers = new DataTable();
        private int paymentMethodID;
        /// <summary>
        /// Set true by GetPaymentMethodID when a payment method named exactly 'Direct Debit'
        /// exists; both loaders refuse to query customers without it.
        /// </summary>
        private Boolean DDMethodExists;
        /// <summary>
        /// Add-mode toggle for buttonSelector: true means the next click ticks every row, false
        /// means it clears them.
        /// </summary>
        private Boolean SelectAll = true;
        /// <summary>
        /// Reset to true at the start of each save; any row failing validate turns it false and
        /// blocks the whole save.
        /// </summary>
        private Boolean validBankNumbers = true;
        /// <summary>
        /// The save methods do not reset this themselves. buttonSaveUsers_Click sets it true before
        /// calling them, and any insert failing with a real error rather than a warning turns it
        /// false.
        /// </summary>
        private Boolean allUpdatesSuccessful = true;
        /// <summary>
        /// NotLoaded until the load handler has run, and save refuses to proceed before then.
        /// </summary>
        private LoadedState IsLoaded;
        /// <summary>
        /// All rows of the current load; every other list in the form is built from these objects.
        /// </summary>
        private List<CustomerBankDetails> CustomerList = new List<CustomerBankDetails>();
        /// <summary>
        /// Subset view of CustomerList (rows failing validate, or search matches) holding the same
        /// objects, so editing a row here edits it in CustomerList too.
        /// </summary>
        private List<CustomerBankDetails> CustomerListEditing = new List<CustomerBankDetails>();
        /// <summary>
        /// Replaced at the start of each save with one line per attempted customer, whose column5
        /// holds Success or the error text; the print prompt after a save shows this list.
        /// </summary>
        private List<ReportLine> reportLines=new List<ReportLine>();

        readonly OleDbConnection cn = new OleDbConnection();

        /// <summary>
        /// Nothing is queried until Load Customers is clicked, so the grid starts empty and
        /// IsLoaded blocks saving.
        /// </summary>
        public AddMYOBBUsers(OdbcConnection OCn)
        {
            MYOBConnection = OCn;
            InitializeComponent();

            IsLoaded = LoadedState.NotLoaded ;
        }

        private void buttonLoadMYOB_Click(object sender, EventArgs e)
        {
            try
            {
                // Mono fails on a row position past the end of a list that then shrinks, so the
                // position goes back to the first row before the lists change.
                if (customerBankDetailsBindingSource.Count > 0) customerBankDetailsBindingSource.Position = 0;
                // Checked before the wait cursor is set, so a closed connection only shows the
                // prompt and leaves the grid as it was.
                if (MYOBConnection.State == ConnectionState.Open)
                {
                    // The queries run on the UI thread, so the wait cursor and the forced Refresh
                    // let the new caption paint before the call blocks.
                    this.Cursor = Cursors.WaitCursor;
                    buttonLoadMYOB.Text = "Loading";
                    
                    buttonLoadMYOB.Refresh();

                    CustomerList.Clear();

                    // Add mode loads customers not on direct debit. The other mode loads existing
                    // direct debit customers and relabels buttonSelector, because in that mode it
                    // runs the error check.
                    if (radioButtonAddNew.Checked == true)
                    {
                        LoadMYOBCustomers();
                    }
                    else
                    {
                        LoadMYOBDDCustomers();
                        buttonSelector.Text = "Check For Errors";
                    }

                   
                    this.Cursor = Cursors.Default;
                    buttonLoadMYOB.Text = "Load Customers";
                    // The loaders catch their own exceptions and return normally, so this line is
                    // reached whether or not the load succeeded.
                    IsLoaded = LoadedState.Loaded ;
                }
                else
                {
                    MessageBox.Show("Please reconnect to MYOB file\nGo to File>>Reconnect to establish connection", "Please Reconnect");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Customers");
            }
            
        }

        /// <summary>
        /// Builds the add-mode list from two queries: first active customers linked to a payment
        /// method other than direct debit, then active customers whose MethodOfPaymentID is 0.
        /// </summary>
        private void LoadMYOBCustomers()
        {
            try
            {
                // Must run first, because it sets DDMethodExists, which gates both queries below.
                GetPaymentMethodID();
                CustomerList.Clear();
                CustomerListEditing.Clear();

                if (DDMethodExists == true)
                {
                    
                    // Joins each active customer to its payment method and keeps those whose
                    // method text is not 'Direct Debit'. The pattern has no wildcard, so it
                    // compares against that exact text.
                    OdbcCommand addCustTableCmd = new OdbcCommand("SELECT  Customers.CardIdentification,Customers.CardRecordID, Customers.LastName,Customers.PaymentBankBranch, Customers.PaymentBankAccountNumber " +
                       "FROM Customers Customers, PaymentMethods PaymentMethods " +
                       " WHERE ((Customers.MethodOfPaymentID = PaymentMethods.PaymentMethodID)) AND ((PaymentMethods.PaymentMethod Not Like 'Direct Debit')) AND Customers.IsInactive = 'N'", MYOBConnection);
                    OdbcDataReader custTableReader = addCustTableCmd.ExecuteReader();

                    while (custTableReader.Read())
                    {
                        CustomerBankDetails customer = new CustomerBankDetails();

                        customer.CardIdentification = custTableReader["CardIdentification"].ToString();
                        // CardRecordID goes through a string so that Convert.ToInt32 accepts
                        // whatever numeric type the driver returns. A null value becomes an empty
                        // string, which throws a FormatException into the catch below.
                        customer.CardRecordID = Convert.ToInt32(custTableReader["CardRecordID"].ToString());
                        customer.LastName = custTableReader["LastName"].ToString();
                        customer.PaymentBankBranch = custTableReader["PaymentBankBranch"].ToString();
                        customer.PaymentBankAccountNumber = custTableReader["PaymentBankAccountNumber"].ToString();

                        CustomerList.Add(customer);
                    }
                    custTableReader.Close();

                    // The second pass over all active customers adds those with MethodOfPaymentID
                    // 0. Their bank fields are not read, so those properties keep whatever
                    // CustomerBankDetails starts them with.
                    OdbcCommand command = new OdbcCommand();
                    command.Connection = MYOBConnection;
                    string sql = "SELECT  Customers.CardIdentification,Customers.CardRecordID, Customers.LastName,Customers.MethodOfPaymentID " +
                            "FROM Customers Customers " +
                            "Where Customers.IsInactive = 'N'";

                    command.CommandText = sql ;
                    OdbcDataReader reader = command.ExecuteReader(); 
                    while (reader.Read())
                    {   if ((int)reader["MethodOfPaymentID"]==0)
                        { 
                        CustomerBankDetails customer = new CustomerBankDetails();

                        customer.CardIdentification = reader["CardIdentification"].ToString();
                        customer.CardRecordID = Convert.ToInt32(reader["CardRecordID"].ToString());
                        customer.LastName = reader["LastName"].ToString();
                        
                        
                        CustomerList.Add(customer);
                        }

                    }
                    reader.Close();
                    // An empty result still falls through to the rebinding below, so the grid ends
                    // up empty rather than showing the previous rows.
                    if (CustomerList.Count == 0)
                    {
                        MessageBox.Show("No customers were found to not pay by direct debit");

                    }
                        // List<T> raises no change events, so the binding source is reset and its
                        // DataSource assigned again to make the grid show the cleared and refilled
                        // list.
                        customerBankDetailsBindingSource.ResetBindings(true);
                        customerBankDetailsBindingSource.DataSource = CustomerList;
                        dataGridView1.DataSource = customerBankDetailsBindingSource;
                    // The Add checkbox column is shown only in this mode, where ticking it selects
                    // a customer for saving.
                    dataGridView1.Columns["Add"].Visible = true;
                    dataGridView1.Columns["Add"].Width = 50;
                }
                else
                {
                    MessageBox.Show("Please ensure that in MYOB there is a Payment Method of Direct Debit before continuing");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load MYOB Customers");
            }
        }

        /// <summary>
        /// Loads active customers whose payment method is 'Direct Debit', with their current bank
        /// details, for edit mode.
        /// </summary>
        private void LoadMYOBDDCustomers()
        {
            try
            {
                GetPaymentMethodID();
                CustomerList.Clear();
                CustomerListEditing.Clear();

                if (DDMethodExists == true)
                {
                    
                    OdbcCommand addCustTableCmd = new OdbcCommand("SELECT  Customers.CardIdentification,Customers.CardRecordID, Customers.LastName,Customers.PaymentBankBranch, Customers.PaymentBankAccountNumber " +
                       "FROM Customers Customers, PaymentMethods PaymentMethods " +
                       "WHERE ((Customers.MethodOfPaymentID = PaymentMethods.PaymentMethodID)) AND ((PaymentMethods.PaymentMethod Like 'Direct Debit')) AND Customers.IsInactive = 'N'", MYOBConnection);
                    OdbcDataReader custTableReader = addCustTableCmd.ExecuteReader();

                    while (custTableReader.Read())
                    {
                        CustomerBankDetails customer = new CustomerBankDetails();

                        customer.CardIdentification = custTableReader["CardIdentification"].ToString();
                        customer.CardRecordID = Convert.ToInt32 (custTableReader["CardRecordID"].ToString());
                        customer.LastName = custTableReader["LastName"].ToString();
                        customer.PaymentBankBranch = custTableReader["PaymentBankBranch"].ToString();
                        customer.PaymentBankAccountNumber = custTableReader["PaymentBankAccountNumber"].ToString() ;
                        // Starts every row unedited, so only rows later changed through a valid
                        // cell edit are sent by UpdateExistingDDInMYOB.
                        customer.WasEdited = false;

                        CustomerList.Add(customer);
                    }
                    custTableReader.Close();

                    customerBankDetailsBindingSource.ResetBindings(true);
                    customerBankDetailsBindingSource.DataSource = CustomerList ;
                    dataGridView1.DataSource = customerBankDetailsBindingSource;
                    // Rows in this mode are chosen by editing, not by ticking, so the Add column
                    // is hidden.
                    dataGridView1.Columns["Add"].Visible = false;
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
        /// Looks up the direct debit payment method by its exact name; if several rows match, the
        /// first row's ID is kept.
        /// </summary>
        private void GetPaymentMethodID()
        {
            
            try
            {
                DataTable payMethodsTable = new DataTable();
                OdbcDataAdapter payMethodsDataAdapter = new OdbcDataAdapter("SELECT PaymentMethods.PaymentMethodID, PaymentMethods.PaymentMethod, PaymentMethods.MethodType " +
                                    "FROM PaymentMethods PaymentMethods " +
                                    "WHERE (PaymentMethods.PaymentMethod='Direct Debit')", MYOBConnection);
                payMethodsDataAdapter.Fill(payMethodsTable);
                if (payMethodsTable.Rows.Count > 0)
                {
                    paymentMethodID = Convert.ToInt32 (payMethodsTable.Rows[0]["PaymentMethodID"]);
                    DDMethodExists = true;
                }
                else
                {
                    // With no match, DDMethodExists is left as it was and this prompt appears,
                    // followed by the calling loader's own prompt.
                    MessageBox.Show("Please ensure that there is a payment method of 'Direct Debit' in MYOB");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message , "GetPaymentMethodID");
            }
          }

        /// <summary>
        /// Validates, saves and reloads in the mode given by the radio buttons at click time, not
        /// by which loader last filled CustomerList.
        /// </summary>
        private void buttonSaveUsers_Click(object sender, EventArgs e)
        { 
            try { 
            // Same move to the first row as in the load handler, done before the grid may be
            // rebound to a shorter list.
            if (customerBankDetailsBindingSource.Count > 0) customerBankDetailsBindingSource.Position = 0;

            validBankNumbers = true;
            allUpdatesSuccessful = true;
            // Cleared here because it is reused to hold the rows that fail validation.
            CustomerListEditing.Clear();

            // The single & evaluates both sides; when either fails, the else-if chain below
            // reports which condition it was.
            if (((IsLoaded == LoadedState.Loaded)) & (MYOBConnection.State == ConnectionState.Open))
            {
                if (radioButtonAddNew.Checked)
                {
                    //check all customers from list that have been marked to add are valid
                    foreach (CustomerBankDetails customer in CustomerList)
                    {
                        if ((customer.Add == true) && (customer.validate() == false ))
                        {
                            CustomerListEditing.Add(customer);
                            validBankNumbers = false;
                        }

                    }

                    // Counts ticked rows that pass validate, so a valid selection of zero rows can
                    // be told apart from a failed validation.
                    int IsAddingCount = 0;
                    foreach (CustomerBankDetails customer in CustomerList)
                    {
                        if ((customer.Add == true) && (customer.validate() == true))
                        {
                            IsAddingCount++;
                        }
                    }

                    // Saving needs every ticked row to be valid and at least one row ticked.
                    // SaveNewToMYOB checks both conditions again per row and fills reportLines,
                    // which the print prompt reuses. The reload that follows creates new objects,
                    // which clears all ticks.
                    if ((validBankNumbers == true) && (IsAddingCount > 0))
                    {
                        //save
                        SaveNewToMYOB();
                        //print
                        ReportHeader repHead = new ReportHeader();
                        repHead.Header1 = "Customers added to direct debit list";
                        repHead.Header2 = string.Format("Date:{0}", DateTime.Now.ToShortDateString());
                        DialogResult dialogResult = MessageBox.Show("Would you like to print the changes that were saved?", "Print", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            BankErrorsReport BankErrors = new BankErrorsReport(reportLines, repHead);
                            BankErrors.Show();
                        }
                        //refresh
                        LoadMYOBCustomers();
                        
                    }
                    else
                    {  if((validBankNumbers == true) && (IsAddingCount==0))
                        {
                            MessageBox.Show("No customers to update");
                        }
                        else
                        {
                        // The grid is rebound to just the failing rows. They are the same objects
                        // as in CustomerList, so corrections made here count when Save is pressed
                        // again.
                        MessageBox.Show("Please check the following customers for valid bank details");
                        customerBankDetailsBindingSource.ResetBindings(true);
                        customerBankDetailsBindingSource.DataSource = CustomerListEditing;
                        dataGridView1.DataSource = customerBankDetailsBindingSource;
                        dataGridView1.Refresh();
                        }
                    }

                }
                else
                {
                    // In edit mode every loaded row is validated, edited or not, so one invalid
                    // row anywhere blocks the save.
                    foreach (CustomerBankDetails customer in CustomerList)
                    {
                        if (customer.validate() == false)
                        {
                            CustomerListEditing.Add(customer);
                            validBankNumbers = false;
                        }

                    }

                    // UpdateExistingDDInMYOB sends only rows flagged WasEdited. The reload
                    // afterwards creates fresh rows with the flag false.
                    if (validBankNumbers == true)
                    {
                        //save
                        UpdateExistingDDInMYOB();
                        //print
                        DialogResult dialogResult = MessageBox.Show("Would you like to print the changes that were saved?", "Print", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            ReportHeader repHead = new ReportHeader();
                            repHead.Header1 = "Changes made to existing direct debit customers";
                            repHead.Header2 = string.Format("Date:{0}", DateTime.Now.ToShortDateString());
                            BankErrorsReport BankErrors = new BankErrorsReport(reportLines, repHead);
                            BankErrors.Show();
                        }

                        //refresh
                        LoadMYOBDDCustomers();
                    }
                    else
                    {
                        MessageBox.Show("Please check the following customers for valid bank details");
                        customerBankDetailsBindingSource.ResetBindings(true);
                        customerBankDetailsBindingSource.DataSource = CustomerListEditing;
                        dataGridView1.DataSource = customerBankDetailsBindingSource;
                        dataGridView1.Refresh();
                    }

                }
            }
            else if (IsLoaded != LoadedState.Loaded )
            {
                // Reached only when no load has run; the next branch covers a connection that
                // closed after a load.
                MessageBox.Show("Please load customers first" , "Error" );
            }
            else if (MYOBConnection.State!= ConnectionState.Open )
            {
                MessageBox.Show("Please reconnect to MYOB file\nGo to File>>Reconnect to establish connection", "Please Reconnect");
            }
          }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Changes");
            }
          
        }

        /// <summary>
        /// Writes one import row per ticked, valid customer, each in its own transaction, so a
        /// failure affects only that customer.
        /// </summary>
        private void SaveNewToMYOB()
        {
            try { 

            if (IsLoaded == LoadedState.Loaded)
            {
                // A new list for each save, so the report shows only this run's attempts.
                reportLines = new List<ReportLine>();
                foreach (CustomerBankDetails customer in CustomerList)
                {
                    if ((customer.validate() == true) && (customer.Add == true))
                    {
                        ReportLine reportLine = new ReportLine();
                        // The transaction and command are created per customer. A failure rolls
                        // back this row only, and rows committed earlier in the loop stay
                        // committed.
                        OdbcTransaction ODT = MYOBConnection.BeginTransaction();
                        OdbcCommand OdbcCmd = MYOBConnection.CreateCommand();
                        try
                        {
                            reportLine.column1 = customer.CardIdentification;
                            reportLine.column2 = customer.LastName;
                            reportLine.column3 = customer.PaymentBankBranch;
                            reportLine.column4 = customer.PaymentBankAccountNumber;
                            reportLine.column5 = "Success";
                            OdbcCmd.Transaction = ODT;

                            // Single quotes in the bank fields are doubled so the values stay
                            // inside their SQL literals, and null becomes an empty string.
                            // Example: a branch value ab'c is written as 'ab''c'. CardRecordID is
                            // quoted as text as well.
                            string addCustTableCmd = "Insert Into Import_Customer_Cards(RecordID,PaymentMethod,BSB,AccountNumber) " +
                                                    "Values ('" + customer.CardRecordID.ToString() + "' , 'Direct Debit','"
                                                            + (customer.PaymentBankBranch ?? "").Replace("'", "''") + "', '"
                                                            + (customer.PaymentBankAccountNumber ?? "").Replace("'", "''") + "')";
                            OdbcCmd.CommandText = addCustTableCmd;
                            OdbcCmd.ExecuteNonQuery();

                            // Sent as its own statement after the insert and before Commit; an
                            // OdbcException from either statement goes to the handler below.
                            OdbcCmd.CommandText = "END TRANSACTION";
                            OdbcCmd.ExecuteNonQuery();
                            ODT.Commit();

                        }
                        catch (OdbcException ex)
                        {
                            ODT.Rollback();
                            string msg = GetADONETError(ex);
                            // A result of Warning keeps the row reported as Success and leaves the
                            // overall flag untouched. Any other text replaces the status and marks
                            // the save as failed, including the empty string returned when the
                            // exception carries no errors.
                            if(msg!="Warning")
                            { reportLine.column5 = msg;
                            allUpdatesSuccessful = false;
                            }
                        }

                        reportLines.Add(reportLine);
                    }
                }

                // Reflects only this run, because the caller set the flag true just before.
                if (allUpdatesSuccessful == true)
                {
                    MessageBox.Show("Selected customers have been marked as paying by direct debit.");
                }
                else
                {
                    MessageBox.Show("Import complete but with errors", "Warning");
                }
            }
            else
            {
                MessageBox.Show("Please load customer list first");
            }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Users");
            }
            
        }

        /// <summary>
        /// Same per-customer import as SaveNewToMYOB, but the rows sent are those edited since the
        /// last load that still pass validate.
        /// </summary>
        private void UpdateExistingDDInMYOB()
        {

            try { 

            if (IsLoaded == LoadedState.Loaded)
            {
                reportLines = new List<ReportLine>();

                foreach (CustomerBankDetails customer in CustomerList)
                {
                    
                    // Unedited rows are skipped, even though the caller validated them all.
                    if ((customer.WasEdited == true) && (customer.validate() == true))
                    {
                        ReportLine reportLine = new ReportLine();
                        OdbcTransaction ODT = MYOBConnection.BeginTransaction();
                        OdbcCommand OdbcCmd = MYOBConnection.CreateCommand();
                        try
                        {
                            reportLine.column1 = customer.CardIdentification;
                            reportLine.column2 = customer.LastName;
                            reportLine.column3 = customer.PaymentBankBranch;
                            reportLine.column4 = customer.PaymentBankAccountNumber;
                            reportLine.column5 = "Success";
                            OdbcCmd.Transaction = ODT;

                            // This insert text matches the one in SaveNewToMYOB, so any change to
                            // the import format must be made in both places.
                            string addCustTableCmd = "Insert Into Import_Customer_Cards(RecordID,PaymentMethod,BSB,AccountNumber) " +
                                                    "Values ('" + customer.CardRecordID.ToString() + "' , 'Direct Debit','" 
                                                            + (customer.PaymentBankBranch ?? "").Replace("'", "''") + "', '"
                                                            + (customer.PaymentBankAccountNumber ?? "").Replace("'", "''") +  "')";
                            OdbcCmd.CommandText = addCustTableCmd;
                            OdbcCmd.ExecuteNonQuery();

                            OdbcCmd.CommandText = "END TRANSACTION";
                            OdbcCmd.ExecuteNonQuery();
                            ODT.Commit();

                        }
                        catch (OdbcException ex)
                        {
                            ODT.Rollback();
                            string msg = GetADONETError(ex);
                            if (msg != "Warning")
                            {
                                reportLine.column5 = msg;
                                allUpdatesSuccessful = false;
                            }
                        }

                        reportLines.Add(reportLine);
                    }

                   
                
                }

                if (allUpdatesSuccessful == true)
                {
                    MessageBox.Show("Selected customers have been updated");
                }
                else
                {
                    MessageBox.Show("Update complete but with errors", "Warning");
                }
            }
            else
            {
                MessageBox.Show("Please load customer list first");
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Users");
            }
           
        }

        /// <summary>
        /// Turns an OdbcException into report text. The native error number of the driver-tagged
        /// message selects a description table, and callers treat the exact string Warning as a
        /// non-failure.
        /// </summary>
        private string GetADONETError(OdbcException ex)
        {
            bool isError = false;
            string sqlErrorStmt;
            long odbcNativeError = 0;
            string strErrorMessage = "";
          
            
            // The empty string returned here is not Warning, so callers count it as a failure.
            if (ex.Errors.Count == 0)
            {
                // No errors.
                return strErrorMessage;
            }
            
            // Takes the native error of the first error whose message contains the driver's
            // bracketed tag. If no message has it, odbcNativeError stays 0 and the vendor branch
            // below returns the first message.
            foreach (OdbcError e in ex.Errors)
            {
                strErrorMessage = e.Message;
                if (strErrorMessage.Contains("[MYOB ODBC]"))
                {
                    odbcNativeError = e.NativeError;
                    break;
                }
            }
            
            // Example: native error 10023 gives the prefix 'Error: 10023 ' and looks up the
            // description with ImportErrorID 23.
            if (odbcNativeError >= 10000 && odbcNativeError < 20000)
            {
                //The MYOB import error table defines errors to be reported at ErrorNumber - 10000
                isError = true;
                strErrorMessage = "Error: " + odbcNativeError.ToString() + " ";
                odbcNativeError = odbcNativeError - 10000;
                //[ImportErrorID] <=== [ERROR-10000]
                sqlErrorStmt = "Select Description from ImportErrors where ImportErrorID = " + odbcNativeError.ToString();
            }
            else if (odbcNativeError >= 1 && odbcNativeError < 10000)
            {
                //The MYOB warning error table uses the ErrorNumber unchanged
                strErrorMessage = "";
                // The description is fetched, but the result is replaced below by the literal
                // Warning, which is what the callers test for.
                sqlErrorStmt = "Select Description from ImportWarnings where ImportWarningID = " + odbcNativeError.ToString();
            }
            else if (odbcNativeError >= 20000)
            {
                // From 20000 up, the number is looked up unchanged and prefixed without the Error
                // label. Example: 20005 gives '20005 ' followed by its description.
                isError = true;
                sqlErrorStmt = "Select Description from InternalODBCErrors where NativeErrorNumber = " + odbcNativeError.ToString();
                strErrorMessage = odbcNativeError.ToString() + " ";
            }
            else
            {
                // Return the vendor error message
                foreach (OdbcError er in ex.Errors)
                { strErrorMessage = er.Message; break; }
                // Zero or negative numbers, including the case where no error carries the tag,
                // return the first error's raw message.
                return strErrorMessage;
            }
                OdbcDataAdapter myOdbcDataAdapter;
                DataSet msgDataSet;

                myOdbcDataAdapter = new OdbcDataAdapter(sqlErrorStmt, MYOBConnection);
                    msgDataSet = new DataSet();
                    // The DataSet table is named ImportWarnings whichever table was queried, and
                    // the loop below reads it by that same name.
                    myOdbcDataAdapter.Fill(msgDataSet, "ImportWarnings");

                    // Concatenate ADO.NET error message to include the MYOB error message
                    foreach (DataRow tablerow in msgDataSet.Tables["ImportWarnings"].Rows)
                    {
                        // Each matching description is appended after the prefix with no separator
                        // between them.
                        strErrorMessage += tablerow["Description"];
                    }

                    // Errors return the prefixed text; warnings collapse to the literal Warning.
                    if (isError)
                    {
                        return strErrorMessage;
                    }
                    else
                    {
                        strErrorMessage = "Warning";
                        return strErrorMessage;
                    }
            
        }

        /// <summary>
        /// Does two jobs depending on mode: in add mode it toggles every tick, and in edit mode it
        /// lists the rows failing validate.
        /// </summary>
        private void buttonSelector_Click(object sender, EventArgs e)
        {
            if (customerBankDetailsBindingSource.Count > 0) customerBankDetailsBindingSource.Position = 0;
            if ((IsLoaded == LoadedState.Loaded) && (radioButtonAddNew.Checked == true))
            {
                if (SelectAll == true)
                {
                    // Acts on every loaded row, including rows hidden by a search. The rebinding
                    // to CustomerList below also removes any search filter.
                    foreach (CustomerBankDetails customer in CustomerList)
                    {
                        customer.Add = true;
                    }
                    SelectAll = false;
                    buttonSelector.Text = "Unselect All";
                }
                else
                {
                    foreach (CustomerBankDetails customer in CustomerList)
                    {
                        customer.Add = false;
                    }
                    SelectAll = true;
                    buttonSelector.Text = "Select All";
                }

                customerBankDetailsBindingSource.ResetBindings(true);
                customerBankDetailsBindingSource.DataSource = CustomerList;
                dataGridView1.DataSource = customerBankDetailsBindingSource;
                dataGridView1.Refresh();
            }
            else if ((IsLoaded == LoadedState.Loaded) && (radioButton2.Checked == true))
            {
                CustomerListEditing.Clear();

                // Only checks the bank detail format through validate; nothing is written, and
                // when no problems are found the grid keeps its current rows.
                foreach (CustomerBankDetails customer in CustomerList)
                {
                    if (customer.validate() == false)
                    {
                        CustomerListEditing.Add(customer);
                        
                    }

                }

                if (CustomerListEditing.Count == 0)
                {
                    MessageBox.Show("No format issues found in bank details","Success");
                }
                else
                {
                    MessageBox.Show("Please check the following customers for valid bank details", "Errors Found");
                    customerBankDetailsBindingSource.ResetBindings(true);
                    customerBankDetailsBindingSource.DataSource = CustomerListEditing;
                    dataGridView1.DataSource = customerBankDetailsBindingSource;
                    dataGridView1.Refresh();
                }
            }
        }

        /// <summary>
        /// FormClosing runs for closes started from code as well as by the user. Only a Yes answer
        /// clears the shared EasyBusiness flag; No cancels the close and leaves the flag set.
        /// </summary>
        private void AddMYOBBUsers_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DialogResult dialogResult = MessageBox.Show("Do you want to exit the add users screen?", "Form Closing", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    EasyBusiness.EasyAddCustomersOpen = false ;
                    e.Cancel = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Closing");
            }

        }

        /// <summary>
        /// Sets WasEdited only when the edited row passes validate. An invalid edit is therefore
        /// not sent unless a later edit makes it valid, and a flag already set stays set.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
 
                int editedRowIndex = dataGridView1.CurrentRow.Index;
                // The bound item is the object shared with CustomerList, even while the grid shows
                // CustomerListEditing, so IndexOf finds it there.
                CustomerBankDetails updatedCustomer = (CustomerBankDetails)dataGridView1.CurrentRow.DataBoundItem;
                int updatedCustomerIndex = CustomerList.IndexOf(updatedCustomer);

                if (updatedCustomer.validate() == true)
                {//flag customer as edited
                    updatedCustomer.WasEdited = true;
                };

                CustomerList[updatedCustomerIndex] = updatedCustomer;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message , "Cell End Edit");
            }

        }

        /// <summary>
        /// Having any handler attached stops the grid from showing its default error dialog when a
        /// typed value cannot be converted or committed.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        { 



        }

        /// <summary>
        /// printChanges catches its own exceptions, so this catch only sees failures outside it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            { printChanges(); }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print Changes");
            }
        }

        /// <summary>
        /// Previews what a save would send, using the current ticks or edit flags, without touching
        /// the database; the preview lines carry no status in column5.
        /// </summary>
        private void printChanges()
        {
            try
            {
            if (CustomerList.Count==0)
            {
                 MessageBox.Show("Nothing to print");
        
            }
            else
            {
                ReportHeader repHead = new ReportHeader();
                // A local list, separate from the reportLines field, so a preview leaves the last
                // save's report untouched.
                List<ReportLine> reportLines = new List<ReportLine>();
                if (radioButtonAddNew.Checked == true)
                {   //create data to pass
                    repHead.Header1 = "Customers added to direct debit list";
                    repHead.Header2 = string.Format("Date:{0}", DateTime.Now.ToShortDateString());
                    foreach (CustomerBankDetails customer in CustomerList)
                    {
                        if (customer.validate() == true && customer.Add == true)
                        {
                            ReportLine reportLine = new ReportLine();
                            reportLine.column1 = customer.CardIdentification;
                            reportLine.column2 = customer.LastName;
                            reportLine.column3 = customer.PaymentBankBranch;
                            reportLine.column4 = customer.PaymentBankAccountNumber;
                            reportLines.Add(reportLine);
                        }
                    }
                }
                else if (radioButton2.Checked == true)
                {
                    //create data to pass
                    repHead.Header1 = "Changes made to existing direct debit customers";
                    repHead.Header2 = string.Format("Date:{0}", DateTime.Now.ToShortDateString());
                    foreach (CustomerBankDetails customer in CustomerList)
                    {
                        if (customer.WasEdited == true && customer.validate() == true)
                        {
                            ReportLine reportLine = new ReportLine();
                            reportLine.column1 = customer.CardIdentification;
                            reportLine.column2 = customer.LastName;
                            reportLine.column3 = customer.PaymentBankBranch;
                            reportLine.column4 = customer.PaymentBankAccountNumber;
                            reportLines.Add(reportLine);
                        }
                    }
                }


                // A loaded list with nothing ticked or edited ends up in the else branch.
                if (reportLines.Count > 0)
                {
                    BankErrorsReport BankErrors = new BankErrorsReport(reportLines, repHead);
                    BankErrors.Show();
                }
                else
                {
                    MessageBox.Show("Nothing to print");
                }
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print Changes");
            }
        }

        /// <summary>
        /// Switching mode only relabels the button. CustomerList keeps the previous mode's rows
        /// until Load Customers is clicked, while the other handlers read the radio buttons
        /// directly.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            buttonSelector.Text = "Check For Errors";
        }

        /// <summary>
        /// On a mouse click, radioButton2 is unchecked first, so its CheckedChanged sets Check For
        /// Errors; this Click handler then runs and sets Select All, which is the text that
        /// remains.
        /// </summary>
        private void radioButtonAddNew_Click(object sender, EventArgs e)
        {
            buttonSelector.Text ="Select All"; 
        }

        /// <summary>
        /// Filters CustomerList into CustomerListEditing by a case-insensitive substring match on
        /// card ID or last name; an empty box matches every row.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (customerBankDetailsBindingSource.Count > 0) customerBankDetailsBindingSource.Position = 0;
                CustomerListEditing.Clear();
                // Rebuilt from CustomerList each time, so a new search can widen the view as well
                // as narrow it.
                foreach (CustomerBankDetails customer in CustomerList)
                {
                    if (customer.CardIdentification.ToLower().Contains(textBoxRefineList.Text.ToLower())
                    || customer.LastName.ToLower().Contains(textBoxRefineList.Text.ToLower()))
                    {
                        CustomerListEditing.Add(customer);
                    }
                }

                customerBankDetailsBindingSource.ResetBindings(true);
                // The grid already uses this binding source, so only its DataSource changes. Save
                // and Select All still work on the whole of CustomerList.
                customerBankDetailsBindingSource.DataSource = CustomerListEditing;
                dataGridView1.Refresh();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search");
            }
        }



    }
}
