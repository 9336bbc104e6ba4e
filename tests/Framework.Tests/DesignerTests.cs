/*
 * Tests the dashboard designer form against a fresh test database. NovoBanco seeds a shared data
 * source row and one stored dashboard, and points Program's static connection settings at them.
 * Each test opens a Designer, shows it, and checks the loaded dashboard and two menu items.
 * FormExecutorTests reuses NovoBanco and Vendas. Because Program's state is static, both classes
 * sit in one xUnit collection, so they do not run in parallel.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.DashboardWin;
using SyneLor;
using Xunit;

[Collection("SyneLor")]
public class DesignerTests
{
    /// <summary>
    /// One parameter (Ano = 2025) and two items in this order; FormExecutorTests expects these item
    /// names and this value in its PDFs.
    /// </summary>
    public const string Vendas = "<Dashboard><Title Text=\"Vendas\"/><Parameters><Parameter Name=\"Ano\" Value=\"2025\"/></Parameters>"
        + "<Items><Grid ComponentName=\"gridVendas\"/><Chart ComponentName=\"chartRegioes\"/></Items></Dashboard>";

    public static BancoDeTeste NovoBanco()
    {
        var banco = new BancoDeTeste();
        // These statics are shared by every test in the collection, and each call overwrites them
        // with the new database.
        Program.Banco = "ORACLE";
        Program.DataBase = banco.ConnectionString;
        // BISISTEMA row 1 holds the XML a new dashboard starts from, and BIDASHBOARDS row 1 stores
        // Vendas under id 1. Vendas has no single quote, so it can be spliced into the SQL literal
        // as it is.
        banco.Executar("INSERT INTO BISISTEMA VALUES (1, '<Dashboard><Title Text=\"Painel novo\"/><Items/></Dashboard>');"
            + "INSERT INTO BIDASHBOARDS VALUES (1, 'Vendas', '" + Vendas + "')");
        return banco;
    }

    /// <summary>
    /// Single throws unless the form has exactly one DashboardDesigner among its direct child
    /// controls.
    /// </summary>
    public static DashboardDesigner Componente(Designer designer) => designer.Controls.OfType<DashboardDesigner>().Single();

    /// <summary>
    /// The lookup is by item name, and an unknown name gives null, so the assertion that follows
    /// throws.
    /// </summary>
    public static ToolStripItem Item(Designer designer, string nome) => designer.MainMenuStrip.Items[nome];

    [Fact]
    public void OpeningAStoredDashboardLoadsItsXml()
    {
        NovoBanco();
        Program.IdPermissao = 1;
        // Starting from the invariant culture lets the check below show that showing the designer
        // switched the thread to pt-BR.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        using (var designer = new Designer("1", "Vendas"))
        {
            designer.Show();
            Assert.Equal("pt-BR", Thread.CurrentThread.CurrentCulture.Name);
            Assert.Equal("Vendas", Componente(designer).Dashboard.Title.Text);
            Assert.Equal(new[] { "gridVendas", "chartRegioes" }, Componente(designer).Dashboard.Items.Select(i => i.ComponentName));
            Assert.True(Item(designer, "aaChamaEditaDashboard").Enabled);
            Assert.True(Item(designer, "dataSourceRibbonPage1").Visible);
        }
    }

    [Fact]
    public void ANewDashboardStartsFromTheSharedDataSourceWithTitleEditingOff()
    {
        NovoBanco();
        Program.IdPermissao = 2;
        // An empty id is expected to start from the BISISTEMA XML with no items. With permission
        // 2, the edit item is disabled and the data source page is hidden.
        using (var designer = new Designer("", "Novo"))
        {
            designer.Show();
            Assert.Equal("Painel novo", Componente(designer).Dashboard.Title.Text);
            Assert.Empty(Componente(designer).Dashboard.Items);
            Assert.False(Item(designer, "aaChamaEditaDashboard").Enabled);
            Assert.False(Item(designer, "dataSourceRibbonPage1").Visible);
        }
    }
}
