/*
 * Serves the client list page to signed-in users, and its handler loads no data.
 */
using Microsoft.AspNetCore.Authorization;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Clients.ElectricClient;

[Authorize]
public class IndexModel : ElectricPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
