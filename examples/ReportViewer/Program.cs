using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using DevExpress.AspNetCore.Reporting;
using DevExpress.XtraReports.Web.Native.ClientControls.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;

// Part 004 in an ASP.NET Core app: both configuration builders set up the reporting services, and
// the page Pages/Index.cshtml renders the document viewer bound to Reports/Vendas.repx.
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages();

// The viewer's model and script generators (stand-ins in stubs/DevExpress.Reporting).
builder.Services.AddSingleton<IWebDocumentViewerModelGenerator, WebDocumentViewerModelGenerator>();
builder.Services.AddSingleton(typeof(IJSContentGenerator<>), typeof(JSContentGenerator<>));

new WebDocumentViewerConfigurationBuilder(builder.Services)
    .UseCachedReportSourceBuilder()
    .UseFileDocumentStorage(Path.Combine(Path.GetTempPath(), "ReportViewer", "Documents"));
new ReportDesignerConfigurationBuilder(builder.Services)
    .RegisterDataSourceWizardConfigurationConnectionStringsProvider(builder.Configuration.GetSection("ConnectionStrings"))
    .EnableCustomSql();

var app = builder.Build();
app.MapRazorPages();
app.Run();
