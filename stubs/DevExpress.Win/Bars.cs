// Stand-in for the vendor's bars, ribbon and editors libraries: plain WinForms forms and ToolStrip
// items. A BarButtonItem raises ItemClick when clicked; a ribbon page is a menu item.
namespace DevExpress.XtraEditors
{
    public class XtraForm : System.Windows.Forms.Form
    {
    }
}

namespace DevExpress.LookAndFeel
{
    // FormExecutor imports this namespace and uses none of its members.
    class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraBars
{
    using System;
    using System.Windows.Forms;

    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarButtonItem : ToolStripButton
    {
        public event ItemClickEventHandler ItemClick;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }
}

namespace DevExpress.DashboardWin
{
    public class DataSourceRibbonPage : System.Windows.Forms.ToolStripMenuItem
    {
    }
}
