using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace TorvoLio.Managers
{
    /// <summary>
    /// Banco de dados do programa que usa a biblioteca, lido do seu arquivo de configuracao: Banco
    /// ("ORACLE", "ORACLEMANAGED" ou "SQL") e DataBase (a string de conexao).
    /// </summary>
    public class Database
    {
        private readonly string banco = ConfigurationManager.AppSettings["Banco"];
        private readonly string connectionString = ConfigurationManager.AppSettings["DataBase"];

        /// <summary>
        /// ":" nos clientes Oracle, "@" no SQL Server.
        /// </summary>
        public string ParameterPrefix
        {
            get { return banco == "SQL" ? "@" : ":"; }
        }

        /// <summary>
        /// Abre uma conexao com o cliente do banco configurado.
        /// </summary>
        public IDbConnection CreateOpenConnection()
        {
            IDbConnection conexao;
            if (banco == "ORACLE")
            {
                conexao = new Oracle.DataAccess.Client.OracleConnection(connectionString);
            }
            else if (banco == "ORACLEMANAGED")
            {
                conexao = new Oracle.ManagedDataAccess.Client.OracleConnection(connectionString);
            }
            else
            {
                conexao = new SqlConnection(connectionString);
            }
            conexao.Open();
            return conexao;
        }

        /// <summary>
        /// Cria o comando sql na conexao.
        /// </summary>
        public IDbCommand CreateCommand(string sql, IDbConnection conexao)
        {
            IDbCommand comando = conexao.CreateCommand();
            comando.CommandText = sql;
            return comando;
        }

        /// <summary>
        /// Cria o parametro do cliente do banco configurado; o nome vai sem o prefixo.
        /// </summary>
        public IDbDataParameter CreateParameter(string name, object value)
        {
            if (banco == "ORACLE")
            {
                return new Oracle.DataAccess.Client.OracleParameter(name, value);
            }
            if (banco == "ORACLEMANAGED")
            {
                return new Oracle.ManagedDataAccess.Client.OracleParameter(name, value);
            }
            return new SqlParameter(ParameterPrefix + name, value);
        }
    }
}
