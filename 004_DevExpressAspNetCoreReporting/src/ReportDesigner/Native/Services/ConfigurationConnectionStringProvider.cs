using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Json;
using Microsoft.Extensions.Configuration;

namespace DevExpress.AspNetCore.Reporting.ReportDesigner.Native.Services {
	/// <summary>
	/// Connection strings from a configuration section: each child is a name and its connection
	/// string.
	/// </summary>
	public class ConfigurationConnectionStringProvider : IConfigConnectionStringProvider {
		readonly IConfigurationSection section;
		public ConfigurationConnectionStringProvider(IConfigurationSection section) {
			this.section = section;
		}
		public IDictionary<string, string> GetConnectionStrings() {
			return section.GetChildren().ToDictionary(child => child.Key, child => child.Value);
		}
	}
	/// <summary>
	/// JSON data source connection strings from a configuration section, read the same way.
	/// </summary>
	public class ConfigSectionJsonDataSourceConnectionStringProvider : ConfigurationConnectionStringProvider, IConfigJsonDataSourceConnectionStringProvider {
		public ConfigSectionJsonDataSourceConnectionStringProvider(IConfigurationSection section)
				: base(section) {
		}
	}
}
