/*
 * The web host's ABP module. It loads the web core and ASP.NET Core modules first and takes the
 * app configuration through its constructor. In PreInitialize it sets the default connection
 * string from ConnectionStrings:Default, which the EF Core module's Initialize reads later, and it
 * turns application services into controllers.
 */
using Abp.AspNetCore;
using Abp.AspNetCore.Configuration;
using Abp.Modules;
using Microsoft.Extensions.Configuration;

namespace Peltafen.Compliance.Web.Host
{
    [DependsOn(typeof(ComplianceWebCoreModule), typeof(AbpAspNetCoreModule))]
    public class ComplianceWebHostModule : AbpModule
    {
        private readonly IConfiguration _configuration;

        public ComplianceWebHostModule(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public override void PreInitialize()
        {
            Configuration.DefaultNameOrConnectionString = _configuration.GetConnectionString("Default");

            // The core's application services (such as SessionAppService) as API controllers
            Configuration.Modules.AbpAspNetCore().CreateControllersForAppServices(typeof(ComplianceApplicationModule).Assembly);
        }
    }
}
