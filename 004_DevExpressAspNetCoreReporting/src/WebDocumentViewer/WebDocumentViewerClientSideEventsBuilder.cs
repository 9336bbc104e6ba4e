using DevExpress.XtraReports.Web.WebDocumentViewer;

namespace DevExpress.AspNetCore.Reporting.WebDocumentViewer {
    /// <summary>
    /// Fluent builder over the viewer settings' client-side events: each method sets the JavaScript
    /// function that handles the event of its name, replacing an earlier one.
    /// </summary>
    public class WebDocumentViewerClientSideEventsBuilder {
        readonly WebDocumentViewerClientSideEvents clientSideEvents;

        public WebDocumentViewerClientSideEventsBuilder(WebDocumentViewerClientSideEvents clientSideEvents) {
            this.clientSideEvents = clientSideEvents;
        }

        public WebDocumentViewerClientSideEventsBuilder BeforeRender(string handler) => Set(nameof(BeforeRender), handler);

        public WebDocumentViewerClientSideEventsBuilder CustomizeMenuActions(string handler) => Set(nameof(CustomizeMenuActions), handler);

        public WebDocumentViewerClientSideEventsBuilder DocumentReady(string handler) => Set(nameof(DocumentReady), handler);

        public WebDocumentViewerClientSideEventsBuilder ParametersSubmitted(string handler) => Set(nameof(ParametersSubmitted), handler);

        public WebDocumentViewerClientSideEventsBuilder OnServerError(string handler) => Set(nameof(OnServerError), handler);

        WebDocumentViewerClientSideEventsBuilder Set(string eventName, string handler) {
            clientSideEvents[eventName] = handler;
            return this;
        }
    }
}
