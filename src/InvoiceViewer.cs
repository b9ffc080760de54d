/*
 * Builds invoice data from table rows and opens a report window with it. Each row becomes one line
 * object whose fields are read by column name as strings, and the collected lines are handed to
 * the report, which is then shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class InvoiceViewer : Form
    {

        public InvoiceViewer()
        {
            // Applies the designer settings: a 359 by 310 client area, font-based scaling and the
            // title.
            InitializeComponent();
        }

        private void GenerateInvoice()
        {
            DataTable data = new DataTable();

            InvoiceData InvoiceData = new InvoiceData();
            for (var row = 0; row < data.Rows.Count; row++)
            {
                InvoiceLines Lines = new InvoiceLines();
                // A database null converts to an empty string here, so a missing cell yields an
                // empty field instead of an exception.
                Lines.Quantity = Convert.ToString(data.Rows[row]["Quantity"]);
                Lines.ItemNumber = Convert.ToString(data.Rows[row]["Itemnumber"]);
                Lines.KeyNumber = Convert.ToString(data.Rows[row]["CustomField1"]);
                Lines.Description = Convert.ToString(data.Rows[row]["Description"]);
                Lines.Price = Convert.ToString(data.Rows[row]["TaxExclusiveUnitPrice"]);
                Lines.Discount = Convert.ToString(data.Rows[row]["Discount"]);
                Lines.Total = Convert.ToString(data.Rows[row]["TaxExclusiveTotal"]);
                InvoiceData.Lines.Add(Lines);
            }

            InvoiceReport invoice = new InvoiceReport(InvoiceData);

            invoice.Show();
        }
    }
}
