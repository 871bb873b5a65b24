/*
 * Reads stretch details and maps them to DTOs. It returns either all details of one record, oldest
 * RecordTime first, or a single detail by id.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Stretch.EntityFrameworkCore;
using Zalvotia.Ics.Stretch.Records.Dtos;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Stretch.Records
{
    public class StretchDetailAppService(StretchDbContext dbContext, IMapper mapper)
        : IStretchDetailAppService, ITransientDependency
    {
        public async Task<List<StretchDetailDto>> GetAllListAsync(Guid stretchId)
        {
            // An unknown stretchId gives an empty list, not an error.
            var details = await dbContext.StretchDetails
                .Where(x => x.StretchId == stretchId)
                .OrderBy(x => x.RecordTime)
                .ToListAsync();
            return mapper.Map<List<StretchDetailDto>>(details);
        }

        public async Task<StretchDetailDto> GetAsync(Guid id)
        {
            // SingleAsync throws InvalidOperationException when no detail, or more than one, has
            // this id.
            return mapper.Map<StretchDetailDto>(await dbContext.StretchDetails.SingleAsync(x => x.Id == id));
        }
    }
}
