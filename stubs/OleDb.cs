// Stand-in for System.Data.OleDb and the Jet 4.0 provider, which Mono does not implement (even
// "new OleDbConnection()" throws there). The local Access file named by "Data Source=" is kept as
// an SQLite database through Mono.Data.Sqlite. Parameters bind by position as OLE DB does, and
// Jet's Counter column type becomes an auto-numbered integer key.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Date = 7
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner = new SqliteConnection();
        private string connectionString = "";

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                Inner.ConnectionString = "Data Source=" + FilePath(connectionString) + ";Version=3";
            }
        }

        /// <summary>The file that "Data Source=" names, with backslashes turned to '/'.</summary>
        internal static string FilePath(string connectionString)
        {
            Match file = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            return file.Success ? file.Groups[1].Value.Trim().Replace('\\', '/') : "";
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, null);
            Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
        }

        public OleDbCommand(string commandText, OleDbConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Every placeholder outside quotes (? or @name) becomes a positional ?, bound to the
        /// parameters in the order they were added. Jet's Counter type becomes INTEGER, which
        /// SQLite numbers itself when it is the table's single-column primary key.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            StringBuilder sql = new StringBuilder();
            string text = CommandText ?? "";
            char quote = '\0';
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quote != '\0')
                {
                    if (c == quote)
                    {
                        quote = '\0';
                    }
                    sql.Append(c);
                }
                else if (c == '\'' || c == '"')
                {
                    quote = c;
                    sql.Append(c);
                }
                else if (c == '@' || c == '?')
                {
                    while (c == '@' && i + 1 < text.Length && (char.IsLetterOrDigit(text[i + 1]) || text[i + 1] == '_'))
                    {
                        i++;
                    }
                    sql.Append('?');
                }
                else
                {
                    sql.Append(c);
                }
            }
            string converted = Regex.Replace(sql.ToString(), @"\bCounter\b", "INTEGER", RegexOptions.IgnoreCase);
            SqliteCommand command = new SqliteCommand(converted, Connection.Inner);
            foreach (OleDbParameter parameter in parameters)
            {
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value ?? DBNull.Value });
            }
            return command;
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Opens the connection for the query when it is closed, and closes it again after, as
        /// the OLE DB adapter does.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand command = SelectCommand.ToSqlite())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                return adapter.Fill(dataTable);
            }
        }
    }
}
