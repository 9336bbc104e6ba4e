/*
 * Runs FormExecutor end to end. Each test seeds schedule rows through Agendamento and Anexo and
 * constructs a FormExecutor with a schedule id. It then checks the mails caught by a local SMTP
 * listener, the PDFs written into a fresh temp folder, and the rows of BIAGENDAMENTOSLOGS.
 * Construction alone runs the schedule, and the assertions expect all its work done when the
 * constructor returns. xUnit builds the fields anew for each test, so each test gets its own
 * database: the NovoBanco seed plus a second dashboard, Metas.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using SyneLor;
using Xunit;

[Collection("SyneLor")]
public class FormExecutorTests : IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor, so the database and Program's static
    /// connection exist before the Metas insert.
    /// </summary>
    readonly BancoDeTeste banco = DesignerTests.NovoBanco();
    readonly ServidorDeEmail servidor = new ServidorDeEmail();
    /// <summary>
    /// A new folder per test keeps PDF names such as Vendas(1)1.pdf from clashing between tests.
    /// </summary>
    readonly string pasta = Path.Combine(Path.GetTempPath(), "bi-pdf-" + Guid.NewGuid().ToString("N"));

    public FormExecutorTests()
    {
        // The runner writes its dates as pt-BR text and its PDFs in the working folder.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        Directory.CreateDirectory(pasta);
        // This setting is process-wide: the runner writes its PDFs here, and Pdf reads them back
        // by name.
        Environment.CurrentDirectory = pasta;
        // Metas is dashboard 2, with parameter Meta and items gridMetas, then pieMetas.
        banco.Executar("INSERT INTO BIDASHBOARDS VALUES (2, 'Metas', '<Dashboard><Title Text=\"Metas\"/><Parameters><Parameter Name=\"Meta\" Value=\"0\"/></Parameters>"
            + "<Items><Grid ComponentName=\"gridMetas\"/><Pie ComponentName=\"pieMetas\"/></Items></Dashboard>')");
    }

    public void Dispose() => servidor.Dispose();

    /// <summary>Schedule id of type tipo with condition condicao, an e-mail action and a process command.</summary>
    void Agendamento(int id, int tipo, string condicao, string para, string cc, string cco, string assunto, string corpo, string comando)
    {
        // The id serves as both schedule id and trigger id, with {1} the condition SQL and {2} the
        // type. Only the command is quote-escaped, so the other texts must contain no single
        // quote.
        banco.Executar(string.Format("INSERT INTO BIAGENDAMENTOSXDISPAROS VALUES ({0}, '{1}');"
            + "INSERT INTO BIAGENDAMENTOS VALUES ({0}, {0}, {2}, 'Agendamento {0}', '');"
            + "INSERT INTO BIAGENDAMENTOACAOEMAIL VALUES ({0}, {0}, '{3}', '{4}', '{5}', '{6}', '{7}');"
            + "INSERT INTO BIAGENDAMENTOACAOPROCESSO VALUES ({0}, '{8}')",
            id, condicao, tipo, para, cc, cco, assunto, corpo, comando.Replace("'", "''")));
    }

    void Anexo(int idAnexo, int idAgendamento, int idDashboard, int itemPorAnexo, string parametro, string valor)
    {
        // The parameter row reuses idAnexo as its key. The tests expect itemPorAnexo 1 to give one
        // PDF per dashboard item, and 0 one PDF for the whole dashboard.
        banco.Executar(string.Format("INSERT INTO BIANEXOSXDASHBOARDS VALUES ({0}, {1}, {2}, {3});"
            + "INSERT INTO BIDASHBOARDSXPARAMETROS VALUES ({0}, '{4}', '{5}')", idAnexo, idAgendamento, idDashboard, itemPorAnexo, parametro, valor));
    }

    /// <summary>
    /// Ordered by log id so rows line up with the order the schedules ran.
    /// </summary>
    DataTable Logs() => banco.Ler("SELECT * FROM BIAGENDAMENTOSLOGS ORDER BY IDLOGAGENDAMENTO");

    string Pdf(string nome) => File.ReadAllText(Path.Combine(pasta, nome));

    [Fact]
    public void Type1MailsTheDashboardsAsPdfsWithTheirParametersAndLogsSuccess()
    {
        // A condition of a single space lets the schedule run, like an empty one.
        Agendamento(1, 1, " ", "ana@example.com", "bia@example.com", "caio@example.com", "Vendas", "<p>Segue</p>", "");
        Anexo(1, 1, 1, 0, "Ano", "2026");
        Anexo(2, 1, 2, 1, "Meta", "90");

        new FormExecutor(1);

        ServidorDeEmail.Email email = servidor.Recebidos.Single();
        Assert.Equal(new[] { "ana@example.com", "bia@example.com", "caio@example.com" }, email.Destinatarios);
        Assert.Contains("Subject: Vendas", email.Conteudo);
        Assert.Contains("Cc: bia@example.com", email.Conteudo);
        // The Bcc address reaches the server only as an SMTP recipient and never shows in the
        // headers.
        Assert.DoesNotContain("caio@example.com", email.Conteudo);
        Assert.Contains("<p>Segue</p>", email.Conteudo);
        // A counter runs over all PDFs of one run: 1 is the whole Vendas dashboard, and 2 and 3
        // are the two Metas items.
        Assert.Contains("filename=\"Vendas(1)1.pdf\"", email.Conteudo);
        Assert.Contains("filename=\"Metas - gridMetas-2.pdf\"", email.Conteudo);
        Assert.Contains("filename=\"Metas - pieMetas-3.pdf\"", email.Conteudo);
        // Items are listed first, then parameters, and the attachment's 2026 replaces the stored
        // 2025.
        Assert.Contains("(Item: gridVendas) Tj T* (Item: chartRegioes) Tj T* (Ano = 2026)", Pdf("Vendas(1)1.pdf"));
        Assert.Contains("(Item: pieMetas) Tj T* (Meta = 90)", Pdf("Metas - pieMetas-3.pdf"));
        Assert.StartsWith("%PDF-1.4", Pdf("Metas - pieMetas-3.pdf"));

        DataRow log = Logs().Rows.Cast<DataRow>().Single();
        Assert.Equal("SUCESSO", log["STATUS"]);
        Assert.Equal(1L, log["IDAGENDAMENTO"]);
        Assert.Equal(DateTime.Now.Year, DateTime.Parse((string)log["DATAFIM"], CultureInfo.InvariantCulture).Year);
    }

    [Fact]
    public void AMailThatCannotBeSentIsLoggedAsFailureWithItsMessage()
    {
        // An invalid address must produce a FALHA log with an error text and no delivered mail.
        Agendamento(1, 1, " ", "isto nao e um endereco", " ", " ", "Vendas", "corpo", "");

        new FormExecutor(1);

        Assert.Empty(servidor.Recebidos);
        DataRow log = Logs().Rows.Cast<DataRow>().Single();
        Assert.Equal("FALHA", log["STATUS"]);
        // MENSAGEM must hold a real message, not just a single space.
        Assert.NotEqual(" ", log["MENSAGEM"]);
        Assert.NotEmpty((string)log["MENSAGEM"]);
    }

    [Fact]
    public void Type2RunsTheCommandAndLogsSuccessOrFailure()
    {
        // Type 2 runs its command on the program's own database; the second command names a table
        // that does not exist, so it fails.
        Agendamento(1, 2, " ", "", "", "", "", "", "UPDATE BISISTEMA SET DATASOURCE = 'executado'");
        Agendamento(2, 2, " ", "", "", "", "", "", "UPDATE TABELAINEXISTENTE SET X = 1");

        new FormExecutor(1);
        new FormExecutor(2);

        Assert.Equal("executado", banco.Valor("SELECT DATASOURCE FROM BISISTEMA"));
        DataTable logs = Logs();
        // One log per run, in run order: success for schedule 1, failure for schedule 2.
        Assert.Equal(new object[] { "SUCESSO", "FALHA" }, logs.Rows.Cast<DataRow>().Select(r => r["STATUS"]));
        Assert.Contains("TABELAINEXISTENTE", (string)logs.Rows[1]["MENSAGEM"]);
        Assert.Empty(servidor.Recebidos);
    }

    [Fact]
    public void Type3SendsOneMailPerRowOfTheCommandFilledFromTheRow()
    {
        Agendamento(1, 3, "SELECT 1", "#EMAIL#", "#CC#", "#CCO#", "#ASSUNTO#", "Ola #NOME#, total #TOTAL#",
            "SELECT 'ana@example.com' AS EMAIL, 'Para Ana' AS ASSUNTO, '' AS CC, 'x@example.com' AS CCO, 'Ana' AS NOME, 10 AS TOTAL, '2024' AS PARAMETRO1"
            + " UNION ALL SELECT 'bia@example.com', 'Para Bia', 'c@example.com', '', 'Bia', 20, '2025'");
        Anexo(1, 1, 1, 0, "Ano", "#PARAMETRO1#");

        new FormExecutor(1);

        Assert.Equal(2, servidor.Recebidos.Count);
        ServidorDeEmail.Email ana = servidor.Recebidos[0], bia = servidor.Recebidos[1];
        Assert.Equal(new[] { "ana@example.com", "x@example.com" }, ana.Destinatarios);
        Assert.Equal(new[] { "bia@example.com", "c@example.com" }, bia.Destinatarios);
        Assert.Contains("Subject: Para Ana", ana.Conteudo);
        Assert.Contains("Cc: c@example.com", bia.Conteudo);
        // The body travels base64 in UTF-8, so line breaks are stripped before matching.
        Assert.Contains(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("Ola Bia, total 20")), bia.Conteudo.Replace("\r\n", ""));
        // Each row gets its own PDF numbered 1 and 2, with #PARAMETRO1# filled as 2024 and then
        // 2025.
        Assert.Contains("(Ano = 2024)", Pdf("Vendas(1)1.pdf"));
        Assert.Contains("(Ano = 2025)", Pdf("Vendas(1)2.pdf"));
        Assert.Equal(new object[] { "SUCESSO", "SUCESSO" }, Logs().Rows.Cast<DataRow>().Select(r => r["STATUS"]));
    }

    [Fact]
    public void Type3RunsItsCommandOnce()
    {
        // ENVIADO counts how often the command runs, and RETURNING makes the UPDATE yield the row
        // used for the mail.
        banco.Executar("CREATE TABLE FILA (EMAIL TEXT, ENVIADO INTEGER); INSERT INTO FILA VALUES ('ana@example.com', 0)");
        Agendamento(1, 3, " ", "#EMAIL#", " ", " ", "Fila", "corpo",
            "UPDATE FILA SET ENVIADO = ENVIADO + 1 RETURNING EMAIL");

        new FormExecutor(1);

        // The value is 1 only if the command ran exactly once.
        Assert.Equal(1L, banco.Valor("SELECT ENVIADO FROM FILA"));
        Assert.Single(servidor.Recebidos);
    }

    [Fact]
    public void AConditionThatDoesNotGiveOneSkipsTheScheduleWithoutALogAndAnEmptyOneRunsIt()
    {
        // SELECT 0 gives 0 and the next condition gives no row, so both must skip without a log;
        // an empty condition runs.
        Agendamento(1, 2, "SELECT 0", "", "", "", "", "", "UPDATE BISISTEMA SET DATASOURCE = 'executado'");
        Agendamento(2, 2, "SELECT 1 WHERE 1 = 0", "", "", "", "", "", "UPDATE BISISTEMA SET DATASOURCE = 'executado'");
        Agendamento(3, 2, "", "", "", "", "", "", "UPDATE BISISTEMA SET DATASOURCE = 'vazio'");

        new FormExecutor(1);
        new FormExecutor(2);

        Assert.NotEqual("executado", banco.Valor("SELECT DATASOURCE FROM BISISTEMA"));
        Assert.Empty(Logs().Rows);

        new FormExecutor(3);

        Assert.Equal("vazio", banco.Valor("SELECT DATASOURCE FROM BISISTEMA"));
        Assert.Equal("SUCESSO", Logs().Rows.Cast<DataRow>().Single()["STATUS"]);
    }
}
