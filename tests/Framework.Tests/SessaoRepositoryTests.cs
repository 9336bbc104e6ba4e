/*
 * Checks how SessaoRepository numbers and deletes sessions, using the database file that the
 * TorvoLio configuration names. Each test opens a BancoDeTeste on that path and reads
 * BISESSAOUSUARIO back as "session:user" strings.
 */
using System.Data;
using System.Linq;
using TorvoLio.Models;
using TorvoLio.Repositories;
using Xunit;

public class SessaoRepositoryTests
{
    // The file that the tests' App.config names for TorvoLio.
    readonly BancoDeTeste banco = new BancoDeTeste("/tmp/bi-torvolio-teste.db");

    /// <summary>
    /// Ordered by session so the arrays compare in a fixed order.
    /// </summary>
    string[] Sessoes() => banco.Ler("SELECT IDSESSAO, IDUSUARIO FROM BISESSAOUSUARIO ORDER BY IDSESSAO")
        .Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray();

    [Fact]
    public void CreatingASessionNumbersItAfterTheHighestAndClearsTheUsersOlderOnes()
    {
        Assert.Equal("1", SessaoRepository.CreateUserSession(new Usuario { Id = 7, IdSessao = string.Empty }));
        Assert.Equal("2", SessaoRepository.CreateUserSession(new Usuario { Id = 8, IdSessao = string.Empty }));
        Assert.Equal(new[] { "1:7", "2:8" }, Sessoes());

        // User 7 gets 3, one above the highest session of any user. User 7's earlier session 1 is
        // removed, and user 8's stays.
        Assert.Equal("3", SessaoRepository.CreateUserSession(new Usuario { Id = 7, IdSessao = "1" }));
        Assert.Equal(new[] { "2:8", "3:7" }, Sessoes());
    }

    [Fact]
    public void TheLastSessionIsTheUsersHighestOrEmptyWhenTheUserHasNone()
    {
        banco.Executar("INSERT INTO BISESSAOUSUARIO VALUES (4, 7), (9, 7), (12, 8)");
        // User 7 holds 4 and 9, so 9 is the highest; user 5 has none.
        Assert.Equal("9", SessaoRepository.GetUserLastSession(new Usuario { Id = 7 }));
        Assert.Equal(string.Empty, SessaoRepository.GetUserLastSession(new Usuario { Id = 5 }));
    }

    [Fact]
    public void DeletingTheUsersSessionsKeepsOnlyTheOneAfterIdSessao()
    {
        banco.Executar("INSERT INTO BISESSAOUSUARIO VALUES (4, 7), (9, 7), (10, 7), (12, 8)");
        // With IdSessao 9, user 7 loses 4 and 9 and keeps 10, while user 8 is untouched.
        SessaoRepository.DeleteUserSession(new Usuario { Id = 7, IdSessao = "9" });
        Assert.Equal(new[] { "10:7", "12:8" }, Sessoes());
    }

    [Fact]
    public void DeletingASessionByNumberRemovesItWhoeverOwnsIt()
    {
        banco.Executar("INSERT INTO BISESSAOUSUARIO VALUES (4, 7), (12, 8)");
        // Session 12 goes even though it belongs to user 8, not to a user passed in.
        SessaoRepository.Delete("12");
        Assert.Equal(new[] { "4:7" }, Sessoes());
    }
}
