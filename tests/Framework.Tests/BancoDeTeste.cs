/*
 * Builds a SQLite database file from BI.sql, at a unique temp path unless a path is given. Every
 * call below opens and closes its own connection.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

/// <summary>A SQLite database made from database/BI.sql, in a file of its own.</summary>
public sealed class BancoDeTeste
{
    public BancoDeTeste(string arquivo = null)
    {
        Arquivo = arquivo ?? Path.Combine(Path.GetTempPath(), "bi-teste-" + Guid.NewGuid().ToString("N") + ".db");
        // Any file already at the path is removed first, so the schema runs on an empty database.
        File.Delete(Arquivo);
        ConnectionString = "Data Source=" + Arquivo;
        Executar(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BI.sql")));
    }

    public string Arquivo { get; }
    public string ConnectionString { get; }

    public void Executar(string sql)
    {
        using (var conexao = new SqliteConnection(ConnectionString))
        {
            conexao.Open();
            new SqliteCommand(sql, conexao).ExecuteNonQuery();
        }
    }

    public DataTable Ler(string sql)
    {
        var tabela = new DataTable();
        using (var conexao = new SqliteConnection(ConnectionString))
        using (var adapter = new SqliteDataAdapter(sql, conexao))
            adapter.Fill(tabela);
        return tabela;
    }

    /// <summary>
    /// Returns the first column of the first row; an empty result throws.
    /// </summary>
    public object Valor(string sql) => Ler(sql).Rows[0][0];
}
