/*
 * Base page model that fills the two dropdowns named by the client view model's SelectItems
 * attributes. InitAsync resolves its services lazily, so derived pages need no constructor
 * parameters for them. It must run before the form renders, or both lists stay null.
 */
using Zalvotia.Lantavia.Electric.Alerts;
using Zalvotia.Lantavia.Electric.Alerts.Dtos;
using Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient.ViewModels;
using Zalvotia.Lantavia.Face.Clients;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient;

public class ElectricClientPageModel : ElectricPageModel
{
    public List<SelectListItem>? AlertSettingItems { get; set; }
    public List<SelectListItem>? FaceList { get; set; }

    public async virtual Task InitAsync(Guid? id = null)
    {
        var alertSettingDtos = await LazyServiceProvider.LazyGetRequiredService<IElectricAlertSettingAppService>().GetAllListAsync();

        // No blank entry is added here, so the browser preselects the first setting, and AlertId
        // is required anyway.
        AlertSettingItems = alertSettingDtos.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();

        var faceClientListResultDto =await LazyServiceProvider.LazyGetRequiredService<IFaceClientAppService>()
            .GetUnbindListAsync(id);
        FaceList= faceClientListResultDto.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        // A blank first option lets FaceId post empty and bind as null.
        FaceList.Insert(0, new SelectListItem("", ""));
    }
}
