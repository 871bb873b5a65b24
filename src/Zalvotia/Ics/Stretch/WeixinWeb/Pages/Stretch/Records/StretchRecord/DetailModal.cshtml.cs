/*
 * Razor page model for a record-detail dialog. GET loads the record and its line items by Id and
 * copies the record's close state into CloseModel. POST sends the posted close state back through
 * the record service and returns an empty response.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.Stretch.Records;
using Zalvotia.Ics.Stretch.Records.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord
{
    [Authorize()]
    public partial class DetailModalModel : StretchPageModel
    {
        /// <summary>
        /// SupportsGet binds Id from the GET request, and HiddenInput renders it into the form so
        /// the POST receives the same key for its service call.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public StretchRecordDto ViewModel { get; set; }

        [BindProperty]
        public List<StretchDetailDto> Details { get; set; }

        /// <summary>
        /// OnPostAsync reads only this and Id; ViewModel and Details serve display alone.
        /// </summary>
        [BindProperty]
        public ViewModels.CloseStretchRecordViewModel CloseModel { get; set; }

        private readonly IStretchRecordAppService _recordService;

        private readonly IStretchDetailAppService _detailService;

        public DetailModalModel(IStretchRecordAppService recordService, IStretchDetailAppService detailService)
        {
            _recordService = recordService;
            _detailService = detailService;
        }

        /// <summary>
        /// Loads the record and its line items. Closer fields are filled only for a closed record,
        /// so an open one shows none. The detail is bound from the request's query or route values
        /// and not loaded here, so the dialog shows exactly what the caller sent.
        /// </summary>
        public virtual async Task OnGetAsync(StretchDetailDto detail)
        {
            Detail = detail;

            var dto = await _recordService.GetAsync(Id);
            ViewModel = dto;

            Details = await _detailService.GetAllListAsync(Id);

            CloseModel = new ViewModels.CloseStretchRecordViewModel();
            CloseModel.IsClosed = dto.IsClosed;
            if (dto.IsClosed)
            {
                CloseModel.CloserId = dto.CloserId;
                CloseModel.CloserName = dto.CloserName;
                // Formats the close time as 24-hour text, so 3 PM shows as 15:00:00.
                CloseModel.CloseTime = dto.CloseTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // These three fields are copied whether or not the record is closed, so an open record
            // still shows any saved text.
            CloseModel.Reason = dto.Reason;
            CloseModel.TreatmentMethod = dto.TreatmentMethod;
            CloseModel.Result = dto.Result;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The closer is always overwritten on the server, so any posted CloserId or CloserName
            // is discarded in both branches.
            if (CloseModel.IsClosed)
            {
                CloseModel.CloserId = CurrentUser.Id;
                CloseModel.CloserName = CurrentUser.Name;
            }
            else { 
                CloseModel.CloserId = Guid.Empty;
                CloseModel.CloserName = "";
            }

            // The close time is the server's local time at posting, and it is passed even when
            // reopening.
            await _recordService.CloseAsync(Id, CloseModel.IsClosed, CloseModel.CloserId, CloseModel.CloserName,
                DateTime.Now, CloseModel.Reason,CloseModel.TreatmentMethod,CloseModel.Result);

            // Returns 204 with no body, so the dialog is not re-rendered.
            return NoContent();
        }
    }
}
