/*
 * Shows an embedded local report over a list of payment results and one header. Both are bound at
 * construction so that the viewer can render them once the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class DDReport : Form
    {
        public DDReport(List<AccessInfo.PaymentResult> PaymentResults, ReportHeader header)
        {
            InitializeComponent();
            PaymentResultBindingSource.DataSource = PaymentResults;
            ReportHeaderBindingSource.DataSource = header;
        }

        private void DDReport_Load(object sender, EventArgs e)
        {
            this.reportViewer1.RefreshReport();
        }
    }
}
