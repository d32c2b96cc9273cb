/*
 * Holds the form fields for creating and editing an alert setting, and both modals map it to and
 * from the setting DTOs with the object mapper. Only Name carries Required, so every numeric field
 * keeps its default of 0 when it is left out of the post.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertSetting.ViewModels;

public class CreateEditElectricAlertSettingViewModel
{
    [Required]
    [Display(Name = "ElectricAlertSettingName")]
    public string Name { get; set; }

    /// <summary>
    /// Thresholds come in numbered triples, suffixed 1 to 3, for maximum temperature, minimum and
    /// maximum voltage, maximum current and maximum residual current. Each is a plain double with
    /// no range attribute, so any double value binds.
    /// </summary>
    [Display(Name = "ElectricAlertSettingMaxTemperature1")]
    public double MaxTemperature1 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxTemperature2")]
    public double MaxTemperature2 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxTemperature3")]
    public double MaxTemperature3 { get; set; }

    [Display(Name = "ElectricAlertSettingMinVoltage1")]
    public double MinVoltage1 { get; set; }

    [Display(Name = "ElectricAlertSettingMinVoltage2")]
    public double MinVoltage2 { get; set; }

    [Display(Name = "ElectricAlertSettingMinVoltage3")]
    public double MinVoltage3 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxVoltage1")]
    public double MaxVoltage1 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxVoltage2")]
    public double MaxVoltage2 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxVoltage3")]
    public double MaxVoltage3 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxCurrent1")]
    public double MaxCurrent1 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxCurrent2")]
    public double MaxCurrent2 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxCurrent3")]
    public double MaxCurrent3 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxResidualCurrent1")]
    public double MaxResidualCurrent1 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxResidualCurrent2")]
    public double MaxResidualCurrent2 { get; set; }

    [Display(Name = "ElectricAlertSettingMaxResidualCurrent3")]
    public double MaxResidualCurrent3 { get; set; }

    [TextArea(Rows = 4)]
    [Display(Name = "ElectricAlertSettingRemark")]
    public string? Remark { get; set; }

    /// <summary>
    /// MsnNumbers and MsgTemplate are free strings with no format attribute, so this model does not
    /// check their content.
    /// </summary>
    [Display(Name = "ElectricAlertSettingMsnNumbers")]
    public string MsnNumbers { get; set; }

    [Display(Name = "ElectricAlertSettingMsgTemplate")]
    public string MsgTemplate { get; set; }

    /// <summary>
    /// The three MsnInterval integers follow the same 1 to 3 numbering and likewise carry no range
    /// attribute.
    /// </summary>
    [Display(Name = "ElectricAlertSettingMsnInterval1")]
    public int MsnInterval1 { get; set; }
    [Display(Name = "ElectricAlertSettingMsnInterval2")]
    public int MsnInterval2 { get; set; }
    [Display(Name = "ElectricAlertSettingMsnInterval3")]
    public int MsnInterval3 { get; set; }
}
