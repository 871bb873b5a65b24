using Zalvotia.Ics.Stretch.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord;

public partial class DetailModalModel:StretchPageModel
{
    /// <summary>
    /// The detail the caller sent in the query.
    /// </summary>
    public StretchDetailDto Detail { get; set; }
}
