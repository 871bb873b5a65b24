/*
 * Page model for a Razor page that requires an authenticated user; it defines no data or handlers.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Simple.Home
{
    [Authorize()]
    public class IndexModel : PageModel
    {
        public IndexModel()
        {
        }
    }
}
