/*
 * Sets up the filter state for a page listing electric records, open only to signed-in users. On
 * GET it loads all clients from the client app service into a select list. It sets the date
 * filters to a window from one month ago through the end of today.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Lantavia.Electric.Clients;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Electric.Electrics.ElectricRecord
{
    [Authorize]
    public class IndexModel : ElectricPageModel
    {
        private readonly IElectricClientAppService _clientAppService;


        [Display(Name = "ElectricRecordClientTime")]
        public string FilterDateRange { get; set; }

        [Display(Name = "ElectricRecordClientTime")]
        [DataType(DataType.Date)]
        public string FilterDate { get; set; }

        [Display(Name = "ElectricRecordClientId")]
        public Guid FilterClientId { get; set; }

        public List<SelectListItem> ClientList { get; set; }

        public DateTime FilterStartTime { get; set; }

        public DateTime FilterEndTime { get; set; }


        public IndexModel(IElectricClientAppService clientAppService)
        {
            _clientAppService = clientAppService;
        }

        public virtual async Task OnGetAsync()
        {
            var clients = await _clientAppService.GetAllListAsync();
            // Each option shows the client's name and posts back its Id as a string, so the chosen
            // value can bind to the Guid in FilterClientId.
            ClientList = clients.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();

            FilterDate = DateTime.Today.ToString("yyyy-MM-dd");
            // AddMonths clamps the day to the shorter month's length, so starting on a 31st gives
            // the last day of the previous month.
            FilterStartTime = DateTime.Today.AddMonths(-1);
            // Midnight tomorrow minus one second gives 23:59:59 today, so an inclusive range takes
            // in all of today's records.
            FilterEndTime = DateTime.Today.AddDays(1).AddSeconds(-1);


            await Task.CompletedTask;
        }
    }
}
