/*
 * Reads stretch records and writes their close details. GetListAsync pages through records newest
 * first, and GetAsync loads one record. CloseAsync copies the close fields onto the tracked entity
 * and saves them in a single SaveChangesAsync call.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Stretch.EntityFrameworkCore;
using Zalvotia.Ics.Stretch.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Stretch.Records
{
    public class StretchRecordAppService(StretchDbContext dbContext, IMapper mapper)
        : IStretchRecordAppService, ITransientDependency
    {
        public async Task<StretchRecordDto> GetAsync(Guid id)
        {
            // Throws when the id is missing, unlike PlatformAppService.GetAsync, which returns
            // null.
            return mapper.Map<StretchRecordDto>(await dbContext.StretchRecords.SingleAsync(x => x.Id == id));
        }

        public async Task<PagedResultDto<StretchRecordDto>> GetListAsync(PagedResultRequestDto input)
        {
            // With SkipCount 20 and MaxResultCount 10, the 21st to 30th records by descending
            // RecordTime come back.
            var records = await dbContext.StretchRecords
                .OrderByDescending(x => x.RecordTime)
                .Skip(input.SkipCount)
                .Take(input.MaxResultCount)
                .ToListAsync();
            // TotalCount comes from a second query over all records, not from the page: 45 records
            // give TotalCount 45 next to a page of at most 10 items.
            return new PagedResultDto<StretchRecordDto>(await dbContext.StretchRecords.CountAsync(),
                mapper.Map<List<StretchRecordDto>>(records));
        }

        public async Task CloseAsync(Guid id, bool isClosed, Guid? closerId, string? closerName, DateTime closeTime,
            string? reason, string? treatmentMethod, string? result)
        {
            // The entity is tracked by this context, so the property sets below are what
            // SaveChangesAsync writes.
            var record = await dbContext.StretchRecords.SingleAsync(x => x.Id == id);
            // Every argument is stored as given, so a null clears its field and isClosed false
            // sets the record back to open.
            record.IsClosed = isClosed;
            record.CloserId = closerId;
            record.CloserName = closerName;
            record.CloseTime = closeTime;
            record.Reason = reason;
            record.TreatmentMethod = treatmentMethod;
            record.Result = result;
            await dbContext.SaveChangesAsync();
        }
    }
}
