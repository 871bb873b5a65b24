/*
 * Form model for closing a stretch record. The closer's id travels as a hidden field, the closer's
 * name and close time are displayed read-only, and the reason, treatment method and result are the
 * fields the user fills in.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Stretch.Localization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord.ViewModels;

public class CloseStretchRecordViewModel
{
    [Display(Name = "StretchRecordIsClosed")]
    public bool IsClosed { get; set; }

    [Display(Name = "StretchRecordCloserId")]
    [HiddenInput]
    public Guid? CloserId { get; set; }

    [Display(Name = "StretchRecordCloserName")]
    [ReadOnlyInput]
    public string? CloserName { get; set; }

    /// <summary>
    /// This is a string, whereas the create/edit model holds a DateTime, so the form shows
    /// already-formatted text here.
    /// </summary>
    [Display(Name = "StretchRecordCloseTime")]
    [ReadOnlyInput]
    public string? CloseTime { get; set; }

    [Display(Name = "StretchRecordReason")]
    public string? Reason { get; set; } = null!;

    [Display(Name = "StretchRecordTreatmentMethod")]
    public string? TreatmentMethod { get; set; } = null!;

    /// <summary>
    /// Renders as a four-row text area for longer descriptions.
    /// </summary>
    [Display(Name = "StretchRecordResult")]
    [TextArea(Rows = 4)]
    public string? Result { get; set; } = null!;
}
