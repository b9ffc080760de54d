namespace WindowsFormsApplication1
{
    partial class AccessInfo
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
            this.buttonSavePayments = new System.Windows.Forms.Button();
            this.buttonReport = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonRecordPayments = new System.Windows.Forms.Button();
            this.textBoxRowCount = new System.Windows.Forms.TextBox();
            this.btnCreateDebitFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.a1Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // a1Panel1
            // 
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.buttonSavePayments);
            this.a1Panel1.Controls.Add(this.buttonReport);
            this.a1Panel1.Controls.Add(this.label2);
            this.a1Panel1.Controls.Add(this.buttonRecordPayments);
            this.a1Panel1.Controls.Add(this.textBoxRowCount);
            this.a1Panel1.Controls.Add(this.btnCreateDebitFile);
            this.a1Panel1.Controls.Add(this.label1);
            this.a1Panel1.Controls.Add(this.dateTimePicker1);
            this.a1Panel1.Controls.Add(this.dataGridView2);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(994, 548);
            this.a1Panel1.TabIndex = 0;
            // 
            // buttonSavePayments
            // 
            this.buttonSavePayments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSavePayments.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSavePayments.Location = new System.Drawing.Point(749, 501);
            this.buttonSavePayments.Name = "buttonSavePayments";
            this.buttonSavePayments.Size = new System.Drawing.Size(107, 40);
            this.buttonSavePayments.TabIndex = 27;
            this.buttonSavePayments.Text = "Save Payments for Later";
            this.buttonSavePayments.UseVisualStyleBackColor = true;
            this.buttonSavePayments.Click += new System.EventHandler(this.buttonSavePayments_Click);
            // 
            // buttonReport
            // 
            this.buttonReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReport.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReport.Location = new System.Drawing.Point(623, 501);
            this.buttonReport.Name = "buttonReport";
            this.buttonReport.Size = new System.Drawing.Size(120, 40);
            this.buttonReport.TabIndex = 26;
            this.buttonReport.Text = "Print Report";
            this.buttonReport.UseVisualStyleBackColor = true;
            this.buttonReport.Click += new System.EventHandler(this.buttonReport_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(161, 491);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.TabIndex = 25;
            this.label2.Text = " No. Debits:";
            // 
            // buttonRecordPayments
            // 
            this.buttonRecordPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRecordPayments.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRecordPayments.Location = new System.Drawing.Point(862, 501);
            this.buttonRecordPayments.Name = "buttonRecordPayments";
            this.buttonRecordPayments.Size = new System.Drawing.Size(120, 40);
            this.buttonRecordPayments.TabIndex = 24;
            this.buttonRecordPayments.Text = "Record Payments";
            this.buttonRecordPayments.UseVisualStyleBackColor = true;
            this.buttonRecordPayments.Click += new System.EventHandler(this.buttonRecordPayments_Click);
            // 
            // textBoxRowCount
            // 
            this.textBoxRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxRowCount.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRowCount.Location = new System.Drawing.Point(280, 490);
            this.textBoxRowCount.Name = "textBoxRowCount";
            this.textBoxRowCount.ReadOnly = true;
            this.textBoxRowCount.Size = new System.Drawing.Size(100, 23);
            this.textBoxRowCount.TabIndex = 23;
            // 
            // btnCreateDebitFile
            // 
            this.btnCreateDebitFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCreateDebitFile.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateDebitFile.Location = new System.Drawing.Point(12, 502);
            this.btnCreateDebitFile.Name = "btnCreateDebitFile";
            this.btnCreateDebitFile.Size = new System.Drawing.Size(120, 40);
            this.btnCreateDebitFile.TabIndex = 22;
            this.btnCreateDebitFile.Text = "Create Direct Debit File";
            this.btnCreateDebitFile.UseVisualStyleBackColor = true;
            this.btnCreateDebitFile.Click += new System.EventHandler(this.btnCreateDebits_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(161, 523);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 18);
            this.label1.TabIndex = 21;
            this.label1.Text = "Transaction Date:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePicker1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Location = new System.Drawing.Point(280, 519);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 23);
            this.dateTimePicker1.TabIndex = 20;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(12, 12);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(970, 461);
            this.dataGridView2.TabIndex = 19;
            // 
            // AccessInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1006, 560);
            this.Controls.Add(this.a1Panel1);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximumSize = new System.Drawing.Size(1012, 588);
            this.MinimumSize = new System.Drawing.Size(1012, 588);
            this.Name = "AccessInfo";
            this.Text = "Direct Debit Details";
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.Button buttonReport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonRecordPayments;
        private System.Windows.Forms.TextBox textBoxRowCount;
        private System.Windows.Forms.Button btnCreateDebitFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button buttonSavePayments;
    }
}
