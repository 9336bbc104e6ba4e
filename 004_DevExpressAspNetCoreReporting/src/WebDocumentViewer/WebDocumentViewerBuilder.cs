/*
 * Builds a report viewer's client script through a fluent chain in which each setter writes to a
 * private settings object and returns the builder. The Bind overloads record which report source
 * to show: a URL, a report instance or a cached report source. The constructor resolves the
 * resolver and generator services from the ServiceProvider. When CreateJsObject runs,
 * GenerateViewerModel wraps the bound source in model info and the model generator builds a model
 * from it. The settings are then copied onto that model, and the JS generator writes it out as
 * text. All configuration must therefore happen before the script is produced.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using DevExpress.AspNetCore.Reporting.Native;
using DevExpress.AspNetCore.Reporting.WebDocumentViewer.Native;
using DevExpress.AspNetCore.Reporting.WebDocumentViewer.Native.DataContracts;
using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.Web.ClientControls;
using DevExpress.XtraReports.Web.Native.ClientControls;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.Security;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.DataContracts;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using DevExpress.XtraReports.UI;

namespace DevExpress.AspNetCore.Reporting.WebDocumentViewer {
    public class WebDocumentViewerBuilder :
        HtmlContentBuilderBase<WebDocumentViewerSettings, WebDocumentViewerBuilder> {

        /// <summary>
        /// Owned by this builder and returned through Settings. Every setter and configure callback
        /// edits this one instance.
        /// </summary>
        readonly WebDocumentViewerSettings settings = new WebDocumentViewerSettings();

        readonly IWebDocumentViewerModelGenerator modelGenerator;
        readonly IJSContentGenerator<WebDocumentViewerModel> jsContentGenerator;
        readonly IWebDocumentViewerReportResolver reportResolver;
        readonly ICachedReportSourceWebResolver cachedReportSourceResolver;

        /// <summary>
        /// Wraps settings.ClientSideEvents, so callbacks passed to ClientSideEvents edit the same
        /// events object that GenerateViewerModel later attaches to the model.
        /// </summary>
        WebDocumentViewerClientSideEventsBuilder ClientSideEventsBuilder { get; set; }

        /// <summary>
        /// The Bind overloads keep at most one of Report and CachedReportSource non-null. ReportUrl
        /// can sit beside either, because Bind(string) sets it after the inner Bind has cleared it.
        /// </summary>
        protected string ReportUrl { get; set; }
        protected XtraReport Report { get; set; }
        protected CachedReportSourceWeb CachedReportSource { get; set; } 

        protected override WebDocumentViewerSettings Settings => settings;

        protected override string DataBindingName => "dxReportViewer";

        public WebDocumentViewerBuilder(IHtmlHelper htmlHelper) : this(htmlHelper, null) {
        }

        public WebDocumentViewerBuilder(IHtmlHelper htmlHelper, string name) : base(htmlHelper) {
            SecuritySettingsManager.UseStrict();

            Settings.Name = name;
            // GetService returns null for an unregistered service. These fields are later
            // dereferenced without checks, so the services must be registered.
            reportResolver = ServiceProvider.GetService<IWebDocumentViewerReportResolver>();
            cachedReportSourceResolver = ServiceProvider.GetService<ICachedReportSourceWebResolver>();
            modelGenerator = ServiceProvider.GetService<IWebDocumentViewerModelGenerator>();
            jsContentGenerator = ServiceProvider.GetService<IJSContentGenerator<WebDocumentViewerModel>>();
            ClientSideEventsBuilder = new WebDocumentViewerClientSideEventsBuilder(settings.ClientSideEvents);
        }

        public WebDocumentViewerBuilder Name(string name) {
            Settings.Name = name;
            return this;
        }

        public WebDocumentViewerBuilder Width(string width) {
            Settings.Width = width;
            return this;
        }

        public WebDocumentViewerBuilder Height(string height) {
            Settings.Height = height;
            return this;
        }

        public WebDocumentViewerBuilder AutoBind(bool autoBind) {
            Settings.AutoBind = autoBind;
            return this;
        }

        public WebDocumentViewerBuilder CssClassName(string cssClassName) {
            Settings.CssClassName = cssClassName;
            return this;
        }

        public WebDocumentViewerBuilder RightToLeft(bool rightToLeft) {
            Settings.RightToLeft = rightToLeft;
            return this;
        }

        /// <summary>
        /// The action runs immediately against the existing settings object. Passing a null action
        /// throws.
        /// </summary>
        public WebDocumentViewerBuilder ClientSideModelSettings(Action<ClientSideModelSettings> configure) {
            configure(Settings.ClientSideModelSettings);
            return this;
        }

        public WebDocumentViewerBuilder TabPanelSettings(Action<TabPanelSettings> configure) {
            configure(Settings.TabPanelSettings);
            return this;
        }

        public WebDocumentViewerBuilder MobileMode(bool mobileMode) {
            Settings.MobileMode = mobileMode;
            return this;
        }

        public WebDocumentViewerBuilder HandlerUri(string handlerUri) {
            Settings.HandlerUri = handlerUri;
            return this;
        }

        public WebDocumentViewerBuilder AllowUrlWithJsContent(bool allowUrlWithJsContent) {
            Settings.AllowUrlWithJsContent = allowUrlWithJsContent;
            return this;
        }

        public WebDocumentViewerBuilder ClientSideEvents(Action<WebDocumentViewerClientSideEventsBuilder> configure) {
            configure(ClientSideEventsBuilder);
            return this;
        }

        public WebDocumentViewerBuilder MobileSettings(Action<MobileViewerSettings> configure) {
            configure(Settings.MobileSettings);
            return this;
        }

        public WebDocumentViewerBuilder RemoteSourceSettings(Action<RemoteSourceSettings> configure) {
            configure(Settings.RemoteSourceSettings);
            return this;
        }

        /// <summary>
        /// The URL is resolved locally only while RemoteSourceSettings.ServerUri is null or empty.
        /// So RemoteSourceSettings must be configured before this call for a remote server to skip
        /// local resolution. A cache hit is preferred over the report resolver.
        /// </summary>
        public WebDocumentViewerBuilder Bind(string reportUrl) {
            if(string.IsNullOrEmpty(Settings.RemoteSourceSettings.ServerUri)) {
                CachedReportSourceWeb cachedReportSource;
                if(cachedReportSourceResolver.TryGetCachedReportSourceWeb(reportUrl, out cachedReportSource)) {
                    Bind(cachedReportSource);
                } else {
                    Bind(reportResolver.Resolve(reportUrl));
                }
            }
            // Set last because both inner Bind calls reset ReportUrl to null. For example, a cache
            // hit for "Invoice" clears ReportUrl in Bind(cached), and this line restores
            // "Invoice".
            ReportUrl = reportUrl;
            return this;
        }

        public WebDocumentViewerBuilder OpenReportXmlLayout(byte[] reportLayout) {
            // The layout bytes are read into a report inside the using block, and the stream is
            // disposed once Bind returns.
            using(MemoryStream stream = new MemoryStream(reportLayout)) {
                return Bind(XtraReport.FromStream(stream, true));
            }
        }

        public WebDocumentViewerBuilder Bind(XtraReport report) {
            // Rebinding the same instance changes nothing, so a ReportUrl set earlier survives. A
            // different instance, including null, drops the cached source and the URL.
            if(!ReferenceEquals(Report, report)) {
                CachedReportSource = null;
                ReportUrl = null;
                Report = report;
            }
            return this;
        }

        public WebDocumentViewerBuilder Bind(CachedReportSourceWeb cachedReportSource) {
            if(!ReferenceEquals(CachedReportSource, cachedReportSource)) {
                Report = null;
                ReportUrl = null;
                CachedReportSource = cachedReportSource;
            }
            return this;
        }

        protected virtual WebDocumentViewerClientSideModel GenerateViewerModel() {
            // Stays null when nothing is bound, and the generator then receives null.
            IReportModelInfo modelInfo = null;

            // A cached source takes priority over a report. For example, after Bind("Invoice")
            // with a ServerUri set, Report and CachedReportSource are null, so the next branch
            // builds ReportModelInfo("Invoice", null).
            if(CachedReportSource != null) {
                modelInfo = new CachedReportSourceModelInfo(ReportUrl, CachedReportSource);
            } else if(Report != null || !string.IsNullOrEmpty(ReportUrl)) {
                modelInfo = new ReportModelInfo(ReportUrl, Report);
            }

            WebDocumentViewerModel viewerModel = modelGenerator.Generate(modelInfo, Settings.MenuItems);
            // Copied after generation, so these values replace anything the generator put in the
            // same fields.
            viewerModel.RightToLeft = Settings.RightToLeft;
            viewerModel.MobileMode = Settings.MobileMode;
            viewerModel.MobileModeSettings = Settings.MobileSettings;
            viewerModel.TabPanelSettings = Settings.TabPanelSettings;
            viewerModel.AllowURLsWithJSContent = Settings.AllowUrlWithJsContent;
            viewerModel.RemoteSourceSettings = Settings.RemoteSourceSettings;
            viewerModel.HandlerUri = Settings.HandlerUri;
            // The client-side events go on the wrapper, not on the generated viewer model.
            return new WebDocumentViewerClientSideModel(viewerModel) {
                ClientSideEvents = Settings.ClientSideEvents
            };
        }

        protected override string CreateJsObject() {
            StringBuilder builder = new StringBuilder();
            // A fresh model and buffer are built on every call, so settings changed between calls
            // show up in later output.
            jsContentGenerator.Generate(builder, null, GenerateViewerModel(), Settings.ClientSideModelSettings);
            return builder.ToString();
        }
    }
}
