/*
 * Backs the create dialog for face employees. POST maps the bound view model to a create DTO,
 * passes it to the face employee app service and returns an empty 204 response. With no GET
 * handler, the page renders with ViewModel left null.
 */
using Zalvotia.Lantavia.Electric.Faces;
using Zalvotia.Lantavia.Electric.Faces.Dtos;
using Zalvotia.Lantavia.Electric.Web.Pages.Faces.ElectricFaceEmployee.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Faces.ElectricFaceEmployee;

public class CreateModalModel : ElectricPageModel
{
    [BindProperty]
    public CreateEditElectricFaceEmployeeViewModel ViewModel { get; set; }

    private readonly IElectricFaceEmployeeAppService _service;

    public CreateModalModel(IElectricFaceEmployeeAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The mapping is view model to create/update DTO, as registered in the web mapping
        // profile, so only EmployeeId carries over.
        var createInput = ObjectMapper.Map<CreateEditElectricFaceEmployeeViewModel, CreateUpdateElectricFaceEmployeeDto>(ViewModel);
        
        await _service.CreateAsync(createInput);
        return NoContent();
    }
}
