// Stand-in for ABP: which localization resource localizes the data annotations of an assembly.
using System.Reflection;

namespace Volo.Abp.AspNetCore.Mvc.Localization;

public class AbpMvcDataAnnotationsLocalizationOptions
{
    public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

    public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
    {
        foreach (var assembly in assemblies)
        {
            AssemblyResources[assembly] = resourceType;
        }
    }
}
