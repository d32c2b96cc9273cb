/*
 * Holds named sets of alert thresholds and serves them through the shared CRUD base with no
 * overrides. Create and update therefore copy every DTO property onto the entity by name. A client
 * points to one of these settings through its AlertId.
 */
using Volo.Abp.DependencyInjection;
using Zalvotia.Lantavia.Electric.Alerts.Dtos;

namespace Zalvotia.Lantavia.Electric.Alerts;

/// <summary>
/// Thresholds a client is watched against, three of each kind, each with its message interval.
/// </summary>
public class ElectricAlertSetting
{
    public Guid Id { get; set; }

    /// <summary>
    /// This is the text shown for the setting in the client form's drop-down, next to its Id as the
    /// option value.
    /// </summary>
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

/// <summary>
/// Adds nothing to the shared contract: get, list all, create and update.
/// </summary>
public interface IElectricAlertSettingAppService : IElectricCrudAppService<ElectricAlertSettingDto, CreateUpdateElectricAlertSettingDto>;

public class ElectricAlertSettingAppService(IAbpLazyServiceProvider lazyServiceProvider)
    : ElectricCrudAppService<ElectricAlertSetting, ElectricAlertSettingDto, CreateUpdateElectricAlertSettingDto>(lazyServiceProvider), IElectricAlertSettingAppService;
