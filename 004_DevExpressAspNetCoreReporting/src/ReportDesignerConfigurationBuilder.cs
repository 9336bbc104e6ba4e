/*
 * Fluent builder that registers report designer data-source wizard services on a shared
 * IServiceCollection: connection-string providers, JSON connection storage, SQL wizard
 * customization and connection-parameter handling. Each method returns the same builder so calls
 * can be chained. Type registrations pass through ReportingConfigurator's TryAdd helpers, so the
 * first registration for a service type is kept. Instances built from configuration sections
 * replace earlier ones. Call order therefore matters. For example,
 * RegisterDataSourceWizardConnectionStringsProvider<X>() followed by
 * RegisterDataSourceWizardConfigFileConnectionStringsProvider leaves X as the wizard provider.
 */
using DevExpress.AspNetCore.DataAccess.Internal;
using DevExpress.AspNetCore.Reporting;
using DevExpress.AspNetCore.Reporting.Native;
using DevExpress.AspNetCore.Reporting.ReportDesigner.Native.Services;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Native.Json;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Web;
using DevExpress.DataAccess.Native;
using DevExpress.XtraReports.Web.ReportDesigner.Native.Services;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
namespace DevExpress.AspNetCore.Reporting {
	public class ReportDesignerConfigurationBuilder {
		readonly IServiceCollection serviceCollection;
		public ReportDesignerConfigurationBuilder(IServiceCollection serviceCollection) {
			this.serviceCollection = serviceCollection;
		}
		public ReportDesignerConfigurationBuilder RegisterDataSourceWizardConfigFileConnectionStringsProvider() {
			RegisterDataSourceWizardConnectionStringsProvider<ConfigFileDataSourceWizardConnectionStringsProvider>();
			return this;
		}
		/// <summary>
		/// Both registrations only add when the service type has none, so an
		/// IDataSourceWizardJsonConnectionStorage or IConfigJsonDataSourceConnectionStringProvider
		/// registered earlier stays in effect.
		/// </summary>
		public ReportDesignerConfigurationBuilder RegisterDataSourceWizardConfigFileJsonConnectionStringsProvider() {
			RegisterDataSourceWizardJsonConnectionStorage<DataSourceWizardJsonConnectionStorageService>();
			ReportingConfigurator.RegisterSingleton<IConfigJsonDataSourceConnectionStringProvider, GlobalConfigJsonDataSourceConnectionStringProvider>(serviceCollection);
			return this;
		}
		/// <summary>
		/// The provider instance built from the section replaces any earlier
		/// IConfigConnectionStringProvider. The wizard provider type is added only if none is
		/// registered yet.
		/// </summary>
		public ReportDesignerConfigurationBuilder RegisterDataSourceWizardConfigurationConnectionStringsProvider(IConfigurationSection connectionStringsSection) {
			ReportingConfigurator.RegisterSingleton<IConfigConnectionStringProvider>(serviceCollection, new ConfigurationConnectionStringProvider(connectionStringsSection));
			RegisterDataSourceWizardConnectionStringsProvider<ConfigFileDataSourceWizardConnectionStringsProvider>();
			return this;
		}
		public ReportDesignerConfigurationBuilder RegisterDataSourceWizardConfigurationConnectionStringsProvider(IConfigurationSection connectionStringsSection, IConfigurationSection jsonDataSourceConnectionStringsSection) {
			ReportingConfigurator.RegisterSingleton<IConfigConnectionStringProvider>(serviceCollection, new ConfigurationConnectionStringProvider(connectionStringsSection));
			RegisterDataSourceWizardConnectionStringsProvider<ConfigFileDataSourceWizardConnectionStringsProvider>();
			// This instance replaces any IConfigJsonDataSourceConnectionStringProvider registered
			// earlier. That includes the type registered by
			// RegisterDataSourceWizardConfigFileJsonConnectionStringsProvider, even when that
			// method ran first.
			ReportingConfigurator.RegisterSingleton<IConfigJsonDataSourceConnectionStringProvider>(serviceCollection, new ConfigSectionJsonDataSourceConnectionStringProvider(jsonDataSourceConnectionStringsSection));
			RegisterDataSourceWizardJsonConnectionStorage<DataSourceWizardJsonConnectionStorageService>();
			return this;
		}
		/// <summary>
		/// When overrideWebConfigConnections is true, T is not registered on its own. It is used as
		/// the type argument of DataSourceWizardEmptyConnectionStringsProvider and of the
		/// connection provider factory. When it is false, T is registered directly. The new()
		/// constraint belongs to this overload only.
		/// </summary>
		public ReportDesignerConfigurationBuilder RegisterDataSourceWizardConnectionStringsProvider<T>(bool overrideWebConfigConnections) where T : class, IDataSourceWizardConnectionStringsProvider, new() {
			if(overrideWebConfigConnections) {
				RegisterDataSourceWizardConnectionStringsProvider<DataSourceWizardEmptyConnectionStringsProvider<T>>();
				// The factory is transient here, while RegisterConnectionProviderFactory on the
				// viewer builder registers the same service type as scoped. Whichever call runs
				// first decides the implementation and the lifetime.
				ReportingConfigurator.RegisterTransient<IConnectionProviderFactory, WizardConnectionsBasedConnectionProviderFactory<T>>(serviceCollection);
			}
			else {
				RegisterDataSourceWizardConnectionStringsProvider<T>();
			}
			return this;
		}
		public ReportDesignerConfigurationBuilder RegisterDataSourceWizardConnectionStringsProvider<T>() where T : class, IDataSourceWizardConnectionStringsProvider {
			ReportingConfigurator.RegisterTransient<IDataSourceWizardConnectionStringsProvider, T>(serviceCollection);
			return this;
		}
		public ReportDesignerConfigurationBuilder RegisterDataSourceWizardJsonConnectionStorage<T>(bool overrideWebConfigConnections) where T : class, IDataSourceWizardJsonConnectionStorage {
			RegisterDataSourceWizardJsonConnectionStorage<T>();
			if(overrideWebConfigConnections) {
				// A temporary viewer builder over the same collection reaches its scoped
				// registration. It adds the factory only when no
				// IJsonDataConnectionProviderFactory is registered.
				new WebDocumentViewerConfigurationBuilder(serviceCollection).RegisterJsonDataConnectionProviderFactory<JsonDataConnectionProviderFactoryWrapper>();
			}
			return this;
		}
		public ReportDesignerConfigurationBuilder RegisterDataSourceWizardJsonConnectionStorage<T>() where T : class, IDataSourceWizardJsonConnectionStorage {
			ReportingConfigurator.RegisterTransient<IDataSourceWizardJsonConnectionStorage, T>(serviceCollection);
			return this;
		}
		/// <summary>
		/// Both Blank implementations are added only where the service type has no registration
		/// yet. An earlier patcher or processor stays in effect.
		/// </summary>
		public ReportDesignerConfigurationBuilder AllowPassingDataSourceConnectionParametersToClient() {
			ReportingConfigurator.RegisterTransient<ISqlDataSourceConnectionParametersPatcher, BlankSqlDataSourceConnectionParametersPatcher>(serviceCollection);
			ReportingConfigurator.RegisterTransient<IDesignTimeReportProcessor, BlankDesignTimeReportProcessor>(serviceCollection);
			return this;
		}
		public ReportDesignerConfigurationBuilder EnableCustomSql() {
			RegisterSqlDataSourceWizardCustomizationService<DataSourceWizardEnableCustomQueryService>();
			return this;
		}
		/// <summary>
		/// Goes through the same add-if-absent rule, so EnableCustomSql has no effect once another
		/// customization service is registered.
		/// </summary>
		public ReportDesignerConfigurationBuilder RegisterSqlDataSourceWizardCustomizationService<T>() where T : ISqlDataSourceWizardCustomizationService {
			ReportingConfigurator.RegisterTransient<ISqlDataSourceWizardCustomizationService, T>(serviceCollection);
			return this;
		}
	}
}
