/*
 * Holds the fields of the alert record modal, filled from the record DTO by the object mapper.
 * Fields marked DisabledTagHelper render as disabled inputs, and of the posted values the edit
 * modal's post reads only CloseContent.
 */
using Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertRecord.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertRecord.ViewModels;

public class CreateEditElectricAlertRecordViewModel
{
    [Display(Name = "ElectricAlertRecordClientName")]
    public string ClientName { get; set; }

    [Display(Name = "ElectricAlertRecordAlertType")]
    public int AlertType { get; set; }

    [Display(Name = "ElectricAlertRecordAlertContent")]
    [TextArea(Rows = 4)]
    [DisabledTagHelper]
    public string? AlertContent { get; set; }

    [Display(Name = "ElectricAlertRecordIsClosed")]
    public bool IsClosed { get; set; }

    /// <summary>
    /// Localized text for IsClosed, which the page sets after mapping so the flag shows as words.
    /// </summary>
    [Display(Name = "ElectricAlertRecordIsClosed")]
    [DisabledTagHelper]
    public string? IsClosedText { get; set; }

    [Display(Name = "ElectricAlertRecordCloserName")]
    [DisabledTagHelper]
    public string CloserName { get; set; }

    /// <summary>
    /// Stays as mapped for a closed record, while the edit page overwrites it with the current time
    /// for an open one.
    /// </summary>
    [Display(Name = "ElectricAlertRecordCloseTime")]
    [DisabledTagHelper]
    public DateTime? CloseTime { get; set; }

    [Display(Name = "ElectricAlertRecordCloseContent")]
    [TextArea(Rows = 4)]
    public string? CloseContent { get; set; }

    [Display(Name = "ElectricAlertRecordCreationTime")]
    public DateTime? CreationTime { get; set; }
}
