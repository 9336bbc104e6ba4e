// Stand-in for the vendor's document viewer types used by part 004: the report (read from its XML
// layout), the viewer's model and settings, the model generator, the JS content generator (the
// model as a JavaScript object, client-side event handlers as raw functions), the resolvers and the
// HTML content builder base that renders the viewer's element and script.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Linq;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace DevExpress.XtraReports.UI {
    public class XtraReport {
        public string Name { get; set; }
        public string DisplayName { get; set; }

        /// <summary>Reads a layout such as &lt;XtraReport Name="..." DisplayName="..."/&gt;.</summary>
        public static XtraReport FromStream(Stream stream, bool loadState) {
            // Only the root's Name and DisplayName attributes are read, and a missing one gives
            // null; loadState is ignored. The vendor's FromStream restores the whole report
            // layout, bands and controls included.
            XElement root = XDocument.Load(stream).Root;
            return new XtraReport { Name = (string)root.Attribute("Name"), DisplayName = (string)root.Attribute("DisplayName") };
        }
    }
}

namespace DevExpress.XtraReports.Web {
    public class ClientSideModelSettings { }
}

namespace DevExpress.XtraReports.Web.ClientControls {
    public class ClientControlsMenuItemModel {
        public string Text { get; set; }
    }
}

namespace DevExpress.XtraReports.Web.Security {
    public static class SecuritySettingsManager {
        public static bool IsStrict { get; private set; }
        public static void UseStrict() => IsStrict = true;
    }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer {
    using DevExpress.XtraReports.UI;

    public class CachedReportSourceWeb {
        public CachedReportSourceWeb(XtraReport report) { Report = report; }
        public XtraReport Report { get; }
    }
    public class MobileViewerSettings {
        public bool ReaderMode { get; set; }
    }
    public class TabPanelSettings {
        public string Position { get; set; } = "Right";
        public int Width { get; set; }
    }
    public class RemoteSourceSettings {
        public string ServerUri { get; set; }
        public string AuthToken { get; set; }
    }
    /// <summary>Event name to JavaScript handler; the handlers are written into the script as code.</summary>
    [JsonConverter(typeof(ClientSideEventsConverter))]
    public class WebDocumentViewerClientSideEvents : Dictionary<string, string> { }

    class ClientSideEventsConverter : JsonConverter<WebDocumentViewerClientSideEvents> {
        public override WebDocumentViewerClientSideEvents Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => throw new NotSupportedException();
        public override void Write(Utf8JsonWriter writer, WebDocumentViewerClientSideEvents value, JsonSerializerOptions options) {
            writer.WriteStartObject();
            foreach(KeyValuePair<string, string> handler in value) {
                writer.WritePropertyName(handler.Key);
                writer.WriteRawValue(handler.Value, true);
            }
            writer.WriteEndObject();
        }
    }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer.DataContracts {
    using DevExpress.XtraReports.Web.ClientControls;

    public class WebDocumentViewerModel {
        public string ReportUrl { get; set; }
        public string ReportName { get; set; }
        public string ReportDisplayName { get; set; }
        public bool IsCachedReportSource { get; set; }
        public List<ClientControlsMenuItemModel> MenuItems { get; set; }
        public bool RightToLeft { get; set; }
        public bool MobileMode { get; set; }
        public MobileViewerSettings MobileModeSettings { get; set; }
        public TabPanelSettings TabPanelSettings { get; set; }
        public bool AllowURLsWithJSContent { get; set; }
        public RemoteSourceSettings RemoteSourceSettings { get; set; }
        public string HandlerUri { get; set; }
    }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native {
    using DevExpress.XtraReports.UI;

    public interface IReportModelInfo {
        string ReportUrl { get; }
        XtraReport Report { get; }
    }
    public class ReportModelInfo : IReportModelInfo {
        public ReportModelInfo(string reportUrl, XtraReport report) { ReportUrl = reportUrl; Report = report; }
        public string ReportUrl { get; }
        public XtraReport Report { get; }
    }
    public class CachedReportSourceModelInfo : IReportModelInfo {
        public CachedReportSourceModelInfo(string reportUrl, CachedReportSourceWeb cachedReportSource) { ReportUrl = reportUrl; CachedReportSource = cachedReportSource; }
        public string ReportUrl { get; }
        public CachedReportSourceWeb CachedReportSource { get; }
        public XtraReport Report => CachedReportSource.Report;
    }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Web.ClientControls;
    using DevExpress.XtraReports.Web.WebDocumentViewer.DataContracts;
    using DevExpress.XtraReports.Web.WebDocumentViewer.Native;

    public interface IWebDocumentViewerReportResolver {
        XtraReport Resolve(string reportEntry);
    }
    public interface ICachedReportSourceWebResolver {
        bool TryGetCachedReportSourceWeb(string reportEntry, out CachedReportSourceWeb cachedReportSourceWeb);
    }
    public interface IWebDocumentViewerModelGenerator {
        WebDocumentViewerModel Generate(IReportModelInfo reportModelInfo, List<ClientControlsMenuItemModel> menuItems);
    }

    /// <summary>Resolves a report URL to the layout file of that name (.repx) in a folder.</summary>
    public class FileReportResolver : IWebDocumentViewerReportResolver {
        readonly string directory;
        public FileReportResolver(string directory) { this.directory = directory; }
        public XtraReport Resolve(string reportEntry) {
            using(FileStream stream = File.OpenRead(Path.Combine(directory, reportEntry + ".repx")))
                return XtraReport.FromStream(stream, true);
        }
    }

    /// <summary>The cached report sources that the app keeps, by report URL.</summary>
    public class CachedReportSourceWebResolver : Dictionary<string, CachedReportSourceWeb>, ICachedReportSourceWebResolver {
        public bool TryGetCachedReportSourceWeb(string reportEntry, out CachedReportSourceWeb cachedReportSourceWeb) => TryGetValue(reportEntry, out cachedReportSourceWeb);
    }

    public class WebDocumentViewerModelGenerator : IWebDocumentViewerModelGenerator {
        /// <summary>
        /// Only the URL, name, display name, cached flag and menu items are set, so every other
        /// property keeps its default (HandlerUri null, MobileMode false); the vendor's generator
        /// fills the full client model.
        /// </summary>
        public WebDocumentViewerModel Generate(IReportModelInfo reportModelInfo, List<ClientControlsMenuItemModel> menuItems) => new WebDocumentViewerModel {
            ReportUrl = reportModelInfo?.ReportUrl,
            ReportName = reportModelInfo?.Report?.Name,
            ReportDisplayName = reportModelInfo?.Report?.DisplayName,
            IsCachedReportSource = reportModelInfo is CachedReportSourceModelInfo,
            MenuItems = menuItems
        };
    }
}

namespace DevExpress.XtraReports.Web.Native.ClientControls.Services {
    public interface IJSContentGenerator<TModel> {
        void Generate(StringBuilder builder, string variableName, object model, ClientSideModelSettings settings);
    }
    public interface ILocalizerService { }

    /// <summary>Writes the model as a JavaScript object, or as "var name = {...};" when a name is given.</summary>
    public class JSContentGenerator<TModel> : IJSContentGenerator<TModel> {
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };
        public void Generate(StringBuilder builder, string variableName, object model, ClientSideModelSettings settings) {
            string json = JsonSerializer.Serialize(model, model.GetType(), Options);
            builder.Append(variableName == null ? json : "var " + variableName + " = " + json + ";");
        }
    }
}

namespace DevExpress.XtraReports.Web.Native.ClientControls {
    using DevExpress.XtraReports.Web;

    public class ClientControlSettingsBase {
        public string Name { get; set; }
        public string Width { get; set; } = "100%";
        public string Height { get; set; } = "800px";
        public bool AutoBind { get; set; } = true;
        public string CssClassName { get; set; }
        public bool RightToLeft { get; set; }
        public ClientSideModelSettings ClientSideModelSettings { get; } = new ClientSideModelSettings();
    }

    /// <summary>Renders the control's element and the script that creates its model.</summary>
    public abstract class HtmlContentBuilderBase<TSettings, TBuilder> : IHtmlContent
        where TSettings : ClientControlSettingsBase
        where TBuilder : HtmlContentBuilderBase<TSettings, TBuilder> {
        protected HtmlContentBuilderBase(IHtmlHelper htmlHelper) { HtmlHelper = htmlHelper; }
        protected IHtmlHelper HtmlHelper { get; }
        protected IServiceProvider ServiceProvider => HtmlHelper.ViewContext.HttpContext.RequestServices;
        protected abstract TSettings Settings { get; }
        protected abstract string DataBindingName { get; }
        protected abstract string CreateJsObject();

        public void WriteTo(TextWriter writer, HtmlEncoder encoder) {
            string id = encoder.Encode(Settings.Name ?? DataBindingName);
            writer.Write("<div id=\"" + id + "\" class=\"" + encoder.Encode(Settings.CssClassName ?? "") + "\" style=\"width:" + encoder.Encode(Settings.Width)
                + ";height:" + encoder.Encode(Settings.Height) + "\"" + (Settings.RightToLeft ? " dir=\"rtl\"" : "") + " data-bind=\"" + DataBindingName + ": $data\"></div>\n");
            writer.Write("<script type=\"text/javascript\">\n(function() {\nvar model = " + CreateJsObject() + ";\n");
            if(Settings.AutoBind)
                writer.Write("ko.applyBindings(model, document.getElementById(\"" + id + "\"));\n");
            writer.Write("})();\n</script>\n");
        }
    }
}
