// Stand-in for ABP's Volo.Abp.AutoMapper: one AutoMapper mapper over the profiles of the
// assemblies that the modules name; maps asked to be validated are checked at start.
using System.Reflection;
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperModule : AbpModule
{
    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        context.ServiceProvider.GetService<IMapper>();
    }
}

public class AbpAutoMapperOptions
{
    public Dictionary<Assembly, bool> Assemblies { get; } = new();

    public void AddMaps<TModule>(bool validate = false)
    {
        var assembly = typeof(TModule).Assembly;
        Assemblies[assembly] = validate || Assemblies.GetValueOrDefault(assembly);
    }
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    /// <summary>
    /// TContext is ignored in this stub, which registers one shared IMapper; ABP's version
    /// registers an object mapper tied to that context type.
    /// </summary>
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
    {
        services.TryAddSingleton<IMapper>(serviceProvider =>
        {
            var options = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
            var configuration = new MapperConfiguration(expression => expression.AddMaps(options.Assemblies.Keys));
            foreach (var profile in options.Assemblies.Where(assembly => assembly.Value)
                         .SelectMany(assembly => assembly.Key.GetTypes())
                         .Where(type => typeof(Profile).IsAssignableFrom(type) && !type.IsAbstract))
            {
                configuration.Internal().AssertConfigurationIsValid(profile.FullName!);
            }
            return configuration.CreateMapper();
        });
        return services;
    }
}
