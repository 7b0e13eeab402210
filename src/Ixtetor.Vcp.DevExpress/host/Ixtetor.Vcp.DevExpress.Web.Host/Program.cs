/*
 * Builds a web host from the VcpDevExpressWebModule module graph and serves its Razor Pages.
 */
using Ixtetor.Vcp.DevExpress.Web;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<VcpDevExpressWebModule>();
var app = builder.Build();
app.MapRazorPages();
app.Run();
