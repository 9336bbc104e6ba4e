/*
 * Declares an internal enum that names two kinds of container.
 */
namespace DevExpress.XtraCharts.Web.Designer {
    using System.Web.UI;
    using DevExpress.Utils;
    using DevExpress.Web.Internal;
    using DevExpress.Web;

    #region MenuItemContainer
    /// <summary>
    /// No values are set explicitly, so Toolbar is 0 and also the default, and Menu is 1.
    /// </summary>
    enum MenuItemContainer {
        Toolbar,
        Menu
    }
    #endregion
}
