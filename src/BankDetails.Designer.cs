namespace WindowsFormsApplication1
{
    partial class BankDetails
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
            this.a1Panel1 = new VistaRenderer.A1Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonShowTextFile = new System.Windows.Forms.Button();
            this.buttonSynchroniseTables = new System.Windows.Forms.Button();
            this.buttonIncompleteAccounts = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSelectCustomer = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.textBoxRecordID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxBank = new System.Windows.Forms.TextBox();
            this.textBoxBranch = new System.Windows.Forms.TextBox();
            this.textBoxAccount = new System.Windows.Forms.TextBox();
            this.textBoxSuffix = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxCardID = new System.Windows.Forms.TextBox();
            this.textBoxCustomerName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxCstParticulars = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxCstCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCstReference = new System.Windows.Forms.TextBox();
            this.textBoxCpyReference = new System.Windows.Forms.TextBox();
            this.textBoxCpyParticulars = new System.Windows.Forms.TextBox();
            this.textBoxCpyCode = new System.Windows.Forms.TextBox();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonLast = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.buttonFirst = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.a1Panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // a1Panel1
            // 
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.buttonClose);
            this.a1Panel1.Controls.Add(this.buttonShowTextFile);
            this.a1Panel1.Controls.Add(this.buttonSynchroniseTables);
            this.a1Panel1.Controls.Add(this.buttonIncompleteAccounts);
            this.a1Panel1.Controls.Add(this.buttonNew);
            this.a1Panel1.Controls.Add(this.groupBox1);
            this.a1Panel1.Controls.Add(this.buttonEdit);
            this.a1Panel1.Controls.Add(this.buttonRemove);
            this.a1Panel1.Controls.Add(this.buttonLast);
            this.a1Panel1.Controls.Add(this.buttonNext);
            this.a1Panel1.Controls.Add(this.buttonPrevious);
            this.a1Panel1.Controls.Add(this.buttonFirst);
            this.a1Panel1.Controls.Add(this.buttonSave);
            this.a1Panel1.Controls.Add(this.dataGridView1);
            this.a1Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a1Panel1.GradientEndColor = System.Drawing.Color.Gray;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(0, 0);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(1071, 592);
            this.a1Panel1.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(924, 538);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(121, 42);
            this.buttonClose.TabIndex = 48;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonShowTextFile
            // 
            this.buttonShowTextFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShowTextFile.Location = new System.Drawing.Point(924, 120);
            this.buttonShowTextFile.Name = "buttonShowTextFile";
            this.buttonShowTextFile.Size = new System.Drawing.Size(121, 42);
            this.buttonShowTextFile.TabIndex = 47;
            this.buttonShowTextFile.Text = "Show Error Log";
            this.buttonShowTextFile.UseVisualStyleBackColor = true;
            this.buttonShowTextFile.Click += new System.EventHandler(this.buttonShowTextFile_Click);
            // 
            // buttonSynchroniseTables
            // 
            this.buttonSynchroniseTables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSynchroniseTables.Location = new System.Drawing.Point(924, 66);
            this.buttonSynchroniseTables.Name = "buttonSynchroniseTables";
            this.buttonSynchroniseTables.Size = new System.Drawing.Size(121, 42);
            this.buttonSynchroniseTables.TabIndex = 46;
            this.buttonSynchroniseTables.Text = "Scan for Errors";
            this.buttonSynchroniseTables.UseVisualStyleBackColor = true;
            this.buttonSynchroniseTables.Click += new System.EventHandler(this.buttonSynchroniseTables_Click);
            // 
            // buttonIncompleteAccounts
            // 
            this.buttonIncompleteAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonIncompleteAccounts.Location = new System.Drawing.Point(924, 12);
            this.buttonIncompleteAccounts.Name = "buttonIncompleteAccounts";
            this.buttonIncompleteAccounts.Size = new System.Drawing.Size(121, 42);
            this.buttonIncompleteAccounts.TabIndex = 45;
            this.buttonIncompleteAccounts.Text = "Show Incomplete Bank Records";
            this.buttonIncompleteAccounts.UseVisualStyleBackColor = true;
            this.buttonIncompleteAccounts.Click += new System.EventHandler(this.buttonIncompleteAccounts_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(26, 12);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(121, 42);
            this.buttonNew.TabIndex = 44;
            this.buttonNew.Text = "New";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.buttonSelectCustomer);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Controls.Add(this.textBoxRecordID);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.textBoxBank);
            this.groupBox1.Controls.Add(this.textBoxBranch);
            this.groupBox1.Controls.Add(this.textBoxAccount);
            this.groupBox1.Controls.Add(this.textBoxSuffix);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBoxCardID);
            this.groupBox1.Controls.Add(this.textBoxCustomerName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxCstParticulars);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxCstCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxCstReference);
            this.groupBox1.Controls.Add(this.textBoxCpyReference);
            this.groupBox1.Controls.Add(this.textBoxCpyParticulars);
            this.groupBox1.Controls.Add(this.textBoxCpyCode);
            this.groupBox1.Location = new System.Drawing.Point(26, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(665, 183);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bank Details";
            // 
            // buttonSelectCustomer
            // 
            this.buttonSelectCustomer.Location = new System.Drawing.Point(160, 41);
            this.buttonSelectCustomer.Name = "buttonSelectCustomer";
            this.buttonSelectCustomer.Size = new System.Drawing.Size(30, 23);
            this.buttonSelectCustomer.TabIndex = 25;
            this.buttonSelectCustomer.Text = "...";
            this.buttonSelectCustomer.UseVisualStyleBackColor = true;
            this.buttonSelectCustomer.Click += new System.EventHandler(this.buttonSelectCustomer_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(110, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = "Search:";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(160, 13);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(230, 22);
            this.textBoxSearch.TabIndex = 23;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // textBoxRecordID
            // 
            this.textBoxRecordID.Location = new System.Drawing.Point(604, 138);
            this.textBoxRecordID.Name = "textBoxRecordID";
            this.textBoxRecordID.ReadOnly = true;
            this.textBoxRecordID.Size = new System.Drawing.Size(54, 22);
            this.textBoxRecordID.TabIndex = 22;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(77, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "MYOB CardID:";
            // 
            // textBoxBank
            // 
            this.textBoxBank.Location = new System.Drawing.Point(160, 69);
            this.textBoxBank.MaxLength = 2;
            this.textBoxBank.Name = "textBoxBank";
            this.textBoxBank.Size = new System.Drawing.Size(35, 22);
            this.textBoxBank.TabIndex = 3;
            this.textBoxBank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxBank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberBox_KeyPress);
            // 
            // textBoxBranch
            // 
            this.textBoxBranch.Location = new System.Drawing.Point(203, 69);
            this.textBoxBranch.MaxLength = 4;
            this.textBoxBranch.Name = "textBoxBranch";
            this.textBoxBranch.Size = new System.Drawing.Size(34, 22);
            this.textBoxBranch.TabIndex = 4;
            this.textBoxBranch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxBranch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberBox_KeyPress);
            // 
            // textBoxAccount
            // 
            this.textBoxAccount.Location = new System.Drawing.Point(243, 69);
            this.textBoxAccount.MaxLength = 7;
            this.textBoxAccount.Name = "textBoxAccount";
            this.textBoxAccount.Size = new System.Drawing.Size(52, 22);
            this.textBoxAccount.TabIndex = 5;
            this.textBoxAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberBox_KeyPress);
            // 
            // textBoxSuffix
            // 
            this.textBoxSuffix.Location = new System.Drawing.Point(301, 69);
            this.textBoxSuffix.MaxLength = 3;
            this.textBoxSuffix.Name = "textBoxSuffix";
            this.textBoxSuffix.Size = new System.Drawing.Size(33, 22);
            this.textBoxSuffix.TabIndex = 6;
            this.textBoxSuffix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSuffix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberBox_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Customer Account Number:";
            // 
            // textBoxCardID
            // 
            this.textBoxCardID.Location = new System.Drawing.Point(203, 42);
            this.textBoxCardID.Name = "textBoxCardID";
            this.textBoxCardID.Size = new System.Drawing.Size(100, 22);
            this.textBoxCardID.TabIndex = 1;
            // 
            // textBoxCustomerName
            // 
            this.textBoxCustomerName.Location = new System.Drawing.Point(407, 41);
            this.textBoxCustomerName.Name = "textBoxCustomerName";
            this.textBoxCustomerName.Size = new System.Drawing.Size(225, 22);
            this.textBoxCustomerName.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(45, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Customer Statement:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(313, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Customer Name:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(70, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Your Statement:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(446, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Reference";
            // 
            // textBoxCstParticulars
            // 
            this.textBoxCstParticulars.Location = new System.Drawing.Point(159, 138);
            this.textBoxCstParticulars.MaxLength = 12;
            this.textBoxCstParticulars.Name = "textBoxCstParticulars";
            this.textBoxCstParticulars.Size = new System.Drawing.Size(135, 22);
            this.textBoxCstParticulars.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(301, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Code";
            // 
            // textBoxCstCode
            // 
            this.textBoxCstCode.Location = new System.Drawing.Point(304, 138);
            this.textBoxCstCode.MaxLength = 12;
            this.textBoxCstCode.Name = "textBoxCstCode";
            this.textBoxCstCode.Size = new System.Drawing.Size(135, 22);
            this.textBoxCstCode.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(159, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Particulars";
            // 
            // textBoxCstReference
            // 
            this.textBoxCstReference.Location = new System.Drawing.Point(449, 138);
            this.textBoxCstReference.MaxLength = 12;
            this.textBoxCstReference.Name = "textBoxCstReference";
            this.textBoxCstReference.Size = new System.Drawing.Size(135, 22);
            this.textBoxCstReference.TabIndex = 12;
            // 
            // textBoxCpyReference
            // 
            this.textBoxCpyReference.Location = new System.Drawing.Point(449, 110);
            this.textBoxCpyReference.MaxLength = 12;
            this.textBoxCpyReference.Name = "textBoxCpyReference";
            this.textBoxCpyReference.Size = new System.Drawing.Size(135, 22);
            this.textBoxCpyReference.TabIndex = 9;
            // 
            // textBoxCpyParticulars
            // 
            this.textBoxCpyParticulars.Location = new System.Drawing.Point(159, 110);
            this.textBoxCpyParticulars.MaxLength = 12;
            this.textBoxCpyParticulars.Name = "textBoxCpyParticulars";
            this.textBoxCpyParticulars.Size = new System.Drawing.Size(135, 22);
            this.textBoxCpyParticulars.TabIndex = 7;
            // 
            // textBoxCpyCode
            // 
            this.textBoxCpyCode.Location = new System.Drawing.Point(304, 110);
            this.textBoxCpyCode.MaxLength = 12;
            this.textBoxCpyCode.Name = "textBoxCpyCode";
            this.textBoxCpyCode.Size = new System.Drawing.Size(135, 22);
            this.textBoxCpyCode.TabIndex = 8;
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(165, 12);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(121, 42);
            this.buttonEdit.TabIndex = 42;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(433, 12);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(121, 42);
            this.buttonRemove.TabIndex = 41;
            this.buttonRemove.Text = "Remove from DD";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonLast
            // 
            this.buttonLast.Location = new System.Drawing.Point(269, 262);
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.Size = new System.Drawing.Size(75, 23);
            this.buttonLast.TabIndex = 40;
            this.buttonLast.Text = ">>";
            this.buttonLast.UseVisualStyleBackColor = true;
            this.buttonLast.Click += new System.EventHandler(this.buttonLast_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(188, 262);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 23);
            this.buttonNext.TabIndex = 39;
            this.buttonNext.Text = ">";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Location = new System.Drawing.Point(107, 262);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(75, 23);
            this.buttonPrevious.TabIndex = 38;
            this.buttonPrevious.Text = "<";
            this.buttonPrevious.UseVisualStyleBackColor = true;
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // buttonFirst
            // 
            this.buttonFirst.Location = new System.Drawing.Point(26, 262);
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.Size = new System.Drawing.Size(75, 23);
            this.buttonFirst.TabIndex = 37;
            this.buttonFirst.Text = "<<";
            this.buttonFirst.UseVisualStyleBackColor = true;
            this.buttonFirst.Click += new System.EventHandler(this.buttonFirst_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(570, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(121, 42);
            this.buttonSave.TabIndex = 36;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(26, 291);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(1019, 232);
            this.dataGridView1.TabIndex = 35;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // BankDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1071, 592);
            this.Controls.Add(this.a1Panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "BankDetails";
            this.Text = "Manage Bank Details";
            this.Load += new System.EventHandler(this.BankDetails_Load);
            this.a1Panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonShowTextFile;
        private System.Windows.Forms.Button buttonSynchroniseTables;
        private System.Windows.Forms.Button buttonIncompleteAccounts;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.TextBox textBoxRecordID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxBank;
        private System.Windows.Forms.TextBox textBoxBranch;
        private System.Windows.Forms.TextBox textBoxAccount;
        private System.Windows.Forms.TextBox textBoxSuffix;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxCardID;
        private System.Windows.Forms.TextBox textBoxCustomerName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxCstParticulars;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxCstCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxCstReference;
        private System.Windows.Forms.TextBox textBoxCpyReference;
        private System.Windows.Forms.TextBox textBoxCpyParticulars;
        private System.Windows.Forms.TextBox textBoxCpyCode;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonLast;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonPrevious;
        private System.Windows.Forms.Button buttonFirst;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonSelectCustomer;
    }
}
