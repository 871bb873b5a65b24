namespace Zalvotia.Ics.Stretch.Platforms
{
    public interface IPlatformAppService
    {
        /// <summary>
        /// The platform, or null for an unknown id.
        /// </summary>
        Task<PlatformDto?> GetAsync(Guid id);
    }
}
