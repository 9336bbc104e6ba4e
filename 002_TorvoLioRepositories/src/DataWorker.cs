using TorvoLio.Managers;

namespace TorvoLio.Repositories
{
    /// <summary>
    /// Base dos repositorios: o banco de dados que todos usam.
    /// </summary>
    public class DataWorker
    {
        protected static Database database = new Database();
    }
}
