/*
 * Index page for face records that needs a signed-in user. Its GET handler does nothing, so no
 * model data is loaded.
 */
using Zalvotia.Lantavia.Electric.Web.Pages;
using Microsoft.AspNetCore.Authorization;
using System.Threading.Tasks;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Faces.ElectricFaceRecord;

[Authorize]
public class IndexModel : ElectricPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
