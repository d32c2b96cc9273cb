/*
 * Shapes for the employees picked for face access and for recognition events. The read types add
 * names the server looks up, so callers send ids only.
 */
namespace Zalvotia.Lantavia.Electric.Faces.Dtos;

public class CreateUpdateElectricFaceEmployeeDto
{
    public Guid EmployeeId { get; set; }
}

public class ElectricFaceEmployeeDto : CreateUpdateElectricFaceEmployeeDto
{
    public Guid Id { get; set; }

    public string? EmployeeName { get; set; }

    public string? DepartmentName { get; set; }
}

/// <summary>
/// What a face terminal reports: its own id and the employee it recognized.
/// </summary>
public class CreateUpdateElectricFaceRecordDto
{
    /// <summary>
    /// Matched against ElectricClient.FaceId to find the box. This is the terminal's id, not the
    /// employee's.
    /// </summary>
    public Guid? FaceId { get; set; }

    public Guid EmployeeId { get; set; }
}

public class ElectricFaceRecordDto : CreateUpdateElectricFaceRecordDto
{
    public Guid Id { get; set; }

    public Guid? ClientId { get; set; }

    public string? ClientName { get; set; }

    public string? EmployeeName { get; set; }

    public DateTime CreationTime { get; set; }
}
