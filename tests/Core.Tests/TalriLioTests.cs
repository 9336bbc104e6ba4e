/*
 * Runs the repositories and the report manager against a SQLite database held in memory on one
 * open connection. The constructor loads the schema from BI.sql beside the test binaries, inserts
 * a small fixed set of profiles, users, reports and permissions, and builds the EF Core context
 * over that same connection. xUnit builds a new instance per test, so each test sees fresh data.
 * Dispose closes the context and then the connection, which discards the database. The
 * refresh-token test uses its own InMemoryDatabaseContext instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using TalriLio.Application.Models;
using TalriLio.Repository;
using Xunit;

public class TalriLioTests : IDisposable
{
    readonly SqliteConnection conexao = new SqliteConnection("Data Source=:memory:");
    readonly DatabaseContext context;

    public TalriLioTests()
    {
        // A :memory: database lives only while its connection is open. That is why the connection
        // is opened before the schema runs, and why the same connection object, not a connection
        // string, is handed to UseSqlite.
        conexao.Open();
        Executar(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "BI.sql")));
        // Report 1 gets permissions 1 and 2, report 2 gets permission 3, and report 2's active
        // flag is 0. The report test relies on these ids.
        Executar(@"INSERT INTO BIPERFISUSUARIO VALUES (1, 'Gerentes', 1, NULL), (2, 'Vendedores', 1, NULL);
            INSERT INTO BIUSUARIOS VALUES (1, 'Ana', 1, 'ana', 'segredo', NULL, 'ana@example.com', 1, NULL),
                                          (2, 'Bia', 1, 'bia', 'outro', NULL, 'bia@example.com', 2, NULL);
            INSERT INTO BIREPORTS VALUES (1, 'Vendas', 'Vendas do mes', 1, 'vendas.repx', NULL), (2, 'Metas', NULL, 0, 'metas.repx', NULL);
            INSERT INTO BIPERMISSOESREPORTS VALUES (1, 1, 1, NULL, 1, NULL), (2, 1, NULL, 2, 1, NULL), (3, 2, 2, NULL, 0, NULL);");
        context = new DatabaseContext(new DbContextOptionsBuilder<DatabaseContext>().UseSqlite(conexao).Options);
    }

    void Executar(string sql)
    {
        using var comando = conexao.CreateCommand();
        comando.CommandText = sql;
        comando.ExecuteNonQuery();
    }

    public void Dispose()
    {
        context.Dispose();
        conexao.Dispose();
    }

    [Fact]
    public async Task UsersAreListedAndFoundWithTheirProfiles()
    {
        var repository = new UserRepository(context);
        // The names are sorted in the test, so the repository's row order does not matter.
        Assert.Equal(new[] { "ana:Gerentes", "bia:Vendedores" }, (await repository.GetAll()).Select(u => u.Username + ":" + u.UserProfile.Description).OrderBy(x => x));
        Assert.Equal("bia@example.com", (await repository.Get(2)).Email);
        Assert.Equal("Gerentes", (await repository.Get("ana")).UserProfile.Description);
        // An id with no row gives null rather than throwing.
        Assert.Null(await repository.Get(9));
    }

    [Fact]
    public async Task AuthenticationGivesTheUserOnlyForTheRightPassword()
    {
        var repository = new UserRepository(context);
        Assert.Equal(1, (await repository.Authenticate("ana", "segredo")).Id);
        // A wrong password and an unknown user both give null.
        Assert.Null(await repository.Authenticate("ana", "outro"));
        Assert.Null(await repository.Authenticate("ninguem", "segredo"));
        Assert.True(await repository.ExistsUser("bia"));
        Assert.False(await repository.ExistsUser("ninguem"));
    }

    [Fact]
    public async Task ReportsComeWithTheirPermissions()
    {
        var manager = new ReportManager(context);
        Assert.Equal(new[] { "Metas:3", "Vendas:1,2" }, (await manager.GetAll())
            .Select(r => r.Title + ":" + string.Join(",", r.ReportPermissions.Select(p => p.Id).OrderBy(x => x))).OrderBy(x => x));
        Report vendas = await manager.Get(1);
        Assert.True(vendas.IsActive);
        Assert.Equal(2, vendas.ReportPermissions.Single(p => p.UserId != null).UserId);
        Assert.False((await manager.Get(2)).IsActive);
    }

    [Fact]
    public async Task ASavedRefreshTokenReplacesTheUsersOlderOne()
    {
        // Saving t3 for ana removes her earlier t1, while bia's t2 stays.
        var repository = new RefreshTokenRepository(new InMemoryDatabaseContext());
        await repository.Save(new RefreshToken { Token = "t1", Username = "ana" });
        await repository.Save(new RefreshToken { Token = "t2", Username = "bia" });
        await repository.Save(new RefreshToken { Token = "t3", Username = "ana" });
        Assert.Null(await repository.Get("t1"));
        Assert.Equal("ana", (await repository.Get("t3")).Username);
        Assert.Equal("bia", (await repository.Get("t2")).Username);
    }
}
