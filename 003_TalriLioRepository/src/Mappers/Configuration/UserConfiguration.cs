/*
 * Maps the User entity onto BIUSUARIOS, keyed by IDUSUARIO, and ties each user to one profile
 * through IDPERFILUSUARIO.
 */
using TalriLio.Application.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace TalriLio.Repository.Mappers.Configuration
{
    /// <summary>
    /// User configurations and relationships.
    /// </summary>
    public class UserConfiguration : IEntityTypeConfiguration<User>
    {
        public void Configure(EntityTypeBuilder<User> builder)
        {
            builder.ToTable("BIUSUARIOS");
            builder.HasKey(user => user.Id);
            builder.Property(user => user.Id).HasColumnName("IDUSUARIO");
            builder.Property(user => user.Description).HasColumnName("DESCRICAO");
            builder.Property(user => user.IsActive).HasColumnName("ATIVO");
            // LOGIN holds the value that UserRepository matches by username, and SENHA holds the
            // value that Authenticate compares for equality.
            builder.Property(user => user.Username).HasColumnName("LOGIN");
            builder.Property(user => user.Password).HasColumnName("SENHA");
            builder.Property(user => user.ImageSource).HasColumnName("CAMINHOIMAGEM");
            builder.Property(user => user.Email).HasColumnName("EMAIL");
            builder.Property(user => user.UserProfileId).HasColumnName("IDPERFILUSUARIO");
            builder.Property(user => user.AdditionalComments).HasColumnName("OBSERVACOES");

            // Each user points to one profile, while a profile holds no collection of users;
            // UserRepository loads this navigation with Include(x => x.UserProfile).
            builder.HasOne(user => user.UserProfile).WithMany().HasForeignKey(user => user.UserProfileId);
        }
    }
}
