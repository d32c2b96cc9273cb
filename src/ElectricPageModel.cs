/*
 * Base page model that points the localizer of each derived page at ElectricResource and its
 * object mapper at the mappings registered for ElectricWebModule.
 */
using Zalvotia.Lantavia.Electric.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
namespace Zalvotia.Lantavia.Electric.Web.Pages;

/* Inherit your PageModel classes from this class.
 */
public abstract class ElectricPageModel : AbpPageModel
{
    protected ElectricPageModel()
    {
        LocalizationResourceType = typeof(ElectricResource);
        ObjectMapperContext = typeof(ElectricWebModule);
    }
}
