/*
 * Shows the rows of the ContractDetails table in a grid so the user can tick the contracts whose
 * due dates should go back by one billing period, then writes each ticked row back to the
 * database. Load Contracts must run first: it replaces ContractBatchTable, adds the RollBack tick
 * column and sets IsLoaded. The batch, report and select-all handlers all read that same table.
 * The update handler moves NextDue back one period, adjusts RemainingTime and stamps
 * LastProcessed, one UPDATE per ticked row.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ADOX;

namespace WindowsFormsApplication1
{
    public class RollBackContract : Form
    {
        /// <summary>
        /// OLE DB connection used both to fill the grid and to run each UPDATE; runContractUpdate
        /// opens it when needed and closes it after every row.
        /// </summary>
        private OleDbConnection cn;
        /// <summary>
        /// Only handed on to AccessInfo when a batch is created; this form runs no commands on it.
        /// </summary>
        private OdbcConnection EasyDebitsConnection;
        /// <summary>
        /// Gates batch creation and printing; it only becomes Loaded once a load has fully
        /// succeeded.
        /// </summary>
        private LoadedState IsLoaded;
        /// <summary>
        /// Starts empty, so select-all or an update run before any load loops over no rows.
        /// </summary>
        DataTable ContractBatchTable = new DataTable();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button2;
        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.Button buttonSelectAll;

        private enum LoadedState
        {
            NotLoaded,
            Loaded
        }

        public RollBackContract(OleDbConnection Conn, OdbcConnection MYConn)
        {
            InitializeComponent();
            cn = Conn;
            EasyDebitsConnection = MYConn;
            // Until Load Contracts succeeds, Create Batch shows an error and printing does
            // nothing.
            IsLoaded = LoadedState.NotLoaded;
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            
            try
            {
                // A new table on every load drops earlier ticks; the fresh RollBack column is
                // created only once per table.
                ContractBatchTable = new DataTable();
                OleDbDataAdapter DataAdapter = new OleDbDataAdapter("Select * From ContractDetails ", cn);
                DataAdapter.Fill(ContractBatchTable);
                // Extra column that exists only in memory; every row starts unticked so nothing is
                // rolled back unless the user selects it.
                ContractBatchTable.Columns.Add("RollBack", typeof(System.Boolean));
                foreach (DataRow R in ContractBatchTable.Rows)
                    R["RollBack"] = false;
                dataGridView1.DataSource = ContractBatchTable;

                // Columns are looked up by name, so a missing column throws here and the catch
                // leaves IsLoaded unchanged.
                dataGridView1.Columns["ContractID"].Visible = false;
                dataGridView1.Columns["MYOBRecordID"].Visible = false;
                dataGridView1.Columns["CustomerComment"].Visible = false;
                dataGridView1.Columns["BusinessComment"].Visible = false;
                dataGridView1.Columns["FrequencyID"].Visible = false;
                dataGridView1.Columns["ScheduleID"].Visible = false;
                dataGridView1.Columns["PerformTimes"].Visible = false;
                dataGridView1.Columns["RemainingTime"].Visible = false;
                dataGridView1.Columns["PaymentMethod"].Visible = false;
                dataGridView1.Columns["EndDate"].Visible = false;

                // Currency format follows the current culture.
                dataGridView1.Columns["DollarValue"].DefaultCellStyle.Format = "C";
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                IsLoaded = LoadedState.Loaded;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "buttonLoad");
                return;
            }
        }

        private void buttonCreateBatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsLoaded == LoadedState.Loaded)
                {
                    var contractTable = new DataTable();
                    contractTable.Columns.Add("CardIdentification", typeof(String));
                    contractTable.Columns.Add("CardRecordID", typeof(int));
                    contractTable.Columns.Add("LastName", typeof(String));
                    contractTable.Columns.Add("InvoiceNumber", typeof(String));
                    contractTable.Columns.Add("Date", typeof(DateTime));
                    contractTable.Columns.Add("OutstandingBalance", typeof(double));
                    contractTable.Columns.Add("TotalTax", typeof(double));
                    contractTable.Columns.Add("TotalLines", typeof(double));
                    // Commits pending row edits before the rows are copied.
                    ContractBatchTable.AcceptChanges();
                    foreach (DataRow R in ContractBatchTable.Rows)
                    {
                        // Maps contract fields onto invoice-shaped columns: MYOBRecordID becomes
                        // CardRecordID, CustomerName LastName, ContractName InvoiceNumber, NextDue
                        // Date, DollarValue OutstandingBalance, with tax and line totals set to 0.
                        // Every row is copied, ticked or not.
                        contractTable.Rows.Add(R["CardIdentification"], R["MYOBRecordID"], R["CustomerName"], R["ContractName"], R["NextDue"], R["DollarValue"], 0, 0);
                    }
                    AccessInfo AI = new AccessInfo(contractTable, EasyDebitsConnection);
                    AI.Show();
                }
                else
                {
                    MessageBox.Show("Please load invoices first.", "Error");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Create Batch");
            }
        }

        private void buttonUpdateBatch_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show("Do you want to update contracts?", "Update Contracts", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Only Yes or No can come back from this box, so anything but No runs the update.
                if (res != DialogResult.No)
                {
                    runContractUpdate();
                    MessageBox.Show("Contracts updated");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Update Batch");
            }
            
        }

        private void runContractUpdate()
        {
            int i = 0;
            foreach (DataRow R in ContractBatchTable.Rows)
            {
                // Rows are matched by column name regardless of case, so "rollback" finds the
                // RollBack column added on load.
                if (Convert.ToBoolean(R["rollback"]))
                {
                    int ContractID = Convert.ToInt32(R["contractID"].ToString());
                    string FreqID = R["FrequencyID"].ToString();
                    DateTime NextDue = Convert.ToDateTime(R["NextDue"]);

                    DateTime ProcessDate = DateTime.Now;
                    DateTime PreviousDue;


                    // Steps NextDue back one period for the FrequencyID code: 1, 7, 14, 21 or 28
                    // days, or 1, 2 or 3 months, or a year; any other code leaves the date as it
                    // is. Month steps clamp the day, so day 31 moving back into a 30-day month
                    // becomes day 30.
                    if (FreqID == "D")
                        PreviousDue = NextDue.AddDays(-1);
                    else if (FreqID == "W")
                        PreviousDue = NextDue.AddDays(-7);
                    else if (FreqID == "F")
                        PreviousDue = NextDue.AddDays(-14);
                    else if (FreqID == "3W")
                        PreviousDue = NextDue.AddDays(-21);
                    else if (FreqID == "4W")
                        PreviousDue = NextDue.AddDays(-28);
                    else if (FreqID == "M")
                        PreviousDue = NextDue.AddMonths(-1);
                    else if (FreqID == "O")
                        PreviousDue = NextDue.AddMonths(-2);
                    else if (FreqID == "Q")
                        PreviousDue = NextDue.AddMonths(-3);
                    else if (FreqID == "A")
                        PreviousDue = NextDue.AddYears(-1);
                    else
                        PreviousDue = NextDue;

                    Convert.ToInt32(R["PerformTimes"].ToString());
                    int RemainingTime = Convert.ToInt32(R["RemainingTime"].ToString());

                    bool IsPerformTime = false;

                    // Only schedule "P" keeps a count: for example RemainingTime 3 becomes 4,
                    // giving back the period being rolled back. Any other schedule sets it to 0.
                    if (R["ScheduleID"].ToString() == "P")
                        IsPerformTime = true;
                    
                    if (IsPerformTime)
                        RemainingTime++;
                    else
                        RemainingTime = 0;
                    
                    OleDbCommand ADOcmd2 = new OleDbCommand();

                        // OLE DB binds parameters by position, not name, so the AddWithValue calls
                        // below must follow the order the placeholders appear in this text.
                        String ADOcmd2Text = @"update ContractDetails set  NextDue = @NextDue,LastProcessed = @LastProcessed, RemainingTime = @RemainingTime WHERE ContractID = @ContractID";

                        ADOcmd2.Parameters.Clear();

                        ADOcmd2.CommandText = ADOcmd2Text;
                        ADOcmd2.CommandType = CommandType.Text;
                        // Dates are sent as short date strings in the current culture's format.
                        ADOcmd2.Parameters.AddWithValue("@NextDue", PreviousDue.ToShortDateString());
                        ADOcmd2.Parameters.AddWithValue("@LastProcessed", ProcessDate.ToShortDateString());
                        ADOcmd2.Parameters.AddWithValue("@Remainingtime", RemainingTime.ToString());
                        ADOcmd2.Parameters.AddWithValue("@ContractID", ContractID);
                        ADOcmd2.Connection = cn;
                        if (cn.State != System.Data.ConnectionState.Open)
                            cn.Open();
                        ADOcmd2.ExecuteNonQuery();
                        cn.Close();
                    // Counts only the rows actually written, which the message after the loop
                    // reports.
                    i++;
                }
            }
            MessageBox.Show(string.Format("{0} records have been updated",i.ToString()));
            
            
        }

        private void ModifyContractDetails()
        { 
            
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            try
            {
                List<BatchReportDetails> EDL = new List<BatchReportDetails>();
                // When nothing has been loaded, no report opens and no message is shown.
                if (IsLoaded == LoadedState.Loaded)
                {
                    foreach(DataRow row in ContractBatchTable.Rows)
                    {
                        BatchReportDetails BatchDetails = new BatchReportDetails();

                        BatchDetails.CardIdentification = row["CardIdentification"].ToString();
                        BatchDetails.CustomerName = row["CustomerName"].ToString();
                        BatchDetails.ContractName = row["ContractName"].ToString();
                        // NextDue is turned into text, parsed back into a date and then shown as a
                        // short date.
                        BatchDetails.NextDue = Convert.ToDateTime(row["NextDue"].ToString()).ToShortDateString();

                        String DollarValue = row["DollarValue"].ToString();
                        decimal Result = new decimal(0);
                        // DollarValue is set only when the text parses as a decimal; otherwise the
                        // report row keeps the default value.
                        if (Decimal.TryParse(DollarValue, out Result))
                            BatchDetails.DollarValue = Convert.ToDecimal(row["DollarValue"].ToString());
                        
                        EDL.Add(BatchDetails);
                    }
                    ContractBReport RP = new ContractBReport(EDL);
                    RP.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "View Report");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Ticks every loaded row in memory; nothing reaches the database until Roll Back Due
            // Dates runs.
            foreach (DataRow row in ContractBatchTable.Rows)
                row["RollBack"] =true;
        }

        private void InitializeComponent()
        {
            this.buttonLoad = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button2 = new System.Windows.Forms.Button();
            this.a1Panel1 = new VistaRenderer.A1Panel();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.a1Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLoad
            // 
            this.buttonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoad.Location = new System.Drawing.Point(20, 12);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(100, 50);
            this.buttonLoad.TabIndex = 0;
            this.buttonLoad.Text = "Load Contracts";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(20, 100);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(730, 208);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(658, 332);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 50);
            this.button2.TabIndex = 4;
            this.button2.Text = "Roll Back Due Dates";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.buttonUpdateBatch_Click);
            // 
            // a1Panel1
            // 
            this.a1Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.buttonSelectAll);
            this.a1Panel1.Controls.Add(this.button2);
            this.a1Panel1.Controls.Add(this.dataGridView1);
            this.a1Panel1.Controls.Add(this.buttonLoad);
            this.a1Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a1Panel1.GradientEndColor = System.Drawing.Color.Gray;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(0, 0);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(777, 396);
            this.a1Panel1.TabIndex = 6;
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(650, 12);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(100, 50);
            this.buttonSelectAll.TabIndex = 7;
            this.buttonSelectAll.Text = "SelectAll";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // RollBackContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(777, 396);
            this.Controls.Add(this.a1Panel1);
            this.Name = "RollBackContract";
            this.Text = "Roll Back Contracts";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.a1Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
