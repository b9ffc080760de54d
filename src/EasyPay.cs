/*
 * Builds an in-memory payments table from a batch DataTable or a CSV file, and shows it in a
 * read-only grid with a count and a currency total. It then inserts each row into
 * Import_Receive_Payments over the caller's ODBC connection. The six columns defined in the
 * constructor are relied on by name by both loaders, ShowPayments and the recording loop. Each
 * row's outcome goes into its Result column and into a ReportLine list that can be printed through
 * BankErrorsReport. Closing asks for confirmation and, when accepted, clears
 * EasyBusiness.EasyPayOpen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Records the payments of a direct debit batch in MYOB. The batch comes from AccessInfo, or
    /// from a file saved there with "Save Payments for Later". Each payment is written through
    /// the Import_Receive_Payments table in its own transaction, and its outcome is shown in the
    /// Result column.
    /// </summary>
    public class EasyPay : Form
    {
        private IContainer components = null;
        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.Label labelPaymentDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerPaymentDate;
        private System.Windows.Forms.Button buttonLoadBatch;
        private System.Windows.Forms.Label labelNoPayments;
        private System.Windows.Forms.TextBox textBoxNoPayments;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.TextBox textBoxTotal;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonRecordPayments;
        private System.Windows.Forms.Button buttonClose;

        /// <summary>
        /// The constructor replaces this with the caller's connection, and this form never opens or
        /// closes it.
        /// </summary>
        private OdbcConnection MYOBConnection = new OdbcConnection();
        private DataTable PaymentsTable = new DataTable();
        /// <summary>
        /// This list is rebuilt on each Record Payments run, so a printout shows only the latest
        /// run.
        /// </summary>
        private List<ReportLine> reportLines = new List<ReportLine>();

        public EasyPay(OdbcConnection connection, DataTable batch)
        {
            InitializeComponent();
            MYOBConnection = connection;
            // OutstandingBalance is the only numeric column, which lets the total and the currency
            // formatting work on numbers. Every other value is kept as text.
            PaymentsTable.Columns.Add("CardRecordID", typeof(string));
            PaymentsTable.Columns.Add("LastName", typeof(string));
            PaymentsTable.Columns.Add("InvoiceNumber", typeof(string));
            PaymentsTable.Columns.Add("Date", typeof(string));
            PaymentsTable.Columns.Add("OutstandingBalance", typeof(double));
            PaymentsTable.Columns.Add("Result", typeof(string));
            try
            {
                // Opened from the Payments menu there is no batch until one is loaded.
                if (batch != null)
                {
                    foreach (DataRow row in batch.Rows)
                    {
                        PaymentsTable.Rows.Add(row["CardRecordID"].ToString(), row["LastName"].ToString(), row["InvoiceNumber"].ToString(),
                                               row["Date"].ToString(), Convert.ToDouble(row["OutstandingBalance"]), "");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Payments");
            }
        }

        /// <summary>
        /// The grid is set up once the window exists: Mono rebuilds a bound grid's columns when
        /// its window is created.
        /// </summary>
        private void EasyPay_Load(object sender, EventArgs e)
        {
            try
            {
                ShowPayments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Payments");
            }
        }

        private void ShowPayments()
        {
            dataGridView1.DataSource = PaymentsTable;
            // CardRecordID is hidden from view, but it is still the RecordID written for each
            // payment.
            dataGridView1.Columns["CardRecordID"].Visible = false;
            dataGridView1.Columns["LastName"].HeaderText = "Name";
            dataGridView1.Columns["InvoiceNumber"].HeaderText = "Invoice";
            dataGridView1.Columns["OutstandingBalance"].HeaderText = "Amount";
            dataGridView1.Columns["OutstandingBalance"].DefaultCellStyle.Format = "c";
            // In Fill mode, a FillWeight of 200 gives Result twice the width share of a column
            // left at the default 100.
            dataGridView1.Columns["Result"].FillWeight = 200;

            // The total is summed from the table, not the grid. For example, 25.50 and 74.50 give
            // 100, shown in the current culture's currency format.
            double total = 0;
            foreach (DataRow row in PaymentsTable.Rows)
            {
                total = total + Convert.ToDouble(row["OutstandingBalance"]);
            }
            textBoxNoPayments.Text = PaymentsTable.Rows.Count.ToString();
            textBoxTotal.Text = String.Format("{0:c}", total);
        }

        /// <summary>
        /// Reads a batch file in the order AccessInfo writes it: ID, Name, Date, TotalTax,
        /// TotalLines, Invoice, Outstanding, with no header row. The fields are counted from the
        /// end, so a name holding commas stays whole.
        /// </summary>
        private void buttonLoadBatch_Click(object sender, EventArgs e)
        {
            try
            {
                Settings1 settings = new Settings1();
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.InitialDirectory = settings.OutPutPath;
                openFileDialog1.Title = "Open Payment Batch";
                openFileDialog1.Filter = "CSV Files|*.csv";
                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    // Clone copies the columns but no rows, so a bad line throws before Clear and
                    // leaves the current batch untouched.
                    DataTable loaded = PaymentsTable.Clone();
                    string[] lines = File.ReadAllLines(openFileDialog1.FileName);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // Take the line "C1,Smith, J,D,0,1,INV9,55.00". It splits into 8 fields,
                        // so last is 7. Outstanding is fields[7], Invoice is fields[6] and Date is
                        // fields[3]. The name joins 2 fields from index 1, giving "Smith, J".
                        string[] fields = lines[i].Split(',');
                        // Fewer than seven fields cannot fill the positions read below. The
                        // message counts lines from 1.
                        if (fields.Length < 7)
                        {
                            throw new FormatException(string.Format("Line {0} of {1} is not a payment batch line", i + 1, openFileDialog1.FileName));
                        }
                        int last = fields.Length - 1;
                        loaded.Rows.Add(fields[0], string.Join(",", fields, 1, fields.Length - 6), fields[last - 1], fields[last - 4],
                                        Convert.ToDouble(fields[last]), "");
                    }
                    // Clear followed by Merge keeps the same table object, so the grid stays bound
                    // to it. Because the table has no primary key, the loaded rows are appended.
                    PaymentsTable.Clear();
                    PaymentsTable.Merge(loaded);
                    ShowPayments();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Batch");
            }
        }

        private void buttonRecordPayments_Click(object sender, EventArgs e)
        {
            try
            {
                if (PaymentsTable.Rows.Count == 0)
                {
                    MessageBox.Show("Please load a payment batch first", "Error");
                }
                else if (MYOBConnection.State != ConnectionState.Open)
                {
                    MessageBox.Show("Please reconnect to MYOB file\nGo to File>>Reconnect to establish connection", "Please Reconnect");
                }
                else
                {
                    bool allPaymentsRecorded = true;
                    reportLines = new List<ReportLine>();

                    // Each payment gets its own transaction, so a failed one is rolled back alone
                    // and the rest are still recorded.
                    foreach (DataRow row in PaymentsTable.Rows)
                    {
                        // The five report columns hold the card ID, name, invoice, formatted
                        // amount and outcome. The outcome starts as Success and is overwritten on
                        // failure.
                        ReportLine reportLine = new ReportLine();
                        reportLine.column1 = row["CardRecordID"].ToString();
                        reportLine.column2 = row["LastName"].ToString();
                        reportLine.column3 = row["InvoiceNumber"].ToString();
                        reportLine.column4 = String.Format("{0:c}", row["OutstandingBalance"]);
                        reportLine.column5 = "Success";

                        // BeginTransaction needs an open connection, which the check above
                        // ensures.
                        OdbcTransaction ODT = MYOBConnection.BeginTransaction();
                        OdbcCommand OdbcCmd = MYOBConnection.CreateCommand();
                        try
                        {
                            OdbcCmd.Transaction = ODT;
                            // The five values bind by position to the placeholders, so they are
                            // added in this column order.
                            OdbcCmd.CommandText = "Insert Into Import_Receive_Payments(RecordID,InvoiceNumber,ReceiptDate,AmountApplied,PaymentMethod) " +
                                                  "Values (?, ?, ?, ?, ?)";
                            OdbcCmd.Parameters.AddWithValue("RecordID", row["CardRecordID"].ToString());
                            OdbcCmd.Parameters.AddWithValue("InvoiceNumber", row["InvoiceNumber"].ToString());
                            // Only the date part of the picker is sent, and one date applies to
                            // every payment in the run.
                            OdbcCmd.Parameters.Add("ReceiptDate", OdbcType.Date).Value = dateTimePickerPaymentDate.Value.Date;
                            OdbcCmd.Parameters.AddWithValue("AmountApplied", row["OutstandingBalance"]);
                            OdbcCmd.Parameters.AddWithValue("PaymentMethod", "Direct Debit");
                            OdbcCmd.ExecuteNonQuery();

                            // Parameters are cleared so that END TRANSACTION runs with none. It is
                            // sent inside the same transaction, before the commit.
                            OdbcCmd.Parameters.Clear();
                            OdbcCmd.CommandText = "END TRANSACTION";
                            OdbcCmd.ExecuteNonQuery();
                            ODT.Commit();
                        }
                        catch (OdbcException ex)
                        {
                            ODT.Rollback();
                            reportLine.column5 = ex.Message;
                            allPaymentsRecorded = false;
                        }

                        // Rerunning records every row again, whatever its earlier Result.
                        row["Result"] = reportLine.column5;
                        reportLines.Add(reportLine);
                    }

                    if (allPaymentsRecorded)
                    {
                        MessageBox.Show("Payments have been recorded in MYOB", "Success");
                    }
                    else
                    {
                        MessageBox.Show("Payments completed with errors", "Warning");
                    }

                    // The print question is asked whether or not errors occurred, and the report
                    // lists every row with its outcome.
                    DialogResult dialogResult = MessageBox.Show("Would you like to print the payments recorded?", "Print", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        ReportHeader repHead = new ReportHeader();
                        repHead.Header1 = "Direct debit payments recorded in MYOB";
                        repHead.Header2 = string.Format("Payment Date:{0}", dateTimePickerPaymentDate.Value.ToShortDateString());
                        BankErrorsReport paymentsReport = new BankErrorsReport(reportLines, repHead);
                        paymentsReport.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Record Payments");
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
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

        private void EasyPay_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The Close button also reaches this prompt through Close, so the user confirms
                // once whichever way the form is closed.
                DialogResult Result = MessageBox.Show("Do you want to exit the payments screen?", "Form Closing", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question);
                if (Result == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    // The flag is cleared only when the close goes ahead, so a cancelled close
                    // leaves it set.
                    EasyBusiness.EasyPayOpen = false;
                    e.Cancel = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Form Closing");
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

        private void InitializeComponent()
        {
            this.a1Panel1 = new VistaRenderer.A1Panel();
            this.labelPaymentDate = new System.Windows.Forms.Label();
            this.dateTimePickerPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.buttonLoadBatch = new System.Windows.Forms.Button();
            this.labelNoPayments = new System.Windows.Forms.Label();
            this.textBoxNoPayments = new System.Windows.Forms.TextBox();
            this.labelTotal = new System.Windows.Forms.Label();
            this.textBoxTotal = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonRecordPayments = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.a1Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // a1Panel1
            // 
            this.a1Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.a1Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.labelPaymentDate);
            this.a1Panel1.Controls.Add(this.dateTimePickerPaymentDate);
            this.a1Panel1.Controls.Add(this.buttonLoadBatch);
            this.a1Panel1.Controls.Add(this.labelNoPayments);
            this.a1Panel1.Controls.Add(this.textBoxNoPayments);
            this.a1Panel1.Controls.Add(this.labelTotal);
            this.a1Panel1.Controls.Add(this.textBoxTotal);
            this.a1Panel1.Controls.Add(this.dataGridView1);
            this.a1Panel1.Controls.Add(this.buttonRecordPayments);
            this.a1Panel1.Controls.Add(this.buttonClose);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(775, 500);
            this.a1Panel1.TabIndex = 0;
            // 
            // labelPaymentDate
            // 
            this.labelPaymentDate.AutoSize = true;
            this.labelPaymentDate.BackColor = System.Drawing.Color.Transparent;
            this.labelPaymentDate.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentDate.Location = new System.Drawing.Point(15, 12);
            this.labelPaymentDate.Name = "labelPaymentDate";
            this.labelPaymentDate.TabIndex = 1;
            this.labelPaymentDate.Text = "Payment Date";
            // 
            // dateTimePickerPaymentDate
            // 
            this.dateTimePickerPaymentDate.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerPaymentDate.Location = new System.Drawing.Point(15, 30);
            this.dateTimePickerPaymentDate.Name = "dateTimePickerPaymentDate";
            this.dateTimePickerPaymentDate.Size = new System.Drawing.Size(200, 23);
            this.dateTimePickerPaymentDate.TabIndex = 2;
            // 
            // buttonLoadBatch
            // 
            this.buttonLoadBatch.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLoadBatch.Location = new System.Drawing.Point(15, 64);
            this.buttonLoadBatch.Name = "buttonLoadBatch";
            this.buttonLoadBatch.Size = new System.Drawing.Size(120, 40);
            this.buttonLoadBatch.TabIndex = 3;
            this.buttonLoadBatch.Text = "Load Batch";
            this.buttonLoadBatch.UseVisualStyleBackColor = true;
            this.buttonLoadBatch.Click += new System.EventHandler(this.buttonLoadBatch_Click);
            // 
            // labelNoPayments
            // 
            this.labelNoPayments.AutoSize = true;
            this.labelNoPayments.BackColor = System.Drawing.Color.Transparent;
            this.labelNoPayments.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoPayments.Location = new System.Drawing.Point(520, 12);
            this.labelNoPayments.Name = "labelNoPayments";
            this.labelNoPayments.TabIndex = 4;
            this.labelNoPayments.Text = "No. Payments";
            // 
            // textBoxNoPayments
            // 
            this.textBoxNoPayments.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNoPayments.ReadOnly = true;
            this.textBoxNoPayments.Location = new System.Drawing.Point(520, 30);
            this.textBoxNoPayments.Name = "textBoxNoPayments";
            this.textBoxNoPayments.Size = new System.Drawing.Size(100, 23);
            this.textBoxNoPayments.TabIndex = 5;
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.BackColor = System.Drawing.Color.Transparent;
            this.labelTotal.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.Location = new System.Drawing.Point(640, 12);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.TabIndex = 6;
            this.labelTotal.Text = "Total";
            // 
            // textBoxTotal
            // 
            this.textBoxTotal.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTotal.ReadOnly = true;
            this.textBoxTotal.Location = new System.Drawing.Point(640, 30);
            this.textBoxTotal.Name = "textBoxTotal";
            this.textBoxTotal.Size = new System.Drawing.Size(120, 23);
            this.textBoxTotal.TabIndex = 7;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Location = new System.Drawing.Point(15, 116);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(745, 320);
            this.dataGridView1.TabIndex = 8;
            // 
            // buttonRecordPayments
            // 
            this.buttonRecordPayments.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRecordPayments.Location = new System.Drawing.Point(510, 448);
            this.buttonRecordPayments.Name = "buttonRecordPayments";
            this.buttonRecordPayments.Size = new System.Drawing.Size(120, 40);
            this.buttonRecordPayments.TabIndex = 9;
            this.buttonRecordPayments.Text = "Record Payments";
            this.buttonRecordPayments.UseVisualStyleBackColor = true;
            this.buttonRecordPayments.Click += new System.EventHandler(this.buttonRecordPayments_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(640, 448);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 40);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // EasyPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(787, 512);
            this.Controls.Add(this.a1Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "EasyPay";
            this.Text = "Record Payments";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EasyPay_FormClosing);
            this.Load += new System.EventHandler(this.EasyPay_Load);
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
