/*
 * Loads a comma-separated payment batch into the payments window through its file dialog and
 * records it into the database. It then reads the Sales and Import_Receive_Payments tables back to
 * check closed invoices and reduced balances. Further tests cover per-row errors on a second run
 * and refusals for a short line or a window with no batch.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class PaymentTests
    {
        /// <summary>
        /// Each line has seven fields, and the last is the amount applied. The second line's name
        /// holds a comma, giving eight fields, yet the count of 3 checked below shows the line
        /// still loads.
        /// </summary>
        const string Batch = "1,Harbour Cafe,23/11/2026 12:00:00 AM,10,100,00000101,110\n" +
                             "2,Bluegum, Plumbing and Gas,30/11/2026 12:00:00 AM,20,200,00000102,220\n" +
                             "3,Coastal Dental,11/12/2026 12:00:00 AM,8,80,00000104,50\n";

        /// <summary>
        /// The path is queued before the click because the timer answers the open dialog while Load
        /// waits in its modal loop.
        /// </summary>
        static EasyPay LoadBatch(string text)
        {
            string file = Path.GetTempFileName() + ".csv";
            File.WriteAllText(file, text);
            EasyBusiness main = Ui.Start();
            Ui.Click(main, "recordPaymentsToolStripMenuItem");
            EasyPay pay = Ui.Open<EasyPay>();
            Ui.PickFile(file);
            Ui.Click(pay, "buttonLoadBatch");
            return pay;
        }

        [Fact]
        public void RecordPaymentsFromASavedBatchLowersAndClosesInvoices()
        {
            Ui.Run(() =>
            {
                EasyPay pay = LoadBatch(Batch);
                Assert.Equal("3", Ui.Get<TextBox>(pay, "textBoxNoPayments").Text);

                // The first question raised while recording is answered No, and any later ones
                // default to Yes.
                Ui.Reply(DialogResult.No);
                Ui.Click(pay, "buttonRecordPayments");

                Assert.True(Ui.Said("Payments have been recorded in MYOB"));
                // Invoices 101 and 102 are paid in full and closed at 0. Invoice 104 takes 50 and
                // stays open at 38.
                DataTable sales = Myob.Query("SELECT InvoiceNumber, InvoiceStatusID, OutstandingBalance FROM Sales WHERE InvoiceNumber IN ('00000101','00000102','00000104') ORDER BY InvoiceNumber");
                Assert.Equal(new object[] { "C", 0.0, "C", 0.0, "O", 38.0 },
                             sales.Rows.Cast<DataRow>().SelectMany(r => new[] { r[1], r[2] }));
                Assert.Equal(1, Convert.ToInt32(Myob.Value("SELECT COUNT(*) FROM Import_Receive_Payments WHERE RecordID = '3' AND AmountApplied = 50 AND PaymentMethod = 'Direct Debit'")));

                // Closing asks for confirmation, and the default Yes clears the static flag set
                // here.
                EasyBusiness.EasyPayOpen = true;
                pay.Close();
                Assert.True(Ui.Said("Do you want to exit the payments screen?"));
                Assert.False(EasyBusiness.EasyPayOpen);
            });
        }

        [Fact]
        public void RecordingAgainReportsEachRowsErrorAndRefusesWithoutABatch()
        {
            Ui.Run(() =>
            {
                EasyPay pay = LoadBatch(Batch);
                Ui.Reply(DialogResult.No);
                Ui.Click(pay, "buttonRecordPayments");
                Ui.Messages.Clear();

                // Recording the same batch a second time fails on two rows. Invoice 101 is now
                // closed, so row 0 finds no open invoice. Row 2's 50 exceeds invoice 104's
                // remaining 38, which is left unchanged.
                Ui.Click(pay, "buttonRecordPayments");

                Assert.True(Ui.Said("Payments completed with errors"));
                DataTable payments = Ui.Get<DataTable>(pay, "PaymentsTable");
                Assert.Contains("Open invoice not found for this card", (string)payments.Rows[0]["Result"]);
                Assert.Contains("Amount applied is more than the balance due", (string)payments.Rows[2]["Result"]);
                string report = Ui.Text(Ui.Open<BankErrorsReport>());
                Assert.Contains("Direct debit payments recorded in MYOB", report);
                Assert.Contains("Amount applied is more than the balance due", report);
                Assert.Equal(38.0, Myob.Value("SELECT OutstandingBalance FROM Sales WHERE InvoiceNumber = '00000104'"));

                // A window given no batch refuses to record.
                EasyPay empty = new EasyPay(EasyBusiness.JalvoVanConnection, null);
                empty.Show();
                Ui.Click(empty, "buttonRecordPayments");
                Assert.True(Ui.Said("Please load a payment batch first"));
            });
        }

        [Fact]
        public void ABatchFileWithTooFewFieldsIsRefused()
        {
            Ui.Run(() =>
            {
                // A three-field line is reported by line number, and no payments are counted.
                EasyPay pay = LoadBatch("1,Harbour Cafe,110\n");

                Assert.True(Ui.Said("Line 1 of"));
                Assert.Equal("0", Ui.Get<TextBox>(pay, "textBoxNoPayments").Text);
            });
        }
    }
}
