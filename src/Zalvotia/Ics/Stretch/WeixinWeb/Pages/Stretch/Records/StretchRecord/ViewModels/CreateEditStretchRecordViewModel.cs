/*
 * Form model for creating or editing a stretch record. It covers the device and its units, project
 * and bridge; server and record times; strand count, strength and retraction amount; the
 * qualification flag; the same closure fields as the close form; the stretch mode; and the detail
 * tab labels.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Stretch.Localization;
using Zalvotia.Ics.Stretch.Enums;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord.ViewModels;

public class CreateEditStretchRecordViewModel
{
    [Display(Name = "StretchRecordDeviceNo")]
    public string? DeviceNo { get; set; } = null!;

    /// <summary>
    /// ServerTime and RecordTime are separate timestamps, and neither one is derived from the other
    /// here.
    /// </summary>
    [Display(Name = "StretchRecordServerTime")]
    public DateTime ServerTime { get; set; }

    [Display(Name = "StretchRecordContractingUnit")]
    public string? ContractingUnit { get; set; } = null!;
    [Display(Name = "StretchRecordSupervisionUnit")]
    public string? SupervisionUnit { get; set; } = null!;
    [Display(Name = "StretchRecordProject")]
    public string? Project { get; set; } = null!;
    [Display(Name = "StretchRecordEngineering")]
    public string? Engineering { get; set; } = null!;


    [Display(Name = "StretchRecordBridgeNo")]
    public string? BridgeNo { get; set; }= null!;

    [Display(Name = "StretchRecordRecordTime")]
    public DateTime RecordTime { get; set; }

    /// <summary>
    /// An int, so fractional strand counts cannot be bound.
    /// </summary>
    [Display(Name = "StretchRecordSteelStrandCount")]
    public int SteelStrandCount { get; set; }

    [Display(Name = "StretchRecordStrength")]
    public string Strength { get; set; } = null!;

    [Display(Name = "StretchRecordRetractionAmount")]
    public double RetractionAmount { get; set; }

    [Display(Name = "StretchRecordIsQualified")]
    public bool IsQualified { get; set; }

    // 是否已关闭
    [Display(Name = "StretchRecordIsClosed")]
    public bool IsClosed { get; set; }

    // 关闭者
    [Display(Name = "StretchRecordCloserId")]
    public Guid? CloserId { get; set; }

    // 关闭者名字
    [Display(Name = "StretchRecordCloserName")]
    public string? CloserName { get; set; }

    // 闭合时间
    [Display(Name = "StretchRecordCloseTime")]
    public DateTime CloseTime { get; set; }

    // 闭合原因
    [Display(Name = "StretchRecordReason")]
    public string? Reason { get; set; }

    // 处理方法
    [Display(Name = "StretchRecordTreatmentMethod")]
    public string? TreatmentMethod { get; set; }

    // 结果
    [Display(Name = "StretchRecordResult")]
    public string? Result { get; set; }

    /// <summary>
    /// Binds to a value of the StretchRecordMode enum.
    /// </summary>
    [Display(Name = "StretchRecordStretchMode")]
    public StretchRecordMode StretchMode { get; set; }
    
    /// <summary>
    /// 拉伸明细标签页标题列表
    /// </summary>
    public string? DetailLabels { get; set; }
}
