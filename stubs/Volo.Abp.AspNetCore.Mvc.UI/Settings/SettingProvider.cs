// Stand-in for ABP's setting provider: reads the configuration section "Settings".
using System.ComponentModel;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Settings;

public interface ISettingProvider
{
    Task<T> GetAsync<T>(string name, T defaultValue = default!);
}

public class SettingProvider(IConfiguration configuration) : ISettingProvider, ITransientDependency
{
    public Task<T> GetAsync<T>(string name, T defaultValue = default!)
    {
        // Any name is accepted in this stub; ABP throws for a setting that has no definition.
        var value = configuration["Settings:" + name];
        return Task.FromResult(value == null
            ? defaultValue
            : (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value)!);
    }
}
