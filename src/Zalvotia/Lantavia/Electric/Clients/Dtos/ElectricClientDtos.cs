/*
 * Client input and output shapes. The Required marks make a missing name, device number or alert
 * setting refuse the whole create or update.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Lantavia.Electric.Clients.Dtos;

public class CreateUpdateElectricClientDto
{
    [Required]
    public string Name { get; set; }

    [Required]
    public string DeviceNo { get; set; }

    public Guid? FaceId { get; set; }

    public int Order { get; set; }

    /// <summary>
    /// Nullable so that an absent AlertId binds as null and Required refuses it; a plain Guid would
    /// pass as its default.
    /// </summary>
    [Required]
    public Guid? AlertId { get; set; }

    public Guid? MessageCenterGroupId { get; set; }

    public string? Position { get; set; }

    public string? Remark { get; set; }

    public string? FaceDeviceNo { get; set; }
}

public class ElectricClientDto : CreateUpdateElectricClientDto
{
    public Guid Id { get; set; }
}
