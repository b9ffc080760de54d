/*
 * Turns a DataTable of direct-debit rows into a text file in one of several layouts, with one
 * public method per layout. Each method opens its own writer, writes lines while it walks the
 * rows, and closes the writer. NBNZ, ANZ, BNZ, ASB and WestPac write comma-separated lines to a
 * file named DirectDebits plus the yyyyMMdd date, under the OutPutPath setting. ABA writes
 * fixed-width lines of 120 characters to a path the caller supplies. ANZ, BNZ and ABA end with a
 * trailer that holds totals summed during the row loop, and ASB sums its total in a separate pass
 * before writing its header. Most text fields are cut to a maximum width by LengthVerification,
 * and the Pad helpers pair that cut with padding to an exact width.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using System.IO;
using System.Security;
using System.Security.Permissions;
namespace WindowsFormsApplication1
{
    /// <summary>
    /// Keeps no fields, so every call builds its own Settings1 and writer. Because File.CreateText
    /// overwrites, NBNZ, ANZ, BNZ, ASB and WestPac called with the same date replace each other's
    /// file.
    /// </summary>
    class BankRoutines
    {
        /// <summary>
        /// Writes one comma-separated line per row with no header or trailer, so an empty table
        /// yields an empty file. Date must parse with Convert.ToDateTime and only feeds the file
        /// name.
        /// </summary>
        public void NBNZ(DataTable DirectDebitResults, string Date)
        {
            //Simple varible decalration to hold strings that will be written to the file
            string OS_Balance;
            string NBNZ_Bank_Account;
            string Cust_Name;
            string NBNZ_CompanyReference;
            string NBNZ_CompanyCode;
            string NBNZ_Particulors;
            string NBNZ_CustomerReference;
            string NBNZ_CustomerCode;
            string NBNZ_CustomerParticulars;

            DateTime DateToday = Convert.ToDateTime(Date);
            string DateTodayString = DateToday.ToString();

            //Creates a new File object and StreamWriter
            Settings1 Settings = new Settings1();
            // File.CreateText creates the file or overwrites an existing one. The date goes into
            // the name as eight digits in yyyyMMdd order.
            StreamWriter sw = File.CreateText(Settings.OutPutPath + @"\DirectDebits" + Convert.ToDateTime(Date).ToString("yyyyMMdd") + ".txt");

            // The balance is written as its text form cut to 10 characters, with no conversion to
            // cents as ANZ and BNZ do. The account parts are joined with hyphens and cut to 19
            // characters.
            foreach (DataRow dr in DirectDebitResults.Rows)
            {
                //Creation of variables holding the outstanding balance on the Account.
                OS_Balance = LengthVerification(dr["OutStandingBalance"].ToString(), 10);

                //Creation of the string holding the Bank Account and to be placed in the file
                NBNZ_Bank_Account = LengthVerification(string.Format("{0}-{1}-{2}-{3}", dr["Bank"].ToString(), dr["Branch"].ToString(), dr["Account"].ToString(), dr["Suffix"].ToString()), 19);

                //Creation of the string holding the Customer name and to be placed in the file
                Cust_Name = LengthVerification(dr["LastName"].ToString(), 20);

                // Each of these six fields is cut to at most 12 characters and left unpadded, e.g.
                // "ABCDEFGHIJKLMNO" becomes "ABCDEFGHIJKL". Shorter values pass through unchanged.
                NBNZ_CompanyReference = LengthVerification(dr["CompanyReference"].ToString(), 12);
                NBNZ_CompanyCode = LengthVerification(dr["CompanyCode"].ToString(), 12);
                NBNZ_Particulors = LengthVerification(dr["CompanyParticulars"].ToString(), 12);

                NBNZ_CustomerReference = LengthVerification(dr["CustomerReference"].ToString(), 12);
                NBNZ_CustomerCode = LengthVerification(dr["CustomerCode"].ToString(), 12);
                NBNZ_CustomerParticulars = LengthVerification(dr["CustomerParticulars"].ToString(), 12);

                //Writes the record details to the file in the preset order
                sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", OS_Balance, NBNZ_Bank_Account, Cust_Name, NBNZ_CompanyReference, NBNZ_CompanyCode, NBNZ_Particulors, NBNZ_CustomerReference, NBNZ_CustomerCode, NBNZ_CustomerParticulars));
            }

            // Close flushes the buffered lines to the file and releases it, so the output is
            // complete only after this call.
            sw.Close();
        }

        public void ANZ(DataTable DirectDebitResults, string Date)
        {
            //Creates a new File object and StreamWriter
            Settings1 Settings = new Settings1();
            StreamWriter sw = File.CreateText(Settings.OutPutPath + @"\DirectDebits" + Convert.ToDateTime(Date).ToString("yyyyMMdd") + ".txt");

            string Date_Source = Convert.ToDateTime(Date).ToString();

            string ANZRecordType = "1";
            string ANZSoftwareProvider = Settings.ANZSubscriberID;
            string ANZSpareValue;
            string ANZSpareValue2;

            string SendingFileDate;

            string OnDebitBackDate;

            string BufferSpaceText = "";

            string OurRecordType;

            string OurBank;
            string OutstandingBalance;

            string OurName_Transaction;
            string OurCustomerReference;
            string OurCustomerCode;
            string OurCustomerParticulars;

            string OurName_Remitter;
            string OurCompanyCode;
            string OurCompanyReference;
            string OurCompanyParticulars;

            string OurFileTotalCredit;
            string OurFileClaimNumber;
            string OurFileHashTotal;

            double OurFileTotalCreditVal = 0;
            double OurFileHashTotalVal = 0;

            ANZRecordType = "1";
            ANZSoftwareProvider = Settings.ANZSubscriberID;
            ANZSpareValue = "";
            ANZSpareValue2 = "";

            //Formatting the day data for the header record of the file
            SendingFileDate = Convert.ToDateTime(Date_Source).AddDays(0).ToString("yyyyMMdd");
            // The sending and debit-back dates are both the given date as yyyyMMdd, so the header
            // carries the same eight digits twice.
            OnDebitBackDate = Convert.ToDateTime(Date_Source).ToString("yyyyMMdd");

            // Eight header fields: record type, subscriber ID from settings, two empty spares, two
            // empty buffer fields, then the two dates.
            sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", ANZRecordType, ANZSoftwareProvider, ANZSpareValue, ANZSpareValue2, BufferSpaceText, BufferSpaceText, SendingFileDate, OnDebitBackDate));

            OurRecordType = "2";
            string ANZ_Amount = "00";
            string ANZ_Blank;

            //Stream data from the DirectDebitResults as well as check which transaction type is required
            foreach (DataRow dr in DirectDebitResults.Rows)
            {
                // Bank, branch, account and suffix are joined with no separator, unlike NBNZ and
                // ASB, which use hyphens.
                OurBank = string.Format("{0}{1}{2}{3}", dr["Bank"].ToString(), dr["Branch"].ToString(), dr["Account"].ToString(), dr["Suffix"].ToString());

                // The value "00" fills the third field of every detail line.
                ANZ_Amount = "00";

                // The cents value is printed with double.ToString, so a whole amount appears
                // without decimals. The same product is added to OurFileTotalCreditVal for the
                // trailer.
                OutstandingBalance = Convert.ToString((Convert.ToDouble(dr["OutStandingBalance"]) * 100));
                OurFileTotalCreditVal += Convert.ToDouble(dr["OutStandingBalance"]) * 100;

                OurName_Transaction = LengthVerification(dr["LastName"].ToString(), 20);
                OurCustomerReference = LengthVerification(dr["CustomerReference"].ToString(), 12);
                OurCustomerCode = LengthVerification(dr["CustomerCode"].ToString(), 12);
                ANZ_Blank = "";
                OurCustomerParticulars = LengthVerification(dr["CustomerParticulars"].ToString(), 12);

                // This second copy of LastName, used as the remitter name, is not cut to a maximum
                // length, unlike the other text fields.
                OurName_Remitter = dr["LastName"].ToString();

                OurCompanyCode = LengthVerification(dr["CompanyCode"].ToString(), 12);
                OurCompanyReference = LengthVerification(dr["CompanyReference"].ToString(), 12);
                OurCompanyParticulars = LengthVerification(dr["CompanyParticulars"].ToString(), 12);

                // Thirteen fields in order: type 2, account, code, cents, name, customer
                // reference, customer code, an empty field, customer particulars, remitter name,
                // then company code, reference and particulars.
                sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12}", OurRecordType, OurBank, ANZ_Amount, OutstandingBalance, OurName_Transaction, OurCustomerReference, OurCustomerCode, ANZ_Blank, OurCustomerParticulars, OurName_Remitter, OurCompanyCode, OurCompanyReference, OurCompanyParticulars));

                string BranchAccount = string.Format("{0}{1}", dr["Branch"].ToString(), dr["Account"].ToString());
                OurFileHashTotalVal += Convert.ToDouble(BranchAccount);
            }

            OurRecordType = "3";

            OurFileTotalCredit = OurFileTotalCreditVal.ToString();
            // The claim count is the table's row count, which equals the number of detail lines
            // written.
            OurFileClaimNumber = DirectDebitResults.Rows.Count.ToString();
            // Only the lowest 11 digits of the hash sum are kept, then left-padded with zeros. A
            // sum of 150000000000 leaves 50000000000, a sum of 42 gives 00000000042, and an empty
            // table gives eleven zeros.
            OurFileHashTotal = Convert.ToString(OurFileHashTotalVal % 100000000000).PadLeft(11, '0');

            // The trailer holds type 3, total cents, row count and hash, and can only be written
            // once the loop has seen every row.
            sw.WriteLine(string.Format("{0},{1},{2},{3}", OurRecordType, OurFileTotalCredit, OurFileClaimNumber, OurFileHashTotal));

            sw.Close();
        }

        /// <summary>
        /// Follows the same header, detail and trailer structure and totals as ANZ. Its header
        /// carries an authority number, the user's own account from settings, a fixed transaction
        /// type and two-digit-year dates. Each detail line takes its remitter name from settings
        /// rather than from the row.
        /// </summary>
        public void BNZ(DataTable DirectDebitResults, string Date)
        {
            //Creates a new File object and StreamWriter
            Settings1 Settings = new Settings1();
            StreamWriter sw = File.CreateText(Settings.OutPutPath + @"\DirectDebits" + Convert.ToDateTime(Date).ToString("yyyyMMdd") + ".txt");

            string Date_Source = Convert.ToDateTime(Date).ToString();

            string BNZRecordType = "1";
            // The authority number from settings is cut to at most 7 characters but not padded.
            string BNZAuthorityNumber = LengthVerification(Settings.BNZDDAuthorityNumber, 7);
            string Spare1 = "";
            string Spare2 = "";

            // The user bank, branch, account and suffix settings are concatenated with no
            // separator. A null part contributes nothing, because C# string concatenation treats
            // null as empty.
            string BNZUserBankAccountStuff = Settings.UserBank + Settings.UserBranch + Settings.UserAccount + Settings.UserSuffix;

            string BNZ_TranType = "6";
            
            //Drawings to the client's account
            BNZ_TranType = "6";


            // yyMMdd gives six digits with a two-digit year, unlike ANZ's eight-digit dates. The
            // sending and settlement dates are identical.
            string BNZSendingDate = Convert.ToDateTime(Date_Source).AddDays(0).ToString("yyMMdd");
            string BNZSettlementDate = Convert.ToDateTime(Date_Source).AddDays(0).ToString("yyMMdd");

            string BankServiceCode = Settings.BNZBulkIndiv;

            // Nine header fields: type, authority number, two empty spares, user account,
            // transaction type, sending date, settlement date, and the service code from settings.
            sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", BNZRecordType, BNZAuthorityNumber, Spare1, Spare2, BNZUserBankAccountStuff, BNZ_TranType, BNZSendingDate, BNZSettlementDate, BankServiceCode));

            string BNZDetailRecordType = "2";
            string BNZDetailTransactionCode = "00";


            double SumBNZ_Transaction = 0;
            double AccountNumberModTotal = 0;

            //Stream data from the DirectDebitResults as well as check which transaction type is required
            foreach (DataRow dr in DirectDebitResults.Rows)
            {

                BNZDetailRecordType = "2";

                string BNZ_Bank_Account = string.Format("{0}{1}{2}{3}", dr["Bank"].ToString(), dr["Branch"].ToString(), dr["Account"].ToString(), dr["Suffix"].ToString());

                BNZDetailTransactionCode = "00";

                // Converts to cents as ANZ does: the balance times 100, printed with
                // double.ToString and added to SumBNZ_Transaction for the trailer.
                string BNZ_Amount = Convert.ToString((Convert.ToDouble(dr["OutStandingBalance"]) * 100));
                SumBNZ_Transaction += Convert.ToDouble(dr["OutStandingBalance"]) * 100;

                string BNZ_Trans_Name = LengthVerification(dr["LastName"].ToString(), 20);
                string BNZ_Trans_Reff = LengthVerification(dr["CustomerReference"].ToString(), 12);
                string BNZ_Trans_Aces = LengthVerification(dr["CustomerCode"].ToString(), 12);
                string BNZ_Trans_Code = "";
                string BNZ_Trans_Part = LengthVerification(dr["CustomerParticulars"].ToString(), 12);

                // The remitter name is the AccountName setting cut to 20 characters, so it is the
                // same on every detail line.
                string BNZ_Remi_Name = LengthVerification(Settings.AccountName, 20);
                string BNZ_Remi_Code = LengthVerification(dr["CompanyCode"].ToString(), 12);
                string BNZ_Remi_Reff = LengthVerification(dr["CompanyReference"].ToString(), 12);
                string BNZ_Remi_Part = LengthVerification(dr["CompanyParticulars"].ToString(), 12);

                //Writes the record details to the file in the preset order
                sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12}", BNZDetailRecordType, BNZ_Bank_Account, BNZDetailTransactionCode, BNZ_Amount, BNZ_Trans_Name, BNZ_Trans_Reff, BNZ_Trans_Aces, BNZ_Trans_Code, BNZ_Trans_Part, BNZ_Remi_Name, BNZ_Remi_Code, BNZ_Remi_Reff, BNZ_Remi_Part));

                string BranchAccount = string.Format("{0}{1}", dr["Branch"].ToString(), dr["Account"].ToString());

                // Builds the same branch-plus-account hash sum as ANZ, one parsed number per row.
                AccountNumberModTotal = AccountNumberModTotal + Convert.ToDouble(BranchAccount);
            }

            BNZDetailRecordType = "3";

            string BNZTotalCreditValue = SumBNZ_Transaction.ToString();
            string BNZNumberTransactions = DirectDebitResults.Rows.Count.ToString();
            string BNZCheckSum;

            // Keeps the lowest 11 digits of the sum, zero-padded to 11, just as the ANZ trailer
            // does.
            BNZCheckSum = Convert.ToString(AccountNumberModTotal % 100000000000).PadLeft(11, '0');
            sw.WriteLine(string.Format("{0},{1},{2},{3}", BNZDetailRecordType, BNZTotalCreditValue, BNZNumberTransactions, BNZCheckSum));

            sw.Close();
        }

        /// <summary>
        /// Writes a seven-field header, then one twelve-field line per row, with no trailer.
        /// Amounts are written as stored rather than in cents. The file total is summed in a first
        /// pass because the header, which comes first, carries it.
        /// </summary>
        public void ASB(DataTable DirectDebitResults, string Date)
        {
            string ASBIndividual_Code = "";

            string filedate = "";

            string OurBSBBank;
            string OurAccountNumber;
            string OurAmount;

            string OurPayerName;
            string OurPayerParticulars;
            string OurPayerCode;
            string OurPayerReference;

            string OurBlank = "";
            string OurPayeeParticulars;
            string OurPayeeCode;
            string OurPayeeReference;

            int i;

            double TotalFilAmount = 0;


            //Creates a new File object and StreamWriter
            Settings1 Settings = new Settings1();
            StreamWriter sw = File.CreateText(Settings.OutPutPath + @"\DirectDebits" + Convert.ToDateTime(Date).ToString("yyyyMMdd") + ".txt");

            string Date_Source = Convert.ToDateTime(Date).ToString();

            filedate = Convert.ToDateTime(Date_Source).AddDays(0).ToString("yyyyMMdd");
            // The code "000" fills the second field of every detail line.
            ASBIndividual_Code = "000";

            OurBSBBank = "";
            OurAccountNumber = "";
            OurAmount = "";

            OurPayerCode = "";
            OurPayerReference = "";
            OurPayerParticulars = "";

            OurPayeeCode = "";
            OurPayeeReference = "";
            OurPayeeParticulars = "";

            for (i = 0; i < DirectDebitResults.Rows.Count; i++)
            {
                // Sums the raw balances, not cents, so rows of 10.5 and 2.25 give 12.75. The
                // column name differs in case from the other methods, and DataColumnCollection
                // matches names without regard to case, so the same column is read.
                TotalFilAmount = TotalFilAmount + Convert.ToDouble(DirectDebitResults.Rows[i]["OutstandingBalance"]);
            }


            //Sets the ID code for a ASB SMA direct debit
            string ASBSoftwareProvider = "20";

            //Initialization of ASBInitiatingParty and EntryDescription
            string EntryDescription = "";
            string ASBInitiatingParty = Settings.ASBRegistrationID;

            OurPayerName = "";
            // In the header, the total amount goes in the sixth field and the row count in the
            // seventh, while the name field before them stays empty.
            OurAccountNumber = Convert.ToString(TotalFilAmount);
            OurPayerParticulars = Convert.ToString(DirectDebitResults.Rows.Count);




            //Writes the ASB SMA header of the file
            sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6}", ASBSoftwareProvider, ASBInitiatingParty, Convert.ToDateTime(Date).ToString("yyyyMMdd"), EntryDescription, OurPayerName, OurAccountNumber, OurPayerParticulars));

            for (i = 0; i < DirectDebitResults.Rows.Count; i++)
            {
                // The account parts are joined with hyphens, as in NBNZ, and are not cut to any
                // width.
                OurBSBBank = string.Format("{0}-{1}-{2}-{3}", DirectDebitResults.Rows[i]["Bank"].ToString(), DirectDebitResults.Rows[i]["Branch"].ToString(), DirectDebitResults.Rows[i]["Account"].ToString(), DirectDebitResults.Rows[i]["Suffix"].ToString());
                // The balance is written via Convert.ToString with no scaling or truncation.
                OurAmount = Convert.ToString(DirectDebitResults.Rows[i]["OutstandingBalance"]);

                // The payer name reads a CustomerName column, where the other methods use
                // LastName.
                OurPayerName = LengthVerification(Convert.ToString(DirectDebitResults.Rows[i]["CustomerName"]), 20);

                OurPayerCode = LengthVerification(Convert.ToString(DirectDebitResults.Rows[i]["CustomerCode"]), 12);
                OurPayerReference = LengthVerification(Convert.ToString(DirectDebitResults.Rows[i]["CustomerReference"]), 12);
                OurPayerParticulars = LengthVerification(Convert.ToString(DirectDebitResults.Rows[i]["CustomerParticulars"]), 12);

                OurPayeeCode = LengthVerification(Convert.ToString(DirectDebitResults.Rows[i]["CompanyCode"]), 12);
                OurPayeeReference = LengthVerification(Convert.ToString(DirectDebitResults.Rows[i]["CompanyReference"]), 12);
                OurPayeeParticulars = LengthVerification(Convert.ToString(DirectDebitResults.Rows[i]["CompanyParticulars"]), 12);

                // Twelve fields: account, code 000, amount, payer name, an empty field, payer
                // code, reference and particulars, another empty field, then payee code, reference
                // and particulars.
                sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}", OurBSBBank, ASBIndividual_Code, OurAmount, OurPayerName, OurBlank, OurPayerCode, OurPayerReference, OurPayerParticulars, OurBlank, OurPayeeCode, OurPayeeReference, OurPayeeParticulars));
            }

            sw.Close();
        }

        /// <summary>
        /// Writes one nineteen-field comma-separated line per row, with no header or trailer. Each
        /// line carries a running sequence number and the user's own account parts from settings.
        /// </summary>
        public void WestPac(DataTable DirectDebitResults, string Date)
        {
            //Constant variables
            string RecordType = "D";
            string RecordCount; 
            string USERBSB;
            string USERBranch;
            string USERAccount;
            string USERSuffix;
            string TranCode = "00";
            string transtype = "DD";

            string TxnBSB;
            string TxnBranch;
            string TxnAccount;
            string TxnSuffix;
            string TxnAmount;
            string TrannamePart1;
            string TrannameBlank;

            string TransACEEFCode;
            string TransACEEFReference;
            string TransAccount;

            string DSAcc;

            //Creates a new File object and StreamWriter
            Settings1 Settings = new Settings1();
            StreamWriter sw = File.CreateText(Settings.OutPutPath + @"\DirectDebits" + Convert.ToDateTime(Date).ToString("yyyyMMdd") + ".txt");

            // Holds the sequence number for the next line. It is incremented after each write, so
            // rows are numbered 1, 2, 3 in table order.
            int RecordCountVal = 1;

            USERBSB = Settings.UserBank;
            USERBranch = Settings.UserBranch;
            USERAccount = Settings.UserAccount;
            USERSuffix = Settings.UserSuffix;

            //Westpac specifics
            TransACEEFCode = "";
            TransACEEFReference = "";
            TransAccount = "";

            DSAcc = "";

            foreach (DataRow dr in DirectDebitResults.Rows)
            {

                RecordCount = RecordCountVal.ToString();

                TxnBSB = Convert.ToString(dr["Bank"]);
                TxnBranch = Convert.ToString(dr["Branch"]);
                TxnAccount = Convert.ToString(dr["Account"]);
                TxnSuffix = Convert.ToString(dr["Suffix"]);

                TranCode = "00";
                transtype = "DD";

                // The amount is in cents as double text, so 7.5 becomes 750.
                TxnAmount = Convert.ToString((Convert.ToDouble(dr["OutstandingBalance"])) * 100);

                TrannamePart1 = LengthVerification(Convert.ToString(dr["LastName"]), 20);
                // This field holds CustomerParticulars cut to 20 characters. Every text field here
                // is cut to 20, not the 12 used by the other methods.
                TrannameBlank = LengthVerification(Convert.ToString(dr["CustomerParticulars"]), 20);
                TransACEEFCode = LengthVerification(Convert.ToString(dr["CustomerCode"]), 20);
                TransACEEFReference = LengthVerification(Convert.ToString(dr["CustomerReference"]), 20);
                // Reads a PayeeAccountName column that no other method in this class uses.
                TransAccount = LengthVerification(Convert.ToString(dr["PayeeAccountName"]), 20);

                //Write the detail line
                sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17},{18}", RecordType, RecordCount, TxnBSB, TxnBranch, TxnAccount, TxnSuffix, TranCode, transtype, TxnAmount, TrannamePart1, TrannameBlank, TransACEEFCode, TransACEEFReference, USERBSB, USERBranch, USERAccount, USERSuffix, TransAccount, DSAcc));
                RecordCountVal = RecordCountVal + 1;
            }
            sw.Close();
        }

        public void KiwiBank(DataTable DirectDebitResults, string date)
        {
        }

        /// <summary>
        /// Writes to the given filepath rather than the configured output folder: a header, one
        /// detail line per row, and a totals line. Every field passes through a Pad method, so each
        /// field has an exact width and each line is 120 characters.
        /// </summary>
        public void ABA(DataTable DirectDebitResults, string date, string filepath)
        {
            Settings1 Settings = new Settings1();

            int ABARecordType = 0;
            string ABASequenceNumber = "";
            int ABASoftwareProvider = 1;
            string ABAFinancialInstitutionIdentifier = Settings.FinancialInstitutionIdentifier;
            string ABAAuxillaryDomesticNumber = "";
            string ABARemitterName = Settings.NameOfUser;
            string ABARemitterBSBAccountNumber = Settings.UserIdentificationNumber;
            string ABAEntryDescription = Settings.EntryDescription;
            string TransactionDate;
            System.DateTime NewTransactionDate = Convert.ToDateTime(date);
            // The date is written as ddMMyy, six digits with the day first.
            TransactionDate = NewTransactionDate.ToString("ddMMyy");
            string ABARateBlank = "";
            

            StreamWriter StreamWriterABADetails = File.CreateText(filepath);
            // Header widths are 1, 17, 2, 3, 7, 26, 6, 12, 6 and 40, totalling 120. The record
            // type prints as "0", the empty sequence as 17 spaces, and the provider value 1 as
            // "01", because int PadLeft fills with zeros.
            StreamWriterABADetails.WriteLine(PadLeft(ABARecordType,1) + PadLeft(ABASequenceNumber,17) + PadLeft(ABASoftwareProvider,2) + PadLeft(ABAFinancialInstitutionIdentifier,3) + PadLeft(ABAAuxillaryDomesticNumber,7,' ') + PadRight(ABARemitterName,26,' ') + PadLeft(ABARemitterBSBAccountNumber,6,'0') + PadRight(ABAEntryDescription, 12, ' ') + PadRight(TransactionDate,6) + PadLeft(ABARateBlank,40,' '));

            int Debit2_TotalAmount = 0;
            string Debit2_RecordType;

            string Debit2_BSBNumber;
            string Debit2_BankCheckMark;
            string Debit2_BSBCode;
            string Debit2_RemitterBankAccountNumber;
            string Debit2_BankAccount;
            string Debit2_Space;
            int Debit2_TransactionAmount;
            string Debit2_BankTransDetail;
            string Debit2_BankTransDetail2;
            string Debit2_BankName;

            foreach (DataRow dr in DirectDebitResults.Rows)
            {
                Debit2_BSBNumber = dr["PaymentBankBranch"].ToString();
                Debit2_RemitterBankAccountNumber = dr["PaymentBankAccountNumber"].ToString();

                Debit2_Space = " ";

                Debit2_BankCheckMark = "13";
                // Convert.ToInt32 rounds the cent value to the nearest integer, with halves going
                // to the even neighbour, so 1234.5 becomes 1234 and 1235.5 becomes 1236. It throws
                // OverflowException beyond int range.
                Debit2_TransactionAmount = Convert.ToInt32((Convert.ToDouble(dr["OutstandingBalance"]) * 100));
                // Keeps a running total in cents for the two total fields of the trailer.
                Debit2_TotalAmount = Debit2_TotalAmount + Debit2_TransactionAmount;
                Debit2_BankTransDetail = dr["LastName"].ToString();
                Debit2_BankTransDetail2 = dr["InvoiceNumber"].ToString();
                Debit2_BSBCode = Settings.OriginatorBSB;
                Debit2_BankAccount = Settings.OriginatorAccount;
                Debit2_BankName = Settings.NameOfRemitter;

                string Debit2_Withholding = "";

                // Detail widths are 1, 7, 9, 1, 2, 10, 32, 18, 7, 9, 16 and 8, totalling 120. The
                // record type is the literal 1, and the amount is zero-padded, so 1234 cents
                // becomes 0000001234. Text longer than its width keeps its leftmost characters.
                StreamWriterABADetails.WriteLine(PadLeft(1, 1) + PadLeft(Debit2_BSBNumber, 7) + PadLeft(Debit2_RemitterBankAccountNumber, 9, ' ') + PadLeft(Debit2_Space,1,' ') +  PadRight(Debit2_BankCheckMark, 2) + PadLeft(Debit2_TransactionAmount, 10, '0') + PadRight(Debit2_BankTransDetail, 32, ' ') + PadRight(Debit2_BankTransDetail2, 18, ' ') + PadRight(Debit2_BSBCode, 7) + PadLeft(Debit2_BankAccount, 9, ' ') + PadRight(Debit2_BankName, 16) + PadLeft(Debit2_Withholding, 8, '0'));

            }

            //File total record.

            Debit2_RecordType = "7";

            // This fixed value fills the 7-character field after the record type in the totals
            // line.
            string Debit3_BSB = "999-999";
            string Debit3_Blank = "";
            // The total in cents goes into both the first and third 10-character amount fields,
            // and the empty middle field is padded to ten zeros.
            string Debit3_TotalNetTrans = Debit2_TotalAmount.ToString();
            string Debit3_Blank1 = "";
            string Debit3_TotalNetTrans2 = Debit2_TotalAmount.ToString();
            string Debit3_Spacer = "";
            // The row count is zero-padded to six digits, so 3 rows give 000003.
            string Debit3_Count = DirectDebitResults.Rows.Count.ToString();
            string Debit3_Spaces2 = "";


            // Trailer widths are 1, 7, 12, 10, 10, 10, 24, 6 and 40, totalling 120. The record
            // type comes from Debit2_RecordType, which was set to 7 above.
            StreamWriterABADetails.WriteLine(PadLeft(Debit2_RecordType, 1) + PadLeft(Debit3_BSB, 7) + PadLeft(Debit3_Blank, 12, ' ') + PadLeft(Debit3_TotalNetTrans, 10, '0') + PadLeft(Debit3_Blank1, 10, '0') + PadLeft(Debit3_TotalNetTrans2, 10, '0') + PadRight(Debit3_Spacer, 24, ' ') + PadLeft(Debit3_Count, 6, '0') + PadRight(Debit3_Spaces2, 40, ' '));

            // Closing flushes all three record types to the file.
            StreamWriterABADetails.Close();

        }
        //End of the ABA method

        #region Padding Methods

        public string PadLeft(string Value, int Length)
        {
            // Cuts the value to Length first so the result is exactly Length characters, then
            // left-pads with spaces. For example, ("AB", 4) gives "  AB" and ("ABCDEF", 4) gives
            // "ABCD". A null Value makes LengthVerification throw.
            string strv = Value;
            //Length trimming
            strv = LengthVerification(strv, Length);
            //Padded correctly
            strv = strv.PadLeft(Length);
            return strv;
        }
        public string PadLeft(int Value, int Length)
        {
            // The number's text is cut to Length, then left-padded with zeros, so (7, 3) gives
            // "007".
            string strv = Value.ToString();
            //Length trimming
            strv = LengthVerification(strv, Length);

            strv = strv.PadLeft(Length, '0');

            return strv;
        }

        public string PadLeft(string Value, int Length, char Padder)
        {
            // Works like the two-argument string form but pads with a caller-chosen character, so
            // ("", 8, '0') gives "00000000".
            string strv = Value;
            //Length trimming
            strv = LengthVerification(strv, Length);
            //Padded correctly
            strv = strv.PadLeft(Length, Padder);
            return strv;
        }
        public string PadLeft(int Value, int Length, char Padder)
        {
            // A number wider than Length keeps its leading digits, so (123456, 4, '0') gives
            // "1234".
            string strv = Value.ToString();
            //Length trimming
            strv = LengthVerification(strv, Length);

            strv = strv.PadLeft(Length, Padder);

            return strv;
        }

        public string PadRight(string Value, int Length)
        {
            // Cuts to Length, then right-pads with spaces, so ("AB", 4) gives "AB  ".
            string strv = Value;
            //Length trimming
            strv = LengthVerification(strv, Length);
            //Padded correctly
            strv = strv.PadRight(Length);
            return strv;
        }
        public string PadRight(int Value, int Length)
        {
            // Pads an integer on the right with zeros, so (12, 4) gives "1200".
            string strv = Value.ToString();
            //Length trimming
            strv = LengthVerification(strv, Length);

            strv = strv.PadRight(Length,'0');
            return strv;
        }

        public string PadRight(string Value, int Length, char Padder)
        {
            // Right-pads with the given character after cutting to Length, so ("AB", 4, '*') gives
            // "AB**".
            string strv = Value;
            //Length trimming
            strv = LengthVerification(strv, Length);
            //Padded correctly
            strv = strv.PadRight(Length, Padder);
            return strv;
        }
       
        public string PadRight(int Value, int Length, char Padder)
        {
            string strv = Value.ToString();
            //Length trimming
            strv = LengthVerification(strv, Length);

            strv = strv.PadRight(Length, Padder);
            return strv;
        }
        #endregion


        #region lengthVerification
        //Method used to ensure that the length of the name is less than or equal to 20 and don't go over!
        private static string LengthVerification(string test)
        {
            String NameVal2;

            //Verification of length
            if (test.Length > 20)
            {
                NameVal2 = test.Substring(0, 20);
            }
            else
            {
                NameVal2 = test;
            }
            return NameVal2;
        }
        private static string LengthVerification(string test, int length)
        {
            // Returns the first length characters when test is longer, otherwise test unchanged.
            // It never pads, so ("Smith", 20) stays "Smith". A null test throws on the Length
            // read, and a negative length makes Substring throw.
            String NameVal2;

            //Verification of length
            if (test.Length > length)
            {
                NameVal2 = test.Substring(0, length);
            }
            else
            {
                NameVal2 = test;
            }
            return NameVal2;
        }

        #endregion
	}
}
