/*
 * AutoMapper profile for the web layer; its constructor defines no maps.
 */
using AutoMapper;

namespace Ixtetor.Vcp.DevExpress.Web;

public class VcpDevExpressWebAutoMapperProfile : Profile
{
    public VcpDevExpressWebAutoMapperProfile()
    {
    }
}
