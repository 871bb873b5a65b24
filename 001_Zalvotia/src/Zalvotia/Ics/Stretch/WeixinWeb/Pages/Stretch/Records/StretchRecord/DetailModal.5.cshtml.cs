using Zalvotia.Ics.Stretch.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord;

public partial class DetailModalModel:AbpPageModel
{
    /// <summary>
    /// The view reads this as Model.Model; null throws during rendering.
    /// </summary>
    public StretchDetailDto Model { get; set; }
}
