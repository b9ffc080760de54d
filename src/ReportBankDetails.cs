/*
 * Displays a list of BankDetailsData records in a ReportViewer that fills the form, using the
 * embedded BankDetailsReport.rdlc. That report's single data source is named DataSet1 and is fed
 * through one BindingSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace WindowsFormsApplication1
{
    public class ReportBankDetails : Form
    {
        private IContainer components = null;
        private ReportViewer reportViewer1;
        private BindingSource BankDetailsDataBindingSource;

        /// <summary>
        /// The list passed in replaces the type-only DataSource set in InitializeComponent, before
        /// the Load handler refreshes the report.
        /// </summary>
        public ReportBankDetails(List<BankDetailsData> BankList)
        {
            InitializeComponent();
            BankDetailsDataBindingSource.DataSource = BankList;
        }

        private void ReportBankDetails_Load(object sender, EventArgs e)
        {

            this.reportViewer1.RefreshReport();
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
            this.components = new Container();
            ReportDataSource bankDataSource = new ReportDataSource();
            this.reportViewer1 = new ReportViewer();
            this.BankDetailsDataBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.BankDetailsDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            bankDataSource.Name = "DataSet1";
            bankDataSource.Value = this.BankDetailsDataBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(bankDataSource);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "WindowsFormsApplication1.BankDetailsReport.rdlc";
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(1014, 654);
            this.reportViewer1.TabIndex = 0;
            // 
            // BankDetailsDataBindingSource
            // 
            this.BankDetailsDataBindingSource.DataSource = typeof(BankDetailsData);
            // 
            // ReportBankDetails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1014, 654);
            this.Controls.Add(this.reportViewer1);
            this.Name = "ReportBankDetails";
            this.Text = "Bank Details Report";
            this.Load += new EventHandler(this.ReportBankDetails_Load);
            ((ISupportInitialize)(this.BankDetailsDataBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
