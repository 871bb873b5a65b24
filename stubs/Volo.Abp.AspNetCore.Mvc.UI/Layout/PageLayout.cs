// Stand-in for ABP: what a page tells the layout about itself (title, breadcrumb, menu item).
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.Layout;

public interface IPageLayout
{
    ContentLayout Content { get; }
}

public class PageLayout : IPageLayout, IScopedDependency
{
    public ContentLayout Content { get; } = new();
}

public class ContentLayout
{
    public string? Title { get; set; }

    public List<string> BreadCrumb { get; } = new();

    public string? MenuItemName { get; set; }
}
