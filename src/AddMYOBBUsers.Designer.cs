namespace WindowsFormsApplication1
{
    partial class AddMYOBBUsers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.a1Panel1 = new VistaRenderer.A1Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonSelector = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButtonAddNew = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxRefineList = new System.Windows.Forms.TextBox();
            this.buttonLoadMYOB = new System.Windows.Forms.Button();
            this.buttonSaveUsers = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Add = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cardIdentificationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentBankBranchDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentBankAccountNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerBankDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.buttonSearch = new System.Windows.Forms.Button();
            this.a1Panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerBankDetailsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // a1Panel1
            // 
            this.a1Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.a1Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.buttonSearch);
            this.a1Panel1.Controls.Add(this.button1);
            this.a1Panel1.Controls.Add(this.buttonSelector);
            this.a1Panel1.Controls.Add(this.groupBox1);
            this.a1Panel1.Controls.Add(this.label1);
            this.a1Panel1.Controls.Add(this.textBoxRefineList);
            this.a1Panel1.Controls.Add(this.buttonLoadMYOB);
            this.a1Panel1.Controls.Add(this.buttonSaveUsers);
            this.a1Panel1.Controls.Add(this.dataGridView1);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(681, 610);
            this.a1Panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(15, 564);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 40);
            this.button1.TabIndex = 16;
            this.button1.Text = "Print  Proposed Changes";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonSelector
            // 
            this.buttonSelector.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelector.Location = new System.Drawing.Point(547, 106);
            this.buttonSelector.Name = "buttonSelector";
            this.buttonSelector.Size = new System.Drawing.Size(120, 40);
            this.buttonSelector.TabIndex = 15;
            this.buttonSelector.Text = "Select All";
            this.buttonSelector.UseVisualStyleBackColor = true;
            this.buttonSelector.Click += new System.EventHandler(this.buttonSelector_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButtonAddNew);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(15, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(263, 74);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Customers";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new System.Drawing.Point(7, 44);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(225, 19);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Show existing direct debit customers";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButtonAddNew
            // 
            this.radioButtonAddNew.AutoSize = true;
            this.radioButtonAddNew.Checked = true;
            this.radioButtonAddNew.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAddNew.Location = new System.Drawing.Point(7, 20);
            this.radioButtonAddNew.Name = "radioButtonAddNew";
            this.radioButtonAddNew.Size = new System.Drawing.Size(245, 19);
            this.radioButtonAddNew.TabIndex = 0;
            this.radioButtonAddNew.TabStop = true;
            this.radioButtonAddNew.Text = "Search for customers not on direct debit";
            this.radioButtonAddNew.UseVisualStyleBackColor = true;
            this.radioButtonAddNew.Click += new System.EventHandler(this.radioButtonAddNew_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(154, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "Refine by CardID or by Name";
            // 
            // textBoxRefineList
            // 
            this.textBoxRefineList.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRefineList.Location = new System.Drawing.Point(157, 123);
            this.textBoxRefineList.Name = "textBoxRefineList";
            this.textBoxRefineList.Size = new System.Drawing.Size(198, 23);
            this.textBoxRefineList.TabIndex = 12;
            // 
            // buttonLoadMYOB
            // 
            this.buttonLoadMYOB.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLoadMYOB.Location = new System.Drawing.Point(15, 106);
            this.buttonLoadMYOB.Name = "buttonLoadMYOB";
            this.buttonLoadMYOB.Size = new System.Drawing.Size(120, 40);
            this.buttonLoadMYOB.TabIndex = 11;
            this.buttonLoadMYOB.Text = "Load Customers";
            this.buttonLoadMYOB.UseVisualStyleBackColor = true;
            this.buttonLoadMYOB.Click += new System.EventHandler(this.buttonLoadMYOB_Click);
            // 
            // buttonSaveUsers
            // 
            this.buttonSaveUsers.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveUsers.Location = new System.Drawing.Point(547, 564);
            this.buttonSaveUsers.Name = "buttonSaveUsers";
            this.buttonSaveUsers.Size = new System.Drawing.Size(120, 40);
            this.buttonSaveUsers.TabIndex = 10;
            this.buttonSaveUsers.Text = "Save";
            this.buttonSaveUsers.UseVisualStyleBackColor = true;
            this.buttonSaveUsers.Click += new System.EventHandler(this.buttonSaveUsers_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cardIdentificationDataGridViewTextBoxColumn,
            this.lastNameDataGridViewTextBoxColumn,
            this.paymentBankBranchDataGridViewTextBoxColumn,
            this.paymentBankAccountNumberDataGridViewTextBoxColumn,
            this.Add});
            this.dataGridView1.DataSource = this.customerBankDetailsBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(15, 155);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Size = new System.Drawing.Size(652, 403);
            this.dataGridView1.TabIndex = 9;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // Add
            // 
            this.Add.DataPropertyName = "Add";
            this.Add.HeaderText = "Add";
            this.Add.Name = "Add";
            this.Add.Visible = false;
            // 
            // cardIdentificationDataGridViewTextBoxColumn
            // 
            this.cardIdentificationDataGridViewTextBoxColumn.DataPropertyName = "CardIdentification";
            this.cardIdentificationDataGridViewTextBoxColumn.HeaderText = "Card Identification";
            this.cardIdentificationDataGridViewTextBoxColumn.Name = "cardIdentificationDataGridViewTextBoxColumn";
            // 
            // lastNameDataGridViewTextBoxColumn
            // 
            this.lastNameDataGridViewTextBoxColumn.DataPropertyName = "LastName";
            this.lastNameDataGridViewTextBoxColumn.HeaderText = "Last Name";
            this.lastNameDataGridViewTextBoxColumn.Name = "lastNameDataGridViewTextBoxColumn";
            // 
            // paymentBankBranchDataGridViewTextBoxColumn
            // 
            this.paymentBankBranchDataGridViewTextBoxColumn.DataPropertyName = "PaymentBankBranch";
            this.paymentBankBranchDataGridViewTextBoxColumn.HeaderText = "Bank & Branch";
            this.paymentBankBranchDataGridViewTextBoxColumn.Name = "paymentBankBranchDataGridViewTextBoxColumn";
            // 
            // paymentBankAccountNumberDataGridViewTextBoxColumn
            // 
            this.paymentBankAccountNumberDataGridViewTextBoxColumn.DataPropertyName = "PaymentBankAccountNumber";
            this.paymentBankAccountNumberDataGridViewTextBoxColumn.HeaderText = "Account Number";
            this.paymentBankAccountNumberDataGridViewTextBoxColumn.Name = "paymentBankAccountNumberDataGridViewTextBoxColumn";
            // 
            // customerBankDetailsBindingSource
            // 
            this.customerBankDetailsBindingSource.DataSource = typeof(CustomerBankDetails);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(361, 123);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(59, 23);
            this.buttonSearch.TabIndex = 17;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // AddMYOBBUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(694, 622);
            this.Controls.Add(this.a1Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(523, 632);
            this.Name = "AddMYOBBUsers";
            this.Text = "Change Customers To Pay By Direct Debit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddMYOBBUsers_FormClosing);
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerBankDetailsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonSaveUsers;
        private System.Windows.Forms.Button buttonLoadMYOB;
        private System.Windows.Forms.TextBox textBoxRefineList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource customerBankDetailsBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardIdentificationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentBankBranchDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentBankAccountNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Add;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButtonAddNew;
        private System.Windows.Forms.Button buttonSelector;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonSearch;
    }
}
