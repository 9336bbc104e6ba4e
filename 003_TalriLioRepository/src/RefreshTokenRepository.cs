/*
 * Stores refresh tokens in the shared in-memory set and finds a token by its value; Save replaces
 * any earlier token held by the same username.
 */
using TalriLio.Application.Contracts;
using TalriLio.Application.Models;
using System.Linq;
using System.Threading.Tasks;

namespace TalriLio.Repository
{
    public class RefreshTokenRepository : IRefreshTokenRepository
    {
        private readonly InMemoryDatabaseContext _context;

        public RefreshTokenRepository(InMemoryDatabaseContext context)
        {
            _context = context;
        }

        public async Task<RefreshToken> Get(string refreshToken)
        {
            // Returns null when no stored token matches; Task.FromResult only wraps the
            // synchronous set search.
            var refreshTokenEntity = _context.RefreshTokens.FirstOrDefault(a => a.Token.Equals(refreshToken));
            return await Task.FromResult(refreshTokenEntity);
        }

        public async Task Save(RefreshToken refreshToken)
        {
            var oldRefreshToken =  _context.RefreshTokens.FirstOrDefault(a => a.Username.Equals(refreshToken.Username));
            if (oldRefreshToken != null)
            {
                // Removing the earlier entry first keeps one token per username in the set.
                _context.RefreshTokens.Remove(oldRefreshToken);
            }
            _context.RefreshTokens.Add(refreshToken);
            await Task.CompletedTask;
        }
    }
}
