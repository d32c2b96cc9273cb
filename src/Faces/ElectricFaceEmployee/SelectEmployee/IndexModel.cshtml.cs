/*
 * Employee picker page built on the shared employee query base. Its POST takes the selected
 * employee ids, creates one face employee record per id through the app service and returns an
 * empty 204 response.
 */
using Zalvotia.Lantavia.Electric.Faces;
using Zalvotia.Lantavia.Electric.Faces.Dtos;
using Zalvotia.Lantavia.OrganizationUnit.Departments;
using Zalvotia.Lantavia.OrganizationUnit.Employees;
using Zalvotia.Lantavia.OrganizationUnit.Web.Pages.OrganizationUnit.Employees.Employee;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Faces.ElectricFaceEmployee.SelectEmployee;

[Authorize]
public class IndexModel : EmployeeQueryPageModel
{
    private readonly IElectricFaceEmployeeAppService _electricFaceEmployeeAppService;
    public IndexModel(IElectricFaceEmployeeAppService electricFaceEmployeeAppService, IDepartmentAppService departmentAppService, IEmployeeTypeAppService employeeTypeAppService) : base(departmentAppService, employeeTypeAppService)
    {
        _electricFaceEmployeeAppService = electricFaceEmployeeAppService;
    }
    
    public virtual async Task<IActionResult> OnPostAsync(Guid[] employeeIds)
    {
        // Creates run one at a time, each awaited before the next. An empty array creates nothing
        // and still returns 204. Duplicate ids are not filtered out, so each copy reaches
        // CreateAsync.
        foreach (var id in employeeIds)
        {
            // Only EmployeeId is set, so any other DTO members keep their defaults.
            var dto = new CreateUpdateElectricFaceEmployeeDto();
            dto.EmployeeId = id;
            await _electricFaceEmployeeAppService.CreateAsync(dto);
        }
        
        return this.NoContent();
    }
}
