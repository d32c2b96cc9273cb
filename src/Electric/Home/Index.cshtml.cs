/*
 * Serves a page to signed-in users and, on each GET, loads all electric clients into ClientList
 * for the view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Lantavia.Electric.Clients;
using Zalvotia.Lantavia.Electric.Clients.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Electric.Home;
[Authorize]
public class IndexModel : PageModel
{
    /// <summary>
    /// A public field rather than a property, so it stays null until OnGetAsync assigns it.
    /// </summary>
    public List<ElectricClientDto> ClientList;
    private readonly IElectricClientAppService _electricClientAppService;
    public  IndexModel(IElectricClientAppService electricClientAppService)
    {
        _electricClientAppService = electricClientAppService;

   

    }
    public async Task OnGetAsync()
    {
        ClientList = await _electricClientAppService.GetAllListAsync();

    }
}
