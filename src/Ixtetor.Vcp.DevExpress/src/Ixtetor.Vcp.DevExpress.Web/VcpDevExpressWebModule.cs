/*
 * Wires the DevExpress web layer into the modular application. In the pre-configure step it
 * registers the localization resource for data annotations and adds this assembly as an MVC
 * application part. In the configure step it adds the menu contributor, embedded files, object
 * mapping, the DevExpress report viewer and designer view components, and style and script bundle
 * contributors. The report-design global feature is checked twice: once when the designer
 * component is set and once when the designer bundles are set. Both checks read the flag while
 * configuration runs, so the component and its assets are enabled together.
 */
using Ixtetor.Vcp.AspNetCore.Mvc.Localization;
using Ixtetor.Vcp.DevExpress.Localization;
using Ixtetor.Vcp.DevExpress.Web.Menus;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.Bundling;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Bundling.Common;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Bundling.Reporting.DocumentDesigner;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Bundling.Reporting.DocumentViewer;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Pages.DevExpress.Components.Designer;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Pages.DevExpress.Components.Viewer;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.Theme.Shared;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.Theme.Shared.Bundling;
using Ixtetor.Vcp.AutoMapper;
using Ixtetor.Vcp.GlobalFeatures;
using Ixtetor.Vcp.Modularity;
using Ixtetor.Vcp.Reporting.GlobalFeatures;
using Ixtetor.Vcp.Reporting.Web;
using Ixtetor.Vcp.UI.Navigation;
using Ixtetor.Vcp.VirtualFileSystem;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Ixtetor.Vcp.DevExpress.Web;

[DependsOn(
    typeof(VcpDevExpressApplicationContractsModule),
    typeof(VcpAspNetCoreMvcUiThemeSharedModule),
    typeof(VcpAspNetCoreMvcUiDevExpressModule),
    typeof(VcpReportingWebModule),
    typeof(VcpAutoMapperModule)
    )]
public class VcpDevExpressWebModule : VcpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.PreConfigure<VcpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            // Messages from data annotations on types in this assembly are localized through
            // VcpDevExpressResource.
            options.AddAssemblyResource(
                typeof(VcpDevExpressResource),
                typeof(VcpDevExpressWebModule).Assembly
            );
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // The assembly is added only if it is not already a part, which keeps it from being
            // registered twice and lets MVC discover its pages and components.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(VcpDevExpressWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<VcpNavigationOptions>(options =>
        {
            // The contributor receives every menu that is built and only acts on the one named
            // "Main".
            options.MenuContributors.Add(new VcpDevExpressMenuContributor());
        });

        Configure<VcpVirtualFileSystemOptions>(options =>
        {
            // Makes files embedded in this assembly available through the virtual file system.
            options.FileSets.AddEmbedded<VcpDevExpressWebModule>();
        });

        // VcpDevExpressPageModel sets ObjectMapperContext to this module type, so page models use
        // the mapper registered on this line.
        context.Services.AddAutoMapperObjectMapper<VcpDevExpressWebModule>();
        Configure<VcpAutoMapperOptions>(options =>
        {
            // Profiles in this assembly, such as VcpDevExpressWebAutoMapperProfile, are added with
            // validation turned on.
            options.AddMaps<VcpDevExpressWebModule>(validate: true);
        });

        Configure<RazorPagesOptions>(options =>
        {
            
        });

        Configure<VcpReportingWebOptions>(options =>
        {
            // The viewer is always the DevExpress component. The designer is set only when
            // ReportDesignFeature is enabled; otherwise the option keeps its prior value.
            options.ViewerComponentType = typeof(DevExpressReportViewerViewComponent);
            if (GlobalFeatureManager.Instance.IsEnabled<ReportDesignFeature>())
            {
                options.DesignerComponentType = typeof(DevExpressReportDesignerViewComponent);
            }
        });

        ConfigureBundles();
    }

    private void ConfigureBundles()
    {
        Configure<VcpBundlingOptions>(options =>
        {
            // The common DevExpress styles go into the global style bundle, so they load wherever
            // that bundle is used.
            options.StyleBundles.Get(StandardBundles.Styles.Global)
                .AddContributors(typeof(DevExpressCommonStyleContributor));

            // Contributors are attached by bundle name, so this string must match the name of the
            // reporting viewer page's bundle.
            options.StyleBundles.Configure("Ixtetor.Vcp.Reporting.Web.Pages.Viewer", configuration =>
            {
                configuration
                    .AddContributors(typeof(DevExpressDocumentViewerStyleContributor));
            });

            options.ScriptBundles.Configure("Ixtetor.Vcp.Reporting.Web.Pages.Viewer", configuration =>
            {
                configuration.AddContributors(typeof(DevExpressDocumentViewerScriptContributor));
            });

            // Uses the same feature check as the designer component above, so designer assets are
            // bundled only when the designer component is registered.
            if (GlobalFeatureManager.Instance.IsEnabled<ReportDesignFeature>())
            {
                options.StyleBundles.Configure("Ixtetor.Vcp.Reporting.Web.Pages.Designer", configuration =>
                {
                    configuration.AddContributors(typeof(DevExpressDocumentDesignerStyleContributor));
                });

                options.ScriptBundles.Configure("Ixtetor.Vcp.Reporting.Web.Pages.Designer", configuration =>
                {
                    configuration.AddContributors(typeof(DevExpressDocumentDesignerScriptContributor));
                });
            }
        });
    }
}
