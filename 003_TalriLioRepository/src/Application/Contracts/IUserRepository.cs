using System.Threading.Tasks;
using TalriLio.Application.Models;

namespace TalriLio.Application.Contracts
{
    /// <summary>
    /// Reads users and checks their logins.
    /// </summary>
    public interface IUserRepository : IDataRepository<User>
    {
        Task<User> Get(string username);
        Task<User> Authenticate(string username, string password);
        Task<bool> ExistsUser(string username);
    }
}
