/*
 * Edits the ContractDetails table of an OleDb database through a grid bound to an in-memory
 * DataTable. LoadContracts builds a fresh table on Load and again after every save, so each row
 * starts Unchanged. Save walks the row states and sends a DELETE, INSERT or UPDATE for each
 * changed row. Before an added or modified row is written, its card is looked up over the ODBC
 * connection to fill the record ID and name. Both connections come from the caller, and only the
 * OleDb one is opened and closed here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Lists the ContractDetails table of Banks.mdb for editing. Save writes new, changed and
    /// deleted rows back through the OleDb connection, taking each contract's MYOB record ID and
    /// customer name from the MYOB card with the card ID entered.
    /// </summary>
    public class ContractDetails : Form
    {
        private IContainer components = null;
        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;

        private OleDbConnection cn;
        private OdbcConnection MYOBConnection;
        /// <summary>
        /// This is replaced rather than cleared on each load, so the grid rebinds to a table whose
        /// rows carry no pending changes.
        /// </summary>
        private DataTable ContractTable = new DataTable();
        /// <summary>
        /// The order here sets the INSERT column list, the UPDATE SET clause and the order in which
        /// parameters are added. ContractID is left out because it is read-only in the grid and
        /// serves only as the key in the WHERE clauses.
        /// </summary>
        private readonly string[] ContractColumns = { "MYOBRecordID", "ContractName", "dollarvalue", "CustomerComment", "BusinessComment",
                                                      "CardIdentification", "CustomerName", "FrequencyID", "StartingOn", "NextDue", "ScheduleID",
                                                      "LastProcessed", "PerformTimes", "RemainingTime", "PaymentMethod", "EndDate" };

        /// <summary>
        /// The connections are only stored here, and the ODBC one is used only if it is already
        /// open.
        /// </summary>
        public ContractDetails(OleDbConnection Conn, OdbcConnection MYConn)
        {
            InitializeComponent();
            cn = Conn;
            MYOBConnection = MYConn;
        }

        /// <summary>
        /// Loaded once the window exists: Mono rebuilds a bound grid's columns when its window is
        /// created.
        /// </summary>
        private void ContractDetails_Load(object sender, EventArgs e)
        {
            LoadContracts();
        }

        private void LoadContracts()
        {
            try
            {
                ContractTable = new DataTable();
                OleDbDataAdapter adapter = new OleDbDataAdapter("Select * From ContractDetails", cn);
                adapter.Fill(ContractTable);
                dataGridView1.DataSource = ContractTable;
                // ContractID is the key that DELETE and UPDATE match on, so grid edits to it are
                // blocked. If the table has no such column this line throws, and the catch shows
                // the message.
                dataGridView1.Columns["ContractID"].ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Contracts");
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Fill opens and closes a closed connection on its own, but ExecuteNonQuery needs
                // it open. It is closed again after the loop.
                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                int saved = 0;
                // Deleted rows stay in Rows until AcceptChanges, so they reach this loop. Their
                // current values cannot be read, which is why the key below comes from the
                // Original version.
                foreach (DataRow row in ContractTable.Rows)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = cn;
                    cmd.CommandType = CommandType.Text;
                    // OLE DB binds by position, so the values are added in the order of the
                    // placeholders, the key last.
                    if (row.RowState == DataRowState.Deleted)
                    {
                        cmd.CommandText = "DELETE FROM ContractDetails WHERE ContractID = ?";
                        cmd.Parameters.AddWithValue("@ContractID", row["ContractID", DataRowVersion.Original]);
                    }
                    else if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                    {
                        // Setting fields on an Added row keeps it Added, and on a Modified row
                        // keeps it Modified, so the branch chosen below is the same after this
                        // lookup.
                        FillFromMYOB(row);
                        if (row.RowState == DataRowState.Added)
                        {
                            cmd.CommandText = "INSERT INTO ContractDetails (" + string.Join(", ", ContractColumns) + ") VALUES (" +
                                              string.Join(", ", ContractColumns.Select(c => "?")) + ")";
                        }
                        else
                        {
                            cmd.CommandText = "UPDATE ContractDetails SET " + string.Join(", ", ContractColumns.Select(c => c + " = ?")) +
                                              " WHERE ContractID = ?";
                        }
                        // With 16 columns, an INSERT gets 16 placeholders. An UPDATE gets 17, and
                        // the 17th is ContractID, added after this loop.
                        foreach (string column in ContractColumns)
                        {
                            cmd.Parameters.AddWithValue("@" + column, row[column]);
                        }
                        if (row.RowState == DataRowState.Modified)
                        {
                            cmd.Parameters.AddWithValue("@ContractID", row["ContractID"]);
                        }
                    }
                    else
                    {
                        // Unchanged rows send no command and are not counted in saved.
                        continue;
                    }
                    cmd.ExecuteNonQuery();
                    saved++;
                }
                cn.Close();
                MessageBox.Show(String.Format("{0} contracts have been saved", saved), "Save Contracts");
                // Reloading drops the pending row states, so a second Save does not write the same
                // rows again.
                LoadContracts();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Contracts");
            }
        }

        /// <summary>
        /// Copies the MYOB record ID and name of the card with the contract's card ID, when the
        /// MYOB file is connected and holds that card.
        /// </summary>
        private void FillFromMYOB(DataRow row)
        {
            // If the connection is closed, or no card matches, MYOBRecordID and CustomerName keep
            // what the user entered.
            if (MYOBConnection.State == ConnectionState.Open)
            {
                OdbcCommand command = new OdbcCommand("SELECT Customers.CardRecordID, Customers.LastName FROM Customers Customers " +
                                                      "WHERE Customers.CardIdentification = ?", MYOBConnection);
                // ODBC binds this value by position to the single placeholder, so the parameter
                // name is not used for matching.
                command.Parameters.AddWithValue("CardIdentification", row["CardIdentification"].ToString());
                OdbcDataReader reader = command.ExecuteReader();
                // Only the first matching card is copied if more than one has this ID.
                if (reader.Read())
                {
                    row["MYOBRecordID"] = reader["CardRecordID"];
                    row["CustomerName"] = reader["LastName"];
                }
                reader.Close();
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
                MessageBox.Show(ex.Message, "Maintain Contracts");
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonSave = new System.Windows.Forms.Button();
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
            this.a1Panel1.Controls.Add(this.dataGridView1);
            this.a1Panel1.Controls.Add(this.buttonSave);
            this.a1Panel1.Controls.Add(this.buttonClose);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(890, 499);
            this.a1Panel1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(15, 15);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(860, 420);
            this.dataGridView1.TabIndex = 1;
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.Location = new System.Drawing.Point(625, 447);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 40);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(755, 447);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 40);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // ContractDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(902, 511);
            this.Controls.Add(this.a1Panel1);
            this.Name = "ContractDetails";
            this.Text = "Maintain Contracts";
            this.Load += new System.EventHandler(this.ContractDetails_Load);
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
