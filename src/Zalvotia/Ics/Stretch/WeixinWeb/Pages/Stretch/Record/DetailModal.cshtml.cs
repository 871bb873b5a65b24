/*
 * Serves a modal page that shows one record's detail: a GET request supplies the id, the handler
 * fetches the detail DTO through the detail app service, and the page renders from that property.
 */
using Zalvotia.Ics.Stretch.Platforms;
using Zalvotia.Ics.Stretch.Records;
using Zalvotia.Ics.Stretch.Records.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Volo.Abp;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Record
{
    public partial class DetailModalModel : StretchPageModel
    {
        /// <summary>
        /// SupportsGet lets GET requests fill this from the route or query string; if no id is sent
        /// it stays Guid.Empty.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid stretchRealRecordId { get; set; }
        /// <summary>
        /// Null until OnGetAsync runs; the page view reads it afterwards.
        /// </summary>
        public StretchDetailDto detail { get; set; }
        public DetailModalModel(IStretchDetailAppService stretchDetailAppService,
            IStretchRecordAppService stretchService, IPlatformAppService platformService)
        {
            // Points object mapping at this web module's mapping profiles.
            ObjectMapperContext = typeof(StretchWeixinWebModule);
            this.stretchDetailAppService = stretchDetailAppService;
            _stretchService = stretchService;
            _platformService = platformService;
        }
        public async Task<IActionResult> OnGetAsync()
        {
            // Must finish before Page() so the view sees the loaded detail.
            detail = await stretchDetailAppService.GetAsync(stretchRealRecordId);
            return Page();
           
        }
        private readonly IStretchDetailAppService stretchDetailAppService;
    }
}
