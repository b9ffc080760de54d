// Stand-in for the ADOX COM library (Microsoft ADO Ext.), which has no Mono build: creating a
// catalog creates the empty database file named by "Data Source=" in the connection string,
// kept as an SQLite file that the OleDb stand-in opens.
using System.IO;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class CatalogClass
    {
        public object Create(string ConnectString)
        {
            string path = System.Data.OleDb.OleDbConnection.FilePath(ConnectString);
            if (File.Exists(path))
            {
                throw new IOException("Database already exists.");
            }
            SqliteConnection.CreateFile(path);
            return null;
        }
    }
}
