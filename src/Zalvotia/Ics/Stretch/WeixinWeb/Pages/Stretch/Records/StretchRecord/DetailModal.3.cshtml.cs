/*
 * Builds a stretch record's detail modal. On GET it loads the detail by RecordNo and the current
 * user's id, then loads the close data by that detail's Id. It hides further nodes once more than
 * twenty minutes have passed since HalAddPrTime.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Stretch.Localization;
using Zalvotia.Ics.Stretch.Permissions;
using Zalvotia.Ics.Stretch.DetailModals;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.Stretch.Records;
using Volo.Abp.Timing;
using System.Collections.Generic;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord
{
    public class DetailModalModel : StretchPageModel
    {
        public DetailModalByStretchRecord DetailModalByStretchRecord { get; private set; } = default!;
        public bool DisplayMoreNodes { get; private set; } = true;
        public CloseModalByStretchRecord CloseModel { get; set; } = new CloseModalByStretchRecord();
        public List<StretchRecordModalNode> RecordModals { get; private set; } = default!;
        private readonly IStretchRecordAppService _iSRAS;
        private readonly IClock _iC;
        public DetailModalModel(
                IStretchRecordAppService iSRAS,
                IClock iC
            )
        {
            _iSRAS = iSRAS;
            _iC = iC;
        }

        [BindProperty(SupportsGet = true)]
        public string RecordNo { get; set; }
        public async Task OnGetAsync()
        {
            // An anonymous user passes the default id rather than null.
            DetailModalByStretchRecord = await _iSRAS.GetDetailModalAsync(RecordNo, this.CurrentUser.Id ?? default); ;
            // Must follow the detail load, since it needs the detail's Id.
            CloseModel = await _iSRAS.GetCloseModalAsync(DetailModalByStretchRecord.Id); ;
            // An unset time leaves DisplayMoreNodes at its initial true.
            if (DetailModalByStretchRecord.HalAddPrTime != default)
            {
                // With a time of 10:00, now 10:21 hides the nodes; at exactly 10:20 they stay
                // shown.
                if (_iC.Now - DetailModalByStretchRecord.HalAddPrTime > TimeSpan.FromMinutes(20))
                    DisplayMoreNodes = false;
            }
        }
        /// <summary>
        /// Posting only returns to the List page.
        /// </summary>
        public async Task<IActionResult> OnPostAsync()
        {
            return RedirectToPage("List");
        }
    }
}
