using System.Threading.Tasks;
using Zalvotia.Ics.Stretch.Records.Dtos;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.SignalR;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using static Zalvotia.Ics.Stretch.Permissions.StretchPermissions;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord
{
    public class DetailModalModel : AbpPageModel
    {
        public StretchDetailDto CloseModel { get; set; }
        public IHubContext<StretchHub> _hubCotext { get; set; }

        /// <summary>
        /// The record is bound from the request's query or route values and not loaded here, so the
        /// dialog shows exactly what the caller sent.
        /// </summary>
        public async Task OnGetAsync(StretchDetailDto detail)
        {
            CloseModel = detail;
        }


    }

    public class TechModel
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
