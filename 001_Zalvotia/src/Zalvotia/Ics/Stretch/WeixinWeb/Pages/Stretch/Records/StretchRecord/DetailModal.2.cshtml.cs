using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Zalvotia.Ics.Stretch.Stretch.Records;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord;

/// <summary>
/// The page sets Layout to null, so it renders only the bare modal markup.
/// </summary>
public class DetailModalModel : StretchPageModel
{
    // 当前弹窗显示的张拉记录数据
    public StretchRecordDto ViewModel { get; set; }

    public async Task OnGetAsync()
    {
    }
}
