/*
 * Drives the dashboard designer form and its save and edit dialogs, then reads the results back
 * from the test database. A modal dialog blocks the test inside the click that opens it, so each
 * test arms a responder before that click. The responder's timer ticks inside the dialog's own
 * message loop and fills in or clicks the dialog. The collection attribute keeps these tests from
 * running in parallel with the others in the same collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SyneLor;
using Xunit;

[Collection("SyneLor")]
public class DesignerSavingTests
{
    /// <summary>Answers the next dialog of type T that opens, from the dialog's own message loop.</summary>
    static void Responder<T>(Action<T> acao) where T : Form
    {
        // A Windows Forms timer ticks on the UI thread, so it fires while ShowDialog's loop runs
        // and can touch the dialog directly.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialogo != null)
            {
                // Disposed before acting, so no later tick answers a dialog again.
                timer.Dispose();
                acao(dialogo);
            }
        };
        timer.Start();
    }

    static void Clicar(Form dialogo, string botao, string titulo = null)
    {
        if (titulo != null)
            dialogo.Controls["txtTitulo"].Text = titulo;
        ((Button)dialogo.Controls[botao]).PerformClick();
    }

    /// <summary>
    /// Clicks the first item of the designer component's only ToolStrip, which these tests use as
    /// the save button.
    /// </summary>
    static void Salvar(Designer designer) =>
        ((ToolStripButton)DesignerTests.Componente(designer).Controls.OfType<ToolStrip>().Single().Items[0]).PerformClick();

    static string Arquivo(BancoDeTeste banco, int id) => (string)banco.Valor("SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + id);

    [Fact]
    public void SavingAStoredDashboardWritesTheDesignersXml()
    {
        BancoDeTeste banco = DesignerTests.NovoBanco();
        using (var designer = new Designer("1", "Vendas"))
        {
            designer.Show();
            DesignerTests.Componente(designer).Dashboard.Title.Text = "Vendas por região";
            Salvar(designer);
        }
        Assert.Contains("<Title Text=\"Vendas por região\" />", Arquivo(banco, 1));
        Assert.Contains("gridVendas", Arquivo(banco, 1));
    }

    [Fact]
    public void TheFirstSaveOfANewDashboardNamesItAndLaterSavesUpdateThatRow()
    {
        BancoDeTeste banco = DesignerTests.NovoBanco();
        using (var designer = new Designer("", ""))
        {
            designer.Show();
            Responder<DashboardSalvar>(d => Clicar(d, "btnCancelar"));
            Salvar(designer);
            // Cancelling the name dialog writes nothing: the count stays at the single row the
            // database starts with.
            Assert.Equal(1L, banco.Valor("SELECT COUNT(*) FROM BIDASHBOARDS"));

            Responder<DashboardSalvar>(d => Clicar(d, "btnSalvar", "Metas"));
            Salvar(designer);
            // The named save inserts row 2 and enables the edit item.
            Assert.Equal("Metas", banco.Valor("SELECT DESCRICAOTITULO FROM BIDASHBOARDS WHERE IDDASHBOARD = 2"));
            Assert.Contains("<Title Text=\"Metas\" />", Arquivo(banco, 2));
            Assert.True(DesignerTests.Item(designer, "aaChamaEditaDashboard").Enabled);

            DesignerTests.Componente(designer).Dashboard.Title.Text = "Metas do ano";
            Salvar(designer);
            Assert.Contains("<Title Text=\"Metas do ano\" />", Arquivo(banco, 2));
            // A later save updates row 2 instead of asking for a name again, so the count stays at
            // 2.
            Assert.Equal(2L, banco.Valor("SELECT COUNT(*) FROM BIDASHBOARDS"));
        }
    }

    [Fact]
    public void AFirstSaveThatFailsLeavesTheDashboardUnnamedSoTheNextSaveAsksAgain()
    {
        BancoDeTeste banco = DesignerTests.NovoBanco();
        using (var designer = new Designer("", ""))
        {
            designer.Show();
            Responder<DashboardSalvar>(d =>
            {
                Clicar(d, "btnSalvar", "Metas");
                // Set after the click, inside the responder, so the save that follows writes to a
                // folder the test expects not to exist, and throws.
                Program.DataBase = "Data Source=/pasta/inexistente/bi.db";
            });
            Assert.ThrowsAny<Exception>(() => Salvar(designer));
            // Restored before the next save. The edit item staying disabled shows the dashboard
            // was left without a name.
            Program.DataBase = banco.ConnectionString;
            Assert.False(DesignerTests.Item(designer, "aaChamaEditaDashboard").Enabled);

            Responder<DashboardSalvar>(d => Clicar(d, "btnSalvar", "Metas"));
            Salvar(designer);
            Assert.Contains("<Title Text=\"Metas\" />", Arquivo(banco, 3));
        }
    }

    [Fact]
    public void EditingTheTitleStoresItShowsItAndALaterSaveKeepsIt()
    {
        BancoDeTeste banco = DesignerTests.NovoBanco();
        using (var designer = new Designer("1", "Vendas"))
        {
            designer.Show();
            string mostrado = null;
            Responder<DashboardEditar>(d =>
            {
                // The edit dialog opens showing the current title.
                mostrado = d.Controls["txtTitulo"].Text;
                Clicar(d, "btnSalvar", "Vendas 2026");
            });
            DesignerTests.Item(designer, "aaChamaEditaDashboard").PerformClick();
            Assert.Equal("Vendas", mostrado);
            Assert.Equal("Vendas 2026", banco.Valor("SELECT DESCRICAOTITULO FROM BIDASHBOARDS WHERE IDDASHBOARD = 1"));
            Assert.Equal("Vendas 2026", DesignerTests.Componente(designer).Dashboard.Title.Text);

            Salvar(designer);
            Assert.Contains("<Title Text=\"Vendas 2026\" />", Arquivo(banco, 1));
        }
    }

    [Fact]
    public void AnEmptyTitleIsRefusedWithAMessageAndTheDialogStaysOpen()
    {
        BancoDeTeste banco = DesignerTests.NovoBanco();
        using (var designer = new Designer("", ""))
        {
            designer.Show();
            bool aberto = false;
            string mensagem = null;
            Responder<DashboardSalvar>(d =>
            {
                // A title of only spaces counts as empty: the dialog stays visible with a message,
                // and the responder then cancels it itself.
                Clicar(d, "btnSalvar", "  ");
                aberto = d.Visible;
                mensagem = d.Controls["lblMensagem"].Text;
                Clicar(d, "btnCancelar");
            });
            Salvar(designer);
            Assert.True(aberto);
            Assert.NotEmpty(mensagem);
            Assert.Equal(1L, banco.Valor("SELECT COUNT(*) FROM BIDASHBOARDS"));
        }
    }
}
