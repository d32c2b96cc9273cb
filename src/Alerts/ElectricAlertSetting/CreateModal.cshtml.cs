/*
 * Creates an alert setting from a modal. OnGetAsync starts the form with an empty view model, so
 * the numeric thresholds show 0. OnPostAsync maps the posted view model to the create DTO, passes
 * it to the service and returns an empty 204 response.
 */
using Zalvotia.Lantavia.Electric.Alerts;
using Zalvotia.Lantavia.Electric.Alerts.Dtos;
using Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertSetting.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertSetting;

[Authorize]
public class CreateModalModel : ElectricPageModel
{
    [BindProperty]
    public CreateEditElectricAlertSettingViewModel ViewModel { get; set; }

    private readonly IElectricAlertSettingAppService _service;

    public CreateModalModel(IElectricAlertSettingAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        ViewModel = new CreateEditElectricAlertSettingViewModel();
        
        await Task.CompletedTask;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditElectricAlertSettingViewModel, CreateUpdateElectricAlertSettingDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
