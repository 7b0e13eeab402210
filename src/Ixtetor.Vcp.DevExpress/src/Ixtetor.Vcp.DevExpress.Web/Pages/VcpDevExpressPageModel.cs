/*
 * Base class for this module's Razor page models.
 */
using Ixtetor.Vcp.DevExpress.Localization;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.RazorPages;

namespace Ixtetor.Vcp.DevExpress.Web.Pages;

public abstract class VcpDevExpressPageModel : VcpPageModel
{
    protected VcpDevExpressPageModel()
    {
        // Pages derived from this class localize through VcpDevExpressResource and map objects
        // with the mapper registered for VcpDevExpressWebModule.
        LocalizationResourceType = typeof(VcpDevExpressResource);
        ObjectMapperContext = typeof(VcpDevExpressWebModule);
    }
}
