/*
 * Renders the web document viewer's HTML through WebDocumentViewerBuilder and checks JSON
 * fragments in the output. Each builder gets an IHtmlHelper proxy whose ViewContext carries a
 * request with its own services. Those services are the model generator, the script generator, a
 * file resolver over a fresh temp folder, and a cached-source resolver holding "metas". The two
 * report objects are static and shared by all tests.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Encodings.Web;
using DevExpress.AspNetCore.Reporting.Native.Localization;
using DevExpress.AspNetCore.Reporting.WebDocumentViewer;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web.Localization;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.DataContracts;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

public class WebDocumentViewerTests
{
    /// <summary>An IHtmlHelper of a request whose services are the given ones; only ViewContext answers.</summary>
    public class HtmlHelper : DispatchProxy
    {
        public ViewContext ViewContext;
        /// <summary>
        /// Any other member throws NotSupportedException naming that member, so a test fails at
        /// once if the builder uses more of IHtmlHelper than ViewContext.
        /// </summary>
        protected override object Invoke(MethodInfo method, object[] args) =>
            method.Name == "get_ViewContext" ? ViewContext : throw new NotSupportedException(method.Name);

        public static IHtmlHelper Of(IServiceProvider services)
        {
            // DispatchProxy.Create returns an object that implements IHtmlHelper and derives from
            // HtmlHelper, which is why the cast through object works.
            IHtmlHelper html = Create<IHtmlHelper, HtmlHelper>();
            ((HtmlHelper)(object)html).ViewContext = new ViewContext { HttpContext = new DefaultHttpContext { RequestServices = services } };
            return html;
        }
    }

    /// <summary>
    /// Built once from XML layouts. Metas is wrapped as a cached report source, so binding it
    /// reports isCachedReportSource true.
    /// </summary>
    static readonly XtraReport Vendas = Relatorio("<XtraReport Name=\"Vendas\" DisplayName=\"Vendas do mes\" />");
    static readonly CachedReportSourceWeb Metas = new CachedReportSourceWeb(Relatorio("<XtraReport Name=\"Metas\" />"));

    static XtraReport Relatorio(string layout) => XtraReport.FromStream(new MemoryStream(Encoding.UTF8.GetBytes(layout)), true);

    /// <summary>
    /// A new empty folder for each test instance, which FileReportResolver reads.
    /// </summary>
    readonly string pasta = Directory.CreateTempSubdirectory().FullName;
    readonly IHtmlHelper html;

    public WebDocumentViewerTests()
    {
        // Stored as Estoque.repx, so binding the string "Estoque" resolves to this layout and its
        // display name.
        File.WriteAllText(Path.Combine(pasta, "Estoque.repx"), "<XtraReport Name=\"Estoque\" DisplayName=\"Estoque atual\" />");
        html = HtmlHelper.Of(new ServiceCollection()
            .AddSingleton<IWebDocumentViewerModelGenerator, WebDocumentViewerModelGenerator>()
            .AddSingleton(typeof(IJSContentGenerator<>), typeof(JSContentGenerator<>))
            .AddSingleton<IWebDocumentViewerReportResolver>(new FileReportResolver(pasta))
            .AddSingleton<ICachedReportSourceWebResolver>(new CachedReportSourceWebResolver { ["metas"] = Metas })
            .BuildServiceProvider());
    }

    /// <summary>
    /// Writes the builder's output with the default HTML encoder and returns it as one string.
    /// </summary>
    static string Html(WebDocumentViewerBuilder viewer)
    {
        var writer = new StringWriter();
        viewer.WriteTo(writer, HtmlEncoder.Default);
        return writer.ToString();
    }

    [Fact]
    public void TheViewersSettingsReachTheGeneratedScript()
    {
        string pagina = Html(new WebDocumentViewerBuilder(html, "viewer")
            .Width("640px").Height("480px").CssClassName("relatorio").RightToLeft(true).MobileMode(true)
            .HandlerUri("/relatorios").AllowUrlWithJsContent(true)
            .MobileSettings(m => m.ReaderMode = true).TabPanelSettings(t => t.Width = 300)
            .ClientSideEvents(e => e.DocumentReady("function(s, e) { pronto(); }").OnServerError("erro"))
            .Bind(Vendas));

        // Width, height and class land on the div, and RightToLeft adds dir="rtl".
        Assert.Contains("<div id=\"viewer\" class=\"relatorio\" style=\"width:640px;height:480px\" dir=\"rtl\" data-bind=\"dxReportViewer: $data\">", pagina);
        Assert.Contains("\"reportName\":\"Vendas\",\"reportDisplayName\":\"Vendas do mes\"", pagina);
        Assert.Contains("\"rightToLeft\":true,\"mobileMode\":true,\"mobileModeSettings\":{\"readerMode\":true},\"tabPanelSettings\":{\"position\":\"Right\",\"width\":300},\"allowURLsWithJSContent\":true", pagina);
        Assert.Contains("\"handlerUri\":\"/relatorios\"", pagina);
        // Client-side event values are written unquoted, as raw script, so "erro" appears as a
        // bare name.
        Assert.Contains("\"clientSideEvents\":{\"DocumentReady\":function(s, e) { pronto(); },\"OnServerError\":erro}", pagina);
        Assert.Contains("ko.applyBindings(model, document.getElementById(\"viewer\"));", pagina);
        // AutoBind(false) leaves out the ko.applyBindings call.
        Assert.DoesNotContain("applyBindings", Html(new WebDocumentViewerBuilder(html).AutoBind(false)));
    }

    [Fact]
    public void TheViewerIsBoundToOneSourceAtATime()
    {
        // One builder is rebound several times, and each Bind replaces the earlier source. With no
        // source, reportUrl and reportName are both null.
        var viewer = new WebDocumentViewerBuilder(html, "viewer");
        Assert.Contains("\"reportUrl\":null,\"reportName\":null", Html(viewer));

        // A string that matches a file ("Estoque") gives a plain report, and one held by the
        // cached-source resolver ("metas") gives a cached one. Both keep the string as reportUrl,
        // while binding a report object leaves reportUrl null.
        Assert.Contains("\"reportUrl\":\"Estoque\",\"reportName\":\"Estoque\",\"reportDisplayName\":\"Estoque atual\",\"isCachedReportSource\":false", Html(viewer.Bind("Estoque")));
        Assert.Contains("\"reportUrl\":\"metas\",\"reportName\":\"Metas\",\"reportDisplayName\":null,\"isCachedReportSource\":true", Html(viewer.Bind("metas")));
        Assert.Contains("\"reportUrl\":null,\"reportName\":\"Vendas\",\"reportDisplayName\":\"Vendas do mes\",\"isCachedReportSource\":false", Html(viewer.Bind(Vendas)));
        Assert.Contains("\"reportUrl\":null,\"reportName\":\"Metas\",\"reportDisplayName\":null,\"isCachedReportSource\":true", Html(viewer.Bind(Metas)));
        Assert.Contains("\"reportName\":\"Novo\"", Html(viewer.OpenReportXmlLayout(Encoding.UTF8.GetBytes("<XtraReport Name=\"Novo\" />"))));

        // With remote source settings the string is passed on as reportUrl unresolved, so
        // reportName stays null.
        var remoto = new WebDocumentViewerBuilder(html).RemoteSourceSettings(r => r.ServerUri = "https://relatorios.example").Bind("qualquer");
        Assert.Contains("\"reportUrl\":\"qualquer\",\"reportName\":null", Html(remoto));
    }

    [Fact]
    public void ReportStringsComeFromThePartsResource()
    {
        // Both the static GetString and the instance GetLocalizedString return the English
        // strings.
        Assert.Equal("Print", AspNetCoreReportsLocalizer.GetString(ASPxReportsStringId.WebDocumentViewer_Print));
        Assert.Equal("Search", new AspNetCoreReportsLocalizer().GetLocalizedString(ASPxReportsStringId.WebDocumentViewer_Search));
    }
}
