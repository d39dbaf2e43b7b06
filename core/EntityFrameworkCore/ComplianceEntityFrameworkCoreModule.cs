/*
 * Registers ComplianceDbContext in Castle Windsor and creates its database at startup. Initialize
 * builds SQLite options once from the default connection string, which ComplianceWebHostModule
 * sets in PreInitialize, before any Initialize runs. Each resolve gets a new context that shares
 * those options. PostInitialize resolves one context, calls EnsureCreated, which builds the schema
 * only when no database exists yet, and then disposes the context.
 */
using Abp.Dependency;
using Abp.Modules;
using Castle.MicroKernel.Registration;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.EntityFrameworkCore
{
    public class ComplianceEntityFrameworkCoreModule : AbpModule
    {
        public override void Initialize()
        {
            var options = new DbContextOptionsBuilder<ComplianceDbContext>()
                .UseSqlite(Configuration.DefaultNameOrConnectionString)
                .Options;

            IocManager.IocContainer.Register(
                Component.For<ComplianceDbContext>()
                    .UsingFactoryMethod(() => new ComplianceDbContext(options))
                    .LifestyleTransient()
            );
        }

        public override void PostInitialize()
        {
            using (var context = IocManager.ResolveAsDisposable<ComplianceDbContext>())
            {
                context.Object.Database.EnsureCreated();
            }
        }
    }
}
