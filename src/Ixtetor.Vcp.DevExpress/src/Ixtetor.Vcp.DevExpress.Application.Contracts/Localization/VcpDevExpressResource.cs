/*
 * An empty class with no members and no behaviour of its own.
 */
namespace Ixtetor.Vcp.DevExpress.Localization;

public class VcpDevExpressResource
{
}
