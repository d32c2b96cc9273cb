/*
 * Starts the ABP application on the ASP.NET Core host and initializes its modules before any
 * request is served. It then maps the API route, the pages and the root redirect.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Zalvotia.Lantavia.Electric.Web;

var builder = WebApplication.CreateBuilder(args);
await builder.Services.AddApplicationAsync<ElectricWebModule>();
var app = builder.Build();
// Runs module initialization, which creates the database before the first request.
await app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().InitializeAsync(app.Services);

// A refused input answers 400 with its message, as ABP's exception handling does.
app.Use(async (context, next) =>
{
    try
    {
        await next();
    }
    catch (ValidationException exception)
    {
        context.Response.StatusCode = StatusCodes.Status400BadRequest;
        await context.Response.WriteAsync(exception.Message);
    }
});
app.UseStaticFiles();
// Authentication comes before authorization so that a request carries its cookie identity when
// access is checked.
app.UseAuthentication();
app.UseAuthorization();
app.MapGet("/", () => Results.Redirect("/Electric/Home"));
app.MapControllerRoute("app", "api/app/{controller}/{action}/{id?}");
app.MapRazorPages();
app.Run();
