using VistaRenderer;
namespace WindowsFormsApplication1
{
    partial class EasyDebits
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelProgress = new System.Windows.Forms.Label();
            this.a1Panel1 = new VistaRenderer.A1Panel();
            this.textBoxDebitTotal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxNoDebits = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonPrepareDebits = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.buttonLoadInvoices = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.a1Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(795, 412);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(0, 13);
            this.labelProgress.TabIndex = 17;
            // 
            // a1Panel1
            // 
            this.a1Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.a1Panel1.BackColor = System.Drawing.Color.Transparent;
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.textBoxDebitTotal);
            this.a1Panel1.Controls.Add(this.label2);
            this.a1Panel1.Controls.Add(this.textBoxNoDebits);
            this.a1Panel1.Controls.Add(this.label1);
            this.a1Panel1.Controls.Add(this.btnClear);
            this.a1Panel1.Controls.Add(this.buttonClose);
            this.a1Panel1.Controls.Add(this.buttonPrepareDebits);
            this.a1Panel1.Controls.Add(this.label9);
            this.a1Panel1.Controls.Add(this.dateTimePicker2);
            this.a1Panel1.Controls.Add(this.label4);
            this.a1Panel1.Controls.Add(this.dateTimePicker1);
            this.a1Panel1.Controls.Add(this.buttonLoadInvoices);
            this.a1Panel1.Controls.Add(this.dataGridView1);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(896, 504);
            this.a1Panel1.TabIndex = 18;
            // 
            // textBoxDebitTotal
            // 
            this.textBoxDebitTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxDebitTotal.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.textBoxDebitTotal.Location = new System.Drawing.Point(109, 470);
            this.textBoxDebitTotal.Name = "textBoxDebitTotal";
            this.textBoxDebitTotal.ReadOnly = true;
            this.textBoxDebitTotal.Size = new System.Drawing.Size(100, 23);
            this.textBoxDebitTotal.TabIndex = 53;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label2.Location = new System.Drawing.Point(24, 471);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 18);
            this.label2.TabIndex = 52;
            this.label2.Text = "Total";
            // 
            // textBoxNoDebits
            // 
            this.textBoxNoDebits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxNoDebits.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.textBoxNoDebits.Location = new System.Drawing.Point(109, 438);
            this.textBoxNoDebits.Name = "textBoxNoDebits";
            this.textBoxNoDebits.ReadOnly = true;
            this.textBoxNoDebits.Size = new System.Drawing.Size(100, 23);
            this.textBoxNoDebits.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label1.Location = new System.Drawing.Point(24, 439);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 18);
            this.label1.TabIndex = 50;
            this.label1.Text = "No. Debits";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.btnClear.Location = new System.Drawing.Point(753, 84);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(120, 40);
            this.btnClear.TabIndex = 49;
            this.btnClear.Text = "Clear Table";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.buttonClose.Location = new System.Drawing.Point(753, 452);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 40);
            this.buttonClose.TabIndex = 48;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonCloseWindow_Click);
            // 
            // buttonPrepareDebits
            // 
            this.buttonPrepareDebits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrepareDebits.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.buttonPrepareDebits.Location = new System.Drawing.Point(616, 452);
            this.buttonPrepareDebits.Name = "buttonPrepareDebits";
            this.buttonPrepareDebits.Size = new System.Drawing.Size(120, 40);
            this.buttonPrepareDebits.TabIndex = 47;
            this.buttonPrepareDebits.Text = "Prepare Debits";
            this.buttonPrepareDebits.UseVisualStyleBackColor = true;
            this.buttonPrepareDebits.Click += new System.EventHandler(this.buttonPrepareDebits_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label9.Location = new System.Drawing.Point(251, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 18);
            this.label9.TabIndex = 46;
            this.label9.Text = "To Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.dateTimePicker2.Location = new System.Drawing.Point(254, 39);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(200, 23);
            this.dateTimePicker2.TabIndex = 45;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.label4.Location = new System.Drawing.Point(24, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 18);
            this.label4.TabIndex = 44;
            this.label4.Text = "From Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.dateTimePicker1.Location = new System.Drawing.Point(27, 39);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 23);
            this.dateTimePicker1.TabIndex = 43;
            // 
            // buttonLoadInvoices
            // 
            this.buttonLoadInvoices.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.buttonLoadInvoices.Location = new System.Drawing.Point(27, 84);
            this.buttonLoadInvoices.Name = "buttonLoadInvoices";
            this.buttonLoadInvoices.Size = new System.Drawing.Size(120, 40);
            this.buttonLoadInvoices.TabIndex = 42;
            this.buttonLoadInvoices.Text = "Load Invoices";
            this.buttonLoadInvoices.UseVisualStyleBackColor = true;
            this.buttonLoadInvoices.Click += new System.EventHandler(this.buttonLoadInvoices_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(27, 153);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(846, 269);
            this.dataGridView1.TabIndex = 41;
            this.dataGridView1.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_UserDeletedRow_1);
            // Mono deletes the selected rows on the Delete key without raising UserDeletedRow.
            this.dataGridView1.KeyUp += (sender, e) => { if (e.KeyCode == System.Windows.Forms.Keys.Delete) this.dataGridView1_UserDeletedRow_1(sender, null); };
            // 
            // EasyDebits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 516);
            this.Controls.Add(this.a1Panel1);
            this.Controls.Add(this.labelProgress);
            this.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximumSize = new System.Drawing.Size(914, 554);
            this.MinimumSize = new System.Drawing.Size(914, 544);
            this.Name = "EasyDebits";
            this.Text = "Easy Debits";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EasyDebits_FormClosing);
            this.Load += new System.EventHandler(this.EasyDebits_Load);
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }



        #endregion

        private System.Windows.Forms.Label labelProgress;
        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.TextBox textBoxDebitTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxNoDebits;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonPrepareDebits;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button buttonLoadInvoices;
        private System.Windows.Forms.DataGridView dataGridView1;
    }
}
