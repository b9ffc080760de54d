/*
 * Selects contracts due by a chosen date from the ContractDetails table, shows them in a grid, and
 * lets the user pass them on as a batch, print them, or roll their due dates forward. Load fills
 * the shared ContractBatchTable and sets IsLoaded, and Create Batch and Print act only after that.
 * Update works on whatever rows the table holds. The OleDb connection serves the contract queries
 * and updates, and the Odbc connection is only passed on to AccessInfo. BatchReportDetails carries
 * one printed row.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace WindowsFormsApplication1
{
    public class ContractBatch : System.Windows.Forms.Form
    {

        /// <summary>
        /// Holds the rows of the latest load; every button handler reads from it.
        /// </summary>
        DataTable ContractBatchTable = new DataTable();
        OleDbConnection cn;
        /// <summary>
        /// Set to Loaded once a load finishes with the grid set up, and never set back to NotLoaded
        /// afterwards.
        /// </summary>
        private LoadedState IsLoaded;
        /// <summary>
        /// Not queried here; it is only forwarded to AccessInfo when a batch is created.
        /// </summary>
        private OdbcConnection EasyDebitsConnection;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.DateTimePicker dateTimePickerDueDate;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonCreateBatch;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.Button buttonPrint;

        /// <summary>
        /// The caller keeps ownership of both connections. The form starts NotLoaded, so Create
        /// Batch and Print have nothing to work on until Load is pressed.
        /// </summary>
        public ContractBatch(OleDbConnection Conn,  OdbcConnection MYConn)
        {
            InitializeComponent();
            cn = Conn;
            EasyDebitsConnection = MYConn;
            IsLoaded = LoadedState.NotLoaded;
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes rows from any earlier load so that Fill does not append to them; the
                // column definitions stay.
                ContractBatchTable.Clear();
                String sQuery = "Select * From ContractDetails WHERE " +
                        "(ContractDetails.NextDue <= @DueDate" +
                        " AND ((ContractDetails.ScheduleID = 'I')" +
                        " OR (ContractDetails.ScheduleID = 'P' AND ContractDetails.RemainingTime > 0)" +
                        " OR (ContractDetails.ScheduleID = 'U' AND ContractDetails.EndDate >= @EndDate" +
                        " )))";

                OleDbDataAdapter adapter = new OleDbDataAdapter(sQuery, cn);
                // OleDb binds parameters by position rather than by name, so these must be added
                // in the order the placeholders appear. Both take the picker's date with the time
                // part dropped.
                adapter.SelectCommand.Parameters.Add("@DueDate", OleDbType.Date).Value = this.dateTimePickerDueDate.Value.Date;
                adapter.SelectCommand.Parameters.Add("@EndDate", OleDbType.Date).Value = this.dateTimePickerDueDate.Value.Date;
                adapter.Fill(ContractBatchTable);

                this.dataGridView1.DataSource = ContractBatchTable;
                // Hiding a column by name throws if the loaded table lacks it; the catch below
                // then shows the message and IsLoaded is not set.
                this.dataGridView1.Columns["ContractID"].Visible = false;
                this.dataGridView1.Columns["MYOBRecordID"].Visible = false;
                this.dataGridView1.Columns["CustomerComment"].Visible = false;
                this.dataGridView1.Columns["BusinessComment"].Visible = false;
                this.dataGridView1.Columns["FrequencyID"].Visible = false;
                this.dataGridView1.Columns["ScheduleID"].Visible = false;
                this.dataGridView1.Columns["PerformTimes"].Visible = false;
                this.dataGridView1.Columns["RemainingTime"].Visible = false;
                this.dataGridView1.Columns["PaymentMethod"].Visible = false;
                this.dataGridView1.Columns["EndDate"].Visible = false;
                // The C format shows DollarValue as currency in the current culture.
                this.dataGridView1.Columns["DollarValue"].DefaultCellStyle.Format = "C";
                this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                IsLoaded = LoadedState.Loaded;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "buttonLoad");
            }
        }

        private void buttonCreateBatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops a batch from being built before any contracts have been loaded.
                if (IsLoaded == LoadedState.Loaded)
                {
                    // Reshapes each contract into the column layout passed to AccessInfo.
                    // MYOBRecordID becomes CardRecordID, CustomerName becomes LastName,
                    // ContractName becomes InvoiceNumber, NextDue becomes Date and DollarValue
                    // becomes OutstandingBalance, with tax and line totals fixed at zero.
                    System.Data.DataTable tempTraders = new System.Data.DataTable();
                    tempTraders.Columns.Add("CardIdentification", typeof(string));
                    tempTraders.Columns.Add("CardRecordID", typeof(Int32));
                    tempTraders.Columns.Add("LastName", typeof(string));
                    tempTraders.Columns.Add("InvoiceNumber", typeof(string));
                    tempTraders.Columns.Add("Date", typeof(DateTime));
                    tempTraders.Columns.Add("OutstandingBalance", typeof(double));
                    tempTraders.Columns.Add("TotalTax", typeof(double));
                    tempTraders.Columns.Add("TotalLines", typeof(double));
                    ContractBatchTable.AcceptChanges();
                    foreach (DataRow dr in ContractBatchTable.Rows)
                    {
                        // Values are placed by position to match the eight columns added above,
                        // and each is converted to that column's type.
                        tempTraders.Rows.Add(new object[] {dr["CardIdentification"],
                            dr["MYOBRecordID"],dr["CustomerName"],
                            dr["ContractName"],dr["NextDue"],dr["DollarValue"],
                            0, 0});
                    }


                    // The new form is shown without waiting, so this form stays usable while the
                    // batch is handled.
                    AccessInfo frm1 = new AccessInfo(tempTraders, EasyDebitsConnection);

                    frm1.Show();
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
                DialogResult res = MessageBox.Show("Do you want to update these contracts?", "Update Contracts", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than No runs the update. It acts on whatever rows are in the
                // table; if Load was never pressed, zero records are reported.
                if (res != System.Windows.Forms.DialogResult.No)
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

        /// <summary>
        /// For each loaded contract, moves NextDue forward by one period of its frequency, stamps
        /// LastProcessed with today's date and recounts RemainingTime. It sends one UPDATE per row
        /// and counts the rows sent.
        /// </summary>
        private void runContractUpdate()
        {
            int IRecs = 0;

            foreach (DataRow dr in ContractBatchTable.Rows)
            {
                int iContractID = Convert.ToInt32(dr["contractID"].ToString());
                string FrequencyID = dr["FrequencyID"].ToString();
                DateTime dtnextDate = Convert.ToDateTime(dr["NextDue"]);
                // Read once per row, so every row gets the same day unless the loop crosses
                // midnight.
                DateTime datecurrent = DateTime.Now;
                //* D Daily, W- Weekly, F- Fort night, 3W  Three Weekly, 4W Four weekly, M – Monthly, O- Two Monthly, Q – Quarterly, A Yearly

                DateTime dtnextDueDate;

                // Example: M with NextDue 31 Jan gives the last day of February, because AddMonths
                // clamps to the month's length; F with NextDue 1 Mar gives 15 Mar.
                if (FrequencyID == "D")
                {
                    dtnextDueDate = dtnextDate.AddDays(1);
                }
                else if (FrequencyID == "W")
                {
                    dtnextDueDate = dtnextDate.AddDays(7);
                }
                else if (FrequencyID == "F")
                {
                    dtnextDueDate = dtnextDate.AddDays(14);
                }
                else if (FrequencyID == "3W")
                {
                    dtnextDueDate = dtnextDate.AddDays(21);
                }
                else if (FrequencyID == "4W")
                {
                    dtnextDueDate = dtnextDate.AddDays(28);
                }
                else if (FrequencyID == "M")
                {
                    dtnextDueDate = dtnextDate.AddMonths(1);
                }
                else if (FrequencyID == "O")
                {
                    dtnextDueDate = dtnextDate.AddMonths(2);
                }
                else if (FrequencyID == "Q")
                {
                    dtnextDueDate = dtnextDate.AddMonths(3);
                }
                else if (FrequencyID == "A")
                {
                    dtnextDueDate = dtnextDate.AddYears(1);
                }
                else
                {
                    // An unknown or empty code leaves NextDue unchanged, so the contract stays due
                    // and is picked up again by the next load.
                    dtnextDueDate = dtnextDate;
                }
                //* D Daily, W- Weekly, F- Fort night, 3W  Three Weekly, 4W Four weekly, M – Monthly, O- Two Monthly, Q – Quarterly, A Yearly
                int iPerformTimes = Convert.ToInt32(dr["PerformTimes"].ToString());
                int iRemainingTime = Convert.ToInt32(dr["RemainingTime"].ToString());
                bool bPerformTime = false;
                if (dr["ScheduleID"].ToString() == "P")
                {
                    bPerformTime = true;
                }
                //* I indefinite-, P - Performnace time, U – Until-End Date
                if (bPerformTime)
                {
                    // Example: a P contract with RemainingTime 3 is written back as 2; once it
                    // reaches 0, the load query no longer selects it.
                    iRemainingTime = iRemainingTime - 1;
                }
                else
                {
                    // Schedules other than P do not count runs, so their RemainingTime is written
                    // as 0.
                    iRemainingTime = 0;
                }

                OleDbCommand cmd1 = new OleDbCommand();

                // The contract ID is joined into the text as an integer from Convert.ToInt32,
                // while the other three values go through parameters.
                String sQuery = "update ContractDetails set " +
                        " NextDue = @NextDue," +
                        "LastProcessed = @LastProcessed, " +
                    "RemainingTime = @RemainingTime " +
                    "WHERE ContractID = " + iContractID.ToString();
                // clear the existing parameters

                cmd1.Parameters.Clear();
                cmd1.CommandText = sQuery;
                cmd1.CommandType = CommandType.Text;
                // Bound by position in the order NextDue, LastProcessed, RemainingTime, matching
                // the SET clause. Dates are sent as short date strings in the current culture.
                cmd1.Parameters.AddWithValue("@NextDue", dtnextDueDate.ToShortDateString());
                cmd1.Parameters.AddWithValue("@LastProcessed", datecurrent.ToShortDateString());
                cmd1.Parameters.AddWithValue("@Remainingtime", iRemainingTime.ToString());
                cmd1.Connection = cn;

                // Opens the connection only when needed and closes it after every row, so each
                // update runs on its own opening.
                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                // A failure here stops the loop: rows already written stay updated, and the
                // exception reaches the caller's catch.
                cmd1.ExecuteNonQuery();
                cn.Close();

                IRecs = IRecs + 1;
            }
            MessageBox.Show(String.Format("{0} records have been updated", IRecs.ToString()));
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
                List<BatchReportDetails> newlist = new List<BatchReportDetails>();
                // When nothing has been loaded, the handler does nothing and shows no message.
                if (IsLoaded == LoadedState.Loaded)
                {
                    foreach (DataRow dr in ContractBatchTable.Rows)
                    {
                        BatchReportDetails batch = new BatchReportDetails();
                        // Every report row carries the picker's date as its batch date.
                        batch.BatchDate = dateTimePickerDueDate.Value.ToShortDateString();
                        batch.CardIdentification = dr["CardIdentification"].ToString();
                        batch.CustomerName = dr["CustomerName"].ToString();
                        batch.ContractName = dr["ContractName"].ToString();
                        // NextDue goes through ToString and back to DateTime, so it is parsed with
                        // the current culture.
                        batch.NextDue = Convert.ToDateTime(dr["NextDue"].ToString()).ToShortDateString();
                        String sDollarV = dr["DollarValue"]
                        .ToString();
                        decimal decValue = 0;
                        // A DollarValue that does not parse, such as a NULL whose ToString is
                        // empty, leaves the report amount at 0.
                        if (decimal.TryParse(sDollarV, out decValue))
                        {
                            batch.DollarValue = Convert.ToDecimal(dr["DollarValue"].ToString());
                        }
                        newlist.Add(batch);
                    }
                    // ContractBReport receives the finished list and is shown without blocking
                    // this form.
                    ContractBReport frm = new ContractBReport(newlist);
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "View Report");
            }

        }

        /// <summary>
        /// Disposes only the designer's component container; the connections passed in are left to
        /// the caller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: button2, labelled Update Due Dates, is wired to
        /// buttonUpdateBatch_Click, and all controls sit on a1Panel1, which fills the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonLoad = new System.Windows.Forms.Button();
            this.dateTimePickerDueDate = new System.Windows.Forms.DateTimePicker();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonCreateBatch = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.a1Panel1 = new VistaRenderer.A1Panel();
            this.buttonPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.a1Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLoad
            // 
            this.buttonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoad.Location = new System.Drawing.Point(650, 11);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(100, 35);
            this.buttonLoad.TabIndex = 0;
            this.buttonLoad.Text = "Load Contracts";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // dateTimePickerDueDate
            // 
            this.dateTimePickerDueDate.Location = new System.Drawing.Point(79, 16);
            this.dateTimePickerDueDate.Name = "dateTimePickerDueDate";
            this.dateTimePickerDueDate.Size = new System.Drawing.Size(200, 22);
            this.dateTimePickerDueDate.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(20, 56);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(730, 245);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // buttonCreateBatch
            // 
            this.buttonCreateBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCreateBatch.Location = new System.Drawing.Point(544, 307);
            this.buttonCreateBatch.Name = "buttonCreateBatch";
            this.buttonCreateBatch.Size = new System.Drawing.Size(100, 35);
            this.buttonCreateBatch.TabIndex = 3;
            this.buttonCreateBatch.Text = "Create Batch File";
            this.buttonCreateBatch.UseVisualStyleBackColor = true;
            this.buttonCreateBatch.Click += new System.EventHandler(this.buttonCreateBatch_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(650, 307);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 35);
            this.button2.TabIndex = 4;
            this.button2.Text = "Update Due Dates";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.buttonUpdateBatch_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(17, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Due Date:";
            // 
            // a1Panel1
            // 
            this.a1Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.buttonPrint);
            this.a1Panel1.Controls.Add(this.label1);
            this.a1Panel1.Controls.Add(this.button2);
            this.a1Panel1.Controls.Add(this.dateTimePickerDueDate);
            this.a1Panel1.Controls.Add(this.buttonCreateBatch);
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
            this.a1Panel1.Size = new System.Drawing.Size(777, 354);
            this.a1Panel1.TabIndex = 6;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrint.Location = new System.Drawing.Point(20, 307);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(100, 35);
            this.buttonPrint.TabIndex = 6;
            this.buttonPrint.Text = "Print Contracts";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // ContractBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(777, 354);
            this.Controls.Add(this.a1Panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ContractBatch";
            this.Text = "Process Contracts";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Records whether Load has succeeded at least once.
        /// </summary>
        private enum LoadedState
        {
            NotLoaded = 0,
            Loaded = 1
        }
    }

    /// <summary>
    /// One row of the printed contract report. Dates are kept as display strings, and DollarValue
    /// defaults to 0.
    /// </summary>
    public class BatchReportDetails
    {
        public string BatchDate
        {
            get;
            set;
        }
        public string CardIdentification
        {
            get;
            set;
        }
        public string CustomerName
        {
            get;
            set;
        }
        public string ContractName
        {
            get;
            set;
        }
        public string NextDue
        {
            get;
            set;
        }
        public decimal DollarValue
        {
            get;
            set;
        }
    }
}
