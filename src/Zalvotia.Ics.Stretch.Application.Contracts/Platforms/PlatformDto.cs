/*
 * Platform data that PlatformAppService.GetAsync maps from a Platform row.
 */
namespace Zalvotia.Ics.Stretch.Platforms
{
    public class PlatformDto
    {
        public Guid Id { get; set; }

        public string? Name { get; set; }

        public string? Region { get; set; }
    }
}
