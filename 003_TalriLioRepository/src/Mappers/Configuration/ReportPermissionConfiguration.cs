/*
 * Maps the ReportPermission entity onto BIPERMISSOESREPORTS, keyed by its own ID column, with
 * columns that point to a report, a user profile and a user.
 */
using TalriLio.Application.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace TalriLio.Repository.Mappers.Configuration
{
    /// <summary>
    /// Report permission configurations and relationships.
    /// </summary>
    public class ReportPermissionConfiguration : IEntityTypeConfiguration<ReportPermission>
    {
        public void Configure(EntityTypeBuilder<ReportPermission> builder)
        {
            builder.ToTable("BIPERMISSOESREPORTS");
            builder.HasKey(reportPermission => reportPermission.Id);
            builder.Property(reportPermission => reportPermission.Id).HasColumnName("ID");
            // IDREPORT matches the report key column, which is the link ReportManager's Include of
            // ReportPermissions follows.
            builder.Property(reportPermission => reportPermission.ReportId).HasColumnName("IDREPORT");
            // These reuse the key column names of the profile and user tables, but no foreign key
            // is declared for them here.
            builder.Property(reportPermission => reportPermission.UserProfileId).HasColumnName("IDPERFILUSUARIO");
            builder.Property(reportPermission => reportPermission.UserId).HasColumnName("IDUSUARIO");
            builder.Property(reportPermission => reportPermission.IsActive).HasColumnName("ATIVO");
            builder.Property(reportPermission => reportPermission.AdditionalComments).HasColumnName("OBSERVACOES");
        }
    }
}
