/*
 * Holds the menu item names. Each one is Prefix plus a suffix, so StretchRecord becomes
 * "Stretch.StretchRecord".
 */
namespace Zalvotia.Ics.Stretch.WeixinWeb.Menus;

public class StretchMenus
{
    /// <summary>
    /// Editing Prefix renames every item.
    /// </summary>
    public const string Prefix = "Stretch";
    public const string Home = Prefix + ".Home";
    
    public const string StretchRecord = Prefix + ".StretchRecord";
    public const string AlertRecord = Prefix + ".AlertRecord";
    public const string StretchClient = Prefix + ".StretchClient";
    public const string StretchTemporaryDetail = Prefix + ".StretchTemporaryDetail";
}
