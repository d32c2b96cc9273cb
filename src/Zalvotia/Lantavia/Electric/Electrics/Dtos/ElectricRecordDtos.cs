/*
 * Reading shapes. The create type is what a device posts, and the read type adds the fields the
 * server fills in: Id, the matched client and the receipt time.
 */
namespace Zalvotia.Lantavia.Electric.Electrics.Dtos;

/// <summary>
/// What a device reports: the reading's time on the device, its DeviceNo and the phases' values.
/// </summary>
public class CreateUpdateElectricRecordDto
{
    /// <summary>
    /// Kept as sent. The lists filter and order by this value, not by ServerTime.
    /// </summary>
    public DateTime ClientTime { get; set; }

    public string? DeviceNo { get; set; }

    public double VoltageA { get; set; }

    public double VoltageB { get; set; }

    public double VoltageC { get; set; }

    public double CurrentA { get; set; }

    public double CurrentB { get; set; }

    public double CurrentC { get; set; }

    public double TemperatureA { get; set; }

    public double TemperatureB { get; set; }

    public double TemperatureC { get; set; }

    public double ResidualCurrent { get; set; }

    public double ActivePowerA { get; set; }

    public double ActivePowerB { get; set; }

    public double ActivePowerC { get; set; }
}

public class ElectricRecordDto : CreateUpdateElectricRecordDto
{
    public Guid Id { get; set; }

    public Guid? ClientId { get; set; }

    public string? ClientName { get; set; }

    /// <summary>
    /// The server's local clock at creation. No create or update input sets it.
    /// </summary>
    public DateTime ServerTime { get; set; }
}
