/*
 * Keeps user session records in the BISESSAOUSUARIO table, where each row pairs a session number
 * with a user id. CreateUserSession inserts a new row, then calls DeleteUserSession to drop the
 * user's earlier sessions and GetUserLastSession to read back the new number. The caller gets that
 * number as a string. Each method opens its own connection from the inherited database helper and
 * writes its placeholders with database.ParameterPrefix.
 */
using System;
using System.Web;
using System.Data;

using TorvoLio.Models;
using TorvoLio.Managers;

namespace TorvoLio.Repositories
{
    public class SessaoRepository : DataWorker
    {

        /// <summary>
        /// Returns the user's highest session number as a string. MAX yields one row even when
        /// nothing matches, and that row's DBNull converts to an empty string, so null comes back
        /// only if no row is read.
        /// </summary>
        public static string GetUserLastSession(Usuario u)
        {
            string retorno = null;

            using (IDbConnection conexao = database.CreateOpenConnection())
            {
                string cmd = string.Format(
                    "SELECT MAX(IDSESSAO) AS IDSESSAO " +
                    "FROM BISESSAOUSUARIO " +
                    "WHERE IDUSUARIO = {0}IDUSUARIO",
                    database.ParameterPrefix);

                using (IDbCommand cmdObj = database.CreateCommand(cmd, conexao))
                {
                    cmdObj.Parameters.Add(database.CreateParameter("IDUSUARIO", u.Id));
                    using (IDataReader rd = cmdObj.ExecuteReader())
                    {

                        if (rd.Read())
                        {
                            retorno = Convert.ToString(rd["IDSESSAO"]);
                        }
                    }
                }
                conexao.Close();
            }

            return retorno;
        }

        public static string CreateUserSession(Usuario u)
        {
            string retorno = null;

            using (IDbConnection conexao = database.CreateOpenConnection())
            {
                // The new id is one more than the largest in the whole table, not just this
                // user's. COALESCE gives 1 when the table is empty and MAX returns NULL.
                string cmd = string.Format(
                    "INSERT INTO BISESSAOUSUARIO " +
                    "  ( " +
                    "    IDSESSAO, " +
                    "    IDUSUARIO " +
                    "  ) " +
                    "  VALUES " +
                    "  ( " +
                    "    COALESCE( " +
                    "    (SELECT MAX(IDSESSAO) + 1 FROM BISESSAOUSUARIO " +
                    "    ), 1 ) , " +
                    "    {0}IDUSUARIO " +
                    "  )",
                    database.ParameterPrefix
                );

                using (IDbCommand cmdObj = database.CreateCommand(cmd, conexao))
                {
                    cmdObj.Parameters.Add(database.CreateParameter("IDUSUARIO", u.Id));

                    if (cmdObj.ExecuteNonQuery() > 0)
                    {
                        // Older sessions are cleared only after the insert succeeds. With
                        // u.IdSessao of 5 and a new row of 8, this user's rows numbered 5 or less
                        // are deleted, and 8 is then read back as the result.
                        if(u.IdSessao != string.Empty)
                        {
                            DeleteUserSession(u);
                        }

                        retorno = GetUserLastSession(u);
                    }
                }
                conexao.Close();
            }

            return retorno;
        }

        /// <summary>
        /// Removes every session of the user up to and including u.IdSessao, keeping any newer
        /// ones.
        /// </summary>
        public static void DeleteUserSession(Usuario u)
        {

            using (IDbConnection conexao = database.CreateOpenConnection())
            {
                string cmd = string.Format(
                    "DELETE FROM " +
                    " BISESSAOUSUARIO WHERE IDUSUARIO = " +
                    " {0}IDUSUARIO AND " +
                    "  IDSESSAO " +
                    " <= {0}IDSESSAO",
                    database.ParameterPrefix);

                using (IDbCommand cmdObj = database.CreateCommand(cmd, conexao))
                {
                    cmdObj.Parameters.Add(database.CreateParameter("IDUSUARIO", u.Id));
                    cmdObj.Parameters.Add(database.CreateParameter("IDSESSAO", u.IdSessao));
                    cmdObj.ExecuteNonQuery();
                }
                conexao.Close();
            }
        }

        /// <summary>
        /// Removes the session with this id, whichever user it belongs to.
        /// </summary>
        public static void Delete(string idSessao)
        {

            using (IDbConnection conexao = database.CreateOpenConnection())
            {
                string cmd = string.Format(
                    "DELETE FROM " +
                    " BISESSAOUSUARIO WHERE IDSESSAO = " +
                    "{0}IDSESSAO",
                    database.ParameterPrefix);

                using (IDbCommand cmdObj = database.CreateCommand(cmd, conexao))
                {
                    cmdObj.Parameters.Add(database.CreateParameter("IDSESSAO", idSessao));
                    cmdObj.ExecuteNonQuery();
                }
                conexao.Close();
            }
        }
    }
}
