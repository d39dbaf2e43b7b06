/*
 * EF Core context with a table for each of companies, custom forms, question rights and settings.
 * The sync services reach the first three through Set<TEntity>(), and
 * ComplianceEntityFrameworkCoreModule supplies the options.
 */
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.Configuration;
using Peltafen.Compliance.MultiTenancy;
using Peltafen.Compliance.Startup;

namespace Peltafen.Compliance.EntityFrameworkCore
{
    public class ComplianceDbContext : DbContext
    {
        public DbSet<Company> Companies { get; set; }

        public DbSet<CustomForm> CustomForms { get; set; }

        public DbSet<QuestionRight> QuestionRights { get; set; }

        public DbSet<Setting> Settings { get; set; }

        public ComplianceDbContext(DbContextOptions<ComplianceDbContext> options)
            : base(options)
        {
        }
    }
}
