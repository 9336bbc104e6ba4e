// Stand-in for the vendor's dashboard model: a dashboard is the XML stored in BIDASHBOARDS.ARQUIVO,
// <Dashboard><Title Text="..."/><Parameters><Parameter Name="..." Value="..."/></Parameters>
// <Items><Grid ComponentName="..."/>...</Items></Dashboard>.
namespace DevExpress.Data
{
    public interface IParameter
    {
        string Name { get; }
        object Value { get; set; }
    }
}

namespace DevExpress.DashboardCommon
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using DevExpress.Data;

    public class Dashboard
    {
        private readonly XDocument documento;

        public Dashboard() : this(new XDocument(new XElement("Dashboard")))
        {
        }

        internal Dashboard(XDocument documento)
        {
            this.documento = documento;
            XElement raiz = documento.Root;
            Title = new DashboardTitle { Text = (string)raiz.Element("Title")?.Attribute("Text") ?? string.Empty };
            Items = (raiz.Element("Items")?.Elements() ?? Enumerable.Empty<XElement>())
                .Select(e => new DashboardItem { ComponentName = (string)e.Attribute("ComponentName") }).ToList();
            Parameters = (raiz.Element("Parameters")?.Elements("Parameter") ?? Enumerable.Empty<XElement>())
                .Select(e => new Parameter { Name = (string)e.Attribute("Name"), Value = (string)e.Attribute("Value") }).ToList<IParameter>();
        }

        public DashboardTitle Title { get; }
        public IList<DashboardItem> Items { get; }
        internal IList<IParameter> Parameters { get; }

        /// <summary>Writes the dashboard's XML with its current title.</summary>
        public void SaveToXml(Stream stream)
        {
            // Only the title goes back into the loaded XML. Items and Parameters are copies read
            // at load, so nothing else reaches the stream, whereas the vendor's SaveToXml writes
            // the whole current dashboard.
            XElement title = documento.Root.Element("Title");
            if (title == null)
            {
                documento.Root.AddFirst(title = new XElement("Title"));
            }
            title.SetAttributeValue("Text", Title.Text);
            documento.Save(stream);
        }

        private class Parameter : IParameter
        {
            public string Name { get; set; }
            public object Value { get; set; }
        }
    }

    public class DashboardTitle
    {
        private string text;

        internal event EventHandler Changed;

        public string Text
        {
            get => text;
            set
            {
                text = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class DashboardItem
    {
        public string ComponentName { get; internal set; }
    }

    public enum DashboardExportPageLayout { Portrait, Landscape }

    public class DashboardPdfExportOptions
    {
        public DashboardExportPageLayout PageLayout { get; set; }
        public PaperKind PaperKind { get; set; }
    }

    public class CustomParametersEventArgs : EventArgs
    {
        internal CustomParametersEventArgs(IList<IParameter> parameters)
        {
            Parameters = parameters;
        }

        public IList<IParameter> Parameters { get; }
    }

    public delegate void CustomParametersEventHandler(object sender, CustomParametersEventArgs e);
}
