using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalriLio.Application.Contracts
{
    /// <summary>
    /// Reads the entities of one kind.
    /// </summary>
    public interface IDataRepository<T>
    {
        Task<IEnumerable<T>> GetAll();
        Task<T> Get(int id);
    }
}
