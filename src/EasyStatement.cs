/*
 * Fills a drop-down with active customers when the form is built. On each button click it reads
 * the chosen customer's open sales and turns each one into a statement line. It adds each line's
 * outstanding balance to one of four age buckets and to a total, then opens the filled
 * StatementData in a new report window. Both steps use the connection the caller passes in, which
 * must already be open because neither step opens it. Each step catches its own failures and shows
 * them in a message box, so the form stays usable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Builds a statement of a customer's open MYOB invoices, aged in 30 day steps back from the
    /// statement date, and opens it in StatementReport.
    /// </summary>
    public class EasyStatement : Form
    {
        private IContainer components = null;
        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.Label labelCustomer;
        private System.Windows.Forms.ComboBox comboBoxCustomer;
        private System.Windows.Forms.Label labelStatementDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerStatementDate;
        private System.Windows.Forms.Button buttonCreateStatement;

        /// <summary>
        /// The constructor replaces this with the caller's connection, so the instance created here
        /// is never queried.
        /// </summary>
        private OdbcConnection MYOBConnection = new OdbcConnection();

        public EasyStatement(OdbcConnection connection)
        {
            // This creates the combo box that the customer query below fills, so it has to run
            // first.
            InitializeComponent();
            MYOBConnection = connection;
            try
            {
                OdbcCommand command = new OdbcCommand("SELECT Customers.CardRecordID, Customers.LastName FROM Customers Customers " +
                                                      "WHERE Customers.IsInactive = 'N'", MYOBConnection);
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Each item keeps the CardRecordID next to the display name, and the click
                    // handler sends that ID as the invoice query parameter. A value that fails to
                    // convert ends the loop, and the customers already added stay in the list.
                    comboBoxCustomer.Items.Add(new ComboBoxItem(reader["LastName"].ToString(), Convert.ToInt32(reader["CardRecordID"])));
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Customers");
            }
        }

        private void buttonCreateStatement_Click(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem customer = (ComboBoxItem)comboBoxCustomer.SelectedItem;
                if (customer == null)
                {
                    MessageBox.Show("Please select a customer", "Error");
                    return;
                }

                DataTable invoices = new DataTable();
                OdbcDataAdapter adapter = new OdbcDataAdapter("SELECT Sales.InvoiceNumber, Sales.Date, Sales.Comment, Sales.TotalLines, Sales.TotalTax, " +
                                                              "Sales.OutstandingBalance FROM Sales Sales WHERE Sales.CardRecordID = ? AND Sales.InvoiceStatusID='O'", MYOBConnection);
                // ODBC binds "?" markers by position and ignores the parameter name, so any extra
                // parameters must be added in the order of their markers.
                adapter.SelectCommand.Parameters.AddWithValue("CardRecordID", customer.Value);
                adapter.Fill(invoices);

                if (invoices.Rows.Count == 0)
                {
                    MessageBox.Show("No open invoices for this customer", "Statement");
                    return;
                }

                // .Date drops the picker's time of day, so the ages below count whole days.
                DateTime statementDate = dateTimePickerStatementDate.Value.Date;
                StatementData statement = new StatementData();
                statement.StatementDate = statementDate.ToShortDateString();
                statement.CustomerName = customer.Name;
                statement.FirstAgeingDays = 30;
                statement.SecondAgeingDays = 60;
                statement.ThirdAgeingDays = 90;

                foreach (DataRow row in invoices.Rows)
                {
                    DateTime invoiceDate = Convert.ToDateTime(row["Date"]);
                    double balance = Convert.ToDouble(row["OutstandingBalance"]);

                    StatementLines line = new StatementLines();
                    line.LastName = customer.Name;
                    line.Invoicenumber = row["InvoiceNumber"].ToString();
                    line.Date = invoiceDate.ToShortDateString();
                    line.Memo = row["Comment"].ToString();
                    line.InvoiceTotal = Convert.ToDouble(row["TotalLines"]) + Convert.ToDouble(row["TotalTax"]);
                    line.OutstandingBalance = balance;
                    statement.Lines.Add(line);

                    // Each bucket includes its lower bound: under 30 days is current, 30–59 goes
                    // to the first bucket, 60–89 to the second, and 90 or more to the third. With
                    // a statement date of 31 March, an invoice of 1 March is 30 days old and goes
                    // to FirstAgeing, while one of 2 March is 29 days old and counts as current.
                    // Invoices dated after the statement date have negative ages and count as
                    // current.
                    double age = (statementDate - invoiceDate.Date).TotalDays;
                    if (age < statement.FirstAgeingDays)
                    {
                        statement.CurrentAgeing += balance;
                    }
                    else if (age < statement.SecondAgeingDays)
                    {
                        statement.FirstAgeing += balance;
                    }
                    else if (age < statement.ThirdAgeingDays)
                    {
                        statement.SecondAgeing += balance;
                    }
                    else
                    {
                        statement.ThirdAgeing += balance;
                    }
                    // Each balance lands in exactly one bucket above, so this total equals the
                    // four buckets added together.
                    statement.TotalAgeing += balance;
                }

                // Show does not block, so this form stays open for another customer or date.
                StatementReport report = new StatementReport(statement);
                report.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Create Statement");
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
            this.labelCustomer = new System.Windows.Forms.Label();
            this.comboBoxCustomer = new System.Windows.Forms.ComboBox();
            this.labelStatementDate = new System.Windows.Forms.Label();
            this.dateTimePickerStatementDate = new System.Windows.Forms.DateTimePicker();
            this.buttonCreateStatement = new System.Windows.Forms.Button();
            this.a1Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // a1Panel1
            // 
            this.a1Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.a1Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.labelCustomer);
            this.a1Panel1.Controls.Add(this.comboBoxCustomer);
            this.a1Panel1.Controls.Add(this.labelStatementDate);
            this.a1Panel1.Controls.Add(this.dateTimePickerStatementDate);
            this.a1Panel1.Controls.Add(this.buttonCreateStatement);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(280, 168);
            this.a1Panel1.TabIndex = 0;
            // 
            // labelCustomer
            // 
            this.labelCustomer.AutoSize = true;
            this.labelCustomer.BackColor = System.Drawing.Color.Transparent;
            this.labelCustomer.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCustomer.Location = new System.Drawing.Point(15, 12);
            this.labelCustomer.Name = "labelCustomer";
            this.labelCustomer.TabIndex = 1;
            this.labelCustomer.Text = "Customer";
            // 
            // comboBoxCustomer
            // 
            this.comboBoxCustomer.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCustomer.Location = new System.Drawing.Point(15, 30);
            this.comboBoxCustomer.Name = "comboBoxCustomer";
            this.comboBoxCustomer.Size = new System.Drawing.Size(250, 23);
            this.comboBoxCustomer.TabIndex = 2;
            // 
            // labelStatementDate
            // 
            this.labelStatementDate.AutoSize = true;
            this.labelStatementDate.BackColor = System.Drawing.Color.Transparent;
            this.labelStatementDate.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatementDate.Location = new System.Drawing.Point(15, 62);
            this.labelStatementDate.Name = "labelStatementDate";
            this.labelStatementDate.TabIndex = 3;
            this.labelStatementDate.Text = "Statement Date";
            // 
            // dateTimePickerStatementDate
            // 
            this.dateTimePickerStatementDate.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerStatementDate.Location = new System.Drawing.Point(15, 80);
            this.dateTimePickerStatementDate.Name = "dateTimePickerStatementDate";
            this.dateTimePickerStatementDate.Size = new System.Drawing.Size(250, 23);
            this.dateTimePickerStatementDate.TabIndex = 4;
            // 
            // buttonCreateStatement
            // 
            this.buttonCreateStatement.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateStatement.Location = new System.Drawing.Point(145, 116);
            this.buttonCreateStatement.Name = "buttonCreateStatement";
            this.buttonCreateStatement.Size = new System.Drawing.Size(120, 40);
            this.buttonCreateStatement.TabIndex = 5;
            this.buttonCreateStatement.Text = "Create Statement";
            this.buttonCreateStatement.UseVisualStyleBackColor = true;
            this.buttonCreateStatement.Click += new System.EventHandler(this.buttonCreateStatement_Click);
            // 
            // EasyStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(292, 180);
            this.Controls.Add(this.a1Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "EasyStatement";
            this.Text = "Customer Statement";
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
