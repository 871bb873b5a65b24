namespace Zalvotia.Ics.Stretch.Localization
{
    /// <summary>
    /// The module's texts, in Localization/Stretch/{culture}.json.
    /// </summary>
    public class StretchResource
    {
    }
}
