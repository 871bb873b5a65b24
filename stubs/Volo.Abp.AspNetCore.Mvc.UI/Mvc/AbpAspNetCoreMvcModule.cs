// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc module: Razor Pages and controllers, the modules'
// PreConfigure<IMvcBuilder> actions, JSON localization and data annotations localized per assembly.
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc
{
    public class AbpAspNetCoreMvcModule : AbpModule
    {
        /// <summary>
        /// No HTTP API controllers are generated for application services here, while ABP's module
        /// can create conventional controllers for them. Endpoints must therefore be written as
        /// controllers.
        /// </summary>
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var annotationOptions = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            context.Services.AddHttpContextAccessor();
            var mvcBuilder = context.Services.AddMvc()
                .AddViewLocalization()
                .AddDataAnnotationsLocalization(options =>
                {
                    options.DataAnnotationLocalizerProvider = (type, factory) =>
                        factory.Create(annotationOptions.AssemblyResources.GetValueOrDefault(type.Assembly) ?? type);
                });
            context.Services.Replace(ServiceDescriptor.Singleton<IStringLocalizerFactory, AbpStringLocalizerFactory>());
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, System.Reflection.Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}
