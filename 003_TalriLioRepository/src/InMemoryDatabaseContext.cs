/*
 * Keeps refresh tokens in an in-memory set rather than the relational database.
 */
using TalriLio.Application.Models;
using System.Collections.Generic;

namespace TalriLio.Repository
{
    public class InMemoryDatabaseContext
    {
        public ISet<RefreshToken> RefreshTokens { get; } = new HashSet<RefreshToken>();
    }
}
