/*
 * Razor page model behind a modal for viewing or adding one detail row under a record master. On
 * GET it either loads an existing detail by id or, when id is 0, builds a new one from the
 * master's latest detail. It then fills the modal's dropdown lists. The POST handlers stamp the
 * bound RoleID onto the posted data, create or update through the detail service, and redirect to
 * the master's horizontal record page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Zalvotia.Ics.Stretch.Enums;
using Zalvotia.Ics.Stretch.Permissions;
using Zalvotia.Ics.Stretch.Stretch.Detail;
using Zalvotia.Ics.Stretch.Stretch.RecordMaster.Dtos;
using Zalvotia.Ics.Stretch.Stretch.RecordMaster.RecordDetail;
using Zalvotia.Ics.Stretch.Supports;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;


namespace Zalvotia.Ics.Stretch.Pages.Stretch.RecordMaster
{
	public class DetailModalModel : ZeroPageModel
	{
		public StretchDetailListViewDto Detail { get; set; } = new StretchDetailListViewDto();
		/// <summary>
		/// 从页面接收设置的属性
		/// </summary>
		[BindProperty(SupportsGet = true)]
		public int RoleID { get; set; } = 0;

		public async Task OnGetAsync(int id = 0, int recordMasterId = 0)
		{
			if (id == 0)
			{
				var paginatedResult = await _RecordDetailAppService.GetListByListAsync(new GetMasteDetailInputDto { Id = recordMasterId,roleId = RoleID });

				// Copies the highest-numbered detail so the form opens prefilled. For example,
				// details numbered 1, 2 and 3 yield a copy of 3, which becomes 4 below. With no
				// details, a blank one tied to the master is used.
				Detail = paginatedResult.Items
				.OrderByDescending(x => x.Number)
				.FirstOrDefault() ?? new StretchDetailListViewDto { RecordMasterId = recordMasterId };

				++Detail.Number;
				// Clearing Id makes the copy a new entry rather than an edit of the row it came
				// from.
				Detail.Id = 0;
			}
			else
			{
				Detail = await _RecordDetailAppService.GetAsync(id);

			}

			var paginatedList = await _RecordMasterAppService.GetListAsync(new GetAllRecordDto { Id = Detail.RecordMasterId ,EntityType=EnumEntityType.Environment});

			Detail.RecordMasterIdList = paginatedList.Items;

			// Dropdown options are the descriptions of each enum value, not the values themselves.
			Detail.SafetyBarrelExistsList = EnumList.GetTypeList(typeof(EnumSafetyBarrelExists)).Select(x => x.Description).ToList();
			Detail.DrillStringExistsList = EnumList.GetTypeList(typeof(EnumDrillStringExists)).Select(x => x.Description).ToList();
		}

		public async Task<ActionResult> OnPostCreate([FromBody] CreateStretchDetailDto dto)
		{
			dto.RoleID = RoleID;
			await _RecordDetailAppService.CreateAsync(dto);
			return RedirectToPage("/Stretch/RecordMaster/HorizontalRecord", new { id = dto.RecordMasterId });
		}
		public async Task<ActionResult> OnPostUpdate([FromBody] StretchDetailListViewDto dto)
		{
			dto.RoleID = RoleID;
			// A posted State of none is stored as normal.
			await _RecordDetailAppService.UpdateAsync(new UpdateStretchDetailDto
			{
				Id = dto.Id,
				RecordMasterId = dto.RecordMasterId,
				ApplyId = dto.ApplyId,
				PumpOnTime = dto.PumpOnTime,
				NoteNormal = dto.NoteNormal,
				NoteAbnormal = dto.NoteAbnormal,
				CollectionMethod = dto.CollectionMethod,
				Number = dto.Number,
				InternalDiameter = dto.InternalDiameter,
				LastMinimumInternalDiameter = dto.LastMinimumInternalDiameter,
				CriticalNormal = dto.CriticalNormal,

				State = dto.State == EnumState.none ? EnumState.normal : dto.State

			});
			// Unlike create, this redirect also carries roleId.
			return RedirectToPage("/Stretch/RecordMaster/HorizontalRecord", new { id = dto.RecordMasterId, roleId = RoleID });
		}
	}
}
