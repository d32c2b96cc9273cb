/*
 * Carries alert thresholds and alert records between the app services and their callers. The
 * create/update types hold what a caller may set, and the read types add Id and, for records, the
 * fields the server fills in: the matched client, the close details and the creation time.
 * AutoMapper copies them to and from the entities by matching property names.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Lantavia.Electric.Alerts.Dtos;

public class CreateUpdateElectricAlertSettingDto
{
    /// <summary>
    /// Required makes validation refuse a null or empty Name. The numeric fields have no such
    /// check, so an omitted one arrives as 0.
    /// </summary>
    [Required]
    public string Name { get; set; }

    public double MaxTemperature1 { get; set; }

    public double MaxTemperature2 { get; set; }

    public double MaxTemperature3 { get; set; }

    public double MinVoltage1 { get; set; }

    public double MinVoltage2 { get; set; }

    public double MinVoltage3 { get; set; }

    public double MaxVoltage1 { get; set; }

    public double MaxVoltage2 { get; set; }

    public double MaxVoltage3 { get; set; }

    public double MaxCurrent1 { get; set; }

    public double MaxCurrent2 { get; set; }

    public double MaxCurrent3 { get; set; }

    public double MaxResidualCurrent1 { get; set; }

    public double MaxResidualCurrent2 { get; set; }

    public double MaxResidualCurrent3 { get; set; }

    public string? Remark { get; set; }

    public string? MsnNumbers { get; set; }

    public string? MsgTemplate { get; set; }

    public int MsnInterval1 { get; set; }

    public int MsnInterval2 { get; set; }

    public int MsnInterval3 { get; set; }
}

public class ElectricAlertSettingDto : CreateUpdateElectricAlertSettingDto
{
    public Guid Id { get; set; }
}

/// <summary>
/// What a device gateway reports: the alert's type (1 to 5) and text for the client with this DeviceNo.
/// </summary>
public class CreateUpdateElectricAlertRecordDto
{
    /// <summary>
    /// Used only to find the client. The entity has no property of this name, so AutoMapper drops
    /// it, and the stored record keeps ClientId and ClientName instead.
    /// </summary>
    public string? DeviceNo { get; set; }

    public int AlertType { get; set; }

    public string? AlertContent { get; set; }
}

public class ElectricAlertRecordDto
{
    public Guid Id { get; set; }

    public Guid? ClientId { get; set; }

    public string? ClientName { get; set; }

    public int AlertType { get; set; }

    public string? AlertContent { get; set; }

    public bool IsClosed { get; set; }

    public Guid? CloserId { get; set; }

    public string? CloserName { get; set; }

    public DateTime? CloseTime { get; set; }

    public string? CloseContent { get; set; }

    public DateTime CreationTime { get; set; }
}
