// Stand-in for ABP's page model base: localizer, object mapper context and current user.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Users;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    public Type? LocalizationResourceType { get; protected set; }

    public Type? ObjectMapperContext { get; protected set; }

    public IStringLocalizer L => HttpContext.RequestServices.GetRequiredService<IStringLocalizerFactory>()
        .Create(LocalizationResourceType ?? GetType());

    public ICurrentUser CurrentUser => HttpContext.RequestServices.GetRequiredService<ICurrentUser>();

    protected virtual NoContentResult NoContent() => new();
}

/// <summary>Base of the module's Razor pages, named by their _ViewImports.</summary>
public abstract class AbpPage : Page
{
}
