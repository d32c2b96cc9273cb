// Stand-in for the ABP web and application layers that NuGet does not serve (Volo.Abp.AspNetCore.Mvc,
// .Ddd.Application, .AutoMapper, .ObjectMapping, .Localization, .Users): only the members this project
// calls, on ASP.NET Core, AutoMapper and Volo.Abp.Core.
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;
using System.Text.Json;
using System.Text.Json.Nodes;
using AutoMapper;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;
using Volo.Abp.Users;

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; set; } = [];
    }
}

namespace Volo.Abp.Application.Services
{
    /// <summary>
    /// Auto API: each app service is also a controller, served at api/app/{controller}/{action}/{id?}.
    /// </summary>
    public abstract class ApplicationService(IAbpLazyServiceProvider lazyServiceProvider) : ControllerBase, ITransientDependency
    {
        protected IAbpLazyServiceProvider LazyServiceProvider => lazyServiceProvider;

        protected IObjectMapper ObjectMapper => LazyServiceProvider.LazyGetRequiredService<IObjectMapper>();

        /// <summary>
        /// What ABP's validation interceptor does: refuses an input that breaks its data annotations.
        /// </summary>
        protected static void Validate(object input) => Validator.ValidateObject(input, new ValidationContext(input), true);
    }
}

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AutoMapperObjectMapper(IMapper mapper) : IObjectMapper, ITransientDependency
    {
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => mapper.Map(source, destination);
    }
}

namespace Volo.Abp.Localization
{
    /// <summary>
    /// Reads a resource's ABP json file ({"culture":"en","texts":{...}}) from the content root, at the
    /// resource's namespace as folders, then its name without "Resource": Localization/Electric/en.json.
    /// </summary>
    public class JsonStringLocalizerFactory(IWebHostEnvironment environment) : IStringLocalizerFactory
    {
        private readonly ConcurrentDictionary<Type, IStringLocalizer> _localizers = new();

        public IStringLocalizer Create(Type resourceSource) => _localizers.GetOrAdd(resourceSource, type =>
            new JsonStringLocalizer(JsonNode.Parse(File.ReadAllText(Path.Combine(environment.ContentRootPath,
                type.Namespace.Replace('.', '/'), type.Name.Replace("Resource", ""), "en.json")))["texts"]
                .Deserialize<Dictionary<string, string>>()));

        public IStringLocalizer Create(string baseName, string location) => throw new NotSupportedException();
    }

    public class JsonStringLocalizer(Dictionary<string, string> texts) : IStringLocalizer
    {
        public LocalizedString this[string name] => new(name, texts.GetValueOrDefault(name, name), !texts.ContainsKey(name));

        public LocalizedString this[string name, params object[] arguments] => new(name, string.Format(this[name], arguments));

        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => texts.Select(t => new LocalizedString(t.Key, t.Value));
    }
}

namespace Volo.Abp.Users
{
    /// <summary>
    /// The signed-in user, read from the sign-in cookie's claims.
    /// </summary>
    public class CurrentUser(ClaimsPrincipal principal)
    {
        public Guid? Id => Guid.TryParse(principal.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null;

        public string Name => principal.Identity?.Name;
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        protected Type LocalizationResourceType { get; set; }

        /// <summary>
        /// One AutoMapper configuration holds every profile here, so the context needs no mapper of its own.
        /// </summary>
        protected Type ObjectMapperContext { get; set; }

        protected IStringLocalizer L => LazyServiceProvider.LazyGetRequiredService<IStringLocalizerFactory>().Create(LocalizationResourceType);

        protected IObjectMapper ObjectMapper => LazyServiceProvider.LazyGetRequiredService<IObjectMapper>();

        protected CurrentUser CurrentUser => new(User);

        protected NoContentResult NoContent() => new();
    }
}

namespace Stubs
{
    /// <summary>
    /// Registers what the stand-ins need: the json localizer, MVC with the stand-in controllers, cookie sign-in.
    /// </summary>
    public class StubsModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IStringLocalizerFactory, JsonStringLocalizerFactory>();
            context.Services.AddMvc().AddApplicationPart(typeof(StubsModule).Assembly);
            context.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
                .AddCookie(options => options.LoginPath = "/Account/Login");
        }
    }
}
