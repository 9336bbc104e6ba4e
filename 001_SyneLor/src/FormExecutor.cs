/*
 * Runs the actions of one BIAGENDAMENTOS record at construction time, then closes the form. The
 * constructor reads the record's rows, runs each row's optional condition command, and when that
 * yields "1" performs one of three actions chosen by IDTIPOACAO. Type 1 mails the linked
 * dashboards as PDFs. Type 2 runs a stored command. Type 3 runs a command and mails once per
 * result row. Every database step has three variants chosen by Program.Banco: unmanaged Oracle,
 * managed Oracle or SqlClient. Dashboard parameters pass through the NomeParametro and
 * ConteudoParametro fields, which are filled before a dashboard is loaded and then read by
 * dashboardViewer1_CustomParameters; outcomes are written to BIAGENDAMENTOSLOGS as SUCESSO or
 * FALHA.
 */
using DevExpress.DashboardCommon;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using Oracle.DataAccess.Client;

namespace SyneLor
{
    /// <summary>
    /// A WinForms form that hosts one DashboardViewer. All work happens inside the constructor,
    /// which loads dashboards into the viewer only to export them to PDF files, and the form closes
    /// itself when that work ends. Apart from Dispose and the designer setup, the only other member
    /// is the CustomParameters handler, which feeds the parameter slots into each dashboard.
    /// </summary>
    public class FormExecutor : XtraForm
    {
        /// <summary>
        /// Row counter for the parameter slots, used only by the two Oracle branches of action type
        /// 3; every other branch counts with a local c instead. It is reset to 0 before each
        /// parameter table is walked, so its value between dashboards carries no meaning.
        /// </summary>
        int conta;
        /// <summary>
        /// Running number appended to every exported PDF name. It starts at 0 and is incremented
        /// before each export, so the first file gets 1. It is never reset while the form lives, so
        /// exporting the same dashboard or item twice in one run still gives two distinct file
        /// names.
        /// </summary>
        private int chave;

        /// <summary>
        /// Ten slots for dashboard parameter names, filled in the row order returned by the
        /// BIDASHBOARDSXPARAMETROS query: the first row goes to slot 1 and the tenth row to slot
        /// 10. A slot keeps its value until a later parameter row overwrites it, and
        /// dashboardViewer1_CustomParameters looks each of these names up among the viewer's
        /// parameters.
        /// </summary>
        private string NomeParametro1 = "";
        private string NomeParametro2 = "";
        private string NomeParametro3 = "";
        private string NomeParametro4 = "";
        private string NomeParametro5 = "";
        private string NomeParametro6 = "";
        private string NomeParametro7 = "";
        private string NomeParametro8 = "";
        private string NomeParametro9 = "";
        private string NomeParametro10 = "";

        /// <summary>
        /// Parameter values paired by index with the NomeParametro slots and always stored as text.
        /// In action type 3, a value equal to #PARAMETROn# for its own n, compared after ToUpper,
        /// is replaced by column PARAMETROn of the current command result row before the dashboard
        /// is loaded.
        /// </summary>
        private string ConteudoParametro1 = "";
        private string ConteudoParametro2 = "";
        private string ConteudoParametro3 = "";
        private string ConteudoParametro4 = "";
        private string ConteudoParametro5 = "";
        private string ConteudoParametro6 = "";
        private string ConteudoParametro7 = "";
        private string ConteudoParametro8 = "";
        private string ConteudoParametro9 = "";
        private string ConteudoParametro10 = "";

        /// <summary>
        /// Text result of the current row's condition command. Only the exact string "1" lets the
        /// row's action run. The field starts as "1" and is set back to "1" for every row that has
        /// no condition.
        /// </summary>
        private string Condicao = "1";

