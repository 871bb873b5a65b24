/*
 * Shared base for page models that fixes which localization resource and which object mapper
 * context they use.
 */
using Zalvotia.Ics.Stretch.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages
{
    /* Inherit your PageModel classes from this class.
     */
    public abstract class StretchPageModel : AbpPageModel
    {
        protected StretchPageModel()
        {
            LocalizationResourceType = typeof(StretchResource);
            // Pages resolve the AutoMapper-backed mapper that the module registers for
            // StretchWeixinWebModule.
            ObjectMapperContext = typeof(StretchWeixinWebModule);
        }
    }
}
