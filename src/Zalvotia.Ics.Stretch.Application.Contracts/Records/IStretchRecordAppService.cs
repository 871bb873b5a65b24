using Zalvotia.Ics.Stretch.Records.Dtos;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Stretch.Records
{
    public interface IStretchRecordAppService
    {
        Task<StretchRecordDto> GetAsync(Guid id);

        /// <summary>
        /// One page of records, newest record time first.
        /// </summary>
        Task<PagedResultDto<StretchRecordDto>> GetListAsync(PagedResultRequestDto input);

        /// <summary>
        /// Closes or reopens a record with its closer, time, reason, treatment and result.
        /// </summary>
        Task CloseAsync(Guid id, bool isClosed, Guid? closerId, string? closerName, DateTime closeTime,
            string? reason, string? treatmentMethod, string? result);
    }
}
