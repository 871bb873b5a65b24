/*
 * Adds a localized Stretch entry that links to /Stretch/Home, but only to the main menu and only
 * when the current user holds the Stretch.StretchRecord permission. Other menus pass through
 * unchanged.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.Stretch.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Menus;

public class StretchMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == Volo.Abp.UI.Navigation.StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }
    
    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<StretchResource>();

        // Users without this grant get no entry at all. The item reuses the same dotted name as
        // StretchMenus.StretchRecord.
        if (await context.IsGrantedAsync("Stretch.StretchRecord"))
        {
            context.Menu.AddItem(new ApplicationMenuItem(StretchMenus.StretchRecord,
                    l["Menu:Stretch"], "/Stretch/Home"));

        }
    }
}
