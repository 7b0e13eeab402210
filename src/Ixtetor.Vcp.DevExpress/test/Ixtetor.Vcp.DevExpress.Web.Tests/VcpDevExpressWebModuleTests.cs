/*
 * Starts the host in memory through WebApplicationFactory and checks what the DevExpress web
 * module contributes: the sample page, one menu item, and the report viewer and designer
 * components with the designer's script bundle. Each test builds its own factory, so options come
 * from a fresh service provider. The designer test enables the feature between two factories and
 * expects only the second one to show it.
 */
using Ixtetor.Vcp.AspNetCore.Mvc.UI.Bundling;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Pages.DevExpress.Components.Designer;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.DevExpress.Pages.DevExpress.Components.Viewer;
using Ixtetor.Vcp.GlobalFeatures;
using Ixtetor.Vcp.Reporting.GlobalFeatures;
using Ixtetor.Vcp.Reporting.Web;
using Ixtetor.Vcp.UI.Navigation;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xunit;

namespace Ixtetor.Vcp.DevExpress.Web.Tests;

public class VcpDevExpressWebModuleTests
{
    /// <summary>
    /// Resolves IOptions&lt;T&gt; from the factory's services and returns its Value; reading
    /// Services starts the in-memory host if it is not running yet.
    /// </summary>
    static T Options<T>(WebApplicationFactory<Program> factory) where T : class => factory.Services.GetRequiredService<IOptions<T>>().Value;

    [Fact]
    public async Task Page_Shows_Heading_And_Localized_Message()
    {
        using var factory = new WebApplicationFactory<Program>();
        // The assertion below needs the heading and the paragraph separated by exactly one
        // newline.
        var html = await factory.CreateClient().GetStringAsync("/DevExpress");
        Assert.Contains("<h1>DevExpress</h1>\n<p>A sample page for the DevExpress module</p>", html);
    }

    [Fact]
    public async Task Menu_Item_Goes_To_Main_Menu_Only()
    {
        using var factory = new WebApplicationFactory<Program>();
        ApplicationMenu main = new("Main"), user = new("User");
        // Every contributor runs against a menu named Main and one named User; only Main should
        // end up with a single item.
        foreach (var contributor in Options<VcpNavigationOptions>(factory).MenuContributors)
        {
            await contributor.ConfigureMenuAsync(new(main));
            await contributor.ConfigureMenuAsync(new(user));
        }
        Assert.Equal("DevExpress", Assert.Single(main).DisplayName);
        Assert.Empty(user);
    }

    [Fact]
    public void Designer_Only_When_ReportDesignFeature_Enabled()
    {
        const string designer = "Ixtetor.Vcp.Reporting.Web.Pages.Designer";
        using var before = new WebApplicationFactory<Program>();
        Assert.Equal(typeof(DevExpressReportViewerViewComponent), Options<VcpReportingWebOptions>(before).ViewerComponentType);
        Assert.Null(Options<VcpReportingWebOptions>(before).DesignerComponentType);
        // Get adds an empty bundle for a missing name, so this checks that no contributors were
        // added, not that the bundle is absent.
        Assert.Empty(Options<VcpBundlingOptions>(before).ScriptBundles.Get(designer));

        // The feature is added to the shared Instance and not removed afterwards, so any factory
        // built later in the same run also sees it.
        GlobalFeatureManager.Instance.Add(typeof(ReportDesignFeature));
        using var after = new WebApplicationFactory<Program>();
        Assert.Equal(typeof(DevExpressReportDesignerViewComponent), Options<VcpReportingWebOptions>(after).DesignerComponentType);
        Assert.Single(Options<VcpBundlingOptions>(after).ScriptBundles.Get(designer));
    }
}
