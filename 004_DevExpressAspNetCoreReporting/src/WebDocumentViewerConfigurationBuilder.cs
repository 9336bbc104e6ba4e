/*
 * Fluent builder that configures document viewer services on a shared IServiceCollection: caching,
 * file-based storage for documents, reports and exported documents, drill-through and connection
 * factories. Each file-storage method creates its working directory first. It then registers a
 * settings instance, the storage type and a locking service chosen by StorageSynchronizationMode,
 * which is either in-process or file-based across processes. The one-argument overloads default to
 * InterThreadLock. All registrations go through private forwarders to ReportingConfigurator. Type
 * registrations therefore keep the first registration for each service type, and settings
 * instances replace earlier ones.
 */
using DevExpress.AspNetCore.Reporting.Native;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Json;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Web;
using DevExpress.XtraReports.Web.WebDocumentViewer;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ComponentModel;
using System.IO;
namespace DevExpress.AspNetCore.Reporting {
	public class WebDocumentViewerConfigurationBuilder {
		readonly IServiceCollection serviceCollection;
		public WebDocumentViewerConfigurationBuilder(IServiceCollection serviceCollection) {
			this.serviceCollection = serviceCollection;
		}
		public WebDocumentViewerConfigurationBuilder UseCachedReportSourceBuilder() {
			RegisterSingleton<ICachedReportSourceWebWrapper, CachedReportSourceWebWrapper>();
			return this;
		}
		[EditorBrowsable(EditorBrowsableState.Never), DXHelpExclude(true)]
		public WebDocumentViewerConfigurationBuilder DisableCachedDocumentSource() {
			RegisterSingleton<IDocumentManagementService, DocumentManagementService>();
			RegisterSingleton<IDocumentPersistentStorage, EmptyPersistentStorage>();
			RegisterSingleton<IReportStorage, EmptyReportStorage>();
			RegisterSingleton<IDocumentStorage, DocumentStorageLegacy>();
			RegisterSingleton<DocumentCacheLegacy, DocumentCacheLegacy>();
			return this;
		}
		public WebDocumentViewerConfigurationBuilder UseFileDocumentStorage(string workingDirectory) {
			// Delegates with InterThreadLock, the same default the report and exported-document
			// storage overloads use.
			UseFileDocumentStorage(workingDirectory, StorageSynchronizationMode.InterThreadLock);
			return this;
		}
		public WebDocumentViewerConfigurationBuilder UseFileDocumentStorage(string workingDirectory, StorageSynchronizationMode storageSynchronizationMode) {
			// The directory is created while services are configured, before any registration, so
			// it exists even if the mode check below throws.
			CreateIfNotExists(workingDirectory);
			// The settings instance replaces an earlier one. A second call with another directory
			// changes the path, while the storage and locking types stay as first registered.
			RegisterSingleton(new FileDocumentStorageSettings(workingDirectory));
			RegisterSingleton<IDocumentStorageProvider, FileDocumentStorageProvider>();
			RegisterSingleton<IDocumentPersistentStorage, FileDocumentStorage>();
			if(storageSynchronizationMode == StorageSynchronizationMode.InterThreadLock) {
				// Each service type gets its own singleton. InterThreadLockingService registered
				// here and in the report and exported-document methods therefore yields separate
				// instances, not one shared lock.
				RegisterSingleton<IDocumentStorageLockingService, InterThreadLockingService>();
			} else if(storageSynchronizationMode == StorageSynchronizationMode.InterProcessLock) {
				// Inter-process mode registers a lock-file accessor alongside a file-based locking
				// service.
				RegisterSingleton<IDocumentLockFileAccessor, DocumentLockFileAccessor>();
				RegisterSingleton<IDocumentStorageLockingService, DocumentsInterServerFileLockingService>();
			} else {
				// Any enum value other than the two handled modes lands here. By that point the
				// directory, settings and storage are already registered, so the collection is
				// left partly configured.
				throw new ArgumentException(UnsupportedStorageSynchronizationModeException, nameof(storageSynchronizationMode));
			}
			return this;
		}
		const string UnsupportedStorageSynchronizationModeException = "Unsupported StorageSynchronizationMode value.";
		[EditorBrowsable(EditorBrowsableState.Never), DXHelpExclude(true)]
		public WebDocumentViewerConfigurationBuilder UseFileReportStorage(string workingDirectory) {
			UseFileReportStorage(workingDirectory, StorageSynchronizationMode.InterThreadLock);
			return this;
		}
		[EditorBrowsable(EditorBrowsableState.Never), DXHelpExclude(true)]
		public WebDocumentViewerConfigurationBuilder UseFileReportStorage(string workingDirectory, StorageSynchronizationMode storageSynchronizationMode) {
			// Same sequence as UseFileDocumentStorage, but with report-specific settings, storage,
			// accessor and locking interfaces.
			CreateIfNotExists(workingDirectory);
			RegisterSingleton(new FileReportStorageSettings(workingDirectory));
			RegisterSingleton<IReportStorage, FileReportStorage>();
			if(storageSynchronizationMode == StorageSynchronizationMode.InterThreadLock) {
				RegisterSingleton<IReportStorageLockingService, InterThreadLockingService>();
			} else if(storageSynchronizationMode == StorageSynchronizationMode.InterProcessLock) {
				RegisterSingleton<IReportLockFileAccessor, ReportLockFileAccessor>();
				RegisterSingleton<IReportStorageLockingService, ReportsInterServerFileLockingService>();
			} else {
				throw new ArgumentException(UnsupportedStorageSynchronizationModeException, nameof(storageSynchronizationMode));
			}
			return this;
		}
		[EditorBrowsable(EditorBrowsableState.Never), DXHelpExclude(true)]
		public WebDocumentViewerConfigurationBuilder UseFileExportedDocumentStorage(string workingDirectory) {
			UseFileExportedDocumentStorage(workingDirectory, StorageSynchronizationMode.InterThreadLock);
			return this;
		}
		[EditorBrowsable(EditorBrowsableState.Never), DXHelpExclude(true)]
		public WebDocumentViewerConfigurationBuilder UseFileExportedDocumentStorage(string workingDirectory, StorageSynchronizationMode storageSynchronizationMode) {
			// Same sequence again, for the exported-document services.
			CreateIfNotExists(workingDirectory);
			RegisterSingleton(new FileExportedDocumentStorageSettings(workingDirectory));
			RegisterSingleton<IExportedDocumentStorage, FileExportedDocumentStorage>();
			if(storageSynchronizationMode == StorageSynchronizationMode.InterThreadLock) {
				RegisterSingleton<IExportedDocumentStorageLockingService, InterThreadLockingService>();
			} else if(storageSynchronizationMode == StorageSynchronizationMode.InterProcessLock) {
				RegisterSingleton<IExportedDocumentLockFileAccessor, ExportedDocumentLockFileAccessor>();
				RegisterSingleton<IExportedDocumentStorageLockingService, ExportedDocumentsInterServerFileLockingService>();
			} else {
				throw new ArgumentException(UnsupportedStorageSynchronizationModeException, nameof(storageSynchronizationMode));
			}
			return this;
		}
		static void CreateIfNotExists(string workingDirectory) {
			// A relative path resolves against the process's current directory at the moment this
			// runs.
			if (!Directory.Exists(workingDirectory))
				Directory.CreateDirectory(workingDirectory);
		}
		public WebDocumentViewerConfigurationBuilder EnablePassingExportOptionsPasswordsToClient() {
			// Sets a static flag instead of registering a service. It affects the whole process
			// and every service collection, takes effect immediately, and is never reset by this
			// builder.
			ExportingStrategy.AllowSendPasswordsToClient = true;
			return this;
		}
		public WebDocumentViewerConfigurationBuilder UseEmptyStoragesCleaner() {
			// Transient, so each resolution creates a new cleaner, and it is skipped if an
			// IStoragesCleaner is already registered.
			RegisterTransient<IStoragesCleaner, EmptyStoragesCleaner>();
			return this;
		}
		public WebDocumentViewerConfigurationBuilder RegisterWebDocumentViewerDrillThroughProcessor<T>() where T : class, IWebDocumentViewerDrillThroughProcessor {
			// Scoped, so one processor is created per request scope, and an earlier registration
			// for the interface is kept.
			RegisterScoped<IWebDocumentViewerDrillThroughProcessor, T>();
			return this;
		}
		public WebDocumentViewerConfigurationBuilder RegisterConnectionProviderFactory<T>() where T : class, IConnectionProviderFactory {
			RegisterScoped<IConnectionProviderFactory, T>();
			return this;
		}
		public WebDocumentViewerConfigurationBuilder RegisterJsonDataConnectionProviderFactory<T>() where T : class, IJsonDataConnectionProviderFactory {
			RegisterScoped<IJsonDataConnectionProviderFactory, T>();
			return this;
		}
		/// <summary>
		/// Private forwarders that bind this builder's collection to ReportingConfigurator and keep
		/// its add-if-absent and replace rules.
		/// </summary>
		void RegisterTransient<T, TImpl>() where TImpl : class, T {
			ReportingConfigurator.RegisterTransient<T, TImpl>(serviceCollection);
		}
		void RegisterSingleton<T, TImpl>() where TImpl : class, T {
			ReportingConfigurator.RegisterSingleton<T, TImpl>(serviceCollection);
		}
		void RegisterScoped<T, TImpl>() where TImpl : class, T {
			ReportingConfigurator.RegisterScoped<T, TImpl>(serviceCollection);
		}
		void RegisterSingleton<T>(T instance) {
			ReportingConfigurator.RegisterSingleton<T>(serviceCollection, instance);
		}
	}
}
