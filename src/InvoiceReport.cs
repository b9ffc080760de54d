/*
 * Displays an invoice in a ReportViewer that renders an RDLC report embedded in the assembly.
 * InitializeComponent registers two BindingSources as the report's data sources, bound at first
 * only to types. The constructor then points them at the passed object and its lines, and the Load
 * handler renders the report.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace WindowsFormsApplication1
{
    public class InvoiceReport : Form
    {
        private IContainer components = null;
        private ReportViewer reportViewer1;
        private BindingSource InvoiceLinesBindingSource;
        private BindingSource InvoiceDataBindingSource;

        /// <summary>
        /// InvoiceData must not be null, because its Lines are read straight away. The object
        /// fills "DataSetInvoiceData" and its Lines fill "DatasetInvoiceLines".
        /// </summary>
        public InvoiceReport(InvoiceData InvoiceData)
        {
            InitializeComponent();
            
            InvoiceDataBindingSource.DataSource = InvoiceData;
            InvoiceLinesBindingSource.DataSource = InvoiceData.Lines;
        }

        private void InvoiceReport_Load(object sender, EventArgs e)
        {
            
            // Rendering happens on Load, after the constructor has replaced the type bindings with
            // the passed invoice, so the report reads real data.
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
            ReportDataSource linesDataSource = new ReportDataSource();
            ReportDataSource invoiceDataSource = new ReportDataSource();
            this.reportViewer1 = new ReportViewer();
            this.InvoiceDataBindingSource = new BindingSource(this.components);
            this.InvoiceLinesBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.InvoiceDataBindingSource)).BeginInit();
            ((ISupportInitialize)(this.InvoiceLinesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            linesDataSource.Name = "DatasetInvoiceLines";
            linesDataSource.Value = this.InvoiceLinesBindingSource;
            invoiceDataSource.Name = "DataSetInvoiceData";
            invoiceDataSource.Value = this.InvoiceDataBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(linesDataSource);
            this.reportViewer1.LocalReport.DataSources.Add(invoiceDataSource);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "WindowsFormsApplication1.InvoiceReport.rdlc";
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(812, 632);
            this.reportViewer1.TabIndex = 0;
            // 
            // InvoiceDataBindingSource
            // 
            this.InvoiceDataBindingSource.DataSource = typeof(InvoiceData);
            // 
            // InvoiceLinesBindingSource
            // 
            this.InvoiceLinesBindingSource.DataSource = typeof(InvoiceLines);
            // 
            // InvoiceReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(812, 632);
            this.Controls.Add(this.reportViewer1);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "InvoiceReport";
            this.Text = "Invoice Report";
            this.Load += new EventHandler(this.InvoiceReport_Load);
            ((ISupportInitialize)(this.InvoiceDataBindingSource)).EndInit();
            ((ISupportInitialize)(this.InvoiceLinesBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
