/*
 * Razor page model whose GET handler adds no logic of its own.
 */
using Ixtetor.Vcp.DevExpress.Localization;
using Microsoft.Extensions.Localization;

namespace Ixtetor.Vcp.DevExpress.Web.Pages.DevExpress;

public class IndexModel : VcpDevExpressPageModel
{
    public void OnGet()
    {

    }
}
