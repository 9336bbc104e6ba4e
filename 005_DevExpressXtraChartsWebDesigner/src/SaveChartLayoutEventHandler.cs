/*
 * Declares the public delegate signature for handlers that take a sender and
 * SaveChartLayoutEventArgs.
 */
namespace DevExpress.XtraCharts.Web.Designer {
    using DevExpress.XtraCharts.Designer.Native;

    public delegate void SaveChartLayoutEventHandler(object sender, SaveChartLayoutEventArgs e);
}
