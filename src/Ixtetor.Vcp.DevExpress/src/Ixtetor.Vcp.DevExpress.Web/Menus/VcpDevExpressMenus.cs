/*
 * Holds the shared name used for this module's menu items.
 */
namespace Ixtetor.Vcp.DevExpress.Web.Menus;

public class VcpDevExpressMenus
{
    public const string Prefix = "VcpDevExpress";
}
