/*
 * Serves a modal's GET request: it loads one stretch record and its detail rows by the same id
 * through the app service from the base page model, stores both on the page, and then answers with
 * a success result.
 */
using Zalvotia.Ics.Stretch.Records.Dtos;
using Zalvotia.Ics.Stretch.Records.StretchRecords;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord
{
    public class DetailModalModel : StretchRecordPageModel
    {
        /// <summary>
        /// Detail rows for the record; stays null until OnGetAsync runs.
        /// </summary>
        public List<StretchDetailDto> Details { get; set; }
        public DetailModalModel(IStretchRecordAppService stretchRecordAppService,
            ILogger<StretchRecordPageModel> logger,
            IOptionsSnapshot<AbpThemingOptions> themingOptions) : base(stretchRecordAppService, logger, themingOptions)
        {
        }

        public async virtual Task<ActionResult> OnGetAsync(Guid id)
        {
            ViewModel = await StretchRecordAppService.GetAsync(id);
            // Called without await; it runs after the record itself has been fetched.
            Details = StretchRecordAppService.GetDetails(id);
            return RespondSuccess("success");
        }
    }
}
