/*
 * Stores the alerts that devices report and lets users list and close them. Creation goes through
 * the shared CRUD base, whose MapToEntityAsync is overridden here to attach the client by DeviceNo
 * and stamp the time. Listing filters and orders in the database before mapping to DTOs, and
 * closing edits the tracked row in place.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Lantavia.Electric.Alerts.Dtos;

namespace Zalvotia.Lantavia.Electric.Alerts;

public class ElectricAlertRecord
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

public interface IElectricAlertRecordAppService : IElectricCrudAppService<ElectricAlertRecordDto, CreateUpdateElectricAlertRecordDto>
{
    /// <summary>
    /// Both time bounds are inclusive and are compared with CreationTime, which is the server's
    /// clock and not a device's.
    /// </summary>
    Task<List<ElectricAlertRecordDto>> GetListAsync(Guid? clientId, DateTime? startTime, DateTime? endTime, int? alertType);

    Task CloseAsync(Guid id, bool isClosed, Guid? closerId, string closerName, DateTime closeTime, string closeContent);
}

public class ElectricAlertRecordAppService(IAbpLazyServiceProvider lazyServiceProvider)
    : ElectricCrudAppService<ElectricAlertRecord, ElectricAlertRecordDto, CreateUpdateElectricAlertRecordDto>(lazyServiceProvider), IElectricAlertRecordAppService
{
    /// <summary>
    /// Newest first; a filter left empty takes all.
    /// </summary>
    public virtual Task<List<ElectricAlertRecordDto>> GetListAsync(Guid? clientId, DateTime? startTime, DateTime? endTime, int? alertType) =>
        GetDtoListAsync(Db.ElectricAlertRecords
            .WhereIf(clientId.HasValue, r => r.ClientId == clientId)
            .WhereIf(startTime.HasValue, r => r.CreationTime >= startTime)
            .WhereIf(endTime.HasValue, r => r.CreationTime <= endTime)
            .WhereIf(alertType.HasValue, r => r.AlertType == alertType)
            .OrderByDescending(r => r.CreationTime));

    public virtual async Task CloseAsync(Guid id, bool isClosed, Guid? closerId, string closerName, DateTime closeTime, string closeContent)
    {
        var record = await Db.ElectricAlertRecords.FindAsync(id);
        // Every close field is overwritten from the arguments. A call with isClosed false
        // therefore reopens the record while still saving the closer and time it was given.
        record.IsClosed = isClosed;
        record.CloserId = closerId;
        record.CloserName = closerName;
        record.CloseTime = closeTime;
        record.CloseContent = closeContent;
        await Db.SaveChangesAsync();
    }

    protected override async Task<ElectricAlertRecord> MapToEntityAsync(CreateUpdateElectricAlertRecordDto input)
    {
        var record = await base.MapToEntityAsync(input);
        // Takes the first client whose DeviceNo equals the reported one. With no match, ClientId
        // and ClientName stay null and the record is still saved.
        var client = await Db.ElectricClients.FirstOrDefaultAsync(c => c.DeviceNo == input.DeviceNo);
        record.ClientId = client?.Id;
        record.ClientName = client?.Name;
        // Uses the server's local clock, so the time filters and the newest-first order follow
        // receipt, not the moment the device raised the alert.
        record.CreationTime = DateTime.Now;
        return record;
    }
}
