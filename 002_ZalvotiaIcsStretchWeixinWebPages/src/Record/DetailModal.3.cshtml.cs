using Zalvotia.Ics.Stretch.StretchRecords;
using Zalvotia.Ics.Stretch.Stretchs;
using Zalvotia.Ics.Stretch.WeixinWeb.Pages.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Volo.Abp;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Record
{
    /// <summary>
    /// Page model for the record detail pop-up; it loads one stretch record by id so the view can
    /// render its number and tension values.
    /// </summary>
    public class DetailModalModel : MvcPopUpModalPageModel
    {
        /// <summary>
        /// SupportsGet lets the id bind from the query string of the GET that opens the modal, not
        /// only from a posted form.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid stretchRealRecordId { get; set; }
        public StretchRealRecordDto detail { get; set; }
        public DetailModalModel(IStretchRecordAppService stretchRecordAppService)
        {
            // Points object mapping at this web module's mapping profiles; the other copy of this
            // class leaves it unset.
            ObjectMapperContext = typeof(AbpStretchWeixinWebModule);
            this.stretchRecordAppService = stretchRecordAppService;
        }
        public async Task<IActionResult> OnGetAsync()
        {
            detail = await stretchRecordAppService.GetAsync(stretchRealRecordId);
            return Page();
           
        }
        private readonly IStretchRecordAppService stretchRecordAppService;
    }
}
