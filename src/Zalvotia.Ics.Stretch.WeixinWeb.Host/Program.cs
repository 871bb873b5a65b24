/*
 * Web host entry point: builds the ABP application around StretchWeixinWebHostModule, initializes
 * it, then wires middleware and endpoints.
 */
using Volo.Abp;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.Stretch.WeixinWeb.Host;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = builder.Services.AddApplication<StretchWeixinWebHostModule>();

var app = builder.Build();
abpApplication.Initialize(app.Services);

app.UseStaticFiles(new StaticFileOptions { FileProvider = app.Services.GetRequiredService<IVirtualFileProvider>() });
app.UseRouting();
// Authentication sits between routing and authorization, so the cookie user is known when
// [Authorize] is checked.
app.UseAuthentication();
app.UseAuthorization();
app.MapRazorPages();
app.MapControllers();
app.Run();

public partial class Program
{
}
