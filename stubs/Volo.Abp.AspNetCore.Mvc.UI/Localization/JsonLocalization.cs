// Stand-in for ABP's localization: JSON resources ({"culture", "texts"}) read from the virtual
// file system; a missing text falls back to the default culture, then to the key itself.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.Json;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public Dictionary<Type, LocalizationResource> Resources { get; } = new();
}

public class LocalizationResource(string defaultCultureName)
{
    public string DefaultCultureName { get; } = defaultCultureName;

    public string? VirtualPath { get; private set; }

    /// <summary>
    /// A later call replaces the path, so one resource reads one folder; ABP keeps each added JSON
    /// path as its own contributor.
    /// </summary>
    public LocalizationResource AddVirtualJson(string virtualPath)
    {
        VirtualPath = virtualPath;
        return this;
    }
}

public static class LocalizationResourceDictionaryExtensions
{
    public static LocalizationResource Add<TResource>(this Dictionary<Type, LocalizationResource> resources, string defaultCultureName)
    {
        return resources[typeof(TResource)] = new LocalizationResource(defaultCultureName);
    }
}

public class AbpStringLocalizerFactory(IOptions<AbpLocalizationOptions> options, IVirtualFileProvider files)
    : IStringLocalizerFactory
{
    private readonly ConcurrentDictionary<string, IReadOnlyDictionary<string, string>> _texts = new();

    public IStringLocalizer Create(Type resourceSource) =>
        new JsonStringLocalizer(options.Value.Resources.GetValueOrDefault(resourceSource), this);

    public IStringLocalizer Create(string baseName, string location) => new JsonStringLocalizer(null, this);

    internal IReadOnlyDictionary<string, string> GetTexts(LocalizationResource resource, string cultureName) =>
        _texts.GetOrAdd(resource.VirtualPath + "/" + cultureName + ".json", path =>
        {
            var file = files.GetFileInfo(path);
            if (!file.Exists)
            {
                return new Dictionary<string, string>();
            }
            using var stream = file.CreateReadStream();
            using var json = JsonDocument.Parse(stream);
            return json.RootElement.GetProperty("texts").EnumerateObject()
                .ToDictionary(text => text.Name, text => text.Value.GetString() ?? "");
        });
}

public class JsonStringLocalizer(LocalizationResource? resource, AbpStringLocalizerFactory factory) : IStringLocalizer
{
    public LocalizedString this[string name]
    {
        get
        {
            var value = resource == null ? null : CultureNames()
                .Select(culture => factory.GetTexts(resource, culture).GetValueOrDefault(name))
                .FirstOrDefault(text => text != null);
            return new LocalizedString(name, value ?? name, value == null);
        }
    }

    public LocalizedString this[string name, params object[] arguments]
    {
        get
        {
            var text = this[name];
            return new LocalizedString(name, string.Format(text.Value, arguments), text.ResourceNotFound);
        }
    }

    /// <summary>
    /// includeParentCultures and the current UI culture are ignored here, and only default-culture
    /// texts are listed; ABP lists those of the current culture.
    /// </summary>
    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => resource == null
        ? []
        : factory.GetTexts(resource, resource.DefaultCultureName).Select(text => new LocalizedString(text.Key, text.Value));

    private IEnumerable<string> CultureNames()
    {
        for (var culture = CultureInfo.CurrentUICulture; culture.Name != ""; culture = culture.Parent)
        {
            yield return culture.Name;
        }
        yield return resource!.DefaultCultureName;
    }
}