        /// <summary>
        /// Performs the whole job for the BIAGENDAMENTOS record whose IDAGENDAMENTO equals id:
        /// reads its rows, evaluates their conditions, runs each row's action, logs the outcome and
        /// finally calls Close. Because id is an int concatenated into the SQL text, it appears in
        /// the query as a plain number, for example WHERE B.IDAGENDAMENTO = 12.
        /// </summary>
        public FormExecutor(int id)
        {
            // InitializeComponent creates dashboardViewer1 and attaches its CustomParameters
            // handler, so it has to run before anything below loads or exports a dashboard.
            InitializeComponent();

            // Método que executa os agendamentos 
            DataTable dt = new DataTable();
            // dt2 is shared by every dashboard of every row. Each parameter query appends to it,
            // and each branch clears it right after its rows are copied into the slots, so the
            // next Fill starts from an empty table.
            DataTable dt2 = new DataTable();

            /*** Selecionando os agendamentos na tabela BIAGENDAMENTOS ***/
            if (Program.Banco == "ORACLE")
                using (OracleConnection connection = new OracleConnection(Program.DataBase))
                {
                    connection.Open();

                    // Returns one row per group of title, description, action type, record id,
                    // condition command and IDAGENDAMENTOACAOEMAIL, with the linked dashboard ids
                    // joined by LISTAGG in ascending order, for example "3;7". The CASE columns
                    // return '' for the mail fields unless IDTIPOACAO is 1 or 3, and for COMANDO
                    // unless it is 2 or 3; ToString on that value later gives empty text. The LEFT
                    // JOINs keep a record that has no mail, attachment or command rows.
                    OracleCommand command = new OracleCommand(@" SELECT B.DESCRICAOTITULO,
	                                                                        B.DESCRICAOINFORMACAO,
	                                                                        B.IDTIPOACAO,
	                                                                        B.IDAGENDAMENTO,
	                                                                        A.COMANDOCONDICAO,
	                                                                        E.IDAGENDAMENTOACAOEMAIL,
	                                                                        LISTAGG(E.IDDASHBOARD, ';')WITHIN GROUP(ORDER BY E.IDDASHBOARD) IDDASHBOARD,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILPARA
			                                                                    ELSE	''
			                                                                END AS EMAILPARA,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILCC
			                                                                    ELSE	''
			                                                                END AS EMAILCC,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILCCO
			                                                                    ELSE	''
			                                                                END AS EMAILCCO,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILASSUNTO
			                                                                    ELSE	''
			                                                                END AS EMAILASSUNTO,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILCORPO
			                                                                    ELSE	''
			                                                                END AS EMAILCORPO,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (2,3)
			                                                                    THEN	F.COMANDO
			                                                                    ELSE	''
			                                                                END AS COMANDO
                                                                        FROM	BIAGENDAMENTOSXDISPAROS A
	                                                                    INNER JOIN	BIAGENDAMENTOS B
	                                                                    ON	B.IDDISPARO = A.IDDISPARO
	                                                                    LEFT JOIN	BIAGENDAMENTOACAOEMAIL D
	                                                                    ON	D.IDAGENDAMENTO = B.IDAGENDAMENTO
	                                                                    LEFT JOIN	BIANEXOSXDASHBOARDS E
	                                                                    ON	E.IDAGENDAMENTOACAOEMAIL = D.IDAGENDAMENTOACAOEMAIL
	                                                                    LEFT JOIN	BIAGENDAMENTOACAOPROCESSO F
	                                                                    ON	F.IDAGENDAMENTO = B.IDAGENDAMENTO
	                                                                    WHERE	B.IDAGENDAMENTO = " + id + @"
	                                                                    GROUP BY B.DESCRICAOTITULO, 
		                                                                         B.DESCRICAOINFORMACAO, 
		                                                                         B.IDTIPOACAO, 
		                                                                         B.IDAGENDAMENTO, 
		                                                                         A.COMANDOCONDICAO, 
		                                                                         E.IDAGENDAMENTOACAOEMAIL,
                                                                                 EMAILPARA,
	                                                                             EMAILCC,
	                                                                             EMAILCCO,
	                                                                             EMAILASSUNTO,
	                                                                             EMAILCORPO,
	                                                                             COMANDO", connection);

                    command.ExecuteReader();

                    OracleDataAdapter sda = new OracleDataAdapter(command);
                    // Fill copies the result into dt. A record with no matching
                    // BIAGENDAMENTOSXDISPAROS row through IDDISPARO gives an empty dt, and then
                    // the loop below does nothing before Close.
                    sda.Fill(dt);

                    connection.Close();
                }
            else if (Program.Banco == "ORACLEMANAGED")
                using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                {
                    // Same query and steps as the ORACLE branch, written with the
                    // Oracle.ManagedDataAccess.Client types; this branch runs when Program.Banco
                    // is "ORACLEMANAGED".
                    connection.Open();

                    Oracle.ManagedDataAccess.Client.OracleCommand command = new Oracle.ManagedDataAccess.Client.OracleCommand(@" SELECT B.DESCRICAOTITULO,
	                                                                        B.DESCRICAOINFORMACAO,
	                                                                        B.IDTIPOACAO,
	                                                                        B.IDAGENDAMENTO,
	                                                                        A.COMANDOCONDICAO,
	                                                                        E.IDAGENDAMENTOACAOEMAIL,
	                                                                        LISTAGG(E.IDDASHBOARD, ';')WITHIN GROUP(ORDER BY E.IDDASHBOARD) IDDASHBOARD,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILPARA
			                                                                    ELSE	''
			                                                                END AS EMAILPARA,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILCC
			                                                                    ELSE	''
			                                                                END AS EMAILCC,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILCCO
			                                                                    ELSE	''
			                                                                END AS EMAILCCO,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILASSUNTO
			                                                                    ELSE	''
			                                                                END AS EMAILASSUNTO,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (1,3)
			                                                                    THEN	D.EMAILCORPO
			                                                                    ELSE	''
			                                                                END AS EMAILCORPO,
			                                                                CASE
			                                                                    WHEN	B.IDTIPOACAO IN (2,3)
			                                                                    THEN	F.COMANDO
			                                                                    ELSE	''
			                                                                END AS COMANDO
                                                                        FROM	BIAGENDAMENTOSXDISPAROS A
	                                                                    INNER JOIN	BIAGENDAMENTOS B
	                                                                    ON	B.IDDISPARO = A.IDDISPARO
	                                                                    LEFT JOIN	BIAGENDAMENTOACAOEMAIL D
	                                                                    ON	D.IDAGENDAMENTO = B.IDAGENDAMENTO
	                                                                    LEFT JOIN	BIANEXOSXDASHBOARDS E
	                                                                    ON	E.IDAGENDAMENTOACAOEMAIL = D.IDAGENDAMENTOACAOEMAIL
	                                                                    LEFT JOIN	BIAGENDAMENTOACAOPROCESSO F
	                                                                    ON	F.IDAGENDAMENTO = B.IDAGENDAMENTO
	                                                                    WHERE	B.IDAGENDAMENTO = " + id + @"
	                                                                    GROUP BY B.DESCRICAOTITULO, 
		                                                                         B.DESCRICAOINFORMACAO, 
		                                                                         B.IDTIPOACAO, 
		                                                                         B.IDAGENDAMENTO, 
		                                                                         A.COMANDOCONDICAO, 
		                                                                         E.IDAGENDAMENTOACAOEMAIL,
                                                                                 EMAILPARA,
	                                                                             EMAILCC,
	                                                                             EMAILCCO,
	                                                                             EMAILASSUNTO,
	                                                                             EMAILCORPO,
	                                                                             COMANDO", connection);

                    command.ExecuteReader();

                    Oracle.ManagedDataAccess.Client.OracleDataAdapter sda = new Oracle.ManagedDataAccess.Client.OracleDataAdapter(command);
                    sda.Fill(dt);

                    connection.Close();
                }
            else if (Program.Banco == "SQL")
                using (SqlConnection connection = new SqlConnection(Program.DataBase))
                {
                    connection.Open();

                    // SQL Server form of the same query. Instead of LISTAGG, a correlated FOR XML
                    // PATH('') subquery appends ';' after every id, so dashboards 3 and 7 give
                    // "3;7;" with a trailing separator, and coalesce turns an empty list into ''.
                    // The dashboard loops below strip that last character only in their SQL
                    // branches.
                    SqlCommand command = new SqlCommand(@" select b.descricaotitulo, b.descricaoinformacao, b.idtipoacao, b.idagendamento, a.comandocondicao, e.idagendamentoacaoemail, coalesce((select cast(o.iddashboard as varchar(10)) + ';' as[text()] from bianexosxdashboards as o where o.idagendamentoacaoemail  = e.idagendamentoacaoemail order by o.iddashboard for xml path(''), type).value('.[1]', 'varchar(max)'), '') as iddashboard, case when b.idtipoacao in (1,3) then d.emailpara else '' end as emailpara, case when b.idtipoacao in (1,3) then d.emailcc else '' end as emailcc, case when b.idtipoacao in (1,3) then d.emailcco else '' end as emailcco, case when b.idtipoacao in (1,3) then d.emailassunto else '' end as emailassunto, case when b.idtipoacao in (1,3) then d.emailcorpo else '' end as emailcorpo, case when b.idtipoacao in (2,3) then f.comando else ''end as comando from biagendamentosxdisparos a inner join biagendamentos b on b.iddisparo = a.iddisparo left join biagendamentoacaoemail d on d.idagendamento = b.idagendamento left join bianexosxdashboards e on e.idagendamentoacaoemail = d.idagendamentoacaoemail left join biagendamentoacaoprocesso f on f.idagendamento       = b.idagendamento WHERE b.idagendamento = " + id + @" group by b.descricaotitulo, b.descricaoinformacao, b.idtipoacao, b.idagendamento, a.comandocondicao, e.idagendamentoacaoemail, emailpara, emailcc, emailcco, emailassunto, emailcorpo, comando", connection);

                    command.ExecuteScalar();

                    SqlDataAdapter sda = new SqlDataAdapter(command);
                    // dt receives lower-case column names here, but lookups such as
                    // dr["IDTIPOACAO"] still find them, because DataTable column lookup by name
                    // falls back to a case-insensitive match when no exact-case column exists.
                    sda.Fill(dt);

                    connection.Close();
                }


            // One pass per result row, each with its own condition and action. The fields
            // Condicao, chave and the parameter slots carry their values over from one row to the
            // next.
            foreach (DataRow dr in dt.Rows)
            {
                // A condition that is empty or only blanks counts as "no condition". Any other
                // text is run as a command.
                if (dr["COMANDOCONDICAO"].ToString().Trim() != "")
                {
                    // The condition command runs on a fresh connection of the configured kind. If
                    // Program.Banco matches none of the three names, no command runs and Condicao
                    // keeps whatever value it already had.
                    if (Program.Banco == "ORACLE")
                        using (OracleConnection connection = new OracleConnection(Program.DataBase))
                        {
                            connection.Open();

                            OracleCommand command = new OracleCommand(dr["COMANDOCONDICAO"].ToString(), connection);
                            // ExecuteScalar returns the first column of the first row, or null when
                            // there is no row. That value must print as "1" for the action to run.
                            Condicao = Convert.ToString(command.ExecuteScalar());

                            connection.Close();
                        }
                    else if (Program.Banco == "ORACLEMANAGED")
                        using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                        {
                            connection.Open();

                            Oracle.ManagedDataAccess.Client.OracleCommand command = new Oracle.ManagedDataAccess.Client.OracleCommand(dr["COMANDOCONDICAO"].ToString(), connection);
                            // Convert.ToString turns whatever scalar comes back into text, and
                            // that text must be exactly "1" to pass the check below; a text value
                            // of '1 ' with a trailing blank, for example, does not pass.
                            Condicao = Convert.ToString(command.ExecuteScalar());

                            connection.Close();
                        }
                    else if (Program.Banco == "SQL")
                        using (SqlConnection connection = new SqlConnection(Program.DataBase))
                        {
                            connection.Open();

                            SqlCommand command = new SqlCommand(dr["COMANDOCONDICAO"].ToString(), connection);
                            // SqlClient variant of the same check. A SELECT that returns no row
                            // leaves Condicao as "", so the row is skipped without writing any log
                            // entry.
                            Condicao = Convert.ToString(command.ExecuteScalar());

                            connection.Close();
                        }
                }
                else
                {
                    // This reset is needed because Condicao is a field: without it, a row with no
                    // condition would inherit the result of an earlier row's condition command.
                    Condicao = "1";
                }

                // When the condition fails, the row produces neither an action nor a
                // BIAGENDAMENTOSLOGS entry. The action is chosen by comparing IDTIPOACAO as text,
                // and a value other than "1", "2" or "3" does nothing.
                if (Condicao == "1")
                {
                    string dataDisparo, dataFim;
                    // Start and end times are kept as DateTime.Now.ToString() text, whose layout
                    // follows the current culture, and they are concatenated into the log INSERTs.
                    // The Oracle inserts parse them with TO_DATE and the mask dd/mm/yyyy
                    // hh24:mi:ss, and the SQL Server inserts use CONVERT with style 104, so the
                    // machine's date format has to fit those conversions.
                    dataDisparo = DateTime.Now.ToString();
                    dataFim = "";

                    /*** Se o Tipo for igual a ENVIO EMAIL (1) ***/
                    if (dr["IDTIPOACAO"].ToString() == "1")
                    {
                        // Everything in action type 1 sits in a single try: the dashboard export,
                        // building the mail, sending it and the SUCESSO log. The first exception
                        // skips the remaining steps and lands in the catch, which writes a FALHA
                        // row carrying ex.Message.
                        try
                        {
                            // One message per row. Every exported PDF of every linked dashboard is
                            // attached to it before sending, so a row without dashboards sends the
                            // mail with no attachment.
                            MailMessage message = new MailMessage();

                            // Splitting an empty string yields an array that holds one empty
                            // string. The dashboard != "" test below skips that entry, so this
                            // default list exports nothing.
                            string[] dashboards = "".Split(',');
                            // The Trim test also protects the SQL branch below, whose
                            // Remove(Length - 1) would throw on an empty string.
                            if (dr["IDDASHBOARD"].ToString().Trim() != "")
                            {
                                if (Program.Banco == "ORACLE")
                                {
                                    // LISTAGG output such as "3;7" splits directly into "3" and
                                    // "7".
                                    dashboards = dr["IDDASHBOARD"].ToString().Split(';');
                                }
                                else if (Program.Banco == "ORACLEMANAGED")
                                    {
                                    dashboards = dr["IDDASHBOARD"].ToString().Split(';');
                                }
                                else if (Program.Banco == "SQL")
                                {
                                    // Drops the trailing ';' of the FOR XML list before splitting:
                                    // "3;7;" becomes "3;7", which then splits into "3" and "7".
                                    dashboards = dr["IDDASHBOARD"].ToString().Remove(dr["IDDASHBOARD"].ToString().Length - 1).Split(';');
                                }

                                // Each dashboard id is handled on its own connection. Its layout
                                // text, its ITEMPORANEXO setting and its parameters are read, and
                                // then the dashboard is exported and attached to the message.
                                foreach (string dashboard in dashboards)
                                {
                                    if (dashboard != "")
                                    {
                                        if (Program.Banco == "ORACLE")
                                            using (OracleConnection connection = new OracleConnection(Program.DataBase))
                                            {
                                                connection.Open();

                                                // dataDisparo is taken again for each dashboard, so
                                                // the start time logged for the row is the moment
                                                // the last dashboard in the list began.
                                                dataDisparo = DateTime.Now.ToString();

                                                // The id string from the split list goes into the
                                                // SQL text as it is, so it has to be a plain number
                                                // such as "7".
                                                OracleCommand command = new OracleCommand(@"SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + dashboard, connection);
                                                OracleDataReader oraReader = command.ExecuteReader();

                                                oraReader.Read();
                                                // Read moves to the first row, and GetString(0)
                                                // takes ARQUIVO as text. That text is encoded as
                                                // UTF-8 into a MemoryStream that LoadDashboard reads
                                                // further down. If no row exists for the id,
                                                // GetString throws and the catch logs FALHA.
                                                MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(oraReader.GetString(0)));

                                                command.CommandText = " ";
                                                // ITEMPORANEXO is read from the BIANEXOSXDASHBOARDS
                                                // row that links this dashboard to the current
                                                // IDAGENDAMENTOACAOEMAIL. The same command object is
                                                // reused with new text.
                                                command.CommandText = @" SELECT B.ITEMPORANEXO
	                                                                        FROM	BIDASHBOARDS A
	                                                                        INNER JOIN	BIANEXOSXDASHBOARDS B
	                                                                        ON	A.IDDASHBOARD = B.IDDASHBOARD
	                                                                        AND	B.IDAGENDAMENTOACAOEMAIL = " + dr["IDAGENDAMENTOACAOEMAIL"].ToString() + @"
	                                                                        WHERE A.IDDASHBOARD = " + dashboard;

                                                Boolean flag = false;
                                                OracleDataReader oraReader3 = command.ExecuteReader();
                                                oraReader3.Read();

                                                // flag is true only when ITEMPORANEXO converts to 1.
                                                // In that case each dashboard item is exported as
                                                // its own PDF; any other value exports the whole
                                                // dashboard as a single PDF. A stored 1 gives one
                                                // file per item, while a stored 0 gives one file in
                                                // total.
                                                if (Convert.ToInt32(oraReader3.GetDecimal(0)) == 1)
                                                {
                                                    flag = true;
                                                }

                                                // The parameter name and value pairs for this
                                                // dashboard come from the BIDASHBOARDSXPARAMETROS
                                                // rows attached to the same link row through
                                                // IDANEXODASHBOARD. If there are no such rows, the
                                                // slots keep their current values.
                                                command.CommandText = @" SELECT C.NOMEPARAMETRO,
		                                                                        C.CONTEUDOPARAMETRO
	                                                                        FROM	BIDASHBOARDS A
	                                                                        INNER JOIN	BIANEXOSXDASHBOARDS B
	                                                                        ON	B.IDDASHBOARD = A.IDDASHBOARD
	                                                                        AND	B.IDAGENDAMENTOACAOEMAIL = " + dr["idagendamentoacaoemail"].ToString() + @"
	                                                                        INNER JOIN	BIDASHBOARDSXPARAMETROS C
	                                                                        ON	C.IDANEXODASHBOARD = B.IDANEXODASHBOARD
	                                                                        WHERE A.IDDASHBOARD = " + dashboard;

                                                OracleDataAdapter sda4 = new OracleDataAdapter(command);
                                                // Fill appends these rows to dt2, which has to be
                                                // empty at this point; this is why every branch
                                                // clears dt2 after using it.
                                                sda4.Fill(dt2);

                                                if (dt2.Rows.Count > 0)
                                                {
                                                    // c maps the position of each returned row to a
                                                    // slot: the first row fills slot 1, the second fills
                                                    // slot 2, and so on up to 10. With 12 rows, rows 11
                                                    // and 12 match no branch and are ignored.
                                                    int c = 0;
                                                    foreach (DataRow dr2 in dt2.Rows)
                                                    {
                                                        c++;

                                                        if (c == 1)
                                                        {
                                                            NomeParametro1 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro1 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 2)
                                                        {
                                                            NomeParametro2 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro2 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 3)
                                                        {
                                                            NomeParametro3 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro3 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 4)
                                                        {
                                                            NomeParametro4 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro4 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 5)
                                                        {
                                                            NomeParametro5 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro5 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 6)
                                                        {
                                                            NomeParametro6 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro6 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 7)
                                                        {
                                                            NomeParametro7 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro7 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 8)
                                                        {
                                                            NomeParametro8 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro8 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 9)
                                                        {
                                                            NomeParametro9 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro9 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 10)
                                                        {
                                                            // Slot 10 is the last one available. Any further
                                                            // rows pass through this chain without touching a
                                                            // slot.
                                                            NomeParametro10 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro10 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                    }
                                                }
                                                // Clearing here keeps the next dashboard's Fill from
                                                // stacking its rows behind these. Without it, the
                                                // first slots would go to this dashboard's rows
                                                // again.
                                                dt2.Clear();

                                                // The dashboard is loaded only after the slots are
                                                // set, because the CustomParameters handler reads
                                                // them whenever the viewer raises that event for
                                                // this dashboard and its exports.
                                                dashboardViewer1.LoadDashboard(stream);

                                                if (flag)
                                                {
                                                    // Each item in Dashboard.Items gets its own PDF and
                                                    // its own attachment. The page layout, paper kind
                                                    // and size settings are read from the application
                                                    // config again for every item.
                                                    foreach (DashboardItem item in dashboardViewer1.Dashboard.Items)
                                                    {
                                                        // PageLayout and PaperKind have to name members of
                                                        // DashboardExportPageLayout and PaperKind.
                                                        // Enum.Parse throws on an unknown or missing name,
                                                        // and that ends the action through the catch, which
                                                        // logs FALHA.
                                                        DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                        PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                        // Width and Height are app settings converted to
                                                        // int. Convert.ToInt32 on a missing setting (null)
                                                        // gives 0, and text that is not a number throws.
                                                        int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"]);
                                                        int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"]);

                                                        // When Dimensao is exactly "auto", the configured
                                                        // size is replaced by the bounds of the primary
                                                        // screen, for example 1920 by 1080 on a screen of
                                                        // that resolution.
                                                        if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                        {
                                                            width = Screen.PrimaryScreen.Bounds.Width;
                                                            height = Screen.PrimaryScreen.Bounds.Height;
                                                        }

                                                        // chave is incremented before the file name is
                                                        // built, so this export's file carries the new
                                                        // value.
                                                        chave++;

                                                        // Setting the form's Size also resizes
                                                        // dashboardViewer1, because the viewer is docked to
                                                        // fill the form.
                                                        Size = new Size(width, height);

                                                        // The file name is a relative path, so the PDF is
                                                        // written to the process's current directory. The
                                                        // same string is passed to Attachment below, which
                                                        // reads the file back from there.
                                                        dashboardViewer1.ExportDashboardItemToPdf(item.ComponentName, dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                        // This name has to match the exported file name
                                                        // exactly, because the attachment opens the file by
                                                        // that path.
                                                        message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf"));
                                                    }
                                                    connection.Close();
                                                }
                                                else
                                                {
                                                    // Whole-dashboard path: the same configuration reads
                                                    // as the per-item path, done only once per
                                                    // dashboard.
                                                    DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                    PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                    int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"].ToString());
                                                    int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"].ToString());

                                                    if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                    {
                                                        width = Screen.PrimaryScreen.Bounds.Width;
                                                        height = Screen.PrimaryScreen.Bounds.Height;
                                                    }

                                                    chave++;

                                                    Size = new Size(width, height);

                                                    // The name combines the dashboard title, the
                                                    // dashboard id in parentheses and chave: a title
                                                    // "Report", id 7 and chave 14 give
                                                    // "Report(7)14.pdf".
                                                    dashboardViewer1.ExportToPdf(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                    // Attaches the file just written, using the same
                                                    // name string as the export.
                                                    message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf"));
                                                    connection.Close();
                                                }
                                            }
                                        else if (Program.Banco == "ORACLEMANAGED")
                                            using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                                            {
                                                connection.Open();

                                                dataDisparo = DateTime.Now.ToString();

                                                // ORACLEMANAGED copy of the dashboard steps above:
                                                // it reads the layout, ITEMPORANEXO and parameters
                                                // through the managed client, then exports and
                                                // attaches the PDFs in the same way.
                                                Oracle.ManagedDataAccess.Client.OracleCommand command = new Oracle.ManagedDataAccess.Client.OracleCommand(@"SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + dashboard, connection);
                                                Oracle.ManagedDataAccess.Client.OracleDataReader oraReader = command.ExecuteReader();

                                                oraReader.Read();
                                                // Same conversion as the unmanaged branch: the
                                                // ARQUIVO text of the first row becomes UTF-8 bytes
                                                // held in memory until LoadDashboard reads them.
                                                MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(oraReader.GetString(0)));

                                                command.CommandText = " ";
                                                command.CommandText = @" SELECT B.ITEMPORANEXO
	                                                                        FROM	BIDASHBOARDS A
	                                                                        INNER JOIN	BIANEXOSXDASHBOARDS B
	                                                                        ON	A.IDDASHBOARD = B.IDDASHBOARD
	                                                                        AND	B.IDAGENDAMENTOACAOEMAIL = " + dr["IDAGENDAMENTOACAOEMAIL"].ToString() + @"
	                                                                        WHERE A.IDDASHBOARD = " + dashboard;

                                                Boolean flag = false;
                                                Oracle.ManagedDataAccess.Client.OracleDataReader oraReader3 = command.ExecuteReader();
                                                oraReader3.Read();

                                                // GetDecimal reads ITEMPORANEXO as a number, and
                                                // Convert.ToInt32 turns it into the int that is
                                                // compared with 1. A stored 1 sets flag; 0 or 2
                                                // leaves it false.
                                                if (Convert.ToInt32(oraReader3.GetDecimal(0)) == 1)
                                                {
                                                    flag = true;
                                                }

                                                command.CommandText = @" SELECT C.NOMEPARAMETRO,
		                                                                        C.CONTEUDOPARAMETRO
	                                                                        FROM	BIDASHBOARDS A
	                                                                        INNER JOIN	BIANEXOSXDASHBOARDS B
	                                                                        ON	B.IDDASHBOARD = A.IDDASHBOARD
	                                                                        AND	B.IDAGENDAMENTOACAOEMAIL = " + dr["idagendamentoacaoemail"].ToString() + @"
	                                                                        INNER JOIN	BIDASHBOARDSXPARAMETROS C
	                                                                        ON	C.IDANEXODASHBOARD = B.IDANEXODASHBOARD
	                                                                        WHERE A.IDDASHBOARD = " + dashboard;

                                                Oracle.ManagedDataAccess.Client.OracleDataAdapter sda4 = new Oracle.ManagedDataAccess.Client.OracleDataAdapter(command);
                                                // Same parameter query as above, appending to the
                                                // shared dt2 that the previous dashboard left empty.
                                                sda4.Fill(dt2);

                                                if (dt2.Rows.Count > 0)
                                                {
                                                    // Same slot mapping as the unmanaged branch: the
                                                    // n-th returned row fills slot n, up to slot 10.
                                                    int c = 0;
                                                    foreach (DataRow dr2 in dt2.Rows)
                                                    {
                                                        c++;

                                                        if (c == 1)
                                                        {
                                                            NomeParametro1 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro1 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 2)
                                                        {
                                                            NomeParametro2 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro2 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 3)
                                                        {
                                                            NomeParametro3 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro3 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 4)
                                                        {
                                                            NomeParametro4 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro4 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 5)
                                                        {
                                                            NomeParametro5 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro5 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 6)
                                                        {
                                                            NomeParametro6 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro6 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 7)
                                                        {
                                                            NomeParametro7 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro7 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 8)
                                                        {
                                                            NomeParametro8 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro8 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 9)
                                                        {
                                                            NomeParametro9 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro9 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 10)
                                                        {
                                                            NomeParametro10 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro10 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                    }
                                                }
                                                // Clearing dt2 before the next dashboard keeps slot
                                                // 1 pointing at the first parameter row of that
                                                // dashboard.
                                                dt2.Clear();

                                                // Loading after the slots are filled lets the
                                                // CustomParameters handler hand this dashboard its
                                                // own values.
                                                dashboardViewer1.LoadDashboard(stream);

                                                if (flag)
                                                {
                                                    foreach (DashboardItem item in dashboardViewer1.Dashboard.Items)
                                                    {
                                                        DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                        PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                        int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"]);
                                                        int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"]);

                                                        if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                        {
                                                            width = Screen.PrimaryScreen.Bounds.Width;
                                                            height = Screen.PrimaryScreen.Bounds.Height;
                                                        }

                                                        chave++;

                                                        Size = new Size(width, height);

                                                        // Per-item export in the managed branch. The file
                                                        // name and the attachment name are built from the
                                                        // same parts, so they match.
                                                        dashboardViewer1.ExportDashboardItemToPdf(item.ComponentName, dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                        message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf"));
                                                    }
                                                    connection.Close();
                                                }
                                                else
                                                {
                                                    DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                    PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                    int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"].ToString());
                                                    int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"].ToString());

                                                    if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                    {
                                                        width = Screen.PrimaryScreen.Bounds.Width;
                                                        height = Screen.PrimaryScreen.Bounds.Height;
                                                    }

                                                    chave++;

                                                    Size = new Size(width, height);

                                                    // One PDF for the whole dashboard, named from the
                                                    // title, the id and chave, and then attached to the
                                                    // message.
                                                    dashboardViewer1.ExportToPdf(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                    message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf"));
                                                    connection.Close();
                                                }
                                            }
                                        else if (Program.Banco == "SQL")
                                            using (SqlConnection connection = new SqlConnection(Program.DataBase))
                                            {
                                                connection.Open();

                                                dataDisparo = DateTime.Now.ToString();

                                                /*** Carregando o dashboard que será executado em uma stream ***/
                                                SqlCommand command = new SqlCommand(@"SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + dashboard, connection);
                                                // ExecuteScalar returns the ARQUIVO value of the
                                                // first row, and ToString turns it into the layout
                                                // text. If there is no row, ExecuteScalar returns
                                                // null and ToString throws, which the action's catch
                                                // logs as FALHA.
                                                MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(command.ExecuteScalar().ToString()));

                                                command.CommandText = @" SELECT B.ITEMPORANEXO
	                                                                        FROM	BIDASHBOARDS A
	                                                                        INNER JOIN	BIANEXOSXDASHBOARDS B
	                                                                        ON	A.IDDASHBOARD = B.IDDASHBOARD
	                                                                        AND	B.IDAGENDAMENTOACAOEMAIL = " + dr["IDAGENDAMENTOACAOEMAIL"].ToString() + @"
	                                                                        WHERE A.IDDASHBOARD = " + dashboard;

                                                Boolean flag = false;
                                                // ITEMPORANEXO is converted through its text form: a
                                                // value of 1 becomes "1" and then 1, so flag becomes
                                                // true. A NULL value becomes "", and Convert.ToInt32
                                                // throws a FormatException on it.
                                                if (Convert.ToInt32(command.ExecuteScalar().ToString()) == 1)
                                                {
                                                    flag = true;
                                                }

                                                command.CommandText = @" SELECT C.NOMEPARAMETRO,
		                                                                        C.CONTEUDOPARAMETRO
	                                                                        FROM	BIDASHBOARDS A
	                                                                        INNER JOIN	BIANEXOSXDASHBOARDS B
	                                                                        ON	B.IDDASHBOARD = A.IDDASHBOARD
	                                                                        AND	B.IDAGENDAMENTOACAOEMAIL = " + dr["idagendamentoacaoemail"].ToString() + @"
	                                                                        INNER JOIN	BIDASHBOARDSXPARAMETROS C
	                                                                        ON	C.IDANEXODASHBOARD = B.IDANEXODASHBOARD
	                                                                        WHERE A.IDDASHBOARD = " + dashboard;

                                                command.ExecuteScalar();

                                                SqlDataAdapter sda4 = new SqlDataAdapter(command);
                                                // Fill runs the parameter SELECT and appends its
                                                // rows to the shared dt2.
                                                sda4.Fill(dt2);

                                                if (dt2.Rows.Count > 0)
                                                {
                                                    // A local counter c maps the n-th returned row to
                                                    // slot n, exactly as in the Oracle branches.
                                                    int c = 0;
                                                    foreach (DataRow dr2 in dt2.Rows)
                                                    {
                                                        c++;

                                                        if (c == 1)
                                                        {
                                                            NomeParametro1 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro1 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 2)
                                                        {
                                                            NomeParametro2 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro2 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 3)
                                                        {
                                                            NomeParametro3 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro3 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 4)
                                                        {
                                                            NomeParametro4 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro4 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 5)
                                                        {
                                                            NomeParametro5 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro5 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 6)
                                                        {
                                                            NomeParametro6 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro6 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 7)
                                                        {
                                                            NomeParametro7 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro7 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 8)
                                                        {
                                                            NomeParametro8 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro8 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 9)
                                                        {
                                                            NomeParametro9 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro9 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                        else if (c == 10)
                                                        {
                                                            NomeParametro10 = dr2["NOMEPARAMETRO"].ToString();
                                                            ConteudoParametro10 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                        }
                                                    }
                                                }
                                                // Emptying dt2 here prepares it for the next
                                                // dashboard or the next row.
                                                dt2.Clear();

                                                // The dashboard layout is loaded with the slots
                                                // already set for this dashboard.
                                                dashboardViewer1.LoadDashboard(stream);

                                                // flag chooses one file per item or one file for the
                                                // whole dashboard, as in the Oracle branches.
                                                if (flag)
                                                {
                                                    foreach (DashboardItem item in dashboardViewer1.Dashboard.Items)
                                                    {
                                                        DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                        PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                        int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"]);
                                                        int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"]);

                                                        if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                        {
                                                            width = Screen.PrimaryScreen.Bounds.Width;
                                                            height = Screen.PrimaryScreen.Bounds.Height;
                                                        }

                                                        chave++;

                                                        Size = new Size(width, height);

                                                        // Per-item PDF, for example "Report - chart1-3.pdf"
                                                        // for title "Report", item chart1 and chave 3.
                                                        dashboardViewer1.ExportDashboardItemToPdf(item.ComponentName, dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                        message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf"));
                                                    }
                                                    connection.Close();
                                                }
                                                else
                                                {
                                                    DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                    PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                    int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"].ToString());
                                                    int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"].ToString());

                                                    if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                    {
                                                        width = Screen.PrimaryScreen.Bounds.Width;
                                                        height = Screen.PrimaryScreen.Bounds.Height;
                                                    }

                                                    chave++;

                                                    Size = new Size(width, height);

                                                    // The whole dashboard goes into one PDF named from
                                                    // the title, the id and chave.
                                                    dashboardViewer1.ExportToPdf(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                    message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf"));
                                                    connection.Close();
                                                }
                                            }
                                    }
                                }
                            }

                            // The sender is the Email app setting, which is also the account used
                            // below as the SMTP login. A missing or malformed value makes
                            // MailAddress throw, and the catch logs FALHA.
                            message.From = new MailAddress(ConfigurationManager.AppSettings["Email"]);

                            // EMAILPARA holds addresses separated by ';'. Each piece is added as
                            // one To recipient, so two addresses separated by ';' give two To
                            // entries.
                            foreach (string destinatarios in dr["EMAILPARA"].ToString().Split(';'))
                            {
                                message.To.Add(destinatarios);
                            }

                            // Subject and body are taken unchanged from the row; in type 1 there
                            // is no placeholder handling.
                            message.Subject = dr["EMAILASSUNTO"].ToString();
                            message.Body = dr["EMAILCORPO"].ToString();
                            // IsBodyHtml makes mail clients render EMAILCORPO as HTML.
                            message.IsBodyHtml = true;

                            string[] CC = ",".Split(',');
                            string[] CCO = ",".Split(',');

                            // CC and CCO use the same ';'-separated format as EMAILPARA. The
                            // initial arrays created from ",".Split(',') are always replaced here.
                            CC = dr["EMAILCC"].ToString().Split(';');
                            CCO = dr["EMAILCCO"].ToString().Split(';');

                            foreach (string cop in CC)
                            {
                                if (cop != " ")
                                {
                                    MailAddress copyMail = new MailAddress(cop);
                                    message.CC.Add(copyMail);
                                }
                            }

                            foreach (string cco in CCO)
                            {
                                if (cco != " ")
                                {
                                    // copia oculta 
                                    MailAddress copyMail = new MailAddress(cco);
                                    // Bcc recipients receive the mail but are not listed in the
                                    // headers that the other recipients see.
                                    message.Bcc.Add(copyMail);
                                }
                            }

                            // servidor a qual será enviado o e-mail
                            using (SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings["Host"].ToString()))
                            {
                                // SSL must be "true" or "false" in any letter case;
                                // Convert.ToBoolean throws on any other text.
                                smtp.EnableSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["SSL"].ToString());
                                // Port is converted the same way as Width, so "587" gives 587.
                                smtp.Port = Convert.ToInt32(ConfigurationManager.AppSettings["Port"]);
                                smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                                smtp.UseDefaultCredentials = false;
                                // With default credentials switched off, the Email and Emailsenha
                                // settings are used as the SMTP login.
                                smtp.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["Email"], ConfigurationManager.AppSettings["Emailsenha"]);

                                // Send blocks until the server accepts the message or throws. Only
                                // when it returns does the code go on to the SUCESSO log, so a
                                // failed send is logged as FALHA instead.
                                smtp.Send(message);
                                // Disposing the message also disposes its attachments, which
                                // releases the PDF files they opened.
                                message.Dispose();

                                // quando finalizar o envio, faz um dispose 
                                smtp.SendCompleted += (s, e) =>
                                {
                                    smtp.Dispose();
                                };
                            }

                            // inserindo log 
                            if (Program.Banco == "ORACLE")
                                using (OracleConnection connection = new OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    // dataFim is taken just before the insert, after the mail has
                                    // been sent.
                                    dataFim = DateTime.Now.ToString();

                                    // The log id is computed inside the INSERT as the current
                                    // maximum plus one: an empty table gives 1, and a maximum of
                                    // 41 gives 42. No column list is given, so the values follow
                                    // the table's column order: the IDAGENDAMENTO, the fixed
                                    // values 0 and 1, the start and end times, 'SUCESSO' and a
                                    // single blank as the message.
                                    OracleCommand command = new OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'SUCESSO',  1,  ' ')", connection);
                                    command.ExecuteNonQuery();

                                    connection.Close();
                                }
                            else if (Program.Banco == "ORACLEMANAGED")
                                using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    // Managed-client copy of the SUCESSO insert; NVL turns the MAX
                                    // of an empty table into 0, so the first log id is 1.
                                    Oracle.ManagedDataAccess.Client.OracleCommand command = new Oracle.ManagedDataAccess.Client.OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'SUCESSO',  1,  ' ')", connection);
                                    command.ExecuteNonQuery();

                                    connection.Close();
                                }
                            else if (Program.Banco == "SQL")
                                using (SqlConnection connection = new SqlConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    // SQL Server form of the insert: ISNULL takes the place of
                                    // NVL, and CONVERT with style 104 reads the start and end
                                    // text.
                                    SqlCommand command = new SqlCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( ISNULL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  CONVERT(DATETIME, '" + dataDisparo + "', 104), CONVERT(DATETIME, '" + dataFim + "', 104), 'SUCESSO',  1,  ' ')", connection);
                                    command.ExecuteNonQuery();

                                    connection.Close();
                                }
                        }
                        catch (Exception ex)
                        {
                            // Failure log for action type 1. It is written on a new connection,
                            // with dataDisparo as it stood when the exception occurred and a
                            // freshly taken dataFim.
                            if (Program.Banco == "ORACLE")
                                using (OracleConnection connection = new OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    OracleCommand command2 = new OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'FALHA',  1,  :mensagem)", connection);
                                    // ex.Message is passed as the bound parameter :mensagem rather
                                    // than pasted into the SQL text, so quotes inside the message
                                    // do not break the statement.
                                    command2.Parameters.Add("mensagem", ex.Message);
                                    command2.ExecuteNonQuery();

                                    connection.Close();
                                }
                            else if (Program.Banco == "ORACLEMANAGED")
                                using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    Oracle.ManagedDataAccess.Client.OracleCommand command2 = new Oracle.ManagedDataAccess.Client.OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'FALHA',  1,  :mensagem)", connection);
                                    command2.Parameters.Add("mensagem", ex.Message);
                                    command2.ExecuteNonQuery();

                                    connection.Close();
                                }
                            else if (Program.Banco == "SQL")
                                using (SqlConnection connection = new SqlConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    SqlCommand command2 = new SqlCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( ISNULL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  CONVERT(DATETIME, '" + dataDisparo + "', 104), CONVERT(DATETIME, '" + dataFim + "', 104), 'FALHA',  1,  @mensagem)", connection);
                                    // @mensagem carries ex.Message for SqlClient in the same way
                                    // that :mensagem does for Oracle.
                                    command2.Parameters.AddWithValue("@mensagem", ex.Message);
                                    command2.ExecuteNonQuery();

                                    connection.Close();
                                }
                        }
                    }
                    /*** Se o Tipo for igual a EXECUTAR PROCESSO (2) ***/
                    else if (dr["IDTIPOACAO"].ToString() == "2")
                    {
                        // Action type 2 runs COMANDO with ExecuteNonQuery and logs the result.
                        // Each client kind has its own try, so the FALHA log always goes through
                        // the same client that failed.
                        if (Program.Banco == "ORACLE")
                        {
                            try
                            {
                                using (OracleConnection connection = new OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataDisparo = DateTime.Now.ToString();

                                    /*** Executando o processo pré-existente ***/
                                    OracleCommand command = new OracleCommand(dr["COMANDO"].ToString(), connection);
                                    // COMANDO is run exactly as stored; any result set it returns
                                    // is discarded.
                                    command.ExecuteNonQuery();

                                    // dataFim marks the end of COMANDO, taken before the log
                                    // insert itself.
                                    dataFim = DateTime.Now.ToString();

                                    // The SUCESSO insert reuses the same command object with new
                                    // text, and it runs only if COMANDO returned without throwing.
                                    command.CommandText = @" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'SUCESSO',  1,  ' ')";
                                    command.ExecuteNonQuery();

                                    connection.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                // The failure is logged on a new connection, because the using
                                // block inside the try has already disposed its connection by the
                                // time control reaches the catch.
                                using (OracleConnection connection = new OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    OracleCommand command = new OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'FALHA',  1,  :mensagem)", connection);
                                    command.Parameters.Add("mensagem", ex.Message);
                                    command.ExecuteNonQuery();

                                    connection.Close();
                                }
                            }
                        }
                        else if (Program.Banco == "ORACLEMANAGED")
                        {
                            try
                            {
                                using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataDisparo = DateTime.Now.ToString();

                                    Oracle.ManagedDataAccess.Client.OracleCommand command = new Oracle.ManagedDataAccess.Client.OracleCommand(dr["COMANDO"].ToString(), connection);
                                    // Managed-client run of COMANDO, followed on the same
                                    // connection by the SUCESSO insert.
                                    command.ExecuteNonQuery();

                                    dataFim = DateTime.Now.ToString();

                                    // Same NVL(MAX)+1 id and TO_DATE conversion as the unmanaged
                                    // branch.
                                    command.CommandText = @" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'SUCESSO',  1,  ' ')";
                                    command.ExecuteNonQuery();

                                    connection.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    // FALHA row for the managed client, with the message bound as
                                    // :mensagem.
                                    Oracle.ManagedDataAccess.Client.OracleCommand command = new Oracle.ManagedDataAccess.Client.OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'FALHA',  1,  :mensagem)", connection);
                                    command.Parameters.Add("mensagem", ex.Message);
                                    command.ExecuteNonQuery();

                                    connection.Close();
                                }
                            }
                        }
                        else if (Program.Banco == "SQL")
                        {
                            try
                            {
                                using (SqlConnection connection = new SqlConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataDisparo = DateTime.Now.ToString();

                                    /*** Executando o processo pré-existente ***/
                                    SqlCommand command = new SqlCommand(dr["COMANDO"].ToString(), connection);
                                    // SqlClient run of COMANDO; its rows, if any, are not read.
                                    command.ExecuteNonQuery();

                                    dataFim = DateTime.Now.ToString();

                                    // SQL Server SUCESSO insert, using the ISNULL(MAX)+1 id and
                                    // CONVERT style 104 for both times.
                                    command.CommandText = @" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( ISNULL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  CONVERT(DATETIME, '" + dataDisparo + "', 104), CONVERT(DATETIME, '" + dataFim + "', 104), 'SUCESSO',  1,  ' ')";
                                    command.ExecuteNonQuery();

                                    connection.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                using (SqlConnection connection = new SqlConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    // SQL Server FALHA row, with ex.Message bound as @mensagem.
                                    SqlCommand command = new SqlCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( ISNULL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  CONVERT(DATETIME, '" + dataDisparo + "', 104), CONVERT(DATETIME, '" + dataFim + "', 104), 'FALHA',  1,  @mensagem)", connection);
                                    command.Parameters.AddWithValue("@mensagem", ex.Message);
                                    command.ExecuteNonQuery();

                                    connection.Close();
                                }
                            }
                        }
                    }
                    /*** Se o Tipo for igual a EXECUTAR PROCESSO (2) E envio de email(1) ***/
                    else if (dr["IDTIPOACAO"].ToString() == "3")
                    {
                        // dt3 holds the result of COMANDO. Each of its rows becomes one mail, and
                        // its columns feed the placeholders below.
                        DataTable dt3 = new DataTable();

                        // This query runs before the try that begins below, so an exception here
                        // is not turned into a FALHA entry by that try's catch.
                        if (Program.Banco == "ORACLE")
                            using (OracleConnection connection = new OracleConnection(Program.DataBase))
                            {
                                connection.Open();

                                /*** Executando o processo pré-existente ***/
                                OracleCommand command = new OracleCommand(dr["COMANDO"].ToString(), connection);

                                OracleDataAdapter sda3 = new OracleDataAdapter(command);
                                // Fill runs COMANDO as a query. Columns such as EMAIL, ASSUNTO,
                                // CC, CCO and PARAMETRO1 to PARAMETRO10 are read only where the
                                // matching placeholder is used.
                                sda3.Fill(dt3);

                                connection.Close();
                            }
                        else if (Program.Banco == "ORACLEMANAGED")
                            using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                            {
                                connection.Open();

                                /*** Executando o processo pré-existente ***/
                                Oracle.ManagedDataAccess.Client.OracleCommand command = new Oracle.ManagedDataAccess.Client.OracleCommand(dr["COMANDO"].ToString(), connection);

                                Oracle.ManagedDataAccess.Client.OracleDataAdapter sda3 = new Oracle.ManagedDataAccess.Client.OracleDataAdapter(command);
                                sda3.Fill(dt3);

                                connection.Close();
                            }
                        else if (Program.Banco == "SQL")
                            using (SqlConnection connection = new SqlConnection(Program.DataBase))
                            {
                                connection.Open();

                                /*** Executando o processo pré-existente ***/
                                SqlCommand command = new SqlCommand(dr["COMANDO"].ToString(), connection);

                                SqlDataAdapter sda3 = new SqlDataAdapter(command);
                                sda3.Fill(dt3);

                                connection.Close();
                            }

                        try
                        {
                            // One mail per dt3 row. The try wraps the whole loop, so an exception
                            // on one row ends the loop for all remaining rows and writes a single
                            // FALHA entry. An empty dt3 sends nothing and logs nothing.
                            foreach (DataRow dr3 in dt3.Rows)
                            {
                                // A fresh message per dt3 row, so the PDFs exported for one row
                                // are never attached to another row's mail.
                                MailMessage message = new MailMessage();

                                string[] dashboards = "".Split(',');
                                // The dashboard list comes from the outer row dr, not from dt3, so
                                // every dt3 row exports the same dashboards again, each time with
                                // that row's parameter values.
                                if (dr["IDDASHBOARD"].ToString().Trim() != "")
                                {
                                    if (Program.Banco == "ORACLE")
                                    {
                                        dashboards = dr["IDDASHBOARD"].ToString().Split(';');
                                    }
                                    else if (Program.Banco == "ORACLEMANAGED")
                                    {
                                        dashboards = dr["IDDASHBOARD"].ToString().Split(';');
                                    }
                                    else if (Program.Banco == "SQL")
                                    {
                                        // Same trailing-';' removal as in type 1: "3;7;" becomes
                                        // "3" and "7".
                                        dashboards = dr["IDDASHBOARD"].ToString().Remove(dr["IDDASHBOARD"].ToString().Length - 1).Split(';');
                                    }

                                    foreach (string dashboard in dashboards)
                                    {
                                        if (dashboard != "")
                                        {
                                            if (Program.Banco == "ORACLE")
                                                using (OracleConnection connection = new OracleConnection(Program.DataBase))
                                                {
                                                    connection.Open();

                                                    // The start time is taken again per dashboard and
                                                    // per dt3 row.
                                                    dataDisparo = DateTime.Now.ToString();

                                                    OracleCommand command = new OracleCommand(@"SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + dashboard, connection);
                                                    OracleDataReader oraReader = command.ExecuteReader();

                                                    oraReader.Read();
                                                    // The layout text from ARQUIVO is read anew for each
                                                    // dt3 row, so every row loads a fresh copy of the
                                                    // dashboard.
                                                    MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(oraReader.GetString(0)));

                                                    command.CommandText = @" SELECT B.ITEMPORANEXO
	                                                                    FROM	BIDASHBOARDS A
	                                                                    INNER JOIN	BIANEXOSXDASHBOARDS B
	                                                                    ON	A.IDDASHBOARD = B.IDDASHBOARD
	                                                                    AND	B.IDAGENDAMENTOACAOEMAIL = " + dr["IDAGENDAMENTOACAOEMAIL"].ToString() + @"
	                                                                    WHERE A.IDDASHBOARD = " + dashboard;

                                                    Boolean flag = false;
                                                    OracleDataReader oraReader3 = command.ExecuteReader();
                                                    oraReader3.Read();

                                                    // As in type 1, a stored ITEMPORANEXO of 1 selects
                                                    // one PDF per item.
                                                    if (Convert.ToInt32(oraReader3.GetDecimal(0)) == 1)
                                                    {
                                                        flag = true;
                                                    }

                                                    // The same parameter SELECT as in action type 1,
                                                    // written on a single line.
                                                    command.CommandText = @" SELECT  C.NOMEPARAMETRO,  C.CONTEUDOPARAMETRO  FROM BIDASHBOARDS A  INNER JOIN BIANEXOSXDASHBOARDS B  ON B.IDDASHBOARD = A.IDDASHBOARD  AND B.IDAGENDAMENTOACAOEMAIL = " + dr["IDAGENDAMENTOACAOEMAIL"].ToString() + @" INNER JOIN BIDASHBOARDSXPARAMETROS C  ON C.IDANEXODASHBOARD = B.IDANEXODASHBOARD  WHERE A.IDDASHBOARD = " + dashboard;

                                                    OracleDataAdapter sda4 = new OracleDataAdapter(command);
                                                    sda4.Fill(dt2);

                                                    if (dt2.Rows.Count > 0)
                                                    {
                                                        // conta is the field declared at the top, reset here
                                                        // for each dashboard of each dt3 row.
                                                        conta = 0;
                                                        foreach (DataRow dr2 in dt2.Rows)
                                                        {

                                                            conta++;

                                                            if (conta == 1)
                                                            {
                                                                NomeParametro1 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro1 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 2)
                                                            {
                                                                NomeParametro2 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro2 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 3)
                                                            {
                                                                NomeParametro3 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro3 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 4)
                                                            {
                                                                NomeParametro4 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro4 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 5)
                                                            {
                                                                NomeParametro5 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro5 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 6)
                                                            {
                                                                NomeParametro6 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro6 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 7)
                                                            {
                                                                NomeParametro7 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro7 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 8)
                                                            {
                                                                NomeParametro8 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro8 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 9)
                                                            {
                                                                NomeParametro9 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro9 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 10)
                                                            {
                                                                NomeParametro10 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro10 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }

                                                            // Placeholder substitution: a slot whose value,
                                                            // after ToUpper, equals #PARAMETRO1# takes column
                                                            // PARAMETRO1 of the current dt3 row. A stored
                                                            // "#parametro1#" with PARAMETRO1 = "150" gives
                                                            // ConteudoParametro1 = "150". All ten checks run
                                                            // after every parameter row, so a slot is replaced
                                                            // as soon as it is filled; once replaced, it no
                                                            // longer matches and later passes leave it alone.
                                                            if (ConteudoParametro1.ToUpper() == "#PARAMETRO1#")
                                                            { ConteudoParametro1 = dr3["PARAMETRO1"].ToString(); }
                                                            if (ConteudoParametro2.ToUpper() == "#PARAMETRO2#")
                                                            { ConteudoParametro2 = dr3["PARAMETRO2"].ToString(); }
                                                            if (ConteudoParametro3.ToUpper() == "#PARAMETRO3#")
                                                            { ConteudoParametro3 = dr3["PARAMETRO3"].ToString(); }
                                                            if (ConteudoParametro4.ToUpper() == "#PARAMETRO4#")
                                                            { ConteudoParametro4 = dr3["PARAMETRO4"].ToString(); }
                                                            if (ConteudoParametro5.ToUpper() == "#PARAMETRO5#")
                                                            { ConteudoParametro5 = dr3["PARAMETRO5"].ToString(); }
                                                            if (ConteudoParametro6.ToUpper() == "#PARAMETRO6#")
                                                            { ConteudoParametro6 = dr3["PARAMETRO6"].ToString(); }
                                                            if (ConteudoParametro7.ToUpper() == "#PARAMETRO7#")
                                                            { ConteudoParametro7 = dr3["PARAMETRO7"].ToString(); }
                                                            if (ConteudoParametro8.ToUpper() == "#PARAMETRO8#")
                                                            { ConteudoParametro8 = dr3["PARAMETRO8"].ToString(); }
                                                            if (ConteudoParametro9.ToUpper() == "#PARAMETRO9#")
                                                            { ConteudoParametro9 = dr3["PARAMETRO9"].ToString(); }
                                                            // #PARAMETRO10# is checked only against slot 10. If
                                                            // the placeholder is present and dt3 has no
                                                            // PARAMETRO10 column, the lookup throws and the
                                                            // outer catch logs FALHA.
                                                            if (ConteudoParametro10.ToUpper() == "#PARAMETRO10#")
                                                            { ConteudoParametro10 = dr3["PARAMETRO10"].ToString(); }
                                                        }
                                                    }
                                                    // Clearing dt2 here means the next dt3 row fills the
                                                    // slots again from the stored rows, so each row
                                                    // starts over from the placeholder text.
                                                    dt2.Clear();

                                                    // The dashboard is loaded only after the
                                                    // substitution, so the CustomParameters handler sees
                                                    // this row's values.
                                                    dashboardViewer1.LoadDashboard(stream);

                                                    if (flag)
                                                    {
                                                        foreach (DashboardItem item in dashboardViewer1.Dashboard.Items)
                                                        {
                                                            DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                            PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                            int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"]);
                                                            int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"]);

                                                            if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                            {
                                                                width = Screen.PrimaryScreen.Bounds.Width;
                                                                height = Screen.PrimaryScreen.Bounds.Height;
                                                            }
                                                            // chave keeps counting across dt3 rows, so files
                                                            // exported for different rows get different names.
                                                            chave++;

                                                            Size = new Size(width, height);

                                                            // As in type 1, a '-' comes before the key:
                                                            // "Vendas", "chart1" and 13 give "Vendas -
                                                            // chart1-13.pdf".
                                                            dashboardViewer1.ExportDashboardItemToPdf(item.ComponentName, dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                            // The attachment uses the same name as the export,
                                                            // so it opens the file that was just written.
                                                            message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf"));
                                                        }
                                                        connection.Close();
                                                    }
                                                    else
                                                    {
                                                        DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                        PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                        int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"].ToString());
                                                        int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"].ToString());

                                                        if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                        {
                                                            width = Screen.PrimaryScreen.Bounds.Width;
                                                            height = Screen.PrimaryScreen.Bounds.Height;
                                                        }
                                                        chave++;

                                                        Size = new Size(width, height);

                                                        // Whole-dashboard export, for example
                                                        // "Report(7)15.pdf" for title "Report", id 7 and
                                                        // chave 15.
                                                        dashboardViewer1.ExportToPdf(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                        message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf"));
                                                        connection.Close();
                                                    }
                                                }
                                            else if (Program.Banco == "ORACLEMANAGED")
                                                using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                                                {
                                                    connection.Open();

                                                    dataDisparo = DateTime.Now.ToString();

                                                    // Managed-client copy of the type 3 dashboard steps,
                                                    // including the placeholder substitution.
                                                    Oracle.ManagedDataAccess.Client.OracleCommand command = new Oracle.ManagedDataAccess.Client.OracleCommand(@"SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + dashboard, connection);
                                                    Oracle.ManagedDataAccess.Client.OracleDataReader oraReader = command.ExecuteReader();

                                                    oraReader.Read();
                                                    MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(oraReader.GetString(0)));

                                                    command.CommandText = @" SELECT B.ITEMPORANEXO
	                                                                    FROM	BIDASHBOARDS A
	                                                                    INNER JOIN	BIANEXOSXDASHBOARDS B
	                                                                    ON	A.IDDASHBOARD = B.IDDASHBOARD
	                                                                    AND	B.IDAGENDAMENTOACAOEMAIL = " + dr["IDAGENDAMENTOACAOEMAIL"].ToString() + @"
	                                                                    WHERE A.IDDASHBOARD = " + dashboard;

                                                    Boolean flag = false;
                                                    Oracle.ManagedDataAccess.Client.OracleDataReader oraReader3 = command.ExecuteReader();
                                                    oraReader3.Read();

                                                    if (Convert.ToInt32(oraReader3.GetDecimal(0)) == 1)
                                                    {
                                                        flag = true;
                                                    }

                                                    // The parameter query is joined by IDANEXODASHBOARD
                                                    // to the link row of this dashboard and the current
                                                    // IDAGENDAMENTOACAOEMAIL.
                                                    command.CommandText = @" SELECT  C.NOMEPARAMETRO,  C.CONTEUDOPARAMETRO  FROM BIDASHBOARDS A  INNER JOIN BIANEXOSXDASHBOARDS B  ON B.IDDASHBOARD = A.IDDASHBOARD  AND B.IDAGENDAMENTOACAOEMAIL = " + dr["IDAGENDAMENTOACAOEMAIL"].ToString() + @" INNER JOIN BIDASHBOARDSXPARAMETROS C  ON C.IDANEXODASHBOARD = B.IDANEXODASHBOARD  WHERE A.IDDASHBOARD = " + dashboard;

                                                    Oracle.ManagedDataAccess.Client.OracleDataAdapter sda4 = new Oracle.ManagedDataAccess.Client.OracleDataAdapter(command);
                                                    sda4.Fill(dt2);

                                                    if (dt2.Rows.Count > 0)
                                                    {
                                                        // conta is reset before this dashboard's rows fill
                                                        // the slots.
                                                        conta = 0;
                                                        foreach (DataRow dr2 in dt2.Rows)
                                                        {

                                                            conta++;

                                                            if (conta == 1)
                                                            {
                                                                NomeParametro1 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro1 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 2)
                                                            {
                                                                NomeParametro2 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro2 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 3)
                                                            {
                                                                NomeParametro3 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro3 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 4)
                                                            {
                                                                NomeParametro4 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro4 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 5)
                                                            {
                                                                NomeParametro5 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro5 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 6)
                                                            {
                                                                NomeParametro6 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro6 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 7)
                                                            {
                                                                NomeParametro7 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro7 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 8)
                                                            {
                                                                NomeParametro8 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro8 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 9)
                                                            {
                                                                NomeParametro9 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro9 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (conta == 10)
                                                            {
                                                                NomeParametro10 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro10 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }

                                                            // Same ten placeholder checks as the unmanaged
                                                            // branch, reading PARAMETROn from the current dt3
                                                            // row.
                                                            if (ConteudoParametro1.ToUpper() == "#PARAMETRO1#")
                                                            { ConteudoParametro1 = dr3["PARAMETRO1"].ToString(); }
                                                            if (ConteudoParametro2.ToUpper() == "#PARAMETRO2#")
                                                            { ConteudoParametro2 = dr3["PARAMETRO2"].ToString(); }
                                                            if (ConteudoParametro3.ToUpper() == "#PARAMETRO3#")
                                                            { ConteudoParametro3 = dr3["PARAMETRO3"].ToString(); }
                                                            if (ConteudoParametro4.ToUpper() == "#PARAMETRO4#")
                                                            { ConteudoParametro4 = dr3["PARAMETRO4"].ToString(); }
                                                            if (ConteudoParametro5.ToUpper() == "#PARAMETRO5#")
                                                            { ConteudoParametro5 = dr3["PARAMETRO5"].ToString(); }
                                                            if (ConteudoParametro6.ToUpper() == "#PARAMETRO6#")
                                                            { ConteudoParametro6 = dr3["PARAMETRO6"].ToString(); }
                                                            if (ConteudoParametro7.ToUpper() == "#PARAMETRO7#")
                                                            { ConteudoParametro7 = dr3["PARAMETRO7"].ToString(); }
                                                            if (ConteudoParametro8.ToUpper() == "#PARAMETRO8#")
                                                            { ConteudoParametro8 = dr3["PARAMETRO8"].ToString(); }
                                                            if (ConteudoParametro9.ToUpper() == "#PARAMETRO9#")
                                                            { ConteudoParametro9 = dr3["PARAMETRO9"].ToString(); }
                                                            if (ConteudoParametro10.ToUpper() == "#PARAMETRO10#")
                                                            { ConteudoParametro10 = dr3["PARAMETRO10"].ToString(); }
                                                        }
                                                    }
                                                    // dt2 is emptied so the next dashboard or dt3 row
                                                    // starts without leftover rows.
                                                    dt2.Clear();

                                                    // Loaded after substitution, so the exports carry
                                                    // the values of this dt3 row.
                                                    dashboardViewer1.LoadDashboard(stream);

                                                    if (flag)
                                                    {
                                                        foreach (DashboardItem item in dashboardViewer1.Dashboard.Items)
                                                        {
                                                            DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                            PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                            int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"]);
                                                            int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"]);

                                                            if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                            {
                                                                width = Screen.PrimaryScreen.Bounds.Width;
                                                                height = Screen.PrimaryScreen.Bounds.Height;
                                                            }
                                                            chave++;

                                                            Size = new Size(width, height);

                                                            // Per-item export, named with the title, the item's
                                                            // ComponentName and chave.
                                                            dashboardViewer1.ExportDashboardItemToPdf(item.ComponentName, dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                            message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf"));
                                                        }
                                                        connection.Close();
                                                    }
                                                    else
                                                    {
                                                        DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                        PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                        int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"].ToString());
                                                        int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"].ToString());

                                                        if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                        {
                                                            width = Screen.PrimaryScreen.Bounds.Width;
                                                            height = Screen.PrimaryScreen.Bounds.Height;
                                                        }
                                                        chave++;

                                                        Size = new Size(width, height);

                                                        // One PDF for the whole dashboard, then attached to
                                                        // this row's message.
                                                        dashboardViewer1.ExportToPdf(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                        message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf"));
                                                        connection.Close();
                                                    }
                                                }
                                            else if (Program.Banco == "SQL")
                                                using (SqlConnection connection = new SqlConnection(Program.DataBase))
                                                {
                                                    connection.Open();

                                                    dataDisparo = DateTime.Now.ToString();

                                                    /*** Carregando o dashboard que será executado em uma stream ***/
                                                    SqlCommand command = new SqlCommand(@"SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + dashboard, connection);
                                                    // ExecuteScalar gives the ARQUIVO text; a missing
                                                    // row makes ToString throw, which ends the loop
                                                    // through the catch.
                                                    MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(command.ExecuteScalar().ToString()));

                                                    command.CommandText = @" SELECT B.ITEMPORANEXO
	                                                                    FROM	BIDASHBOARDS A
	                                                                    INNER JOIN	BIANEXOSXDASHBOARDS B
	                                                                    ON	A.IDDASHBOARD = B.IDDASHBOARD
	                                                                    AND	B.IDAGENDAMENTOACAOEMAIL = " + dr["IDAGENDAMENTOACAOEMAIL"].ToString() + @"
	                                                                    WHERE A.IDDASHBOARD = " + dashboard;

                                                    Boolean flag = false;
                                                    // A NULL ITEMPORANEXO becomes "" and Convert.ToInt32
                                                    // throws; 1 sets flag.
                                                    if (Convert.ToInt32(command.ExecuteScalar().ToString()) == 1)
                                                    {
                                                        flag = true;
                                                    }

                                                    // SQL Server form of the parameter query, on a
                                                    // single line.
                                                    command.CommandText = @" SELECT C.NOMEPARAMETRO, C.CONTEUDOPARAMETRO FROM BIDASHBOARDS A INNER JOIN BIANEXOSXDASHBOARDS B ON B.IDDASHBOARD = A.IDDASHBOARD AND B.IDAGENDAMENTOACAOEMAIL = " + dr["IDAGENDAMENTOACAOEMAIL"].ToString() + " INNER JOIN BIDASHBOARDSXPARAMETROS C ON C.IDANEXODASHBOARD = B.IDANEXODASHBOARD WHERE A.IDDASHBOARD = " + dashboard;

                                                    command.ExecuteScalar();

                                                    SqlDataAdapter sda4 = new SqlDataAdapter(command);
                                                    sda4.Fill(dt2);

                                                    if (dt2.Rows.Count > 0)
                                                    {
                                                        // The SQL branch counts with a local c, while the
                                                        // Oracle branches use the conta field; the slot
                                                        // mapping is the same.
                                                        int c = 0;
                                                        foreach (DataRow dr2 in dt2.Rows)
                                                        {

                                                            c++;

                                                            if (c == 1)
                                                            {
                                                                NomeParametro1 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro1 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (c == 2)
                                                            {
                                                                NomeParametro2 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro2 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (c == 3)
                                                            {
                                                                NomeParametro3 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro3 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (c == 4)
                                                            {
                                                                NomeParametro4 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro4 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (c == 5)
                                                            {
                                                                NomeParametro5 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro5 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (c == 6)
                                                            {
                                                                NomeParametro6 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro6 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (c == 7)
                                                            {
                                                                NomeParametro7 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro7 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (c == 8)
                                                            {
                                                                NomeParametro8 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro8 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (c == 9)
                                                            {
                                                                NomeParametro9 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro9 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }
                                                            else if (c == 10)
                                                            {
                                                                NomeParametro10 = dr2["NOMEPARAMETRO"].ToString();
                                                                ConteudoParametro10 = dr2["CONTEUDOPARAMETRO"].ToString();
                                                            }

                                                            // Placeholder checks for the SQL branch:
                                                            // "#PARAMETRO3#" in slot 3 becomes column PARAMETRO3
                                                            // of the current dt3 row.
                                                            if (ConteudoParametro1.ToUpper() == "#PARAMETRO1#")
                                                            { ConteudoParametro1 = dr3["PARAMETRO1"].ToString(); }
                                                            if (ConteudoParametro2.ToUpper() == "#PARAMETRO2#")
                                                            { ConteudoParametro2 = dr3["PARAMETRO2"].ToString(); }
                                                            if (ConteudoParametro3.ToUpper() == "#PARAMETRO3#")
                                                            { ConteudoParametro3 = dr3["PARAMETRO3"].ToString(); }
                                                            if (ConteudoParametro4.ToUpper() == "#PARAMETRO4#")
                                                            { ConteudoParametro4 = dr3["PARAMETRO4"].ToString(); }
                                                            if (ConteudoParametro5.ToUpper() == "#PARAMETRO5#")
                                                            { ConteudoParametro5 = dr3["PARAMETRO5"].ToString(); }
                                                            if (ConteudoParametro6.ToUpper() == "#PARAMETRO6#")
                                                            { ConteudoParametro6 = dr3["PARAMETRO6"].ToString(); }
                                                            if (ConteudoParametro7.ToUpper() == "#PARAMETRO7#")
                                                            { ConteudoParametro7 = dr3["PARAMETRO7"].ToString(); }
                                                            if (ConteudoParametro8.ToUpper() == "#PARAMETRO8#")
                                                            { ConteudoParametro8 = dr3["PARAMETRO8"].ToString(); }
                                                            if (ConteudoParametro9.ToUpper() == "#PARAMETRO9#")
                                                            { ConteudoParametro9 = dr3["PARAMETRO9"].ToString(); }
                                                            if (ConteudoParametro10.ToUpper() == "#PARAMETRO10#")
                                                            { ConteudoParametro10 = dr3["PARAMETRO10"].ToString(); }
                                                        }
                                                    }
                                                    // dt2 is cleared before the next dashboard or dt3
                                                    // row.
                                                    dt2.Clear();

                                                    // The layout is loaded with this row's substituted
                                                    // values already in the slots.
                                                    dashboardViewer1.LoadDashboard(stream);

                                                    if (flag)
                                                    {
                                                        foreach (DashboardItem item in dashboardViewer1.Dashboard.Items)
                                                        {
                                                            DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                            PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                            int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"]);
                                                            int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"]);

                                                            if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                            {
                                                                width = Screen.PrimaryScreen.Bounds.Width;
                                                                height = Screen.PrimaryScreen.Bounds.Height;
                                                            }
                                                            chave++;

                                                            Size = new Size(width, height);
                                                            // Per-item PDF export, with the file name built from
                                                            // the same parts as the attachment below.
                                                            dashboardViewer1.ExportDashboardItemToPdf(item.ComponentName, dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                            message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + " - " + item.ComponentName + "-" + chave + ".pdf"));
                                                        }
                                                        connection.Close();
                                                    }
                                                    else
                                                    {
                                                        DashboardExportPageLayout PageLayout = (DashboardExportPageLayout)Enum.Parse(typeof(DashboardExportPageLayout), ConfigurationManager.AppSettings["PageLayout"]);
                                                        PaperKind PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), ConfigurationManager.AppSettings["PaperKind"]);

                                                        int width = Convert.ToInt32(ConfigurationManager.AppSettings["Width"].ToString());
                                                        int height = Convert.ToInt32(ConfigurationManager.AppSettings["Height"].ToString());

                                                        if (ConfigurationManager.AppSettings["Dimensao"].ToString() == "auto")
                                                        {
                                                            width = Screen.PrimaryScreen.Bounds.Width;
                                                            height = Screen.PrimaryScreen.Bounds.Height;
                                                        }
                                                        chave++;

                                                        Size = new Size(width, height);

                                                        // Whole-dashboard PDF named from the title, the id
                                                        // and chave.
                                                        dashboardViewer1.ExportToPdf(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf", new DashboardPdfExportOptions { PageLayout = PageLayout, PaperKind = PaperKind });

                                                        message.Attachments.Add(new Attachment(dashboardViewer1.Dashboard.Title.Text + "(" + dashboard + ")" + chave + ".pdf"));
                                                        connection.Close();
                                                    }
                                                }
                                        }
                                    }
                                }

                                // The sender is the Email setting for every row; only the
                                // recipients, subject, copies and body vary per row.
                                message.From = new MailAddress(ConfigurationManager.AppSettings["Email"]);

                                // When EMAILPARA is #EMAIL# in any letter case, the recipients
                                // come from the EMAIL column of the dt3 row, split on ';'. Any
                                // other text is used as a fixed list for every row.
                                if (dr["EMAILPARA"].ToString().ToUpper() == "#EMAIL#")
                                {
                                    foreach (string destinatarios in dr3["EMAIL"].ToString().Split(';'))
                                    {
                                        message.To.Add(destinatarios);
                                    }
                                }
                                else
                                {
                                    foreach (string destinatarios in dr["EMAILPARA"].ToString().Split(';'))
                                    {
                                        message.To.Add(destinatarios);
                                    }
                                }
                                // #ASSUNTO# works the same way for the subject, taken from column
                                // ASSUNTO.
                                if (dr["EMAILASSUNTO"].ToString().ToUpper() == "#ASSUNTO#")
                                {
                                    message.Subject = dr3["ASSUNTO"].ToString();
                                }
                                else
                                {
                                    message.Subject = dr["EMAILASSUNTO"].ToString();
                                }
                                // The body starts from the EMAILCORPO template for every row, and
                                // the placeholders are filled per row below.
                                message.Body = dr["EMAILCORPO"].ToString();

                                try
                                {
                                    // For each dt3 column, the column name enclosed in # is
                                    // replaced in the body by that row's value: with a column
                                    // TOTAL of value 150, "Total: #TOTAL#" becomes "Total: 150".
                                    // Replace is case-sensitive, and Caption equals the column
                                    // name when no caption has been set.
                                    foreach (DataColumn c in dt3.Columns)
                                    {
                                        try
                                        {
                                            // An error in a single replacement is caught here, so
                                            // it does not stop the remaining columns or the mail.
                                            message.Body = message.Body.Replace("#" + c.Caption + "#", dr3[c.Caption].ToString());
                                        }
                                        catch (Exception) { }
                                    }

                                }
                                catch (Exception) { }

                                message.IsBodyHtml = true;
                                // The body encoding is set to UTF-8, so accented text from the
                                // template and from the data is encoded as UTF-8.
                                message.BodyEncoding = UTF8Encoding.UTF8;

                                string[] CC = ",".Split(',');
                                string[] CCO = ",".Split(',');

                                // #CC# and #CCO#, in any letter case, switch the copy lists to the
                                // CC and CCO columns of the dt3 row.
                                if (dr["EMAILCC"].ToString().ToUpper() == "#CC#")
                                {
                                    CC = dr3["CC"].ToString().Split(';');
                                }
                                else
                                {
                                    CC = dr["EMAILCC"].ToString().Split(';');
                                }
                                if (dr["EMAILCCO"].ToString().ToUpper() == "#CCO#")
                                {
                                    CCO = dr3["CCO"].ToString().Split(';');
                                }
                                else
                                {
                                    CCO = dr["EMAILCCO"].ToString().Split(';');
                                }

                                foreach (string cop in CC)
                                {
                                    // Entries that are empty or blank after Trim are skipped, so a
                                    // list ending in ';' or an empty column adds only real
                                    // addresses.
                                    if (cop.Trim() != "")
                                    {
                                        MailAddress copyMail = new MailAddress(cop);
                                        message.CC.Add(copyMail);
                                    }
                                }

                                foreach (string cco in CCO)
                                {
                                    if (cco.Trim() != "")
                                    {
                                        // copia oculta 
                                        MailAddress copyMail = new MailAddress(cco);
                                        message.Bcc.Add(copyMail);
                                    }
                                }

                                // servidor a qual será enviado o e-mail
                                using (SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings["Host"].ToString()))
                                {
                                    // SMTP settings are read from the config again for every dt3
                                    // row, in the same way as in type 1.
                                    smtp.EnableSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["SSL"].ToString());
                                    smtp.Port = Convert.ToInt32(ConfigurationManager.AppSettings["Port"]);
                                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                                    smtp.UseDefaultCredentials = false;
                                    smtp.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["Email"], ConfigurationManager.AppSettings["Emailsenha"]);

                                    // One send per dt3 row; a failure stops the loop through the
                                    // outer catch.
                                    smtp.Send(message);
                                    // Disposing the message releases the PDF files opened by its
                                    // attachments.
                                    message.Dispose();

                                    // quando finalizar o envio, faz um dispose 
                                    smtp.SendCompleted += (s, e) =>
                                    {
                                        smtp.Dispose();
                                    };
                                }

                                // inserindo log
                                if (Program.Banco == "ORACLE")
                                    using (OracleConnection connection = new OracleConnection(Program.DataBase))
                                    {
                                        connection.Open();

                                        dataFim = DateTime.Now.ToString();

                                        // One SUCESSO row per sent mail, so a dt3 with 5 rows logs
                                        // 5 entries, each with the start time last taken for that
                                        // row's dashboards.
                                        OracleCommand command = new OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'SUCESSO',  1,  ' ')", connection);
                                        command.ExecuteNonQuery();

                                        connection.Close();
                                    }
                                else if (Program.Banco == "ORACLEMANAGED")
                                    using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                                    {
                                        connection.Open();

                                        dataFim = DateTime.Now.ToString();

                                        Oracle.ManagedDataAccess.Client.OracleCommand command = new Oracle.ManagedDataAccess.Client.OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'SUCESSO',  1,  ' ')", connection);
                                        // Managed-client SUCESSO insert for this dt3 row.
                                        command.ExecuteNonQuery();

                                        connection.Close();
                                    }
                                else if (Program.Banco == "SQL")
                                    using (SqlConnection connection = new SqlConnection(Program.DataBase))
                                    {
                                        connection.Open();

                                        dataFim = DateTime.Now.ToString();

                                        // SQL Server SUCESSO insert for this dt3 row, using
                                        // ISNULL(MAX)+1 as the id.
                                        SqlCommand command = new SqlCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( ISNULL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  CONVERT(DATETIME, '" + dataDisparo + "', 104), CONVERT(DATETIME, '" + dataFim + "', 104), 'SUCESSO',  1,  ' ')", connection);
                                        command.ExecuteNonQuery();

                                        connection.Close();
                                    }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A single FALHA entry for the row that failed; the rows already sent
                            // keep their SUCESSO entries.
                            if (Program.Banco == "ORACLE")
                                using (OracleConnection connection = new OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    OracleCommand command2 = new OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'FALHA',  1,  :mensagem)", connection);
                                    // The exception text is bound as :mensagem, so quotes in it do
                                    // not break the INSERT.
                                    command2.Parameters.Add("mensagem", ex.Message);
                                    command2.ExecuteNonQuery();

                                    connection.Close();
                                }
                            else if (Program.Banco == "ORACLEMANAGED")
                                using (Oracle.ManagedDataAccess.Client.OracleConnection connection = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    Oracle.ManagedDataAccess.Client.OracleCommand command2 = new Oracle.ManagedDataAccess.Client.OracleCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( NVL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  TO_DATE('" + dataDisparo + "','dd/mm/yyyy hh24:mi:ss'), TO_DATE('" + dataFim + "','dd/mm/yyyy hh24:mi:ss'), 'FALHA',  1,  :mensagem)", connection);
                                    command2.Parameters.Add("mensagem", ex.Message);
                                    command2.ExecuteNonQuery();

                                    connection.Close();
                                }
                            else if (Program.Banco == "SQL")
                                using (SqlConnection connection = new SqlConnection(Program.DataBase))
                                {
                                    connection.Open();

                                    dataFim = DateTime.Now.ToString();

                                    SqlCommand command2 = new SqlCommand(@" INSERT INTO BIAGENDAMENTOSLOGS VALUES ( ISNULL((SELECT MAX(IDLOGAGENDAMENTO) FROM BIAGENDAMENTOSLOGS),0)+1 ," + dr["IDAGENDAMENTO"].ToString() + @",  0,  CONVERT(DATETIME, '" + dataDisparo + "', 104), CONVERT(DATETIME, '" + dataFim + "', 104), 'FALHA',  1,  @mensagem)", connection);
                                    // For SqlClient, the exception text goes in through @mensagem.
                                    command2.Parameters.AddWithValue("@mensagem", ex.Message);
                                    command2.ExecuteNonQuery();

                                    connection.Close();
                                }
                        }
                    }
                }
            }
            // Closes the form once every row has been processed; this call runs inside the
            // constructor, after all actions have finished.
            Close();
        }

        /// <summary>
        /// Raised by the viewer with the dashboard's parameters. Each of the ten slots is matched
        /// by name with FirstOrDefault, and a matching parameter gets the slot's text as its value.
        /// A name with no matching parameter changes nothing. If two slots hold the same name, the
        /// later slot is assigned last and its value is the one that remains.
        /// </summary>
        public void dashboardViewer1_CustomParameters(object sender, CustomParametersEventArgs e)
        {
            // With NomeParametro1 = "Region" and ConteudoParametro1 = "North", the parameter named
            // Region is set to the string "North", whatever type the parameter has.
            DevExpress.Data.IParameter par = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro1);
            if (par != null)
                par.Value = ConteudoParametro1;

            DevExpress.Data.IParameter par2 = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro2);
            if (par2 != null)
                par2.Value = ConteudoParametro2;

            DevExpress.Data.IParameter par3 = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro3);
            if (par3 != null)
                par3.Value = ConteudoParametro3;

            DevExpress.Data.IParameter par4 = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro4);
            if (par4 != null)
                par4.Value = ConteudoParametro4;

            DevExpress.Data.IParameter par5 = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro5);
            if (par5 != null)
                par5.Value = ConteudoParametro5;

            DevExpress.Data.IParameter par6 = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro6);
            if (par6 != null)
                par6.Value = ConteudoParametro6;

            DevExpress.Data.IParameter par7 = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro7);
            if (par7 != null)
                par7.Value = ConteudoParametro7;

            DevExpress.Data.IParameter par8 = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro8);
            if (par8 != null)
                par8.Value = ConteudoParametro8;

