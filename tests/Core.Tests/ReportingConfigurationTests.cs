/*
 * Checks which service descriptors the viewer and designer configuration builders add to a
 * ServiceCollection. Each descriptor is read back by service type and compared on implementation
 * type and lifetime. xUnit creates a new instance of the class for each test, so every test starts
 * from the empty collection in the field. File-storage tests give the builders fresh temp paths
 * and then check that the folders exist. Two tests set options twice to show which registration
 * survives: the first type stays, while the last settings instance wins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.AspNetCore.DataAccess.Internal;
using DevExpress.AspNetCore.Reporting;
using DevExpress.AspNetCore.Reporting.Native;
using DevExpress.AspNetCore.Reporting.ReportDesigner.Native.Services;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Json;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Web;
using DevExpress.Web.Internal;
using DevExpress.XtraReports.Web.ReportDesigner.Native.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

public class ReportingConfigurationTests
{
    readonly ServiceCollection services = new ServiceCollection();

    /// <summary>
    /// Single throws when no descriptor, or more than one, has this service type. So every lookup
    /// also asserts that there is exactly one registration, which is what the double drill-through
    /// registration relies on.
    /// </summary>
    ServiceDescriptor Registro<T>() => services.Single(d => d.ServiceType == typeof(T));

    /// <summary>
    /// Fails unless the one descriptor for T names TImpl with the given lifetime. Instance
    /// registrations have a null ImplementationType, so they are read through Registro instead.
    /// </summary>
    void Registrado<T, TImpl>(ServiceLifetime lifetime)
    {
        ServiceDescriptor descriptor = Registro<T>();
        Assert.Equal(typeof(TImpl), descriptor.ImplementationType);
        Assert.Equal(lifetime, descriptor.Lifetime);
    }

    /// <summary>
    /// A fresh path under the temp directory, made unique by a GUID in N format (32 hex digits, no
    /// dashes). Nothing creates the folder here, so if it exists after a builder call, the builder
    /// made it.
    /// </summary>
    static string Pasta() => Path.Combine(Path.GetTempPath(), "reporting-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Empty types that serve only as distinct implementation types; the tests only compare them by
    /// type.
    /// </summary>
    class Processador : IWebDocumentViewerDrillThroughProcessor { }
    class OutroProcessador : IWebDocumentViewerDrillThroughProcessor { }
    class Conexoes : IConnectionProviderFactory { }
    class Provedor : IDataSourceWizardConnectionStringsProvider { }

    [Fact]
    public void TheViewerBuilderRegistersWhatEachCallNames()
    {
        // AllowSendPasswordsToClient is static and shared by the whole process. Its value is saved
        // here and written back at the end, so other tests do not see the change made by
        // EnablePassingExportOptionsPasswordsToClient.
        bool senhas = ExportingStrategy.AllowSendPasswordsToClient;
        // Each chained call adds its own descriptors. The checks below expect singletons for the
        // cached-source and storage services, transient for the cleaner, and scoped for the
        // processor and both factories.
        new WebDocumentViewerConfigurationBuilder(services)
            .UseCachedReportSourceBuilder()
            .DisableCachedDocumentSource()
            .UseEmptyStoragesCleaner()
            .RegisterWebDocumentViewerDrillThroughProcessor<Processador>()
            .RegisterConnectionProviderFactory<Conexoes>()
            .RegisterJsonDataConnectionProviderFactory<JsonDataConnectionProviderFactoryWrapper>()
            .EnablePassingExportOptionsPasswordsToClient();

        Registrado<ICachedReportSourceWebWrapper, CachedReportSourceWebWrapper>(ServiceLifetime.Singleton);
        Registrado<IDocumentManagementService, DocumentManagementService>(ServiceLifetime.Singleton);
        Registrado<IDocumentPersistentStorage, EmptyPersistentStorage>(ServiceLifetime.Singleton);
        Registrado<IReportStorage, EmptyReportStorage>(ServiceLifetime.Singleton);
        Registrado<IDocumentStorage, DocumentStorageLegacy>(ServiceLifetime.Singleton);
        Registrado<DocumentCacheLegacy, DocumentCacheLegacy>(ServiceLifetime.Singleton);
        Registrado<IStoragesCleaner, EmptyStoragesCleaner>(ServiceLifetime.Transient);
        Registrado<IWebDocumentViewerDrillThroughProcessor, Processador>(ServiceLifetime.Scoped);
        Registrado<IConnectionProviderFactory, Conexoes>(ServiceLifetime.Scoped);
        Registrado<IJsonDataConnectionProviderFactory, JsonDataConnectionProviderFactoryWrapper>(ServiceLifetime.Scoped);
        // This last call flips the static flag instead of adding a descriptor.
        Assert.True(ExportingStrategy.AllowSendPasswordsToClient);
        ExportingStrategy.AllowSendPasswordsToClient = senhas;
    }

    [Fact]
    public void FileStoragesCreateTheirFolderKeepTheFirstTypesAndTheLastSettings()
    {
        // Four separate unique paths, so each storage's folder can be checked on its own.
        string primeira = Pasta(), segunda = Pasta(), relatorios = Pasta(), exportados = Pasta();
        // The drill-through processor and the document storage are each registered twice with
        // different arguments. Only the first document-storage call passes InterProcessLock; the
        // second uses the default mode.
        new WebDocumentViewerConfigurationBuilder(services)
            .RegisterWebDocumentViewerDrillThroughProcessor<Processador>()
            .RegisterWebDocumentViewerDrillThroughProcessor<OutroProcessador>()
            .UseFileDocumentStorage(primeira, StorageSynchronizationMode.InterProcessLock)
            .UseFileDocumentStorage(segunda)
            .UseFileReportStorage(relatorios)
            .UseFileExportedDocumentStorage(exportados, StorageSynchronizationMode.InterProcessLock);

        Assert.True(Directory.Exists(primeira) && Directory.Exists(segunda) && Directory.Exists(relatorios) && Directory.Exists(exportados));
        // The second drill-through registration left the first in place: Processador stays and
        // OutroProcessador is dropped.
        Registrado<IWebDocumentViewerDrillThroughProcessor, Processador>(ServiceLifetime.Scoped);
        // The settings instance, by contrast, comes from the last call, so its WorkingDirectory is
        // the second path.
        Assert.Equal(segunda, ((FileDocumentStorageSettings)Registro<FileDocumentStorageSettings>().ImplementationInstance).WorkingDirectory);
        Registrado<IDocumentStorageProvider, FileDocumentStorageProvider>(ServiceLifetime.Singleton);
        Registrado<IDocumentPersistentStorage, FileDocumentStorage>(ServiceLifetime.Singleton);
        // The lock-file accessor and the inter-server locking service go with InterProcessLock,
        // which only the first document-storage call passed.
        Registrado<IDocumentLockFileAccessor, DocumentLockFileAccessor>(ServiceLifetime.Singleton);
        Registrado<IDocumentStorageLockingService, DocumentsInterServerFileLockingService>(ServiceLifetime.Singleton);
        Assert.Equal(relatorios, ((FileReportStorageSettings)Registro<FileReportStorageSettings>().ImplementationInstance).WorkingDirectory);
        Registrado<IReportStorage, FileReportStorage>(ServiceLifetime.Singleton);
        // Report storage used the default mode, which gives the in-process
        // InterThreadLockingService and no lock-file accessor.
        Registrado<IReportStorageLockingService, InterThreadLockingService>(ServiceLifetime.Singleton);
        Assert.DoesNotContain(services, d => d.ServiceType == typeof(IReportLockFileAccessor));
        // Exported-document storage passed InterProcessLock, so it gets its own lock-file accessor
        // and inter-server locking service.
        Registrado<IExportedDocumentStorage, FileExportedDocumentStorage>(ServiceLifetime.Singleton);
        Registrado<IExportedDocumentLockFileAccessor, ExportedDocumentLockFileAccessor>(ServiceLifetime.Singleton);
        Registrado<IExportedDocumentStorageLockingService, ExportedDocumentsInterServerFileLockingService>(ServiceLifetime.Singleton);
    }

    [Fact]
    public void AnUnsupportedSynchronizationModeThrows()
    {
        var builder = new WebDocumentViewerConfigurationBuilder(services);
        // The cast compiles for any int, so the builder itself must reject a mode it does not
        // handle.
        var modo = (StorageSynchronizationMode)7;
        // Only the document-storage call is checked for the parameter name; the other two are
        // checked for the exception type alone.
        Assert.Equal("storageSynchronizationMode", Assert.Throws<ArgumentException>(() => builder.UseFileDocumentStorage(Pasta(), modo)).ParamName);
        Assert.Throws<ArgumentException>(() => builder.UseFileReportStorage(Pasta(), modo));
        Assert.Throws<ArgumentException>(() => builder.UseFileExportedDocumentStorage(Pasta(), modo));
    }

    [Fact]
    public void TheDesignerBuilderTakesConnectionStringsFromTheConfigurationSections()
    {
        // In configuration keys the colon separates sections, so GetSection("ConnectionStrings")
        // has a child BI and GetSection("JsonConnections") has a child Api.
        IConfiguration configuracao = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> {
            ["ConnectionStrings:BI"] = "Data Source=bi.db",
            ["JsonConnections:Api"] = "Uri=http://localhost/api",
        }).Build();
        new ReportDesignerConfigurationBuilder(services)
            .RegisterDataSourceWizardConfigFileJsonConnectionStringsProvider()
            .RegisterDataSourceWizardConfigurationConnectionStringsProvider(configuracao.GetSection("ConnectionStrings"), configuracao.GetSection("JsonConnections"));

        // Registered as an instance, so the object is taken from ImplementationInstance and asked
        // for its strings directly.
        var conexoes = (IConfigConnectionStringProvider)Registro<IConfigConnectionStringProvider>().ImplementationInstance;
        Assert.Equal("Data Source=bi.db", conexoes.GetConnectionStrings()["BI"]);
        var json = (IConfigJsonDataSourceConnectionStringProvider)Registro<IConfigJsonDataSourceConnectionStringProvider>().ImplementationInstance;
        Assert.Equal("Uri=http://localhost/api", json.GetConnectionStrings()["Api"]);
        Registrado<IDataSourceWizardConnectionStringsProvider, ConfigFileDataSourceWizardConnectionStringsProvider>(ServiceLifetime.Transient);
        Registrado<IDataSourceWizardJsonConnectionStorage, DataSourceWizardJsonConnectionStorageService>(ServiceLifetime.Transient);
    }

    [Fact]
    public void TheDesignerBuilderOverridesConnectionsAndEnablesItsOptions()
    {
        // Passing true to both register methods makes them add connection factories as well. The
        // last two calls show up as the blank patcher and design-time processor, and as the
        // custom-query wizard service.
        new ReportDesignerConfigurationBuilder(services)
            .RegisterDataSourceWizardConnectionStringsProvider<Provedor>(true)
            .RegisterDataSourceWizardJsonConnectionStorage<DataSourceWizardJsonConnectionStorageService>(true)
            .AllowPassingDataSourceConnectionParametersToClient()
            .EnableCustomSql();

        // With true, Provedor is not registered directly: it is wrapped in
        // DataSourceWizardEmptyConnectionStringsProvider<Provedor>, and a connection provider
        // factory generic over Provedor is added.
        Registrado<IDataSourceWizardConnectionStringsProvider, DataSourceWizardEmptyConnectionStringsProvider<Provedor>>(ServiceLifetime.Transient);
        Registrado<IConnectionProviderFactory, WizardConnectionsBasedConnectionProviderFactory<Provedor>>(ServiceLifetime.Transient);
        Registrado<IDataSourceWizardJsonConnectionStorage, DataSourceWizardJsonConnectionStorageService>(ServiceLifetime.Transient);
        // Registering the JSON storage with true also adds the JSON data connection provider
        // factory, which is scoped, unlike the others.
        Registrado<IJsonDataConnectionProviderFactory, JsonDataConnectionProviderFactoryWrapper>(ServiceLifetime.Scoped);
        Registrado<ISqlDataSourceConnectionParametersPatcher, BlankSqlDataSourceConnectionParametersPatcher>(ServiceLifetime.Transient);
        Registrado<IDesignTimeReportProcessor, BlankDesignTimeReportProcessor>(ServiceLifetime.Transient);
        Registrado<ISqlDataSourceWizardCustomizationService, DataSourceWizardEnableCustomQueryService>(ServiceLifetime.Transient);

        var semSobrescrever = new ServiceCollection();
        new ReportDesignerConfigurationBuilder(semSobrescrever)
            .RegisterDataSourceWizardConnectionStringsProvider<Provedor>(false)
            .RegisterDataSourceWizardJsonConnectionStorage<DataSourceWizardJsonConnectionStorageService>(false);
        // With false, Provedor itself is the implementation and neither factory is added.
        Assert.Equal(typeof(Provedor), semSobrescrever.Single(d => d.ServiceType == typeof(IDataSourceWizardConnectionStringsProvider)).ImplementationType);
        Assert.DoesNotContain(semSobrescrever, d => d.ServiceType == typeof(IConnectionProviderFactory) || d.ServiceType == typeof(IJsonDataConnectionProviderFactory));
    }

    /// <summary>
    /// Subclass used only to call Create from the test; the base constructor is given null.
    /// </summary>
    class Fabrica : ReportsDataSourceProtectorFactory
    {
        public Fabrica() : base(null) { }
        public DataSourceProtector Protetor(string elemento) => Create(elemento);
    }

    [Fact]
    public void OnlySqlDataSourcesGetTheSqlProtector()
    {
        // IsType checks the exact type, so the JSON case proves that the plain DataSourceProtector
        // is returned. Of the two element names tried, only SqlDataSource gets the SQL protector.
        Assert.IsType<SqlDataSourceProtector>(new Fabrica().Protetor("SqlDataSource"));
        Assert.IsType<DataSourceProtector>(new Fabrica().Protetor("JsonDataSource"));
    }
}
