/*
 * Home page for authenticated users. On GET, a boolean setting decides between redirecting to the
 * simple home page and rendering this page.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.Settings;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Home;

[Authorize]
public class IndexModel : PageModel
{
    private readonly ISettingProvider _settingProvider;

    public IndexModel(ISettingProvider settingProvider)
    {
        _settingProvider = settingProvider;
    }

    public async Task<IActionResult> OnGetAsync()
    {
        // The setting is read per request, so changing it takes effect on the next visit.
        var simpleViewMode = await _settingProvider.GetAsync<bool>("Zalvotia.Ics.Stretch.SimpleViewMode");
        if (simpleViewMode)
        {
            // The leading "~" resolves against the application's base path.
            return Redirect("~/Stretch/Simple/Home");
        }
        return Page();
    }
}
