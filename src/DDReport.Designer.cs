namespace WindowsFormsApplication1
{
    partial class DDReport
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.PaymentResultBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ReportHeaderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PaymentResultBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportHeaderBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // PaymentResultBindingSource
            // 
            this.PaymentResultBindingSource.DataSource = typeof(AccessInfo.PaymentResult);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.PaymentResultBindingSource;
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = this.ReportHeaderBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "WindowsFormsApplication1.DDBatch.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(764, 471);
            this.reportViewer1.TabIndex = 0;
            // 
            // ReportHeaderBindingSource
            // 
            this.ReportHeaderBindingSource.DataSource = typeof(ReportHeader);
            // 
            // DDReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 471);
            this.Controls.Add(this.reportViewer1);
            this.Name = "DDReport";
            this.Text = "DDReport";
            this.Load += new System.EventHandler(this.DDReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PaymentResultBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportHeaderBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource PaymentResultBindingSource;
        private System.Windows.Forms.BindingSource ReportHeaderBindingSource;
    }
}
