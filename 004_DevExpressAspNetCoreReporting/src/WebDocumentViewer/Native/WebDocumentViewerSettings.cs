/*
 * Holds the configuration a report viewer is rendered from: plain flags and a handler path, plus
 * nested settings objects and a menu item list. The nested objects are created once in the
 * constructor and have private setters, so callers change them in place instead of replacing them.
 * Defaults are mobile mode off, URLs with JS content not allowed, and handler path "DXXRDV".
 */
using System.Collections.Generic;
using System.Security.Principal;
using DevExpress.AspNetCore.Reporting.Native;
using DevExpress.AspNetCore.Reporting.WebDocumentViewer.Native.DataContracts;
using DevExpress.XtraReports.Web.ClientControls;
using DevExpress.XtraReports.Web.Native.ClientControls;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.AspNetCore.Reporting.WebDocumentViewer.Native {
    public class WebDocumentViewerSettings : ClientControlSettingsBase {
        public bool AllowUrlWithJsContent { get; set; }
        public string HandlerUri { get; set; }
        /// <summary>
        /// Because this can't be reassigned, the builder's events builder and the generated model
        /// both see the same instance.
        /// </summary>
        public WebDocumentViewerClientSideEvents ClientSideEvents { get; private set; }
        public MobileViewerSettings MobileSettings { get; private set; }
        public TabPanelSettings TabPanelSettings { get; private set; }
        public bool MobileMode { get; set; }
        public List<ClientControlsMenuItemModel> MenuItems { get; private set; }
        public RemoteSourceSettings RemoteSourceSettings { get; private set; }

        public WebDocumentViewerSettings() {
            MobileMode = false;
            AllowUrlWithJsContent = false;
            HandlerUri = "DXXRDV";
            MobileSettings = new MobileViewerSettings();
            TabPanelSettings = new TabPanelSettings();
            RemoteSourceSettings = new RemoteSourceSettings();
            MenuItems = new List<ClientControlsMenuItemModel>();
            ClientSideEvents = new WebDocumentViewerClientSideEvents();
        }
    }
}
