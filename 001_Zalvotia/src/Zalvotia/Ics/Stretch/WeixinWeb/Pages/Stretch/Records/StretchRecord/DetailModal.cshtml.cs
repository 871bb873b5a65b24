using System.Collections.Generic;
using Zalvotia.Ics.Stretch.Records.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord;

public class DetailModalModel : StretchPageModel
{
    public DetailViewModel ViewModel { get; set; } = new DetailViewModel();

    /// <summary>
    /// The view reads this without a null check; only its parts may be null.
    /// </summary>
    public StretchDetailDto ShakeTorqueDetail { get; set; } = new StretchDetailDto();

    /// <summary>
    /// 出厂编号
    /// </summary>
    public StretchDetailDto InstFactoryNumDetail { get; set; } = new StretchDetailDto();

    /// <summary>
    /// 联结器类型
    /// </summary>
    public StretchDetailDto ConnectTypeDetail { get; set; } = new StretchDetailDto();

    /// <summary>
    /// 机组号
    /// </summary>
    public StretchDetailDto InstNumDetail { get; set; } = new StretchDetailDto();

    /// <summary>
    /// 扭矩系数
    /// </summary>
    public StretchDetailDto TorCoefDetail { get; set; } = new StretchDetailDto();

    /// <summary>
    /// UFCPanel Code
    /// </summary>
    public StretchDetailDto UfcPanelCodeDetail { get; set; } = new StretchDetailDto();

    /// <summary>
    /// One second-table row per entry; empty shows none.
    /// </summary>
    public List<StretchDetailDto> Details { get; set; } = [];

    public class DetailViewModel
    {
        /// <summary>
        /// False by default, which shows the handling results table.
        /// </summary>
        public bool IsQualified { get; set; }
    }
}
