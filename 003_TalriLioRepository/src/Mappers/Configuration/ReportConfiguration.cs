/*
 * Maps the Report entity onto the BIREPORTS table, keyed by IDREPORT, giving each mapped property
 * its own column name.
 */
using TalriLio.Application.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace TalriLio.Repository.Mappers.Configuration
{
    /// <summary>
    /// Report configurations and relationships.
    /// </summary>
    public class ReportConfiguration : IEntityTypeConfiguration<Report>
    {
        public void Configure(EntityTypeBuilder<Report> builder)
        {
            // No relationship is declared here, so the link behind Report.ReportPermissions, which
            // ReportManager includes, is left to EF conventions.
            builder.ToTable("BIREPORTS");
            builder.HasKey(report => report.Id);
            builder.Property(report => report.Id).HasColumnName("IDREPORT");
            builder.Property(report => report.Title).HasColumnName("DESCRICAOTITULO");
            builder.Property(report => report.Description).HasColumnName("DESCRICAOINFORMACAO");
            builder.Property(report => report.IsActive).HasColumnName("ATIVO");
            builder.Property(report => report.FileSource).HasColumnName("CAMINHOARQUIVO");
            builder.Property(report => report.AdditionalComments).HasColumnName("OBSERVACOES");
        }
    }
}
