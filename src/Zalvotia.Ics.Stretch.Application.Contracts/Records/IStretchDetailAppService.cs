using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch.Records
{
    public interface IStretchDetailAppService
    {
        /// <summary>
        /// The details (one per hole) of a record.
        /// </summary>
        Task<List<StretchDetailDto>> GetAllListAsync(Guid stretchId);

        Task<StretchDetailDto> GetAsync(Guid id);
    }
}
