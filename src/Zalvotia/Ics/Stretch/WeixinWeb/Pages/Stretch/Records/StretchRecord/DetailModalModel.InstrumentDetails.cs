/*
 * Part of a page model that holds six per-hole detail DTOs, each created empty when the page model
 * is built, plus a separate name/value class. Nothing here loads them; each is a settable property
 * that other code of the page can replace.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.Stretch.Records.Dtos;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using static Zalvotia.Ics.Stretch.Permissions.StretchPermissions;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord;

public partial class DetailModalModel : StretchPageModel
{
    /// <summary>
    /// Like the other details, this starts as an empty DTO rather than null, so the page can read
    /// its members before anything replaces it.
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
}

/// <summary>
/// A plain pair of strings; neither has a default, so both start null.
/// </summary>
public class TechModel
{
    public string Name { get; set; }

    public string Value { get; set; }
}
