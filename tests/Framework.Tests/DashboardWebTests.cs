/*
 * Pins the stored numbers of two export size enums: TreemapExportSizeMode has no 1, so its Zoom
 * keeps 2, the same value as RangeFilterExportSizeMode.Zoom.
 */
using System;
using System.Linq;
using DevExpress.DashboardWeb;
using Xunit;

public class DashboardWebTests
{
    [Fact]
    public void ObsoleteExportSizeModesKeepTheirStoredValues()
    {
        Assert.Equal(new[] { 0, 1, 2 }, Enum.GetValues(typeof(RangeFilterExportSizeMode)).Cast<int>());
        Assert.Equal(new[] { "None", "Stretch", "Zoom" }, Enum.GetNames(typeof(RangeFilterExportSizeMode)));
        Assert.Equal(new[] { 0, 2 }, Enum.GetValues(typeof(TreemapExportSizeMode)).Cast<int>());
        Assert.Equal(new[] { "None", "Zoom" }, Enum.GetNames(typeof(TreemapExportSizeMode)));
        Assert.False(Enum.IsDefined(typeof(TreemapExportSizeMode), 1));
    }
}
