/*
 * Displays a local report over a caller's list of BatchReportDetails. InitializeComponent binds a
 * BindingSource, typed to BatchReportDetails, as the report data source named DataSet1. The
 * constructor then gives it the real list, and the Load handler renders the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Shows one report row per contract in the batch. The rows are bound to "DataSet1" of
    /// the embedded ContractBReport.rdlc.
    /// </summary>
    public class ContractBReport : Form
    {
        private IContainer components = null;
        private ReportViewer reportViewer1;
        private BindingSource BatchReportDetailsBindingSource;

        public ContractBReport(List<BatchReportDetails> BatchList)
        {
            InitializeComponent();
            // This must run after InitializeComponent, so the list replaces the design-time type
            // set there.
            BatchReportDetailsBindingSource.DataSource = BatchList;
        }

        private void ContractBReport_Load(object sender, EventArgs e)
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
            ReportDataSource batchDataSource = new ReportDataSource();
            this.reportViewer1 = new ReportViewer();
            this.BatchReportDetailsBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.BatchReportDetailsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            batchDataSource.Name = "DataSet1";
            batchDataSource.Value = this.BatchReportDetailsBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(batchDataSource);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "WindowsFormsApplication1.ContractBReport.rdlc";
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(1014, 654);
            this.reportViewer1.TabIndex = 0;
            // 
            // BatchReportDetailsBindingSource
            // 
            this.BatchReportDetailsBindingSource.DataSource = typeof(BatchReportDetails);
            // 
            // ContractBReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1014, 654);
            this.Controls.Add(this.reportViewer1);
            this.Name = "ContractBReport";
            this.Text = "Contract Batch Report";
            this.Load += new EventHandler(this.ContractBReport_Load);
            ((ISupportInitialize)(this.BatchReportDetailsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