            DevExpress.Data.IParameter par9 = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro9);
            if (par9 != null)
                par9.Value = ConteudoParametro9;

            // Slot 10 is the last one, so a dashboard with more parameters keeps its own values
            // for the rest.
            DevExpress.Data.IParameter par10 = e.Parameters.FirstOrDefault(p => p.Name == NomeParametro10);
            if (par10 != null)
                par10.Value = ConteudoParametro10;
        }
        #region Inicializar componentes
        /// <summary>
        /// Container that owns dashboardViewer1; it is disposed together with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The form's only control. It loads and exports the dashboards, and its CustomParameters
        /// event is wired to the handler above.
        /// </summary>
        private DevExpress.DashboardWin.DashboardViewer dashboardViewer1;

        /// <summary>
        /// Disposes components, and with them the viewer, only on an explicit dispose, then lets
        /// XtraForm release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: creates the viewer inside components, docks it to fill a 1014 by
        /// 736 client area, sets A4 as its default PDF paper, hooks up CustomParameters and loads
        /// the form icon from resources. The export options built in the constructor carry their
        /// own PaperKind.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExecutor));
            this.dashboardViewer1 = new DevExpress.DashboardWin.DashboardViewer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // dashboardViewer1
            // 
            this.dashboardViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewer1.EnableWaitForm = false;
            this.dashboardViewer1.Location = new System.Drawing.Point(0, 0);
            this.dashboardViewer1.Name = "dashboardViewer1";
            this.dashboardViewer1.PdfExportOptions.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.dashboardViewer1.Size = new System.Drawing.Size(1014, 736);
            this.dashboardViewer1.TabIndex = 3;
            this.dashboardViewer1.CustomParameters += new DevExpress.DashboardCommon.CustomParametersEventHandler(this.dashboardViewer1_CustomParameters);
            // 
            // FormExecutor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 736);
            this.Controls.Add(this.dashboardViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormExecutor";
            this.ShowInTaskbar = false;
            this.Text = "Viewer";
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
