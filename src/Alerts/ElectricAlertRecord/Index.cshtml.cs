/*
 * Prepares the filter choices for the alert record list page: a client dropdown, a default time
 * window and an alert type dropdown. Each dropdown puts an "all" entry with an empty value first,
 * so choosing it yields an empty string instead of an id or code.
 */
using Zalvotia.Lantavia.Electric.Clients;
using Zalvotia.Lantavia.Electric.Clients.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Alerts.ElectricAlertRecord;

public class IndexModel : ElectricPageModel
{
    [Display(Name = "ElectricRecordClientName")]
    public Guid ClientId { get; set; }
    public List<SelectListItem> ClientList { get; set; }

    public DateTime FilterStartTime { get; set; }

    public DateTime FilterEndTime { get; set; }

    [Display(Name = "ElectricAlertRecordAlertType")]
    public string AlertType { get; set; }

    public List<SelectListItem> AlertTypeList { get; set; }

   
   
    private readonly IElectricClientAppService _clientAppService;

    public IndexModel(IElectricClientAppService clientAppService)
    {
        _clientAppService = clientAppService;
    }

    public virtual async Task OnGetAsync()
    {
        var clientList = await _clientAppService.GetAllListAsync();

        ClientList = clientList.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();

        ClientList.Insert(0, new SelectListItem(L["FilterSelectAll"], ""));

        
        // The window covers the last month up to the end of today. Start is midnight one month
        // back, and end is tomorrow's midnight minus one second, which is 23:59:59 today.
        FilterStartTime = DateTime.Today.AddMonths(-1);
        FilterEndTime = DateTime.Today.AddDays(1).AddSeconds(-1);

        AlertTypeList = new List<SelectListItem>();
        // Type values are the fixed codes "1" to "5", and the "all" entry inserted afterwards
        // shifts them to list positions 1 to 5.
        AlertTypeList.Add(new SelectListItem(L["ElectricAlertRecordAlertType1"], "1"));
        AlertTypeList.Add(new SelectListItem(L["ElectricAlertRecordAlertType2"], "2"));
        AlertTypeList.Add(new SelectListItem(L["ElectricAlertRecordAlertType3"], "3"));
        AlertTypeList.Add(new SelectListItem(L["ElectricAlertRecordAlertType4"], "4"));
        AlertTypeList.Add(new SelectListItem(L["ElectricAlertRecordAlertType5"], "5"));
        AlertTypeList.Insert(0, new SelectListItem(L["FilterSelectAll"], ""));
        await Task.CompletedTask;
    }
}
