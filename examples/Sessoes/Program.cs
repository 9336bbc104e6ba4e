using System;
using TorvoLio.Models;
using TorvoLio.Repositories;

/// <summary>
/// Cria uma sessao para o usuario da linha de comando, mostra a ultima sessao dele e a exclui.
/// Uso: mono Sessoes.exe idUsuario
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        Usuario usuario = new Usuario { Id = Convert.ToInt32(args[0]), IdSessao = string.Empty };

        string sessao = SessaoRepository.CreateUserSession(usuario);
        Console.WriteLine("Sessao criada para o usuario " + usuario.Id + ": " + sessao);
        Console.WriteLine("Ultima sessao do usuario: " + SessaoRepository.GetUserLastSession(usuario));

        SessaoRepository.Delete(sessao);
        Console.WriteLine("Sessao " + sessao + " excluida; ultima sessao agora: '" + SessaoRepository.GetUserLastSession(usuario) + "'");
    }
}
