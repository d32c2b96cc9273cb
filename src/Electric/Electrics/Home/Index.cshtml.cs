/*
 * Serves a page to signed-in users only and loads no data.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Electric.Electrics.Home;

[Authorize]
public class IndexModel : PageModel
{
    public void OnGet()
    {
    }
}
