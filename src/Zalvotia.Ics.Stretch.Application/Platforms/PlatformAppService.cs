/*
 * Looks up one platform by id and maps it to PlatformDto. When no row matches, it returns null
 * instead of throwing, unlike the record services' SingleAsync.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Stretch.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Stretch.Platforms
{
    public class PlatformAppService(StretchDbContext dbContext, IMapper mapper)
        : IPlatformAppService, ITransientDependency
    {
        public async Task<PlatformDto?> GetAsync(Guid id)
        {
            var platform = await dbContext.Platforms.FirstOrDefaultAsync(x => x.Id == id);
            return platform == null ? null : mapper.Map<PlatformDto>(platform);
        }
    }
}
