using System.Threading.Tasks;
using TalriLio.Application.Models;

namespace TalriLio.Application.Contracts
{
    /// <summary>
    /// Keeps the users' refresh tokens.
    /// </summary>
    public interface IRefreshTokenRepository
    {
        Task<RefreshToken> Get(string refreshToken);
        Task Save(RefreshToken refreshToken);
    }
}
