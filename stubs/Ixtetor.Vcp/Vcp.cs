// Stand-in for the Vcp framework and its Reporting and DevExpress UI modules: only the members the module calls.
using System.Reflection;
using AutoMapper;
using Ixtetor.Vcp.AutoMapper;
using Ixtetor.Vcp.Modularity;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace Ixtetor.Vcp.Modularity
{
    public class DependsOnAttribute(params Type[] types) : Attribute { public Type[] Types { get; } = types; }
    public class ServiceConfigurationContext(IServiceCollection services) { public IServiceCollection Services { get; } = services; }
    public abstract class VcpModule
    {
        internal IServiceCollection Services;
        public virtual void PreConfigureServices(ServiceConfigurationContext context) { }
        public virtual void ConfigureServices(ServiceConfigurationContext context) { }
        protected void PreConfigure<T>(Action<T> action) => Services.PreConfigure(action);
        protected void Configure<T>(Action<T> action) where T : class => Services.Configure(action);
    }
}
namespace Microsoft.Extensions.DependencyInjection
{
    public static class VcpServiceCollectionExtensions
    {
        public static void AddApplication<TStartupModule>(this IServiceCollection services)
        {
            List<VcpModule> modules = [];
            void Load(Type type)
            {
                if (modules.Any(m => m.GetType() == type)) return;
                foreach (var dependency in type.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.Types)) Load(dependency);
                modules.Add((VcpModule)Activator.CreateInstance(type));
                modules[^1].Services = services;
            }
            Load(typeof(TStartupModule));
            var context = new ServiceConfigurationContext(services);
            modules.ForEach(m => m.PreConfigureServices(context));
            modules.ForEach(m => m.ConfigureServices(context));
        }

        public static void PreConfigure<T>(this IServiceCollection services, Action<T> action) => services.AddSingleton(action);

        public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddSingleton(p => new MapperConfiguration(c => c.AddMaps(p.GetRequiredService<IOptions<VcpAutoMapperOptions>>().Value)).CreateMapper());

        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly) =>
            builder.PartManager.ApplicationParts.Any(p => p.Name == assembly.GetName().Name) ? builder : builder.AddApplicationPart(assembly);
    }
}
namespace Ixtetor.Vcp.AspNetCore.Mvc.Localization { public class VcpMvcDataAnnotationsLocalizationOptions { public void AddAssemblyResource(Type resourceType, Assembly assembly) { } } }
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class VcpAspNetCoreMvcUiThemeSharedModule : VcpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var mvcBuilder = context.Services.AddLocalization().AddRazorPages();
            foreach (var d in context.Services.Where(d => d.ServiceType == typeof(Action<IMvcBuilder>)).ToList()) ((Action<IMvcBuilder>)d.ImplementationInstance)(mvcBuilder);
        }
    }
}
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.Theme.Shared.Bundling { public static class StandardBundles { public static class Styles { public const string Global = "Global"; } } }
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.Bundling
{
    public class VcpBundlingOptions { public BundleConfigurationCollection StyleBundles { get; } = new(); public BundleConfigurationCollection ScriptBundles { get; } = new(); }
    public class BundleConfigurationCollection : Dictionary<string, BundleConfiguration>
    {
        public BundleConfiguration Get(string name) => TryGetValue(name, out var bundle) ? bundle : this[name] = new();
        public void Configure(string name, Action<BundleConfiguration> action) => action(Get(name));
    }
    public class BundleConfiguration : List<Type> { public void AddContributors(params Type[] contributorTypes) => AddRange(contributorTypes); }
}
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.RazorPages { public abstract class VcpPageModel : PageModel { public Type LocalizationResourceType { get; set; } public Type ObjectMapperContext { get; set; } } }
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers { public class VcpTagHelper; }
namespace Ixtetor.Vcp.AutoMapper
{
    public class VcpAutoMapperModule : VcpModule;
    public class VcpAutoMapperOptions : List<Assembly>
    {
        public void AddMaps<TModule>(bool validate)
        {
            Add(typeof(TModule).Assembly);
            if (validate) new MapperConfiguration(c => c.AddMaps(typeof(TModule).Assembly)).AssertConfigurationIsValid();
        }
    }
}
namespace Ixtetor.Vcp.GlobalFeatures { public class GlobalFeatureManager : HashSet<Type> { public static GlobalFeatureManager Instance { get; } = []; public bool IsEnabled<T>() => Contains(typeof(T)); } }
namespace Ixtetor.Vcp.Reporting.GlobalFeatures { public class ReportDesignFeature; }
namespace Ixtetor.Vcp.Reporting.Web
{
    public class VcpReportingWebModule : VcpModule;
    public class VcpReportingWebOptions { public Type ViewerComponentType { get; set; } public Type DesignerComponentType { get; set; } }
}
namespace Ixtetor.Vcp.UI.Navigation
{
    public interface IMenuContributor { Task ConfigureMenuAsync(MenuConfigurationContext context); }
    public class VcpNavigationOptions { public List<IMenuContributor> MenuContributors { get; } = []; }
    public class MenuConfigurationContext(ApplicationMenu menu) { public ApplicationMenu Menu { get; } = menu; }
    public class ApplicationMenu(string name) : List<ApplicationMenuItem> { public string Name { get; } = name; public void AddItem(ApplicationMenuItem item) => Add(item); }
    public class ApplicationMenuItem(string name, string displayName, string url = null, string icon = null, int order = 1000)
    {
        public string Name { get; } = name; public string DisplayName { get; } = displayName; public string Url { get; } = url;
        public string Icon { get; } = icon; public int Order { get; } = order;
    }
}
namespace Ixtetor.Vcp.VirtualFileSystem
{
    public class VcpVirtualFileSystemOptions { public VirtualFileSetList FileSets { get; } = []; }
    public class VirtualFileSetList : List<Assembly> { public void AddEmbedded<TModule>() => Add(typeof(TModule).Assembly); }
}
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress { public class VcpAspNetCoreMvcUiDevExpressModule : VcpModule; }
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Bundling.Common { public class DevExpressCommonStyleContributor; }
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Bundling.Reporting.DocumentViewer { public class DevExpressDocumentViewerStyleContributor; public class DevExpressDocumentViewerScriptContributor; }
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Bundling.Reporting.DocumentDesigner { public class DevExpressDocumentDesignerStyleContributor; public class DevExpressDocumentDesignerScriptContributor; }
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Pages.DevExpress.Components.Viewer { public class DevExpressReportViewerViewComponent; }
namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Pages.DevExpress.Components.Designer { public class DevExpressReportDesignerViewComponent; }
