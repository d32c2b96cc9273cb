/*
 * Backs the create dialog for electric clients. GET only runs the inherited InitAsync setup. POST
 * maps the bound form view model to a create DTO through the web mapping profile, passes it to the
 * client app service and returns an empty 204 response instead of a page.
 */
using System.Threading.Tasks;
using System;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Lantavia.Electric.Clients.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Localization;

using Microsoft.AspNetCore.Mvc.Rendering;

using Zalvotia.Lantavia.Electric.Clients;
using Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient.ViewModels;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient;

[Authorize]
public class CreateModalModel : ElectricClientPageModel
{

	/// <summary>
	/// This is bound from the posted form only, because BindProperty without SupportsGet ignores it
	/// on GET.
	/// </summary>
	[BindProperty]
    public CreateEditElectricClientViewModel ViewModel { get; set; }

	private readonly IElectricClientAppService _service;

	public CreateModalModel(IElectricClientAppService service)
	{
		_service = service;
	}

    public virtual async Task OnGetAsync()
    {
		
        // InitAsync is called with no id, unlike the edit page, because no client exists yet.
        await InitAsync();
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var createInput = ObjectMapper.Map<CreateEditElectricClientViewModel, CreateUpdateElectricClientDto>(ViewModel);

        await _service.CreateAsync(createInput);
        return NoContent();
    }
}
