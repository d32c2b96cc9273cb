/*
 * Stores the watched boxes and serves them through the shared CRUD base unchanged. Readings and
 * alert records find a box by DeviceNo, and face records by FaceId, each taking the first match.
 */
using Volo.Abp.DependencyInjection;
using Zalvotia.Lantavia.Electric.Clients.Dtos;

namespace Zalvotia.Lantavia.Electric.Clients;

/// <summary>
/// A watched distribution box; its readings and alerts find it by DeviceNo.
/// </summary>
public class ElectricClient
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string DeviceNo { get; set; }

    public Guid? FaceId { get; set; }

    public int Order { get; set; }

    /// <summary>
    /// Id of the ElectricAlertSetting this box is checked against.
    /// </summary>
    public Guid? AlertId { get; set; }

    public Guid? MessageCenterGroupId { get; set; }

    public string? Position { get; set; }

    public string? Remark { get; set; }

    public string? FaceDeviceNo { get; set; }
}

public interface IElectricClientAppService : IElectricCrudAppService<ElectricClientDto, CreateUpdateElectricClientDto>;

public class ElectricClientAppService(IAbpLazyServiceProvider lazyServiceProvider)
    : ElectricCrudAppService<ElectricClient, ElectricClientDto, CreateUpdateElectricClientDto>(lazyServiceProvider), IElectricClientAppService;
