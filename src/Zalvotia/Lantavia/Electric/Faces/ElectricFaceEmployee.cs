/*
 * Lists face-recognition records from the module's database, each joined to its employee from the
 * OrganizationUnit employee service. The list method first asks that service for the employees
 * passing the department and type filters and indexes them by id. It then loads every face record
 * and keeps only those whose employee is in that index, copying the name and department name from
 * it.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Lantavia.Electric.Faces.Dtos;
using Zalvotia.Lantavia.OrganizationUnit.Employees;

namespace Zalvotia.Lantavia.Electric.Faces;

/// <summary>
/// An employee of the OrganizationUnit module who may open clients by face recognition.
/// </summary>
public class ElectricFaceEmployee
{
    public Guid Id { get; set; }

    public Guid EmployeeId { get; set; }
}

public interface IElectricFaceEmployeeAppService : IElectricCrudAppService<ElectricFaceEmployeeDto, CreateUpdateElectricFaceEmployeeDto>
{
    Task<List<ElectricFaceEmployeeDto>> GetListAsync(Guid? departmentId, Guid? employeeTypeId);
}

public class ElectricFaceEmployeeAppService(IAbpLazyServiceProvider lazyServiceProvider)
    : ElectricCrudAppService<ElectricFaceEmployee, ElectricFaceEmployeeDto, CreateUpdateElectricFaceEmployeeDto>(lazyServiceProvider), IElectricFaceEmployeeAppService
{
    /// <summary>
    /// The face employees whose employee passes the department and type filters, with name and department.
    /// </summary>
    public virtual async Task<List<ElectricFaceEmployeeDto>> GetListAsync(Guid? departmentId, Guid? employeeTypeId)
    {
        // ToDictionary throws if the employee service returns the same id twice.
        var employees = (await LazyServiceProvider.LazyGetRequiredService<IEmployeeAppService>().GetListAsync(departmentId, employeeTypeId)).ToDictionary(e => e.Id);
        // The whole table is loaded and filtered in memory, so records whose employee was filtered
        // out or is missing are dropped, not shown with blank names.
        return (await Db.ElectricFaceEmployees.ToListAsync())
            .Where(f => employees.ContainsKey(f.EmployeeId))
            .Select(f => new ElectricFaceEmployeeDto
            {
                Id = f.Id,
                EmployeeId = f.EmployeeId,
                EmployeeName = employees[f.EmployeeId].Name,
                DepartmentName = employees[f.EmployeeId].DepartmentName
            })
            .ToList();
    }
}
