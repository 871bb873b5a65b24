/*
 * ABP module for the application layer. It puts StretchDbContext on SQLite through the "Default"
 * connection string and builds AutoMapper from this assembly's profiles. At start it creates the
 * database if it is absent.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Stretch.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Stretch
{
    [DependsOn(
        typeof(StretchApplicationContractsModule),
        typeof(AbpAutoMapperModule)
        )]
    public class StretchApplicationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddDbContext<StretchDbContext>((serviceProvider, options) =>
                options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));

            context.Services.AddAutoMapperObjectMapper<StretchApplicationModule>();
            Configure<AbpAutoMapperOptions>(options =>
            {
                // With validate true, each Profile type in this assembly is checked when the
                // mapper is built at start. An unmapped destination member then throws and stops
                // the application.
                options.AddMaps<StretchApplicationModule>(validate: true);
            });
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            // The schema comes from the model: tables are made on the first start.
            using var scope = context.ServiceProvider.CreateScope();
            // The context is scoped, so it is taken from a scope that disposes it. EnsureCreated
            // does nothing when the database already exists, so later model changes are not
            // applied to it.
            scope.ServiceProvider.GetRequiredService<StretchDbContext>().Database.EnsureCreated();
        }
    }
}
