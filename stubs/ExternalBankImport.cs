// Stand-in for the outside ExternalBankImport library (the bank import DLL): it returns the
// BankDetails rows of Banks.mdb beside the program, read through the OleDb stand-in.
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace ExternalBankImport
{
    public class Class1
    {
        public DataTable ReturnBankTable()
        {
            DataTable bankTable = new DataTable();
            string folder = Path.GetDirectoryName(Application.ExecutablePath);
            OleDbConnection connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Path.Combine(folder, "Banks.mdb"));
            connection.Open();
            new OleDbDataAdapter("SELECT * FROM BankDetails", connection).Fill(bankTable);
            connection.Close();
            return bankTable;
        }
    }
}
