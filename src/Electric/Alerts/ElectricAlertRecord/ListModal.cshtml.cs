/*
 * Page model for an alert record list modal that loads no data.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Electric.Alerts.ElectricAlertRecord;

public class ListModalModel : PageModel
{
    public void OnGet()
    {
    }
}
