// Stand-in for the Oracle client libraries (Oracle.DataAccess.Client, and with MANAGED defined
// Oracle.ManagedDataAccess.Client): no Oracle server or client runs here. It runs the statements
// on SQLite through Mono.Data.Sqlite; "Data Source=" in the connection string names the SQLite
// file. The Oracle forms the code sends are turned into SQLite: :name parameters, NVL,
// TO_DATE(text, mask), LISTAGG(x, sep) WITHIN GROUP (ORDER BY ...) and the block
// "declare v clob := :p; BEGIN statement; END ;". Readers are buffered, so several stay open on
// one connection, and GetDecimal converts numbers as Oracle's NUMBER does.
#if MANAGED
namespace Oracle.ManagedDataAccess.Client
#else
namespace Oracle.DataAccess.Client
#endif
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public enum OracleDbType { Clob, Varchar2, Int32, Decimal, Date }

    public class OracleConnection : IDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
            var parts = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Sqlite = new SqliteConnection("Data Source=" + parts["Data Source"]);
        }

        public string ConnectionString { get; set; }
        public ConnectionState State => Sqlite.State;
        public void Open() => Sqlite.Open();
        public void Close() => Sqlite.Close();
        public void Dispose() => Sqlite.Dispose();
        int IDbConnection.ConnectionTimeout => 0;
        string IDbConnection.Database => string.Empty;
        IDbTransaction IDbConnection.BeginTransaction() => throw new NotSupportedException();
        IDbTransaction IDbConnection.BeginTransaction(IsolationLevel il) => throw new NotSupportedException();
        void IDbConnection.ChangeDatabase(string databaseName) => throw new NotSupportedException();
        IDbCommand IDbConnection.CreateCommand() => new OracleCommand(string.Empty, this);
    }

    public class OracleParameter : IDbDataParameter
    {
        public OracleParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public bool IsNullable => true;
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public int Size { get; set; }
    }

    public class OracleParameterCollection : List<OracleParameter>, IDataParameterCollection
    {
        public OracleParameter Add(string name, object value)
        {
            var parameter = new OracleParameter(name, value);
            Add(parameter);
            return parameter;
        }

        public OracleParameter Add(string name, OracleDbType type) => Add(name, (object)null);

        object IDataParameterCollection.this[string name]
        {
            get => Find(p => p.ParameterName == name);
            set => this[IndexOf(name)] = (OracleParameter)value;
        }

        public bool Contains(string name) => IndexOf(name) >= 0;
        public int IndexOf(string name) => FindIndex(p => p.ParameterName == name);
        public void RemoveAt(string name) => RemoveAt(IndexOf(name));
    }

    public class OracleCommand : IDbCommand
    {
        private static readonly Regex Bloco = new Regex(@"^\s*declare\s+(\w+)\s+\w+\s*:=\s*:(\w+)\s*;\s*BEGIN\s+(.*?);?\s*END\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex ToDate = new Regex(@"TO_DATE\s*\(\s*'([^']*)'\s*,\s*'([^']*)'\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex ListAgg = new Regex(@"LISTAGG\s*\(\s*([^,]+?)\s*,\s*('[^']*')\s*\)\s*WITHIN\s+GROUP\s*\(\s*ORDER\s+BY[^)]*\)", RegexOptions.IgnoreCase);

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OracleConnection Connection { get; set; }
        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();
        public int CommandTimeout { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public UpdateRowSource UpdatedRowSource { get; set; }

        IDbConnection IDbCommand.Connection { get => Connection; set => Connection = (OracleConnection)value; }
        IDataParameterCollection IDbCommand.Parameters => Parameters;
        IDbTransaction IDbCommand.Transaction { get; set; }
        IDbDataParameter IDbCommand.CreateParameter() => new OracleParameter(null, null);
        IDataReader IDbCommand.ExecuteReader() => Buffer();
        IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior) => Buffer();
        public void Cancel() { }
        public void Prepare() { }
        public void Dispose() { }

        public OracleDataReader ExecuteReader() => new OracleDataReader(Buffer());

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ComandoSqlite()) return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ComandoSqlite()) return command.ExecuteScalar();
        }

        internal DataTableReader Buffer()
        {
            var table = new DataTable();
            using (SqliteCommand command = ComandoSqlite())
            using (var adapter = new SqliteDataAdapter(command)) adapter.Fill(table);
            return table.CreateDataReader();
        }

        private SqliteCommand ComandoSqlite()
        {
            var command = new SqliteCommand(Traduzir(CommandText), Connection.Sqlite);
            foreach (OracleParameter parameter in Parameters)
                command.Parameters.Add(new SqliteParameter("@" + parameter.ParameterName.TrimStart(':'), parameter.Value ?? DBNull.Value));
            return command;
        }

        /// <summary>Turns the Oracle forms that the code sends into SQLite.</summary>
        private static string Traduzir(string sql)
        {
            Match bloco = Bloco.Match(sql);
            if (bloco.Success)
                sql = ForaDeTextos(bloco.Groups[3].Value, s => Regex.Replace(s, @"\b" + bloco.Groups[1].Value + @"\b", ":" + bloco.Groups[2].Value, RegexOptions.IgnoreCase));
            sql = ToDate.Replace(sql, m => "'" + DateTime.ParseExact(m.Groups[1].Value, Mascara(m.Groups[2].Value), CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
            sql = ListAgg.Replace(sql, "GROUP_CONCAT($1, $2)");
            return ForaDeTextos(sql, s => Regex.Replace(Regex.Replace(s, @"\bNVL\s*\(", "IFNULL(", RegexOptions.IgnoreCase), @":(\w+)", "@$1"));
        }

        /// <summary>Applies a change to the SQL outside its quoted texts.</summary>
        private static string ForaDeTextos(string sql, Func<string, string> change)
        {
            string[] pieces = sql.Split('\'');
            var result = new StringBuilder();
            for (int i = 0; i < pieces.Length; i++)
                result.Append(i > 0 ? "'" : "").Append(i % 2 == 0 ? change(pieces[i]) : pieces[i]);
            return result.ToString();
        }

        /// <summary>Oracle's date mask as a .NET format: dd/mm/yyyy hh24:mi:ss gives dd/MM/yyyy HH:mm:ss.</summary>
        private static string Mascara(string mask) =>
            mask.ToLowerInvariant().Replace("mm", "MM").Replace("hh24", "HH").Replace("mi", "mm");
    }

    public class OracleDataReader
    {
        private readonly DataTableReader reader;

        internal OracleDataReader(DataTableReader reader)
        {
            this.reader = reader;
        }

        public bool Read() => reader.Read();
        public string GetString(int i) => reader.GetString(i);
        public decimal GetDecimal(int i) => Convert.ToDecimal(reader.GetValue(i), CultureInfo.InvariantCulture);
    }

    public class OracleDataAdapter
    {
        private readonly OracleCommand command;

        public OracleDataAdapter(OracleCommand command)
        {
            this.command = command;
        }

        public int Fill(DataTable table)
        {
            int rows = table.Rows.Count;
            table.Load(command.Buffer());
            return table.Rows.Count - rows;
        }
    }
}
