// Stand-ins for the product's other modules, which are not published. OrganizationUnit: departments,
// employee types and employees from organization.json beside this file, filtered for real. Face: the face
// terminals listed under "FaceClients" in appsettings.json. MessageCenter: a marker attribute, so the
// message group stays a plain input.
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.DependencyInjection;
using Zalvotia.Lantavia.OrganizationUnit.Departments;
using Zalvotia.Lantavia.OrganizationUnit.Employees;

namespace Zalvotia.Lantavia.OrganizationUnit.Departments
{
    public record DepartmentDto(Guid Id, string Name);

    public interface IDepartmentAppService
    {
        Task<List<DepartmentDto>> GetAllListAsync();
    }

    public class DepartmentAppService : IDepartmentAppService, ITransientDependency
    {
        public Task<List<DepartmentDto>> GetAllListAsync() => Task.FromResult(OrganizationData.Instance.Departments);
    }
}

namespace Zalvotia.Lantavia.OrganizationUnit.Employees
{
    public record EmployeeTypeDto(Guid Id, string Name);

    public record EmployeeDto(Guid Id, string Name, Guid DepartmentId, Guid EmployeeTypeId)
    {
        public string DepartmentName { get; init; }
    }

    public interface IEmployeeTypeAppService
    {
        Task<List<EmployeeTypeDto>> GetAllListAsync();
    }

    public class EmployeeTypeAppService : IEmployeeTypeAppService, ITransientDependency
    {
        public Task<List<EmployeeTypeDto>> GetAllListAsync() => Task.FromResult(OrganizationData.Instance.EmployeeTypes);
    }

    /// <summary>
    /// The employee query service, served to the employee picker at api/app/EmployeeAppService/GetList.
    /// </summary>
    public interface IEmployeeAppService
    {
        Task<List<EmployeeDto>> GetListAsync(Guid? departmentId, Guid? employeeTypeId);
    }

    public class EmployeeAppService(IAbpLazyServiceProvider lazyServiceProvider) : ApplicationService(lazyServiceProvider), IEmployeeAppService
    {
        public Task<List<EmployeeDto>> GetListAsync(Guid? departmentId, Guid? employeeTypeId) => Task.FromResult(OrganizationData.Instance.Employees
            .Where(e => departmentId == null || e.DepartmentId == departmentId)
            .Where(e => employeeTypeId == null || e.EmployeeTypeId == employeeTypeId)
            .Select(e => e with { DepartmentName = OrganizationData.Instance.Departments.Find(d => d.Id == e.DepartmentId)?.Name })
            .ToList());
    }

    internal record OrganizationData(List<DepartmentDto> Departments, List<EmployeeTypeDto> EmployeeTypes, List<EmployeeDto> Employees)
    {
        public static readonly OrganizationData Instance = JsonSerializer.Deserialize<OrganizationData>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "organization.json")), JsonSerializerOptions.Web);
    }
}

namespace Zalvotia.Lantavia.OrganizationUnit.Web.Pages.OrganizationUnit.Employees.Employee
{
    /// <summary>
    /// Base of the pages that query employees: fills the department and employee type filters, blank first for all.
    /// </summary>
    public class EmployeeQueryPageModel(IDepartmentAppService departmentAppService, IEmployeeTypeAppService employeeTypeAppService) : AbpPageModel
    {
        public List<SelectListItem> DepartmentList { get; set; }

        public List<SelectListItem> EmployeeTypeList { get; set; }

        public virtual async Task OnGetAsync()
        {
            DepartmentList = [new("", ""), .. (await departmentAppService.GetAllListAsync()).Select(d => new SelectListItem(d.Name, d.Id.ToString()))];
            EmployeeTypeList = [new("", ""), .. (await employeeTypeAppService.GetAllListAsync()).Select(t => new SelectListItem(t.Name, t.Id.ToString()))];
        }
    }
}

namespace Zalvotia.Lantavia.Face.Clients
{
    public record FaceClientDto(Guid Id, string Name);

    public interface IFaceClientAppService
    {
        Task<ListResultDto<FaceClientDto>> GetUnbindListAsync(Guid? id);
    }

    /// <summary>
    /// Bindings are kept by the face module, so every configured terminal is offered here.
    /// </summary>
    public class FaceClientAppService(IConfiguration configuration) : IFaceClientAppService, ITransientDependency
    {
        public Task<ListResultDto<FaceClientDto>> GetUnbindListAsync(Guid? id) =>
            Task.FromResult(new ListResultDto<FaceClientDto> { Items = configuration.GetSection("FaceClients").Get<List<FaceClientDto>>() ?? [] });
    }
}

namespace Zalvotia.Lantavia.MessageCenter.Web.EasySelectors
{
    public class MessageGroupEasySelectorAttribute : Attribute;
}
