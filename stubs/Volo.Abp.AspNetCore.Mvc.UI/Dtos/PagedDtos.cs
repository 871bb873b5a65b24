// Stand-in for ABP's Volo.Abp.Application.Dtos paging types.
namespace Volo.Abp.Application.Dtos;

public class PagedResultRequestDto
{
    public int SkipCount { get; set; }

    /// <summary>
    /// Unlike ABP's request type, this one has no range check and no 1000 upper limit on
    /// MaxResultCount.
    /// </summary>
    public int MaxResultCount { get; set; } = 10;
}

public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items)
{
    public long TotalCount { get; } = totalCount;

    public IReadOnlyList<T> Items { get; } = items;
}
