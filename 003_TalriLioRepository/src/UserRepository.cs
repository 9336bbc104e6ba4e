/*
 * Reads users with their profile loaded and finds them by id or username; the authentication and
 * existence checks are both built on the username lookup.
 */
using TalriLio.Application.Contracts;
using TalriLio.Application.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TalriLio.Repository
{
    public partial class UserRepository : IUserRepository
    {
        private readonly DatabaseContext _context;

        public UserRepository(DatabaseContext context)
        {
            _context = context;
        }
        public async Task<IEnumerable<User>> GetAll()
        {
            // The query is returned unexecuted and runs when the caller enumerates it.
            return await Task.FromResult(_context.Users.Include(x => x.UserProfile));
        }

        public async Task<User> Get(int id)
        {
            return await Task.FromResult(_context.Users.Include(x => x.UserProfile).FirstOrDefault(x => x.Id.Equals(id)));
        }

        public async Task<User> Get(string username)
        {
            return await Task.FromResult(_context.Users.Include(x => x.UserProfile).FirstOrDefault(x => x.Username.Equals(username)));
        }

        public async Task<User> Authenticate(string username, string password)
        {
            var user = await Get(username);
            // A missing user passes through as null, and a found user whose password differs also
            // yields null, so the caller cannot tell the two apart.
            if (user != null && !user.Password.Equals(password))
            {
                return await Task.FromResult<User>(null);
            }
            return await Task.FromResult(user);
        }

        public async Task<bool> ExistsUser(string username)
        {
            // True when the username lookup finds a row.
            return await Task.FromResult(await Get(username) != null);
        }
    }
}
