// Stand-in for ABP's shared theme module: brings MVC; the theme, layouts and menu manager of this
// assembly are registered by ABP's conventions.
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;

[DependsOn(typeof(AbpAspNetCoreMvcModule))]
public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
{
}
