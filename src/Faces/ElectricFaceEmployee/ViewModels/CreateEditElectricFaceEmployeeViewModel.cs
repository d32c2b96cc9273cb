/*
 * Form model for the face employee dialogs that holds only the chosen employee's id. It is mapped
 * to and from the face employee DTOs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Lantavia.Electric.Faces.Dtos;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Faces.ElectricFaceEmployee.ViewModels;

public class CreateEditElectricFaceEmployeeViewModel
{
    [Display(Name = "ElectricFaceEmployeeEmployeeId")]
    public Guid EmployeeId { get; set; }
}
