/*
 * Top module of the web host. Its dependencies pull in the web UI and application modules, and it
 * makes cookie authentication the default scheme.
 */
using Microsoft.AspNetCore.Authentication.Cookies;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Host
{
    [DependsOn(
        typeof(StretchWeixinWebModule),
        typeof(StretchApplicationModule)
        )]
    public class StretchWeixinWebHostModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // Cookie sign-in through the stand-in account page at /Account/Login.
            context.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
        }
    }
}
