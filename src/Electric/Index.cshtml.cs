/*
 * Page model whose empty GET handler just renders the page, behind the default authorization
 * policy.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Localization;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Electric
{
    [Authorize]
    public class IndexModel : ElectricPageModel
    {
        public void OnGet()
        {
        }
    }
}
