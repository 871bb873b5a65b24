/*
 * Registers the WeixinWeb layer as an ABP module. Before services are set up, it makes
 * data-annotation messages localize through StretchResource and adds this assembly's pages and
 * controllers to MVC. During setup it adds the Stretch menu contributor, this assembly's embedded
 * files and an AutoMapper object mapper for this module. The DependsOn list makes ABP set up the
 * contracts, shared theme and AutoMapper modules first.
 */
using Zalvotia.Ics.Stretch.Localization;
using Zalvotia.Ics.Stretch.WeixinWeb.Menus;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.Stretch.WeixinWeb
{
    [DependsOn(
        typeof(StretchApplicationContractsModule),
        typeof(AbpAspNetCoreMvcUiThemeSharedModule),
        typeof(AbpAutoMapperModule)
        )]
    public class StretchWeixinWebModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
            {
                options.AddAssemblyResource(
                    typeof(StretchResource),
                    typeof(StretchWeixinWebModule).Assembly
                );
            });

            PreConfigure<IMvcBuilder>(mvcBuilder =>
            {
                // The IfNotExists variant leaves MVC unchanged when the host has already added
                // this assembly, so its pages are not registered twice.
                mvcBuilder.AddApplicationPartIfNotExists(typeof(StretchWeixinWebModule).Assembly);
            });
        }

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpNavigationOptions>(options =>
            {
                options.MenuContributors.Add(new StretchMenuContributor());
            });

            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<StretchWeixinWebModule>();
            });

            context.Services.AddAutoMapperObjectMapper<StretchWeixinWebModule>();
            Configure<AbpAutoMapperOptions>(options =>
            {
                // With validate set, AutoMapper checks the mapping configuration of this
                // assembly's profiles, so an invalid map fails at startup.
                options.AddMaps<StretchWeixinWebModule>(validate: true);
            });

            Configure<Microsoft.AspNetCore.Mvc.RazorPages.RazorPagesOptions>(options =>
            {

            });
        }
    }
}
