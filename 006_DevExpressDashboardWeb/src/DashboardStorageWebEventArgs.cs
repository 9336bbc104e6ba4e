namespace DevExpress.DashboardWeb {
	/// <summary>
	/// Data of the storage event raised when a dashboard is loaded.
	/// </summary>
	public class DashboardLoadingWebEventArgs : System.EventArgs {
	}
	/// <summary>
	/// Data of the storage event raised when a dashboard is added.
	/// </summary>
	public class DashboardAddingWebEventArgs : System.EventArgs {
	}
	/// <summary>
	/// Data of the storage event raised when a dashboard is saved.
	/// </summary>
	public class DashboardSavingWebEventArgs : System.EventArgs {
	}
	/// <summary>
	/// Data of the storage event raised when the stored dashboard identifiers are listed.
	/// </summary>
	public class RequestDashboardIDsWebEventArgs : System.EventArgs {
	}
}
