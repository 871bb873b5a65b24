namespace Zalvotia.Ics.Stretch.Platforms
{
    /// <summary>
    /// A platform that details are measured on.
    /// </summary>
    public class Platform
    {
        public Guid Id { get; set; }

        public string? Name { get; set; }

        public string? Region { get; set; }
    }
}
