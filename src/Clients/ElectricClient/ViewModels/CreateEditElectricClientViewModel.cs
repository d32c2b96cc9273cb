/*
 * Holds the create and edit form for an electric client. The SelectItems attributes name lists on
 * ElectricClientPageModel, so a page rendering this form must derive from it and call InitAsync
 * first. MessageCenterGroupId uses a separate group selector instead.
 */
using Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient.ViewModels;
using Zalvotia.Lantavia.MessageCenter.Web.EasySelectors;
using System;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Microsoft.AspNetCore.Mvc;
namespace Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient.ViewModels;
using System.ComponentModel.DataAnnotations;

public class CreateEditElectricClientViewModel
{
    [Required]
    [Display(Name = "ElectricClientName")]
    public string Name { get; set; }

    [Required]
    [Display(Name = "ElectricClientDeviceNo")]
    public string DeviceNo { get; set; }

    [SelectItems(nameof(ElectricClientPageModel.FaceList))]
    [Display(Name = "ElectricClientFaceId")]
    public Guid? FaceId { get; set; }

    [Display(Name = "ElectricClientOrder")]
    public int Order { get; set; }

    /// <summary>
    /// Required on a nullable Guid, so an unselected setting fails validation instead of binding as
    /// an empty Guid.
    /// </summary>
    [Required]
    [SelectItems(nameof(ElectricClientPageModel.AlertSettingItems))]
    [Display(Name = "ElectricClientAlertId")]
    public Guid? AlertId { get; set; }

    [MessageGroupEasySelector]
    [Display(Name = "ElectricClientMessageCenterGroupId")]
    public Guid? MessageCenterGroupId { get; set; }

    [Display(Name = "ElectricClientPosition")]
    public string Position { get; set; }

    [Display(Name = "ElectricClientRemark")]
    public string? Remark { get; set; }
    
    /// <summary>
    /// Rendered as a hidden field, so its value round-trips without being shown.
    /// </summary>
    [HiddenInput]
    [Display(Name = "ElectricClientFaceDeviceNo")]
    public string? FaceDeviceNo { get; set; }
}
