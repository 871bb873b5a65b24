// Stand-in for ABP's Volo.Abp.UI.Navigation: menus built by the registered menu contributors.
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.UI.Pages.Account;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public class ApplicationMenu(string name)
{
    public string Name { get; } = name;

    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenu AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenuItem(string name, string displayName, string? url = null)
{
    public string Name { get; } = name;

    public string DisplayName { get; } = displayName;

    public string? Url { get; } = url;
}

/// <summary>
/// Grants come from Permission claims put in the cookie at sign-in and change only on a new
/// sign-in; ABP asks its authorization service on each call.
/// </summary>
public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<TResource>() =>
        serviceProvider.GetRequiredService<IStringLocalizerFactory>().Create(typeof(TResource));

    /// <summary>True when the signed-in user was granted the permission at sign-in.</summary>
    public Task<bool> IsGrantedAsync(string permissionName) =>
        Task.FromResult(serviceProvider.GetRequiredService<IHttpContextAccessor>().HttpContext?.User
            .HasClaim(LoginModel.PermissionClaimType, permissionName) == true);
}

public interface IMenuManager
{
    Task<ApplicationMenu> GetAsync(string name);
}

public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider)
    : IMenuManager, ITransientDependency
{
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), serviceProvider);
        foreach (var contributor in options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }
        return context.Menu;
    }
}
