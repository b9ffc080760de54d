/*
 * Renders one StatementData in a ReportViewer that fills the form, through the embedded
 * StatementReport.rdlc. The object itself is bound as DataSetStatementData and its Lines as
 * DatasetStatementLines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace WindowsFormsApplication1
{
    public class StatementReport : Form
    {
        private IContainer components = null;
        private ReportViewer reportViewer1;
        private BindingSource StatementLinesBindingSource;
        private BindingSource StatementDataBindingSource;

        public StatementReport(StatementData StatementData)
        {
            InitializeComponent();
            
            StatementDataBindingSource.DataSource = StatementData;
            // Lines is read from the argument here, so passing a null StatementData throws before
            // the form is shown. Note that the two data source names differ in case, Dataset
            // versus DataSet.
            StatementLinesBindingSource.DataSource = StatementData.Lines;
        }

        private void StatementReport_Load(object sender, EventArgs e)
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
            ReportDataSource linesDataSource = new ReportDataSource();
            ReportDataSource statementDataSource = new ReportDataSource();
            this.reportViewer1 = new ReportViewer();
            this.StatementDataBindingSource = new BindingSource(this.components);
            this.StatementLinesBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.StatementDataBindingSource)).BeginInit();
            ((ISupportInitialize)(this.StatementLinesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            linesDataSource.Name = "DatasetStatementLines";
            linesDataSource.Value = this.StatementLinesBindingSource;
            statementDataSource.Name = "DataSetStatementData";
            statementDataSource.Value = this.StatementDataBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(linesDataSource);
            this.reportViewer1.LocalReport.DataSources.Add(statementDataSource);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "WindowsFormsApplication1.StatementReport.rdlc";
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(812, 632);
            this.reportViewer1.TabIndex = 0;
            // 
            // StatementDataBindingSource
            // 
            this.StatementDataBindingSource.DataSource = typeof(StatementData);
            // 
            // StatementLinesBindingSource
            // 
            this.StatementLinesBindingSource.DataSource = typeof(StatementLines);
            // 
            // StatementReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(812, 632);
            this.Controls.Add(this.reportViewer1);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "StatementReport";
            this.Text = "Statement Report";
            this.Load += new EventHandler(this.StatementReport_Load);
            ((ISupportInitialize)(this.StatementDataBindingSource)).EndInit();
            ((ISupportInitialize)(this.StatementLinesBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
