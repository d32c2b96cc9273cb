/*
 * Stores the recognitions that face terminals report. On create it fills in the client the
 * terminal is bound to and the employee's name. Listing and getting come unchanged from the CRUD
 * base.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Lantavia.Electric.Faces.Dtos;
using Zalvotia.Lantavia.OrganizationUnit.Employees;

namespace Zalvotia.Lantavia.Electric.Faces;

/// <summary>
/// One recognition by a face terminal: who was seen, at the client that terminal is bound to, and when.
/// </summary>
public class ElectricFaceRecord
{
    public Guid Id { get; set; }

    public Guid? FaceId { get; set; }

    public Guid? ClientId { get; set; }

    public string? ClientName { get; set; }

    public Guid EmployeeId { get; set; }

    public string? EmployeeName { get; set; }

    public DateTime CreationTime { get; set; }
}

public interface IElectricFaceRecordAppService : IElectricCrudAppService<ElectricFaceRecordDto, CreateUpdateElectricFaceRecordDto>;

public class ElectricFaceRecordAppService(IAbpLazyServiceProvider lazyServiceProvider)
    : ElectricCrudAppService<ElectricFaceRecord, ElectricFaceRecordDto, CreateUpdateElectricFaceRecordDto>(lazyServiceProvider), IElectricFaceRecordAppService
{
    protected override async Task<ElectricFaceRecord> MapToEntityAsync(CreateUpdateElectricFaceRecordDto input)
    {
        var record = await base.MapToEntityAsync(input);
        // A null FaceId matches the first client that has none, since EF Core compares with C#
        // null semantics. No match leaves the client fields null.
        var client = await Db.ElectricClients.FirstOrDefaultAsync(c => c.FaceId == input.FaceId);
        var employees = await LazyServiceProvider.LazyGetRequiredService<IEmployeeAppService>().GetListAsync(null, null);
        record.ClientId = client?.Id;
        record.ClientName = client?.Name;
        // Looked up in memory in the list that GetListAsync(null, null) returns. An unknown
        // EmployeeId still saves, with a null name.
        record.EmployeeName = employees.Find(e => e.Id == input.EmployeeId)?.Name;
        record.CreationTime = DateTime.Now;
        return record;
    }
}
