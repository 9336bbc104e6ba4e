namespace DevExpress.DashboardWeb {
	/// <summary>
	/// Obsolete without the error flag, so use compiles with only a warning; members take values 0,
	/// 1 and 2.
	/// </summary>
	[System.Obsolete("The RangeFilterExportSizeMode enumeration is obsolete now. Use the RangeFilterExportSizeMode enumeration from the DevExpress.DashboardCommon namespace instead. To learn more, see the following KB article: https://www.devexpress.com/Support/Center/Question/Details/T488764")]
	public enum RangeFilterExportSizeMode { None, Stretch, Zoom }
	/// <summary>
	/// Zoom is pinned to 2, matching the range-filter Zoom above; 1 goes unused.
	/// </summary>
	[System.Obsolete("The TreemapExportSizeMode enumeration is obsolete now. Use the TreemapExportSizeMode enumeration from the DevExpress.DashboardCommon namespace instead. To learn more, see the following KB article: https://www.devexpress.com/Support/Center/Question/Details/T488764")]
	public enum TreemapExportSizeMode { None, Zoom = 2 }
}
namespace DevExpress.DashboardWeb.Native {
	/// <summary>
	/// With no access modifier, it is visible only inside this assembly; each member takes the args
	/// object for one dashboard event.
	/// </summary>
	interface IEventStorageProvider {
		void RaiseDashboardLoading(DevExpress.DashboardWeb.DashboardLoadingWebEventArgs args);
		void RaiseDashboardAdding(DevExpress.DashboardWeb.DashboardAddingWebEventArgs args);
		void RaiseDashboardSaving(DevExpress.DashboardWeb.DashboardSavingWebEventArgs args);
		void RaiseRequestDashboardIDs(DevExpress.DashboardWeb.RequestDashboardIDsWebEventArgs args);
	}
}
