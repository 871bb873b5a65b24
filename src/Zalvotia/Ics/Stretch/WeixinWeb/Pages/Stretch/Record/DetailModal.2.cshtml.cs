/*
 * Loads one stretch record for a detail modal: the GET handler fetches it by Id, maps the DTO onto
 * a Record and exposes its user id and Detail.
 */
using Zalvotia.Ics.Stretch.Messages.Dtos;
using Zalvotia.Ics.Stretch.Messages.Sockets.Dtos;
using Zalvotia.Ics.Stretch.Records;
using Zalvotia.Ics.Stretch.Records.Dtos;
using Zalvotia.Ics.Stretch.Records.Managmentss;
using Zalvotia.Ics.Stretch.StretchConfigs.Dtos;
using Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Record;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Record
{
    public partial class DetailModalModel : StretchWeixinPageModel
    {
        /// <summary>
        /// SupportsGet lets the GET handler receive Id from the request; otherwise Id stays
        /// Guid.Empty on GET.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid Id { set; get; }

        public Guid Uid { set; get; }

        public Zalvotia.Ics.Stretch.Records.Record Record { set; get; }

        public StretchRecordDto Detail { set; get; }

        public void OnGetAsync()
        {
            // Result blocks until the service call completes, because the handler returns void.
            var recordDto = _recordService.GetAsync(Id).Result;
            Uid = recordDto.UserId;
            Record = ObjectMapper.Map<StretchRecordDto, Zalvotia.Ics.Stretch.Records.Record>(recordDto);
            // Detail is read from the mapped Record, not the DTO.
            Detail = Record.Detail;
        }
    }
}
