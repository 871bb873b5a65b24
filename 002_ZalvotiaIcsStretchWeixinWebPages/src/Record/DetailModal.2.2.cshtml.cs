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
    /// Same detail pop-up model; loads one stretch record by id for the view.
    /// </summary>
    public class DetailModalModel : MvcPopUpModalPageModel
    {
        /// <summary>
        /// SupportsGet binds the id from the query string of the opening GET request.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid stretchRealRecordId { get; set; }
        public StretchRealRecordDto detail { get; set; }
        /// <summary>
        /// Unlike the other copy, this constructor sets no ObjectMapperContext, so mapping uses the
        /// base class default.
        /// </summary>
        public DetailModalModel(IStretchRecordAppService stretchRecordAppService)
        {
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
