// Stand-in for the vendor's reporting and data access service types that part 004's configuration
// builders register. Only the types and the members the builders use; the services themselves do
// nothing here, since no job resolves them.
using System;

namespace DevExpress.XtraReports.Web.WebDocumentViewer {
    public enum StorageSynchronizationMode { InterThreadLock, InterProcessLock }
    public interface IWebDocumentViewerDrillThroughProcessor { }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native {
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DXHelpExcludeAttribute : Attribute {
        public DXHelpExcludeAttribute(bool exclude) { }
    }
    public static class ExportingStrategy {
        public static bool AllowSendPasswordsToClient { get; set; }
    }
    public interface ICachedReportSourceWebWrapper { }
    public class CachedReportSourceWebWrapper : ICachedReportSourceWebWrapper { }
    public class DocumentCacheLegacy { }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services {
    public abstract class StorageSettings {
        protected StorageSettings(string workingDirectory) { WorkingDirectory = workingDirectory; }
        public string WorkingDirectory { get; }
    }
    public class FileDocumentStorageSettings : StorageSettings { public FileDocumentStorageSettings(string workingDirectory) : base(workingDirectory) { } }
    public class FileReportStorageSettings : StorageSettings { public FileReportStorageSettings(string workingDirectory) : base(workingDirectory) { } }
    public class FileExportedDocumentStorageSettings : StorageSettings { public FileExportedDocumentStorageSettings(string workingDirectory) : base(workingDirectory) { } }

    public interface IDocumentManagementService { }
    public interface IDocumentPersistentStorage { }
    public interface IDocumentStorage { }
    public interface IDocumentStorageProvider { }
    public interface IReportStorage { }
    public interface IExportedDocumentStorage { }
    public interface IStoragesCleaner { }
    public interface IDocumentStorageLockingService { }
    public interface IReportStorageLockingService { }
    public interface IExportedDocumentStorageLockingService { }
    public interface IDocumentLockFileAccessor { }
    public interface IReportLockFileAccessor { }
    public interface IExportedDocumentLockFileAccessor { }

    /// <summary>
    /// These classes have empty bodies, so a resolved service stores, locks or cleans nothing,
    /// whereas the library's services do that work.
    /// </summary>
    public class DocumentManagementService : IDocumentManagementService { }
    public class EmptyPersistentStorage : IDocumentPersistentStorage { }
    public class EmptyReportStorage : IReportStorage { }
    public class DocumentStorageLegacy : IDocumentStorage { }
    public class FileDocumentStorageProvider : IDocumentStorageProvider { }
    public class FileDocumentStorage : IDocumentPersistentStorage { }
    public class FileReportStorage : IReportStorage { }
    public class FileExportedDocumentStorage : IExportedDocumentStorage { }
    public class EmptyStoragesCleaner : IStoragesCleaner { }
    public class InterThreadLockingService : IDocumentStorageLockingService, IReportStorageLockingService, IExportedDocumentStorageLockingService { }
    public class DocumentLockFileAccessor : IDocumentLockFileAccessor { }
    public class ReportLockFileAccessor : IReportLockFileAccessor { }
    public class ExportedDocumentLockFileAccessor : IExportedDocumentLockFileAccessor { }
    public class DocumentsInterServerFileLockingService : IDocumentStorageLockingService { }
    public class ReportsInterServerFileLockingService : IReportStorageLockingService { }
    public class ExportedDocumentsInterServerFileLockingService : IExportedDocumentStorageLockingService { }
}

namespace DevExpress.XtraReports.Web.ReportDesigner.Native.Services {
    public interface IDesignTimeReportProcessor { }
    public class BlankDesignTimeReportProcessor : IDesignTimeReportProcessor { }
    public interface ISqlDataSourceWizardCustomizationService { }
    public class DataSourceWizardEnableCustomQueryService : ISqlDataSourceWizardCustomizationService { }
}

namespace DevExpress.DataAccess.Web {
    public interface IConnectionProviderFactory { }
    public interface IJsonDataConnectionProviderFactory { }
    public interface IDataSourceWizardConnectionStringsProvider { }
    public interface IDataSourceWizardJsonConnectionStorage { }
}

namespace DevExpress.DataAccess.Native {
    using DevExpress.DataAccess.Web;
    public interface IConfigConnectionStringProvider {
        System.Collections.Generic.IDictionary<string, string> GetConnectionStrings();
    }
    public class ConfigFileDataSourceWizardConnectionStringsProvider : IDataSourceWizardConnectionStringsProvider { }
    public class DataSourceWizardEmptyConnectionStringsProvider<T> : IDataSourceWizardConnectionStringsProvider where T : IDataSourceWizardConnectionStringsProvider, new() { }
}

namespace DevExpress.DataAccess.Native.Json {
    public interface IConfigJsonDataSourceConnectionStringProvider {
        System.Collections.Generic.IDictionary<string, string> GetConnectionStrings();
    }
}

namespace DevExpress.DataAccess.Native.Web {
    using DevExpress.DataAccess.Web;
    public class WizardConnectionsBasedConnectionProviderFactory<T> : IConnectionProviderFactory where T : IDataSourceWizardConnectionStringsProvider, new() { }
    public interface ISqlDataSourceConnectionParametersPatcher { }
    public class BlankSqlDataSourceConnectionParametersPatcher : ISqlDataSourceConnectionParametersPatcher { }
}

namespace DevExpress.DataAccess.Json {
    using DevExpress.DataAccess.Web;
    public class DataSourceWizardJsonConnectionStorageService : IDataSourceWizardJsonConnectionStorage { }
}

namespace DevExpress.AspNetCore.DataAccess.Internal {
    using DevExpress.DataAccess.Native.Json;
    using DevExpress.DataAccess.Web;
    /// <summary>The JSON connections of the global configuration file, which an ASP.NET Core app does not have.</summary>
    public class GlobalConfigJsonDataSourceConnectionStringProvider : IConfigJsonDataSourceConnectionStringProvider {
        public System.Collections.Generic.IDictionary<string, string> GetConnectionStrings() => new System.Collections.Generic.Dictionary<string, string>();
    }
    public class JsonDataConnectionProviderFactoryWrapper : IJsonDataConnectionProviderFactory { }
}

namespace DevExpress.Web.Internal {
    public interface ISecureDataConverterBase { }
    public class DataSourceProtector {
        public DataSourceProtector(ISecureDataConverterBase secureDataConverter) { SecureDataConverter = secureDataConverter; }
        public ISecureDataConverterBase SecureDataConverter { get; }
    }
    public class SqlDataSourceProtector : DataSourceProtector {
        public SqlDataSourceProtector(ISecureDataConverterBase secureDataConverter) : base(secureDataConverter) { }
    }
    public class DataSourceProtectorFactory {
        public DataSourceProtectorFactory(ISecureDataConverterBase secureDataConverter) { SecureDataConverter = secureDataConverter; }
        protected ISecureDataConverterBase SecureDataConverter { get; }
        /// <summary>The protector of a data source element: the plain one for every element.</summary>
        protected virtual DataSourceProtector Create(string elementName) => new DataSourceProtector(SecureDataConverter);
    }
}
