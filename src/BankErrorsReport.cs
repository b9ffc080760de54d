/*
 * Shows a list of ReportLine rows and one ReportHeader in a ReportViewer that fills the form,
 * rendering the embedded BankErrorReport.rdlc with the rows bound as DataSet1 and the header as
 * DataSet2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace WindowsFormsApplication1
{
    public class BankErrorsReport : Form
    {
        private IContainer components = null;
        private ReportViewer reportViewer1;
        private BindingSource ReportLineBindingSource;
        private BindingSource ReportHeaderBindingSource;

        /// <summary>
        /// InitializeComponent has to run first so the binding sources exist; the caller's list and
        /// header then replace the type-only DataSource values set there, and the Load handler
        /// later refreshes the report.
        /// </summary>
        public BankErrorsReport(List<ReportLine> errorList, ReportHeader header)
        {
            InitializeComponent();
            ReportLineBindingSource.DataSource = errorList;
            ReportHeaderBindingSource.DataSource = header;
        }

        private void BankErrorsReport_Load(object sender, EventArgs e)
        {
            reportViewer1.RefreshReport();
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
            ReportDataSource lineDataSource = new ReportDataSource();
            ReportDataSource headerDataSource = new ReportDataSource();
            this.ReportLineBindingSource = new BindingSource(this.components);
            this.reportViewer1 = new ReportViewer();
            this.ReportHeaderBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.ReportLineBindingSource)).BeginInit();
            ((ISupportInitialize)(this.ReportHeaderBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ReportLineBindingSource
            // 
            this.ReportLineBindingSource.DataSource = typeof(ReportLine);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            lineDataSource.Name = "DataSet1";
            lineDataSource.Value = this.ReportLineBindingSource;
            headerDataSource.Name = "DataSet2";
            headerDataSource.Value = this.ReportHeaderBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(lineDataSource);
            this.reportViewer1.LocalReport.DataSources.Add(headerDataSource);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "WindowsFormsApplication1.BankErrorReport.rdlc";
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(784, 562);
            this.reportViewer1.TabIndex = 0;
            // 
            // ReportHeaderBindingSource
            // 
            this.ReportHeaderBindingSource.DataSource = typeof(ReportHeader);
            // 
            // BankErrorsReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.reportViewer1);
            this.Name = "BankErrorsReport";
            this.Text = "BankErrorsReport";
            this.Load += new EventHandler(this.BankErrorsReport_Load);
            ((ISupportInitialize)(this.ReportLineBindingSource)).EndInit();
            ((ISupportInitialize)(this.ReportHeaderBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
