/*
 * Backs the edit dialog for one face employee. On GET it reads the Id bound from the request,
 * loads that record from the app service and maps the DTO into the form view model.
 */
using Zalvotia.Lantavia.Electric.Faces;
using Zalvotia.Lantavia.Electric.Faces.Dtos;
using Zalvotia.Lantavia.Electric.Web.Pages.Faces.ElectricFaceEmployee.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Faces.ElectricFaceEmployee;

[Authorize]
public class EditModalModel : ElectricPageModel
{
    /// <summary>
    /// Id is bound on GET from the request and written back into the form as a hidden field.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }
    
    [BindProperty]
    public CreateEditElectricFaceEmployeeViewModel ViewModel { get; set; }

    private readonly IElectricFaceEmployeeAppService _service;

    public EditModalModel(IElectricFaceEmployeeAppService service)
    {
        _service = service;
    }
    
    public virtual async Task OnGetAsync()
    {
        var elecFaceEmployeeDto = await _service.GetAsync(Id);
        // The DTO-to-view-model map copies only the employee id.
        ViewModel = ObjectMapper.Map<ElectricFaceEmployeeDto, CreateEditElectricFaceEmployeeViewModel>(elecFaceEmployeeDto);
    }

    public virtual IActionResult OnPost()
    {
	    return NoContent();
    }
}
