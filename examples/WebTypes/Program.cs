using System;
using DevExpress.DashboardWeb;
using DevExpress.XtraCharts.Designer.Native;
using DevExpress.XtraCharts.Web.Designer;

/// <summary>
/// Parts 005 and 006 in use: a caller's chart-layout save handler, and old code built against the
/// obsolete export size modes.
/// </summary>
static class Program {
    static void Main() {
        SaveChartLayoutEventHandler handler = (sender, e) => Console.WriteLine("Chart layout saved by " + sender + " (" + e.GetType().Name + ")");
        handler("the chart designer", new SaveChartLayoutEventArgs());
#pragma warning disable 618
        foreach (RangeFilterExportSizeMode mode in Enum.GetValues(typeof(RangeFilterExportSizeMode)))
            Console.WriteLine("RangeFilterExportSizeMode." + mode + " = " + (int)mode);
        foreach (TreemapExportSizeMode mode in Enum.GetValues(typeof(TreemapExportSizeMode)))
            Console.WriteLine("TreemapExportSizeMode." + mode + " = " + (int)mode);
#pragma warning restore 618
    }
}
