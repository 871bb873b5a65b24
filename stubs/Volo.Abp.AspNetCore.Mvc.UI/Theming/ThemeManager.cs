// Stand-in for ABP's theming: one plain theme with an application and an empty layout.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theming;

public interface IThemeManager
{
    BasicTheme CurrentTheme { get; }
}

public class ThemeManager : IThemeManager, ISingletonDependency
{
    public BasicTheme CurrentTheme { get; } = new();
}

public class BasicTheme
{
    public string GetApplicationLayout() => "~/Themes/Basic/Layouts/Application.cshtml";

    public string GetEmptyLayout() => "~/Themes/Basic/Layouts/Empty.cshtml";
}
