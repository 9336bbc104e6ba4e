/*
 * Routes report string lookups to a resource-based localizer: the static constructor registers a
 * provider whose factory builds AspNetCoreReportsResLocalizer, and CreateResXLocalizer reuses that
 * same factory.
 */
namespace DevExpress.AspNetCore.Reporting.Native.Localization {
	using DevExpress.Utils.Localization;
	using DevExpress.Utils.Localization.Internal;
	using DevExpress.Web.Localization;
	using DevExpress.XtraReports.Web.Localization;
	using DevExpress.XtraReports.Web.Native.ClientControls.Services;

	public class AspNetCoreReportsLocalizer : ASPxReportsLocalizerBase, ILocalizerService {
		static AspNetCoreReportsLocalizer() {
			XtraLocalizer<ASPxReportsStringId>.SetActiveLocalizerProvider(new ASPxActiveLocalizerProvider<ASPxReportsStringId>(
				CreateResLocalizerInstance
			));
		}
		#region Res Localizer
		private static XtraLocalizer<ASPxReportsStringId> CreateResLocalizerInstance() {
			return new AspNetCoreReportsResLocalizer();
		}

		/// <summary>
		/// Calling this through the derived type runs the static constructor first, so the provider
		/// is registered before the base lookup runs.
		/// </summary>
		public static new string GetString(ASPxReportsStringId id) {
			return ASPxReportsLocalizerBase.GetString(id);
		}
		#endregion
		public override XtraLocalizer<ASPxReportsStringId> CreateResXLocalizer() {
			return CreateResLocalizerInstance();
		}
	}
}
