/*
 * Wires the web app into ABP. It registers the SQLite context, the AutoMapper profiles and MVC
 * with Razor Pages, then creates the database when the application initializes.
 */
using Microsoft.EntityFrameworkCore;
using Stubs;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Lantavia.Electric.Localization;

namespace Zalvotia.Lantavia.Electric.Web;

[DependsOn(typeof(StubsModule))]
public class ElectricWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var services = context.Services;
        // The Default connection string picks the file; the tests replace it with a new temp file
        // for each test.
        services.AddDbContext<ElectricDbContext>(options => options.UseSqlite(services.GetConfiguration().GetConnectionString("Default")));
        services.AddAutoMapper(typeof(ElectricWebModule));
        services.AddMvc()
            .AddRazorPagesOptions(options => options.RootDirectory = "/")
            .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(ElectricResource)));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated creates the tables when the database has none, as with the tests' empty
        // temp files, and leaves an existing schema unchanged. The context is scoped, so it is
        // taken from a scope made here.
        scope.ServiceProvider.GetRequiredService<ElectricDbContext>().Database.EnsureCreated();
    }
}
