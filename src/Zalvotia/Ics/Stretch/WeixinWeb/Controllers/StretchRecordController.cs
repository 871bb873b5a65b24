/*
 * GET endpoint at api/stretch/records that hands paging query values to the record service and
 * returns its page as JSON. [Authorize] with the cookie scheme redirects anonymous callers to sign
 * in.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Stretch.Records;
using Zalvotia.Ics.Stretch.Records.Dtos;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Controllers
{
    /// <summary>
    /// The record list that Pages/Stretch/Simple/Record/index.js pages through.
    /// </summary>
    [Authorize]
    [Route("api/stretch/records")]
    public class StretchRecordController(IStretchRecordAppService recordService) : Controller
    {
        /// <summary>
        /// Omitted query values keep PagedResultRequestDto's defaults, so a request without
        /// maxResultCount gets 10 rows.
        /// </summary>
        [HttpGet]
        public Task<PagedResultDto<StretchRecordDto>> GetListAsync([FromQuery] PagedResultRequestDto input)
        {
            return recordService.GetListAsync(input);
        }
    }
}
