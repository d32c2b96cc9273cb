/*
 * Index page for current electric data that needs a signed-in user. Its GET handler does nothing,
 * so the page renders without loading model data.
 */
using Zalvotia.Lantavia.Electric.Web.Pages;
using Microsoft.AspNetCore.Authorization;
using System.Threading.Tasks;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Electrics.ElectricCurrentData;

[Authorize]
public class IndexModel : ElectricPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
