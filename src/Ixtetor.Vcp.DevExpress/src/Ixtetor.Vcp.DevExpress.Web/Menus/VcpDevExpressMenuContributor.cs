/*
 * Adds a single top-level "DevExpress" entry to the main navigation menu. Menus with any other
 * name are left unchanged.
 */
using System.Threading.Tasks;
using Ixtetor.Vcp.DevExpress.Localization;
using Ixtetor.Vcp.UI.Navigation;

namespace Ixtetor.Vcp.DevExpress.Web.Menus;

public class VcpDevExpressMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == "Main")
        {
            await ConfigureMainMenuAsync(context);
        }
    }
    
    private Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        // The item's name is VcpDevExpressMenus.Prefix, and its order is 1000.
        context.Menu.AddItem(new ApplicationMenuItem(VcpDevExpressMenus.Prefix, displayName: "DevExpress", icon: "fa fa-globe", order: 1000));
        
        return Task.CompletedTask;
    }
}
