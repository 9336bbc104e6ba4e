/*
 * Reads reports from the database context, each with its permissions eagerly loaded.
 */
using TalriLio.Application.Contracts;
using TalriLio.Application.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TalriLio.Repository
{
    public partial class ReportManager : IDataRepository<Report>
    {
        private readonly DatabaseContext _context;

        public ReportManager(DatabaseContext context)
        {
            _context = context;
        }

        public async Task<IEnumerable<Report>> GetAll()
        {
            // The query itself is returned, so it runs against the context only when the caller
            // enumerates it.
            return await Task.FromResult(_context.Reports.Include(x => x.ReportPermissions));
        }

        public async Task<Report> Get(int id)
        {
            // Yields null when no report has the given id.
            return await Task.FromResult(_context.Reports.Include(x => x.ReportPermissions).FirstOrDefault(x => x.Id.Equals(id)));
        }
    }
}
