/*
 * End-to-end tests that drive the customer forms through the Ui helper by control name and check
 * both on-screen results and the Customers table, read back with Myob.Query. A test first loads
 * customers into AddMYOBBUsers or RemoveMYOBBUsers, then ticks or edits the bound
 * CustomerBankDetails objects, answers the confirmation in advance with Ui.Reply, and clicks save.
 * It then checks the message shown, the payment method and bank fields stored for the card, the
 * BankErrorsReport text, and whether saved cards leave the list. Each test runs inside Ui.Run.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class CustomerTests
    {
        /// <summary>
        /// Opens the add form from the main menu. The existing flag sets radioButton2 before
        /// loading: false lists cards not yet paying by direct debit, and true lists existing
        /// direct-debit customers.
        /// </summary>
        static AddMYOBBUsers OpenAdd(bool existing)
        {
            EasyBusiness main = Ui.Start();
            Ui.Click(main, "addUsersToolStripMenuItem");
            AddMYOBBUsers add = Ui.Open<AddMYOBBUsers>();
            Ui.Get<RadioButton>(add, "radioButton2").Checked = existing;
            Ui.Click(add, "buttonLoadMYOB");
            return add;
        }

        /// <summary>
        /// Reads the form's CustomerList member, the objects behind the grid, so edits made to them
        /// here are what the save sees.
        /// </summary>
        static List<CustomerBankDetails> Listed(Form form)
        {
            return Ui.Get<List<CustomerBankDetails>>(form, "CustomerList");
        }

        static CustomerBankDetails Card(Form form, string name)
        {
            return Listed(form).Single(c => c.LastName == name);
        }

        /// <summary>The user's click on the bottom row, which Mono must not trip over when the list shrinks.</summary>
        static void ClickLastRow(Form form)
        {
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
            // This leaves the bottom row current, so the list that shrinks after a save would
            // otherwise leave the current row past the end.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
        }

        static object[] Customer(int id)
        {
            // Returns the method ID, branch and account for one card. Rows[0] throws if no card
            // has that ID, so it is not called for card 6 after that card is deleted.
            return Myob.Query("SELECT MethodOfPaymentID, PaymentBankBranch, PaymentBankAccountNumber FROM Customers WHERE CardRecordID = " + id).Rows[0].ItemArray;
        }

        [Fact]
        public void AddNewCustomersSavesTheTickedCardsThroughTheImport()
        {
            Ui.Run(() =>
            {
                AddMYOBBUsers add = OpenAdd(false);
                Assert.Equal(new[] { "Paddock Produce", "Riverside Florist", "Summit Fitness" }, Listed(add).Select(c => c.LastName).OrderBy(n => n));

                CustomerBankDetails summit = Card(add, "Summit Fitness");
                summit.Add = true;
                summit.PaymentBankBranch = "062-123";
                summit.PaymentBankAccountNumber = "7654321";
                // The save removes Summit Fitness from the list while the last row is current,
                // which is the case ClickLastRow sets up.
                ClickLastRow(add);
                Ui.Reply(DialogResult.Yes);
                Ui.Click(add, "buttonSaveUsers");

                Assert.True(Ui.Said("Selected customers have been marked as paying by direct debit."));
                // The form must not ask to reload the customers after this save.
                Assert.False(Ui.Said("Load MYOB Customers"));
                Assert.Equal(new object[] { 3, "062-123", "7654321" }, Customer(8));
                Assert.Matches(@"CUST008\s+Summit Fitness\s+062-123\s+7654321\s+Success", Ui.Text(Ui.Open<BankErrorsReport>()));
                // The saved card must leave the list, and the stored method ID must become 3 with
                // the new branch and account.
                Assert.DoesNotContain(Listed(add), c => c.LastName == "Summit Fitness");
            });
        }

        [Fact]
        public void ExistingCustomersAreCheckedEditedSearchedAndPrinted()
        {
            Ui.Run(() =>
            {
                AddMYOBBUsers add = OpenAdd(true);
                BindingSource shown = Ui.Get<BindingSource>(add, "customerBankDetailsBindingSource");

                // buttonSelector narrows the binding source to cards whose bank details fail
                // validation; only Smith Joinery fails here.
                Ui.Click(add, "buttonSelector");
                Assert.True(Ui.Said("Please check the following customers for valid bank details"));
                Assert.Equal(new[] { "Smith Joinery" }, shown.Cast<CustomerBankDetails>().Select(c => c.LastName));

                CustomerBankDetails smith = Card(add, "Smith Joinery");
                smith.PaymentBankBranch = "062-000";
                smith.PaymentBankAccountNumber = "11223344";
                // button1 prints a report of the edits before they are saved, so the report
                // already shows the new branch and account.
                Ui.Click(add, "button1");
                Assert.Matches(@"Changes made to existing direct debit customers[\s\S]*CUST004\s+Smith Joinery\s+062-000\s+11223344", Ui.Text(Ui.Open<BankErrorsReport>()));

                // Answering No still updates the existing customers, and the database then holds
                // the edited details.
                Ui.Reply(DialogResult.No);
                Ui.Click(add, "buttonSaveUsers");
                Assert.True(Ui.Said("Selected customers have been updated"));
                Assert.Equal(new object[] { 3, "062-000", "11223344" }, Customer(4));

                ClickLastRow(add);
                // The lowercase "Harbour Cafe" matches the query "HARB", so the search ignores
                // case.
                Ui.Get<TextBox>(add, "textBoxRefineList").Text = "HARB";
                Ui.Click(add, "buttonSearch");
                Assert.Equal(new[] { "Harbour Cafe" }, shown.Cast<CustomerBankDetails>().Select(c => c.LastName));
            });
        }

        [Fact]
        public void SavingIsBlockedByBadDetailsOrNoTicksAndAnUnknownCardIsReportedPerRow()
        {
            Ui.Run(() =>
            {
                AddMYOBBUsers add = OpenAdd(false);
                // With nothing ticked, saving stops at the "No customers to update" message.
                Ui.Click(add, "buttonSaveUsers");
                Assert.True(Ui.Said("No customers to update"));

                CustomerBankDetails florist = Card(add, "Riverside Florist");
                florist.Add = true;
                // "0621" has no dash, so validation blocks the save and card 5 keeps method ID 1.
                florist.PaymentBankBranch = "0621";
                florist.PaymentBankAccountNumber = "123456";
                Ui.Click(add, "buttonSaveUsers");
                Assert.True(Ui.Said("Please check the following customers for valid bank details"));
                Assert.Equal(1, Customer(5)[0]);

                florist.PaymentBankBranch = "062-100";
                CustomerBankDetails produce = Card(add, "Paddock Produce");
                produce.Add = true;
                produce.PaymentBankBranch = "062-200";
                produce.PaymentBankAccountNumber = "654321";
                // Deleting card 6 from the database behind the form makes only that card's update
                // fail. The save still goes ahead: the report lists an error for card 6 and
                // Success for card 5.
                Myob.Query("DELETE FROM Customers WHERE CardRecordID = 6");
                Ui.Reply(DialogResult.Yes);
                Ui.Click(add, "buttonSaveUsers");

                Assert.True(Ui.Said("Import complete but with errors"));
                string report = Ui.Text(Ui.Open<BankErrorsReport>());
                Assert.Matches(@"CUST006\s+Paddock Produce\s+062-200\s+654321\s+\[SQLite\]Card record not found", report);
                Assert.Matches(@"CUST005\s+Riverside Florist\s+062-100\s+123456\s+Success", report);
                Assert.Equal(new object[] { 3, "062-100", "123456" }, Customer(5));
            });
        }

        [Fact]
        public void RemoveCustomersMovesTheTickedCardsToTheChosenMethod()
        {
            Ui.Run(() =>
            {
                EasyBusiness main = Ui.Start();
                Ui.Click(main, "removeCustomersFromDDListToolStripMenuItem");
                RemoveMYOBBUsers remove = Ui.Open<RemoveMYOBBUsers>();
                ComboBox method = Ui.Get<ComboBox>(remove, "comboBox2");
                // The remove form offers only Cash and Cheque as the new method, and index 1 picks
                // Cheque.
                Assert.Equal(new[] { "Cash", "Cheque" }, method.Items.Cast<object>().Select(i => i.ToString()));
                Ui.Click(remove, "buttonLoadMYOB");
                Assert.Equal(4, Listed(remove).Count);

                Card(remove, "Bluegum Plumbing").Add = true;
                ClickLastRow(remove);
                method.SelectedIndex = 1;
                Ui.Reply(DialogResult.Yes);
                Ui.Click(remove, "buttonSaveUsers");

                Assert.True(Ui.Said("Selected customers have been marked as not paying by Direct Debit."));
                Assert.False(Ui.Said("Load MYOB Customers"));
                // Moving a card to Cheque stores method ID 2 for it.
                Assert.Equal(2, Customer(2)[0]);
                Assert.Matches(@"removed from Direct Debit list to Cheque[\s\S]*CUST002\s+Bluegum Plumbing\s+083-004\s+987654\s+Success", Ui.Text(Ui.Open<BankErrorsReport>()));
                Assert.DoesNotContain(Listed(remove), c => c.LastName == "Bluegum Plumbing");
            });
        }

        [Fact]
        public void PrintCustomersOnDDListShowsActiveDirectDebitCustomersOrSaysWhyNot()
        {
            Ui.Run(() =>
            {
                EasyBusiness main = Ui.Start();
                Ui.Click(main, "printCustomersOnDDListToolStripMenuItem");
                string report = Ui.Text(Ui.Open<BankErrorsReport>());
                Assert.Contains("Existing direct debit customers", report);
                Assert.Matches(@"CUST001\s+Harbour Cafe\s+062-000\s+12345678", report);
                // Old Mill Bakery is not listed; the later UPDATE touches only rows with
                // IsInactive = 'N', which matches the test's claim that only active customers
                // print.
                Assert.DoesNotContain("Old Mill Bakery", report);

                // Once no active customer pays by direct debit, printing reports that there is
                // nothing to print.
                Myob.Query("UPDATE Customers SET MethodOfPaymentID = 1 WHERE IsInactive = 'N'");
                Ui.Click(main, "printCustomersOnDDListToolStripMenuItem");
                Assert.True(Ui.Said("Error: Nothing to print"));

                // The step order matters: with the Direct Debit payment method removed, the print
                // names the missing method instead.
                Myob.Query("DELETE FROM PaymentMethods WHERE PaymentMethod = 'Direct Debit'");
                Ui.Click(main, "printCustomersOnDDListToolStripMenuItem");
                Assert.True(Ui.Said("Payment method 'Direct Debit' does not exists in this MYOB file"));
            });
        }
    }
}
