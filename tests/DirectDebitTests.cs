/*
 * End-to-end tests of the direct-debit run, driven through the Ui helper by control name.
 * EasyDebits loads unpaid invoices from a chosen date into DebtorsTable and shows their count and
 * total. Prepare Debits then validates the bank details and the options, and opens AccessInfo with
 * the batch. From there the tests write the ABA file, the report and the payment CSV, and open
 * EasyPay to record payments. Invoice amounts feed every total checked: 110, 220, 330, 88 and 55
 * dollars for invoices 101 to 105.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class DirectDebitTests
    {
        /// <summary>
        /// Sets the picker to daysBack days before today and loads invoices from that date. With 28
        /// days back the five invoices 101 to 105 are loaded, and with 45 days back there are six.
        /// </summary>
        static EasyDebits OpenDebits(int daysBack)
        {
            EasyBusiness main = Ui.Start();
            Ui.Click(main, "easyPaymentsToolStripMenuItem");
            EasyDebits debits = Ui.Open<EasyDebits>();
            Ui.Get<DateTimePicker>(debits, "dateTimePicker1").Value = DateTime.Today.AddDays(-daysBack);
            Ui.Click(debits, "buttonLoadInvoices");
            return debits;
        }

        [Fact]
        public void LoadInvoicesSkipsFilteredCommentsAndPrepareDebitsOpensTheBatch()
        {
            Ui.Run(() =>
            {
                // DDFilterString is saved before the form opens so the load uses it. Invoice 103
                // is the one left out, so its comment must contain "NODD".
                Settings1 settings = new Settings1();
                settings.DDFilterString = "NODD";
                settings.Save();

                EasyDebits debits = OpenDebits(28);

                Assert.Equal(new[] { "00000101", "00000102", "00000104", "00000105" },
                             debits.DebtorsTable.Rows.Cast<DataRow>().Select(r => (string)r["InvoiceNumber"]).OrderBy(n => n));
                Assert.Equal("4", Ui.Get<TextBox>(debits, "textBoxNoDebits").Text);
                // 110 + 220 + 88 + 55 = 473 for the four loaded invoices.
                Assert.Equal("$473.00", Ui.Get<TextBox>(debits, "textBoxDebitTotal").Text);

                DataGridView grid = Ui.Get<DataGridView>(debits, "dataGridView1");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["InvoiceNumber"].Value == "00000105").Cells["CardIdentification"];
                grid.CurrentRow.Selected = true;
                // Pressing Delete on the selected row removes invoice 105 and recalculates both
                // boxes: 473 - 55 = 418, and 4 rows become 3.
                Ui.Press(grid, Keys.Delete);
                Assert.Equal("3", Ui.Get<TextBox>(debits, "textBoxNoDebits").Text);
                Assert.Equal("$418.00", Ui.Get<TextBox>(debits, "textBoxDebitTotal").Text);

                Ui.Click(debits, "buttonPrepareDebits");

                AccessInfo access = Ui.Open<AccessInfo>();
                Assert.Equal("3", Ui.Get<TextBox>(access, "textBoxRowCount").Text);
                DataGridView batch = Ui.Get<DataGridView>(access, "dataGridView2");
                // The batch grid hides the card record key and renames the card column with a
                // leading space in its header.
                Assert.False(batch.Columns["CardRecordID"].Visible);
                Assert.Equal(" Card ID", batch.Columns["CardIdentification"].HeaderText);
            });
        }

        [Fact]
        public void CreateDebitsWritesTheAbaFileReportAndPaymentBatch()
        {
            Ui.Run(() =>
            {
                EasyDebits debits = OpenDebits(28);
                Ui.Click(debits, "buttonPrepareDebits");
                AccessInfo access = Ui.Open<AccessInfo>();
                // The processing date set here appears in the header record as day, month and
                // two-digit year.
                Ui.Get<DateTimePicker>(access, "dateTimePicker1").Value = new DateTime(2026, 12, 15);
                string aba = Path.GetTempFileName() + ".aba", batch = aba + ".csv";

                Ui.PickFile(aba);
                Ui.Click(access, "btnCreateDebitFile");

                // Every ABA record is padded to 120 characters: the header (type 0), one detail
                // record (type 1) per invoice, and the trailer (type 7).
                string[] lines = File.ReadAllLines(aba);
                Assert.All(lines, line => Assert.Equal(120, line.Length));
                // Detail order is not fixed, so the expected records and the written ones are both
                // sorted before comparing. Each amount is ten digits of cents, e.g. 0000011000 is
                // 110.00.
                Assert.Equal("0                 01CBA       Harbour Holdings          301500DD FEES     151226" + new string(' ', 40), lines[0]);
                Assert.Equal(new[]
                {
                    "1062-000 12345678 130000011000Harbour Cafe                    00000101          062-000 10002000HARBOUR HOLDINGS00000000",
                    "1062-000 12345678 130000005500Harbour Cafe                    00000105          062-000 10002000HARBOUR HOLDINGS00000000",
                    "1083-004   987654 130000022000Bluegum Plumbing                00000102          062-000 10002000HARBOUR HOLDINGS00000000",
                    "1033-100123456789 130000033000Coastal Dental                  00000103          062-000 10002000HARBOUR HOLDINGS00000000",
                    "1033-100123456789 130000008800Coastal Dental                  00000104          062-000 10002000HARBOUR HOLDINGS00000000",
                }.OrderBy(l => l), lines.Skip(1).Take(5).OrderBy(l => l));
                // The trailer totals the five details: 110 + 55 + 220 + 330 + 88 = 803.00, written
                // as 0000080300, followed by a count of 000005.
                Assert.Equal("7999-999            000008030000000000000000080300                        000005" + new string(' ', 40), lines[6]);

                Ui.Click(access, "buttonReport");
                // The report is requested twice, yet it still shows five transactions and $803.00,
                // so repeating the request does not double the batch.
                Ui.Click(access, "buttonReport");
                string report = Ui.Text(Ui.Open<DDReport>());
                Assert.Contains("Transaction Count: 5", report);
                Assert.Contains("Batch Total: $803.00", report);

                Ui.PickFile(batch);
                Ui.Click(access, "buttonSavePayments");
                // Each CSV line starts with the card record ID and ends with the invoice number
                // and the amount, e.g. 220 for invoice 102.
                Assert.Contains(File.ReadAllLines(batch), l => l.StartsWith("2,Bluegum Plumbing,") && l.EndsWith(",200,00000102,220"));

                Ui.Click(access, "buttonRecordPayments");
                // A second click must not open another EasyPay window; instead it shows the
                // "already been loaded" message.
                Ui.Click(access, "buttonRecordPayments");
                Assert.True(Ui.Said("The payment window has already been loaded"));
                EasyPay pay = Ui.Open<EasyPay>();
                Assert.Equal("5", Ui.Get<TextBox>(pay, "textBoxNoPayments").Text);
                Assert.False(Ui.Get<DataGridView>(pay, "dataGridView1").Columns["CardRecordID"].Visible);
            });
        }
    
        [Fact]
        public void PrepareDebitsReportsBadBankDetailsMissingSettingsAndAnEmptyTable()
        {
            Ui.Run(() =>
            {
                EasyDebits debits = OpenDebits(45);
                // The longer range adds a sixth invoice, for Smith Joinery, whose bad bank details
                // stop Prepare Debits before AccessInfo opens.
                Assert.Equal(6, debits.DebtorsTable.Rows.Count);

                Ui.Click(debits, "buttonPrepareDebits");

                Assert.True(Ui.Said("Errors found in bank account details and cannot continue"));
                Assert.False(Ui.IsOpen<AccessInfo>());
                string report = Ui.Text(Ui.Open<BankErrorsReport>());
                Assert.Contains("Customer bank accounts with incorrect details", report);
                // Each bad field is reported by its own rule: the branch "06200" and the account
                // "1234" are both too short, and valid cards like Harbour Cafe are not listed.
                Assert.Matches(@"CUST004\s+Smith Joinery\s+06200 is too short\s+1234 is too short", report);
                Assert.DoesNotContain("Harbour Cafe", report);

                // The second check needs a reload so the form sees the changed card: an
                // eight-character branch is too long, and an empty account is reported as "Is
                // Missing".
                Myob.Query("UPDATE Customers SET PaymentBankBranch = '062-0001', PaymentBankAccountNumber = '' WHERE CardRecordID = 4");
                Ui.Click(debits, "buttonLoadInvoices");
                Ui.Click(debits, "buttonPrepareDebits");
                Assert.Matches(@"CUST004\s+Smith Joinery\s+062-0001 is too long\s+Is Missing", Ui.Text(Ui.Open<BankErrorsReport>()));

                // With OriginatorAccount cleared, Prepare Debits fails on the missing options
                // instead of on bank details.
                Settings1 settings = new Settings1();
                settings.OriginatorAccount = "";
                settings.Save();
                Ui.Click(debits, "buttonPrepareDebits");
                Assert.True(Ui.Said("Bank details are missing from the options menu"));

                // Clearing empties the invoice table, so Prepare Debits refuses to run on zero
                // invoices.
                Ui.Click(debits, "btnClear");
                Assert.Equal("0", Ui.Get<TextBox>(debits, "textBoxNoDebits").Text);
                Ui.Click(debits, "buttonPrepareDebits");
                Assert.True(Ui.Said("Please ensure at least one invoice is loaded."));
            });
        }
    }
}
