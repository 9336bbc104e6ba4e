using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.DataContracts;

namespace DevExpress.AspNetCore.Reporting.WebDocumentViewer.Native.DataContracts {
    /// <summary>
    /// What the viewer's script receives: the generated viewer model and the client-side events.
    /// </summary>
    public class WebDocumentViewerClientSideModel {
        public WebDocumentViewerClientSideModel(WebDocumentViewerModel viewerModel) {
            ViewerModel = viewerModel;
        }

        public WebDocumentViewerModel ViewerModel { get; }

        public WebDocumentViewerClientSideEvents ClientSideEvents { get; set; }
    }
}
