/*
 * Exposes users and reports to Entity Framework Core, with report permissions and user profiles
 * reached through navigations rather than their own sets. Table and column names come from four
 * configurations applied while the model is built.
 */
using Microsoft.EntityFrameworkCore;
using TalriLio.Application.Models;
using TalriLio.Repository.Mappers.Configuration;

namespace TalriLio.Repository
{
    /// <summary>
    /// Context for entity framework.
    /// </summary>
    public class DatabaseContext : DbContext
    {
        /// <summary>
        /// Users table.
        /// </summary>
        public DbSet<User> Users { get; set; }
        /// <summary>
        /// Reports table.
        /// </summary>
        public DbSet<Report> Reports { get; set; }

        public DatabaseContext(DbContextOptions<DatabaseContext> options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            // Without these, EF would derive table and column names from its own conventions.
            modelBuilder.ApplyConfiguration(new UserProfileConfiguration());
            modelBuilder.ApplyConfiguration(new UserConfiguration());
            modelBuilder.ApplyConfiguration(new ReportPermissionConfiguration());
            modelBuilder.ApplyConfiguration(new ReportConfiguration());
        }
    }
}
