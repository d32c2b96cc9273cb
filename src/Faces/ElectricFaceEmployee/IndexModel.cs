/*
 * Index page for face employees. It reuses the employee query page of the organization unit module
 * and passes the department and employee type services through to that base.
 */
using Zalvotia.Lantavia.OrganizationUnit.Departments;
using Zalvotia.Lantavia.OrganizationUnit.Employees;
using Zalvotia.Lantavia.OrganizationUnit.Web.Pages.OrganizationUnit.Employees.Employee;
using Microsoft.AspNetCore.Authorization;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Faces.ElectricFaceEmployee;

[Authorize]
public class IndexModel : EmployeeQueryPageModel
{
    public IndexModel(
        IDepartmentAppService departmentAppService,
        IEmployeeTypeAppService employeeTypeAppService)
        : base(departmentAppService, employeeTypeAppService)
    {
    }
}
