/*
 * Backs the edit dialog for one electric client, chosen by Id. GET runs InitAsync for that id,
 * loads the client's DTO and maps it into the form view model. POST maps the edited view model
 * back to an update DTO, sends it with the same Id and returns an empty 204 response.
 */
using System.Threading.Tasks;
using System;
using Zalvotia.Lantavia.Electric.Clients.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;

using Microsoft.AspNetCore.Mvc.Rendering;

using Zalvotia.Lantavia.Electric.Clients;
using Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient.ViewModels;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient;

[Authorize]
public class EditModalModel : ElectricClientPageModel
{
    /// <summary>
    /// HiddenInput writes Id into the form so POST gets it back. SupportsGet lets GET bind it from
    /// the request too.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
	public Guid Id { get; set; }
    
    [BindProperty]
    public CreateEditElectricClientViewModel ViewModel { get; set; }

    
	private readonly IElectricClientAppService _service;
	public EditModalModel(IElectricClientAppService service)
	{
		_service = service;
	}
	
    public virtual async Task OnGetAsync()
    {
        await InitAsync(Id);
		var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<ElectricClientDto, CreateEditElectricClientViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // This uses the same view-model-to-DTO map as the create page, so create and update share
        // one input shape.
        var updateInput = ObjectMapper.Map<CreateEditElectricClientViewModel, CreateUpdateElectricClientDto>(ViewModel);

        // The update target is the bound Id from the hidden field, not a value inside the view
        // model.
        await _service.UpdateAsync(Id, updateInput);
        return NoContent();
    }
}
