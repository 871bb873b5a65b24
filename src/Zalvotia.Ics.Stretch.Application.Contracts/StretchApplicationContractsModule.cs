/*
 * ABP module for the contracts assembly. It embeds the assembly's files in the virtual file
 * system, so that StretchResource, default culture "en", can load its JSON texts from
 * /Localization/Stretch.
 */
using Zalvotia.Ics.Stretch.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.Stretch
{
    public class StretchApplicationContractsModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<StretchApplicationContractsModule>();
            });

            Configure<AbpLocalizationOptions>(options =>
            {
                options.Resources.Add<StretchResource>("en").AddVirtualJson("/Localization/Stretch");
            });
        }
    }
}
