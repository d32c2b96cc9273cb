/*
 * Registers the AutoMapper maps that ObjectMapper uses in the CRUD base and its overrides. Members
 * are matched by name, so a property renamed on one side alone is no longer copied. Members only
 * the destination has, such as ClientId or ServerTime, are left for the MapToEntityAsync overrides
 * to fill.
 */
using AutoMapper;
using Zalvotia.Lantavia.Electric.Alerts;
using Zalvotia.Lantavia.Electric.Alerts.Dtos;
using Zalvotia.Lantavia.Electric.Clients;
using Zalvotia.Lantavia.Electric.Clients.Dtos;
using Zalvotia.Lantavia.Electric.Electrics;
using Zalvotia.Lantavia.Electric.Electrics.Dtos;
using Zalvotia.Lantavia.Electric.Faces;
using Zalvotia.Lantavia.Electric.Faces.Dtos;

namespace Zalvotia.Lantavia.Electric;

/// <summary>
/// Entities to their DTOs, and create/update DTOs onto entities, for the app services.
/// </summary>
public class ElectricApplicationAutoMapperProfile : Profile
{
    public ElectricApplicationAutoMapperProfile()
    {
        CreateMap<ElectricClient, ElectricClientDto>();
        // Used both to build a new entity and, in UpdateAsync, to copy onto an existing tracked
        // one.
        CreateMap<CreateUpdateElectricClientDto, ElectricClient>();
        CreateMap<ElectricAlertSetting, ElectricAlertSettingDto>();
        CreateMap<CreateUpdateElectricAlertSettingDto, ElectricAlertSetting>();
        CreateMap<ElectricAlertRecord, ElectricAlertRecordDto>();
        CreateMap<CreateUpdateElectricAlertRecordDto, ElectricAlertRecord>();
        CreateMap<ElectricRecord, ElectricRecordDto>();
        CreateMap<CreateUpdateElectricRecordDto, ElectricRecord>();
        CreateMap<ElectricFaceEmployee, ElectricFaceEmployeeDto>();
        CreateMap<CreateUpdateElectricFaceEmployeeDto, ElectricFaceEmployee>();
        CreateMap<ElectricFaceRecord, ElectricFaceRecordDto>();
        CreateMap<CreateUpdateElectricFaceRecordDto, ElectricFaceRecord>();
    }
}
