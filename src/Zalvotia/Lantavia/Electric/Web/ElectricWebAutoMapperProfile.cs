/*
 * AutoMapper profile for the web layer that registers the conversions page models run through
 * ObjectMapper. For each entity there is a DTO-to-view-model map that fills edit forms and a
 * view-model-to-create/update-DTO map that submits them. The client pair serves both the create
 * and edit dialogs.
 */
using AutoMapper;
using Volo.Abp.AutoMapper;
using Zalvotia.Lantavia.Electric.Alerts.Dtos;
using Zalvotia.Lantavia.Electric.Clients.Dtos;
using Zalvotia.Lantavia.Electric.Electrics.Dtos;
using Zalvotia.Lantavia.Electric.Faces.Dtos;
using Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertRecord.ViewModels;
using Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertSetting.ViewModels;
using Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient.ViewModels;
using Zalvotia.Lantavia.Electric.Web.Pages.Electric.Electrics.ElectricRecord.ViewModels;
using Zalvotia.Lantavia.Electric.Web.Pages.Faces.ElectricFaceEmployee.ViewModels;
namespace Zalvotia.Lantavia.Electric.Web;

public class ElectricWebAutoMapperProfile : Profile
{
    public ElectricWebAutoMapperProfile()
    {
        //Define your object mappings here, for the Web project

        CreateMap<ElectricRecordDto, CreateEditElectricRecordViewModel>();
        // Members are matched by name, so a property renamed on only one side is left at its
        // default.
        CreateMap<CreateEditElectricRecordViewModel, CreateUpdateElectricRecordDto>();
        CreateMap<ElectricClientDto, CreateEditElectricClientViewModel>();
        CreateMap<CreateEditElectricClientViewModel, CreateUpdateElectricClientDto>();
        CreateMap<ElectricFaceEmployeeDto, CreateEditElectricFaceEmployeeViewModel>();
        CreateMap<CreateEditElectricFaceEmployeeViewModel, CreateUpdateElectricFaceEmployeeDto>();
        CreateMap<ElectricAlertSettingDto, CreateEditElectricAlertSettingViewModel>();
        CreateMap<CreateEditElectricAlertSettingViewModel, CreateUpdateElectricAlertSettingDto>();
		// IsClosedText is ignored here, so AutoMapper leaves it unset when filling the view model
		// from an alert record DTO, even if a same-named member exists.
		CreateMap<ElectricAlertRecordDto, CreateEditElectricAlertRecordViewModel>()
            .ForMember(dest => dest.IsClosedText, opt => opt.Ignore());
		CreateMap<CreateEditElectricAlertRecordViewModel, CreateUpdateElectricAlertRecordDto>();
		}
}
