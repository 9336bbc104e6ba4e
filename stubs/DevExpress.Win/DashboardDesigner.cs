// Stand-in for the vendor's dashboard designer control: it shows the dashboard's title and items
// and offers a Save command that raises DashboardSaving with Command Save; the handler decides
// what is saved.
namespace DevExpress.DashboardWin
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using DevExpress.DashboardCommon;

    public enum DashboardSaveCommand { Save }

    public class DashboardSavingEventArgs : EventArgs
    {
        public DashboardSavingEventArgs(DashboardSaveCommand command)
        {
            Command = command;
        }

        public DashboardSaveCommand Command { get; }
        public bool Handled { get; set; }
    }

    public delegate void DashboardSavingEventHandler(object sender, DashboardSavingEventArgs e);

    public class DashboardDesigner : UserControl
    {
        private readonly Label titulo = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font(FontFamily.GenericSansSerif, 16), TextAlign = ContentAlignment.MiddleCenter };
        private readonly ListBox itens = new ListBox { Dock = DockStyle.Fill };
        private Dashboard dashboard;

        public DashboardDesigner()
        {
            var barra = new ToolStrip { Dock = DockStyle.Top };
            // Handled is never read, so an unhandled save does nothing; the library's designer
            // then goes on with its own save.
            barra.Items.Add("Save", null, (s, e) => DashboardSaving?.Invoke(this, new DashboardSavingEventArgs(DashboardSaveCommand.Save)));
            Controls.Add(itens);
            Controls.Add(titulo);
            Controls.Add(barra);
            Dashboard = new Dashboard();
        }

        public event DashboardSavingEventHandler DashboardSaving;

        public Dashboard Dashboard
        {
            get => dashboard;
            private set
            {
                dashboard = value;
                dashboard.Title.Changed += (s, e) => titulo.Text = dashboard.Title.Text;
                titulo.Text = dashboard.Title.Text;
                itens.Items.Clear();
                itens.Items.AddRange(dashboard.Items.Select(i => i.ComponentName).ToArray<object>());
            }
        }

        public void LoadDashboard(Stream stream) => Dashboard = new Dashboard(XDocument.Load(stream));
    }
}
