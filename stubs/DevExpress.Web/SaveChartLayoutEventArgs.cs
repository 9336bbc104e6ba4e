// Stand-in for the vendor's chart designer library: only what part 005 uses.
namespace DevExpress.XtraCharts.Designer.Native {
    /// <summary>
    /// Data of the event raised when a user saves an edited chart layout.
    /// </summary>
    public class SaveChartLayoutEventArgs : System.EventArgs {
    }
}
