using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Lists the active MYOB customers. Picking one hands its card ID and name back to
    /// BankDetails and closes the list.
    /// </summary>
    public class SelectBankCustomer : Form
    {
        private IContainer components = null;
        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonSelect;

        private DataTable CustomersTable = new DataTable();

        public SelectBankCustomer(OdbcConnection MYOBConnection)
        {
            InitializeComponent();
            try
            {
                OdbcDataAdapter adapter = new OdbcDataAdapter("SELECT Customers.CardIdentification, Customers.LastName FROM Customers Customers " +
                                                              "WHERE Customers.IsInactive = 'N'", MYOBConnection);
                adapter.Fill(CustomersTable);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Select Customer");
            }
        }

        /// <summary>
        /// Bound once the window exists: Mono rebuilds a bound grid's columns when its window is
        /// created.
        /// </summary>
        private void SelectBankCustomer_Load(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.DataSource = CustomersTable;
                dataGridView1.Columns["CardIdentification"].HeaderText = "Card ID";
                dataGridView1.Columns["LastName"].HeaderText = "Name";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Select Customer");
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentRow != null)
                {
                    DataRowView picked = (DataRowView)dataGridView1.CurrentRow.DataBoundItem;
                    BankDetails.selectedCardID = picked["CardIdentification"].ToString();
                    BankDetails.selectedLastName = picked["LastName"].ToString();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Select Customer");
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
            this.buttonSelect = new System.Windows.Forms.Button();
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
            this.a1Panel1.Controls.Add(this.buttonSelect);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(430, 439);
            this.a1Panel1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Location = new System.Drawing.Point(15, 15);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(400, 360);
            this.dataGridView1.TabIndex = 1;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelect.Location = new System.Drawing.Point(295, 387);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(120, 40);
            this.buttonSelect.TabIndex = 2;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // SelectBankCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(442, 451);
            this.Controls.Add(this.a1Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "SelectBankCustomer";
            this.Text = "Select Customer";
            this.Load += new System.EventHandler(this.SelectBankCustomer_Load);
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
