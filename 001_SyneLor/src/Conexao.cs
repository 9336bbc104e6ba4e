namespace SyneLor
{
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    /// <summary>
    /// Acesso ao banco configurado em Program.Banco para os formularios de salvar e editar Dashboard.
    /// </summary>
    internal static class Conexao
    {
        /// <summary>
        /// Executa o comando com os valores como parametros. Os marcadores {0}, {1}... do sql viram
        /// parametros com ":" nos clientes Oracle e "@" no SQL Server.
        /// </summary>
        /// <param name="sql">Comando com os marcadores dos parametros.</param>
        /// <param name="escalar">Verdadeiro para devolver a primeira coluna da primeira linha.</param>
        /// <param name="valores">Valores dos parametros, na ordem dos marcadores.</param>
        /// <returns>O valor lido ou o numero de linhas afetadas.</returns>
        public static object Executar(string sql, bool escalar, params object[] valores)
        {
            IDbConnection cnn;
            if (Program.Banco == "ORACLE")
            {
                cnn = new Oracle.DataAccess.Client.OracleConnection(Program.DataBase);
            }
            else if (Program.Banco == "ORACLEMANAGED")
            {
                cnn = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase);
            }
            else
            {
                cnn = new SqlConnection(Program.DataBase);
            }

            using (cnn)
            {
                cnn.Open();
                IDbCommand cmd = cnn.CreateCommand();
                string prefixo = Program.Banco == "SQL" ? "@" : ":";
                cmd.CommandText = string.Format(sql, valores.Select((v, i) => prefixo + "p" + i).ToArray());
                for (int i = 0; i < valores.Length; i++)
                {
                    IDbDataParameter parametro = cmd.CreateParameter();
                    parametro.ParameterName = "p" + i;
                    parametro.Value = valores[i];
                    cmd.Parameters.Add(parametro);
                }

                return escalar ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }
    }
}
