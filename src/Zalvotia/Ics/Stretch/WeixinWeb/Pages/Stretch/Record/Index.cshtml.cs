/*
 * Backs a Razor page open only to authenticated users; the model adds no state or handlers.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Record
{
    [Authorize()]
    public class IndexModel : PageModel
    {
        public IndexModel()
        {
        }
    }
}
