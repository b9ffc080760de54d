/*
 * Creates the Access database Banks.mdb in a given folder and lays out its tables through the Jet
 * 4.0 provider. CreateDataBase makes the empty file with ADOX and reports success as a bool.
 * FormatDataBase then opens that file and creates the BankDetails and ContractDetails tables, so
 * it must run after the file exists. ContractDetails holds the columns that the contract
 * processing form reads and updates.
 */
using System;
using System.Data.OleDb;

namespace WindowsFormsApplication1
{
    class CreateDatabase
    {
        [STAThread]
        public bool CreateDataBase(string directory)
        {

            try
            {
                // Create Access Database file using ADOX
                //**************************************
                ADOX.CatalogClass cat = new ADOX.CatalogClass();

                // The folder is joined to the file name with a backslash, so it should be passed
                // without a trailing one.
                cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + directory + @"\Banks.mdb;Jet OLEDB:Engine Type=5");

                //** ^--Engine Type 5 is Access 2000 Format

                cat = null;
                //****************************************
                return true;
            }
            catch
            {
                // Every exception is swallowed, so the caller learns only that creation failed,
                // not why.
                return false;
            }



        }

        /// <summary>
        /// Has no try block, so a missing file or an existing table throws to the caller. A throw
        /// after the first table leaves BankDetails created without ContractDetails.
        /// </summary>
        public bool FormatDataBase(string directory)
        {
            string sConnect;
            String sDatabase;
            String aQuery;

            OleDbConnection objConnect;
            OleDbCommand objCD;

            sConnect = "Provider=Microsoft.Jet.OLEDB.4.0; " +
                "Data Source=" + directory + @"\Banks.mdb;";



            objConnect = new OleDbConnection(sConnect);
            objConnect.Open();

            // create the tables needed for this program
            // Bank details


            sDatabase = " BankRecordID Counter NOT NULL, " +
                "MYOBRecordID int," +
                "CardIdentification Text," +
                "CustomerName Text," +
                "Bank text(2)," +
                "Branch text(4)," +
                "Account text(7)," +
                "Suffix text(3)," +
                "CompanyParticulars Text(20)," +
                "CompanyCode Text(20)," +
                "CompanyReference Text(20)," +
                "CustomerParticulars Text(20)," +
                "CustomerCode Text(20)," +
                "CustomerReference Text(20)," +
                "AccountName Text(20)," +
                "IsActive YesNo," +
                "Primary Key(BankRecordID)";
            // Counter makes BankRecordID an auto-numbering key, and the Text lengths cap each
            // stored part; for example, Bank holds at most 2 characters.
            objCD = new OleDbCommand();
            objCD.Connection = objConnect;
            aQuery = "CREATE TABLE BankDetails(" + sDatabase + ")";
            objCD.CommandText = aQuery;

            objCD.ExecuteNonQuery();
            // Closing through the command's connection closes objConnect before a fresh connection
            // is opened for the second table.
            objCD.Connection.Close();

            //   ****************************************
            // Contract Details Table
            //   ****************************************
            sConnect = "Provider=Microsoft.Jet.OLEDB.4.0; " +
                "Data Source=" + directory + @"\Banks.mdb;";



            objConnect = new OleDbConnection(sConnect);
            objConnect.Open();


            // FrequencyID text(2) fits two-character codes such as 3W, and ScheduleID text(1) fits
            // the one-letter schedule codes.
            sDatabase = " ContractID Counter NOT NULL, " +
            "MYOBRecordID int," +
            "ContractName text," +
            "dollarvalue currency," +
            "CustomerComment text," +
            "BusinessComment text," +
            "CardIdentification Text," +
            "CustomerName Text," +
            "FrequencyID text(2)," +
            "StartingOn Date," +
            "NextDue Date," +
            "ScheduleID text(1)," +
            "LastProcessed Date," +
            "PerformTimes int," +
            "RemainingTime int," +
            "PaymentMethod text(1)," +
            "EndDate date, " +
            " Primary Key(ContractID)";

            OleDbCommand objCDContract = new OleDbCommand();
            objCDContract.Connection = objConnect;
            aQuery = "CREATE TABLE ContractDetails(" + sDatabase + ")";
            objCDContract.CommandText = aQuery;


            objCDContract.ExecuteNonQuery();
            objCDContract.Connection.Close();
            return true;



        }


    }
}
