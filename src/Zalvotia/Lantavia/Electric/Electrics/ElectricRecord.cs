/*
 * Stores meter readings from devices and answers two queries: a filtered history and the newest
 * reading of each client. Creation runs through the CRUD base, whose MapToEntityAsync override
 * links the reading to a client by DeviceNo and stamps the receipt time. Both queries run in the
 * database and are mapped to DTOs afterwards.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Lantavia.Electric.Electrics.Dtos;

namespace Zalvotia.Lantavia.Electric.Electrics;

public class ElectricRecord
{
    public Guid Id { get; set; }

    public Guid? ClientId { get; set; }

    public string? ClientName { get; set; }

    public DateTime ClientTime { get; set; }

    public DateTime ServerTime { get; set; }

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

public interface IElectricRecordAppService : IElectricCrudAppService<ElectricRecordDto, CreateUpdateElectricRecordDto>
{
    /// <summary>
    /// Both bounds are inclusive and are compared with ClientTime. Example: one client reports on
    /// day 1 and day 10 of a month, and the window runs from day 5 to the month's end. Day 1 fails
    /// the start bound, day 10 passes both, and one row comes back.
    /// </summary>
    Task<List<ElectricRecordDto>> GetListAsync(Guid? clientId, DateTime? startTime, DateTime? endTime);

    /// <summary>
    /// Readings without a matched client are left out, and on a ClientTime tie either reading may
    /// come back. Example: a box reporting 221 and later 225, plus another box reporting 218, gives
    /// two rows, 225 and 218.
    /// </summary>
    Task<List<ElectricRecordDto>> GetCurrentListAsync();
}

public class ElectricRecordAppService(IAbpLazyServiceProvider lazyServiceProvider)
    : ElectricCrudAppService<ElectricRecord, ElectricRecordDto, CreateUpdateElectricRecordDto>(lazyServiceProvider), IElectricRecordAppService
{
    /// <summary>
    /// Newest first by ClientTime; a filter left empty takes all.
    /// </summary>
    public virtual Task<List<ElectricRecordDto>> GetListAsync(Guid? clientId, DateTime? startTime, DateTime? endTime) =>
        GetDtoListAsync(Db.ElectricRecords
            .WhereIf(clientId.HasValue, r => r.ClientId == clientId)
            .WhereIf(startTime.HasValue, r => r.ClientTime >= startTime)
            .WhereIf(endTime.HasValue, r => r.ClientTime <= endTime)
            .OrderByDescending(r => r.ClientTime));

    /// <summary>
    /// The latest reading of each client.
    /// </summary>
    public virtual Task<List<ElectricRecordDto>> GetCurrentListAsync() =>
        GetDtoListAsync(Db.ElectricRecords.Where(r => r.ClientId != null)
            .GroupBy(r => r.ClientId)
            .Select(g => g.OrderByDescending(r => r.ClientTime).First()));

    protected override async Task<ElectricRecord> MapToEntityAsync(CreateUpdateElectricRecordDto input)
    {
        var record = await base.MapToEntityAsync(input);
        // With no client for this DeviceNo, the reading is still stored with a null ClientId and
        // ClientName, and the current list skips it.
        var client = await Db.ElectricClients.FirstOrDefaultAsync(c => c.DeviceNo == input.DeviceNo);
        record.ClientId = client?.Id;
        record.ClientName = client?.Name;
        record.ServerTime = DateTime.Now;
        return record;
    }
}
