/*
 * Shows one alert record in a modal and closes it on submit. OnGetAsync loads the record by the
 * bound Id and maps it to the view model, and OnPostAsync hands the service the same Id together
 * with the posted close note.
 */
using Zalvotia.Lantavia.Electric.Alerts;
using Zalvotia.Lantavia.Electric.Alerts.Dtos;
using Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertRecord.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertRecord;

public class EditModalModel : ElectricPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditElectricAlertRecordViewModel ViewModel { get; set; }

    private readonly IElectricAlertRecordAppService _service;

    public EditModalModel(IElectricAlertRecordAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<ElectricAlertRecordDto, CreateEditElectricAlertRecordViewModel>(dto);
        // An open record gets the current user and local time as a preview of who would close it,
        // while a closed record keeps its stored values.
        if (!ViewModel.IsClosed)
        {
            ViewModel.CloserName = CurrentUser.Name;
            ViewModel.CloseTime = DateTime.Now;
        }
        ViewModel.IsClosedText =  ViewModel.IsClosed ? L["ElectricAlertRecordIsClosed_true"] : L["ElectricAlertRecordIsClosed_false"];
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // Closer and time come from the current user and clock at post, not from the previewed
        // form fields, and the true argument marks the record closed.
        await _service.CloseAsync(Id, true, CurrentUser.Id, CurrentUser.Name, DateTime.Now, ViewModel.CloseContent);
        return NoContent();
    }
}
