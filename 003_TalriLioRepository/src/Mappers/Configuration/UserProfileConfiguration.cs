/*
 * Maps the UserProfile entity onto BIPERFISUSUARIO, keyed by IDPERFILUSUARIO, with description,
 * active flag and comments columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using TalriLio.Application.Models;

namespace TalriLio.Repository.Mappers.Configuration
{
    /// <summary>
    /// User profile configurations and relationships.
    /// </summary>
    public class UserProfileConfiguration : IEntityTypeConfiguration<UserProfile>
    {
        public void Configure(EntityTypeBuilder<UserProfile> builder)
        {
            builder.ToTable("BIPERFISUSUARIO");
            builder.HasKey(userProfile => userProfile.Id);
            // This key is the target of the user foreign key declared in UserConfiguration;
            // profiles have no DbSet and are reached through a user's navigation.
            builder.Property(userProfile => userProfile.Id).HasColumnName("IDPERFILUSUARIO");
            builder.Property(userProfile => userProfile.Description).HasColumnName("DESCRICAO");
            builder.Property(userProfile => userProfile.IsActive).HasColumnName("ATIVO");
            builder.Property(userProfile => userProfile.AdditionalComments).HasColumnName("OBSERVACOES");
        }
    }
}
