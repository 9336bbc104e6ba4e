namespace DevExpress.AspNetCore.Reporting.Native.Localization {
	using System.Resources;
	using DevExpress.Utils.Localization;
	using DevExpress.XtraReports.Web.Localization;

	/// <summary>
	/// The report texts of this part, read from its resource AspNetCoreReportsResLocalizer.resx by
	/// the name of the string id, in the current UI culture.
	/// </summary>
	public class AspNetCoreReportsResLocalizer : XtraLocalizer<ASPxReportsStringId> {
		static readonly ResourceManager Resources = new ResourceManager(typeof(AspNetCoreReportsResLocalizer));

		public override string GetLocalizedString(ASPxReportsStringId id) {
			return Resources.GetString(id.ToString());
		}
	}
}
