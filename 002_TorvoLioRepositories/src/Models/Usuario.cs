namespace TorvoLio.Models
{
    /// <summary>
    /// Usuario do portal, com a sessao usada pelo repositorio.
    /// </summary>
    public class Usuario
    {
        public int Id { get; set; }

        public string IdSessao { get; set; }
    }
}
