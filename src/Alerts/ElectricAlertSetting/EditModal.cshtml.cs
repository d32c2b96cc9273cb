/*
 * Edits an existing alert setting in a modal. Id binds on GET from the request and is written back
 * as a hidden input, so the POST carries the same Id. OnGetAsync maps the stored DTO into the
 * form, and OnPostAsync maps the posted form to the update DTO and updates the setting under that
 * Id, returning 204.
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
public class EditModalModel : ElectricPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditElectricAlertSettingViewModel ViewModel { get; set; }

    private readonly IElectricAlertSettingAppService _service;

    public EditModalModel(IElectricAlertSettingAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<ElectricAlertSettingDto, CreateEditElectricAlertSettingViewModel>(dto);

    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditElectricAlertSettingViewModel, CreateUpdateElectricAlertSettingDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
