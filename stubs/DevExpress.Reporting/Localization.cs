// Stand-in for the vendor's localization types used by part 004: a localizer of string ids, the
// process-wide provider of the active localizer, and the reports localizer base.
using System;

namespace DevExpress.Utils.Localization.Internal {
    using DevExpress.Utils.Localization;
    public abstract class ActiveLocalizerProvider<T> where T : struct {
        public abstract XtraLocalizer<T> GetActiveLocalizer();
    }
}

namespace DevExpress.Utils.Localization {
    using DevExpress.Utils.Localization.Internal;
    public abstract class XtraLocalizer<T> where T : struct {
        static ActiveLocalizerProvider<T> provider;
        public static void SetActiveLocalizerProvider(ActiveLocalizerProvider<T> value) => provider = value;
        public static XtraLocalizer<T> Active => provider.GetActiveLocalizer();
        public abstract string GetLocalizedString(T id);
    }
}

namespace DevExpress.Web.Localization {
    using DevExpress.Utils.Localization;
    using DevExpress.Utils.Localization.Internal;
    /// <summary>Creates the active localizer once, with the given function.</summary>
    public class ASPxActiveLocalizerProvider<T> : ActiveLocalizerProvider<T> where T : struct {
        readonly Lazy<XtraLocalizer<T>> localizer;
        public ASPxActiveLocalizerProvider(Func<XtraLocalizer<T>> create) { localizer = new Lazy<XtraLocalizer<T>>(create); }
        public override XtraLocalizer<T> GetActiveLocalizer() => localizer.Value;
    }
}

namespace DevExpress.XtraReports.Web.Localization {
    using DevExpress.Utils.Localization;
    public enum ASPxReportsStringId { WebDocumentViewer_Print, WebDocumentViewer_ExportTo, WebDocumentViewer_Search, WebDocumentViewer_NoDocument }

    /// <summary>Reads its texts from the resource localizer that the derived class creates.</summary>
    public abstract class ASPxReportsLocalizerBase : XtraLocalizer<ASPxReportsStringId> {
        XtraLocalizer<ASPxReportsStringId> resXLocalizer;
        public static string GetString(ASPxReportsStringId id) => Active.GetLocalizedString(id);
        public abstract XtraLocalizer<ASPxReportsStringId> CreateResXLocalizer();
        public override string GetLocalizedString(ASPxReportsStringId id) => (resXLocalizer ??= CreateResXLocalizer()).GetLocalizedString(id);
    }
}
